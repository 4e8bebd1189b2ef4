-- The template of a .prx definition file (SQLite): ProsperoDefExporter.ExportProsperoDefinitions copies
-- template.prxf from beside its assembly to each new .prx and fills that. template.prxf is this script
-- run on an empty SQLite database:  sqlite3 template.prxf < template.sql
-- The tables are those the writer fills (one for each table of the middle tier's GetCatlogExportData) and
-- the readers read, with the columns that the readers select; the tables that only the writer fills
-- take the columns of the middle tier's table (of the entity only its id, code, name and comment).
-- The writer's insert names every column of a table here, so each must also be a column of the
-- DataTable written into it. The types are the middle tier's, which System.Data.SQLite reads back as
-- the same .NET types; the version is a decimal, which SetConnection unboxes, at the newest format
-- the readers know (2.50027).
PRAGMA page_size=512;
create table version (
    ver decimal(10,5)
);
insert into version values (2.50027);
create table book_codes_export (
    label nvarchar(80),
    book_code_id int,
    comment nvarchar(250)
);
create table column_definitions_export (
    name nvarchar(24),
    entity_id int,
    set_id int,
    label nvarchar(80),
    create_date datetime,
    modify_date datetime,
    last_used_date datetime,
    segment_mask nvarchar(12),
    is_public smallint,
    inactive smallint,
    comment nvarchar(250),
    unlock_code nvarchar(250),
    font nvarchar(80),
    forecolor int,
    backcolor int,
    decimals int,
    edit_session decimal(38,15),
    use_default_font smallint,
    display_code smallint,
    uses_date_filter smallint,
    display_mask smallint,
    range_include_hidden smallint,
    number_format int
);
create table column_headers_export (
    set_id int,
    header_row_num int,
    column_num int,
    col_span_start int,
    col_span_end int,
    label nvarchar(80),
    head_font nvarchar(80),
    forecolor int,
    backcolor int,
    justification smallint,
    use_default_font smallint,
    span_start_base smallint,
    span_end_base smallint,
    left_line_type int,
    left_line_thickness int,
    left_line_color int,
    right_line_type int,
    right_line_thickness int,
    right_line_color int,
    top_line_type int,
    top_line_thickness int,
    top_line_color int,
    bottom_line_type int,
    bottom_line_thickness int,
    bottom_line_color int
);
create table columns_export (
    set_id int,
    segment_id00 int,
    segment_id01 int,
    segment_id02 int,
    segment_id03 int,
    segment_id04 int,
    segment_id05 int,
    segment_id06 int,
    segment_id07 int,
    segment_id08 int,
    segment_id09 int,
    segment_id10 int,
    year int,
    period nvarchar(24),
    sequence int,
    code nvarchar(24),
    label nvarchar(80),
    width int,
    suppress int,
    col_font nvarchar(80),
    forecolor int,
    backcolor int,
    justification smallint,
    sort int,
    comment nvarchar(250),
    inactive smallint,
    col_type smallint,
    bal_type smallint,
    decimals int,
    uses_base_period smallint,
    uses_base_year smallint,
    col_formula ntext,
    reverse smallint,
    use_default_font smallint,
    start_date_flag smallint,
    end_date_flag smallint,
    start_date_period int,
    end_date_period int,
    start_date int,
    end_date int,
    left_vert_line_type int,
    left_vert_line_color int,
    per_start int,
    per_end int,
    start_per_base smallint,
    end_per_base smallint,
    vertline_position int,
    suppress_on_chart smallint,
    right_vert_line_type int,
    right_vert_line_color int,
    extra_space int,
    detail_col int,
    curr_code nvarchar(10),
    curr_field int,
    end_per_year int,
    left_vert_line_style int,
    right_vert_line_style int,
    read_only_input smallint,
    hr_input smallint,
    number_format int,
    book_code int
);
create table line_calcs_export (
    set_id int,
    line_sequence int,
    calc_sequence int,
    column_code nvarchar(24),
    formula ntext,
    comment nvarchar(250),
    seg00 int,
    seg01 int,
    seg02 int,
    seg03 int,
    seg04 int,
    seg05 int,
    seg06 int,
    seg07 int,
    seg08 int,
    seg09 int,
    seg10 int
);
create table line_definitions_export (
    name nvarchar(24),
    entity_id int,
    set_id int,
    label nvarchar(80),
    create_date datetime,
    modify_date datetime,
    last_used_date datetime,
    segment_mask nvarchar(12),
    is_public smallint,
    inactive smallint,
    comment nvarchar(250),
    unlock_code nvarchar(250),
    font nvarchar(80),
    forecolor int,
    backcolor int,
    decimals int,
    edit_session decimal(38,15),
    use_default_font smallint,
    display_code smallint,
    uses_date_filter smallint,
    display_mask smallint,
    asset_row nvarchar(24),
    liabexp_row nvarchar(24),
    adjustment_row nvarchar(24),
    adjust_limit decimal(28,9),
    range_include_hidden smallint,
    show_balancing_indicator smallint,
    expand_segments nvarchar(12),
    expand_segment_label nvarchar(23),
    number_format int
);
create table lines_export (
    set_id int,
    segment_id00 int,
    segment_id01 int,
    segment_id02 int,
    segment_id03 int,
    segment_id04 int,
    segment_id05 int,
    segment_id06 int,
    segment_id07 int,
    segment_id08 int,
    segment_id09 int,
    segment_id10 int,
    year int,
    period int,
    sequence int,
    code nvarchar(24),
    label nvarchar(80),
    height int,
    suppress int,
    row_font nvarchar(80),
    forecolor int,
    backcolor int,
    justification smallint,
    top_underline_type int,
    custom_underline nvarchar(10),
    overline_type int,
    custom_overline nvarchar(10),
    reverse_sign smallint,
    comment nvarchar(250),
    inactive smallint,
    row_type smallint,
    bal_type smallint,
    decimals int,
    uses_base_period smallint,
    uses_base_year smallint,
    line_formula ntext,
    expand smallint,
    levels int,
    top_underline_color int,
    use_default_font smallint,
    span smallint,
    page_break smallint,
    use_beginning_balance smallint,
    suppress_with nvarchar(24),
    base_row smallint,
    base_row_code nvarchar(24),
    underline_position int,
    bottom_underline_type int,
    bottom_underline_color int,
    indent int,
    suppress_on_chart smallint,
    expand_format_custom smallint,
    expand_height int,
    expand_suppress int,
    expand_font nvarchar(80),
    expand_forecolor int,
    expand_backcolor int,
    expand_justification smallint,
    expand_top_underline_type int,
    expand_number_format int,
    expand_decimals int,
    expand_top_underline_color int,
    expand_underline_position int,
    expand_indent int,
    expand_suppress_on_chart smallint,
    expand_bottom_underline_type int,
    expand_bottom_underline_color int,
    seg_mask nvarchar(12),
    no_drilldown smallint,
    sort smallint,
    top_underline_style int,
    bottom_underline_style int,
    expand_top_underline_style int,
    expand_bottom_underline_style int,
    expand_sort smallint,
    expand_segs nvarchar(12),
    suppress_underline smallint,
    custom_expand_segs smallint,
    lookup_val smallint,
    detail_type smallint,
    detail_expand smallint,
    read_only_input smallint,
    suppress_on_detail smallint,
    show_detail smallint,
    expand_detail_type smallint,
    attribute_filter_type smallint,
    attribute_filter_field smallint,
    attribute_start nvarchar(250),
    attribute_end nvarchar(250),
    no_value_columns nvarchar(250),
    force_show_on_detail smallint,
    attribute_link uniqueidentifier,
    suppress_underline_when_zero smallint,
    rounding smallint,
    number_format int,
    book_code int
);
create table number_formats_export (
    format_name nvarchar(24),
    format_id int,
    format_string nvarchar(80),
    inactive smallint,
    comment nvarchar(250)
);
create table raw_tree_exceptions00_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions01_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions02_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions03_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions04_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions05_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions06_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions07_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions08_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions09_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_exceptions10_export (
    exception_code nvarchar(50),
    scenario_id int,
    range_id int
);
create table raw_tree_range00_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range01_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range02_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range03_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range04_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range05_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range06_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range07_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range08_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range09_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_range10_export (
    code_start nvarchar(250),
    code_end nvarchar(250),
    has_exceptions smallint,
    range_value nvarchar(250),
    is_wildcard smallint,
    parent_id int,
    scenario_id int
);
create table raw_tree_summary_export (
    entity_id int,
    parent_id int,
    code nvarchar(250),
    label nvarchar(250),
    acct_bal_type int,
    segment_id int,
    alt_label nvarchar(250),
    is_root smallint,
    item_type int,
    inactive smallint,
    is_range smallint,
    comment nvarchar(250),
    scenario_id int,
    system_def smallint
);
create table raw_trees00_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees01_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees02_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees03_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees04_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees05_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees06_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees07_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees08_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees09_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table raw_trees10_export (
    child_id int,
    multiplier int,
    range_id int,
    system_def smallint,
    scenario_id int,
    parent_id int
);
create table report_footers_export (
    report_id int,
    footer_row_num int,
    left_text nvarchar(250),
    left_font nvarchar(80),
    left_forecolor int,
    left_backcolor int,
    left_use_default_font smallint,
    center_text nvarchar(250),
    center_font nvarchar(80),
    center_forecolor int,
    center_backcolor int,
    center_use_default_font smallint,
    right_text nvarchar(250),
    right_font nvarchar(80),
    right_forecolor int,
    right_backcolor int,
    right_use_default_font smallint,
    inactive smallint,
    comment nvarchar(250),
    left_left_line_type int,
    left_left_line_thickness int,
    left_left_line_color int,
    left_right_line_type int,
    left_right_line_thickness int,
    left_right_line_color int,
    left_top_line_type int,
    left_top_line_thickness int,
    left_top_line_color int,
    left_bottom_line_type int,
    left_bottom_line_thickness int,
    left_bottom_line_color int,
    center_left_line_type int,
    center_left_line_thickness int,
    center_left_line_color int,
    center_right_line_type int,
    center_right_line_thickness int,
    center_right_line_color int,
    center_top_line_type int,
    center_top_line_thickness int,
    center_top_line_color int,
    center_bottom_line_type int,
    center_bottom_line_thickness int,
    center_bottom_line_color int,
    right_left_line_type int,
    right_left_line_thickness int,
    right_left_line_color int,
    right_right_line_type int,
    right_right_line_thickness int,
    right_right_line_color int,
    right_top_line_type int,
    right_top_line_thickness int,
    right_top_line_color int,
    right_bottom_line_type int,
    right_bottom_line_thickness int,
    right_bottom_line_color int
);
create table report_headers_export (
    report_id int,
    header_row_num int,
    left_text nvarchar(250),
    left_font nvarchar(80),
    left_forecolor int,
    left_backcolor int,
    left_use_default_font smallint,
    center_text nvarchar(250),
    center_font nvarchar(80),
    center_forecolor int,
    center_backcolor int,
    center_use_default_font smallint,
    right_text nvarchar(250),
    right_font nvarchar(80),
    right_forecolor int,
    right_backcolor int,
    right_use_default_font smallint,
    inactive smallint,
    comment nvarchar(250),
    left_left_line_type int,
    left_left_line_thickness int,
    left_left_line_color int,
    left_right_line_type int,
    left_right_line_thickness int,
    left_right_line_color int,
    left_top_line_type int,
    left_top_line_thickness int,
    left_top_line_color int,
    left_bottom_line_type int,
    left_bottom_line_thickness int,
    left_bottom_line_color int,
    center_left_line_type int,
    center_left_line_thickness int,
    center_left_line_color int,
    center_right_line_type int,
    center_right_line_thickness int,
    center_right_line_color int,
    center_top_line_type int,
    center_top_line_thickness int,
    center_top_line_color int,
    center_bottom_line_type int,
    center_bottom_line_thickness int,
    center_bottom_line_color int,
    right_left_line_type int,
    right_left_line_thickness int,
    right_left_line_color int,
    right_right_line_type int,
    right_right_line_thickness int,
    right_right_line_color int,
    right_top_line_type int,
    right_top_line_thickness int,
    right_top_line_color int,
    right_bottom_line_type int,
    right_bottom_line_thickness int,
    right_bottom_line_color int
);
create table report_override_export (
    report_id int,
    alt_lines int,
    inactive smallint,
    comment nvarchar(250),
    segment_id00 int,
    expand_seg00 smallint,
    segment_id01 int,
    expand_seg01 smallint,
    segment_id02 int,
    expand_seg02 smallint,
    segment_id03 int,
    expand_seg03 smallint,
    segment_id04 int,
    expand_seg04 smallint,
    segment_id05 int,
    expand_seg05 smallint,
    segment_id06 int,
    expand_seg06 smallint,
    segment_id07 int,
    expand_seg07 smallint,
    segment_id08 int,
    expand_seg08 smallint,
    segment_id09 int,
    expand_seg09 smallint,
    segment_id10 int,
    expand_seg10 smallint,
    entity_id int
);
create table reports_export (
    report_id int,
    name nvarchar(24),
    label nvarchar(80),
    lines int,
    columns int,
    create_date datetime,
    modify_date datetime,
    last_used_date datetime,
    entity_id int,
    tree_scenario int,
    is_public smallint,
    owner int,
    inactive smallint,
    comment nvarchar(250),
    unlock_code nvarchar(250),
    left_margin int,
    right_margin int,
    top_margin int,
    bottom_margin int,
    page_orientation smallint,
    forecolor int,
    backcolor int,
    rpt_period int,
    rpt_year int,
    font nvarchar(80),
    allow_chart smallint,
    default_chart smallint,
    chart_type int,
    chart_is_3d smallint,
    drill_order nvarchar(23),
    number_format int,
    decimals int,
    rpt_use_current_year smallint,
    rpt_use_current_period smallint,
    rpt_use_default_yr_per smallint,
    rpt_reverse_signs smallint,
    rpt_suppress smallint,
    use_default_font smallint,
    calc_order smallint,
    rounding smallint,
    paper_size smallint,
    chart_data_labels smallint,
    chart_legend smallint,
    covered_single nvarchar(250),
    covered_plural nvarchar(250),
    use_default_covered smallint,
    format_order smallint,
    no_prompt_override smallint,
    rpt_suppress_cols smallint,
    rpt_allow_show_hidden smallint,
    no_runtime_options smallint,
    extra_column_space int,
    extra_line_space int,
    prompt_segment_id00 int,
    prompt_segment_id01 int,
    prompt_segment_id02 int,
    prompt_segment_id03 int,
    prompt_segment_id04 int,
    prompt_segment_id05 int,
    prompt_segment_id06 int,
    prompt_segment_id07 int,
    prompt_segment_id08 int,
    prompt_segment_id09 int,
    prompt_segment_id10 int,
    edit_session decimal(38,15),
    default_library_folder int,
    use_alt_label smallint,
    drilldown_type smallint,
    include_trans smallint,
    allow_expand smallint,
    excel_options int,
    print_scaling smallint,
    output_device smallint,
    output_filename nvarchar(250),
    show_code_on_drilldown smallint,
    show_drill_label nvarchar(23),
    include_detail_rows smallint,
    allow_detail_drilldown smallint,
    use_full_account_label smallint,
    show_elapsed_time smallint,
    use_datestamp_folder smallint,
    show_code_on_fullaccount smallint,
    switch_to_account_drill smallint,
    prompt_lines int,
    freeze_columns int,
    tab_prefix nvarchar(10),
    allow_sidebar smallint,
    input_def_filter int,
    show_empty smallint,
    rounding_order smallint,
    suppress_dpr_on_drilldown smallint,
    allow_bud_details smallint
);
create table segment00_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment01_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment02_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment03_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment04_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment05_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment06_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment07_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment08_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment09_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segment10_export (
    entity_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    acct_bal_type int,
    alt_label nvarchar(250),
    inactive smallint,
    is_summary smallint,
    item_type int
);
create table segments_export (
    label nvarchar(80),
    max_length int,
    active smallint,
    segment_id int,
    code nvarchar(3)
);
create table transaction_attr_export (
    name nvarchar(50),
    attr_type int,
    col_num int
);
create table entities_export (
    entity_id int,
    entity_code nvarchar(24),
    name nvarchar(100),
    comment nvarchar(250)
);
create table gl_year_export (
    entity_id int,
    fiscal_year int,
    begin_date datetime,
    end_date datetime,
    num_periods int,
    current_period int,
    period_begin_date int,
    period_end_date int
);
create table gl_calendar_export (
    entity_id int,
    fiscal_period int,
    fiscal_year int,
    description nvarchar(250),
    end_date datetime,
    period_end_date int
);
create table segment_detail00_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail01_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail02_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail03_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail04_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail05_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail06_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail07_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail08_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail09_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
create table segment_detail10_export (
    entity_id int,
    segment0_id int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
);
