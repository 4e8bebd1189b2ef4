-- The product's database: the tables and columns that the middle tier reads and writes, in SQL
-- Server's types, and the rows a fresh install needs. Column order follows the positional inserts
-- and the ordinal readers (users: user_id 0, windows_id 1, sc 4, sce_code 8).
-- Entity 0 is the system entity: it holds the licence key, the system-wide settings and the
-- administrator role 0. The first administrator logs on to entity 0 as admin / admin; the plain
-- password (sce_code 0) is masked at the first log-on (UserDataAdapter.UpdateEncryption).

create table entities (
    entity_id int identity(1,1) primary key,
    entity_code nvarchar(24),
    name nvarchar(100),
    license_key nvarchar(250) default '',
    readonly smallint default 0,
    disabled smallint default 0,
    message nvarchar(250) default '',
    admin_role int default 0,
    is_gl_linked smallint default 0,
    gl_link_id int default -1,
    gl_entity nvarchar(100) default '',
    default_bgfile_name nvarchar(250),
    current_tree_scenario_id int default 0,
    archive_tree_scenario_id int default -1,
    gl_entity_code nvarchar(100) default '',
    dbeid uniqueidentifier,
    gl_segment_separator nvarchar(1) default '-',
    custom_separator nvarchar(1) default '-',
    use_company smallint default 0,
    helpdesk_role int default -1,
    comment nvarchar(250),
    company_item int,
    inactive smallint default 0
)
GO
create table users (
    user_id int identity(1,1) primary key,
    windows_id nvarchar(max),
    username nvarchar(100) not null unique,
    fullname nvarchar(250),
    sc nvarchar(250),
    email nvarchar(250),
    pw_last_updated datetime default (getdate()),
    pw_expired smallint default 0,
    sce_code int default 0,
    license_type int default 1,
    last_login datetime,
    last_entity int,
    last_logout datetime
)
GO
create table userentity (
    entity_id int not null,
    user_id int not null,
    role_id int default -3,
    message nvarchar(250) default '',
    readonly smallint default 0,
    disabled smallint default 0,
    mapped smallint default 1,
    last_login datetime,
    last_logout datetime,
    primary key (entity_id, user_id)
)
GO
create table usersession (
    session_id decimal(38,15) primary key,
    entity_id int,
    user_id int,
    hostname nvarchar(35),
    force_logout smallint default 0,
    budgeting_license smallint default 0,
    last_active datetime default (getdate()),
    last_logout datetime
)
GO
create table roles (
    entity_id int not null,
    role_id int not null,
    name nvarchar(100),
    message nvarchar(250) default '',
    readonly smallint default 0,
    disabled smallint default 0,
    license_type int default 1,
    primary key (entity_id, role_id)
)
GO
create table settings (
    entity_id int not null,
    setting int not null,
    is_enabled smallint default 0,
    numeric_value int default 0,
    string_value nvarchar(max) default '',
    primary key (entity_id, setting)
)
GO
create table activities (
    activity_date datetime default (getdate()),
    entity_id int,
    user_id int,
    activity_id int,
    activity_string1 nvarchar(200),
    activity_string2 nvarchar(200),
    feature nvarchar(50),
    username nvarchar(200)
)
GO
create table events (
    event_date datetime default (getdate()),
    entity_id int,
    user_id int,
    command_string nvarchar(2000),
    error_string nvarchar(2000),
    feature nvarchar(50)
)
GO
create table versions (
    objectname nvarchar(24) primary key,
    version decimal(38,15)
)
GO
create table currency_definition (
    entity_id int not null,
    code nvarchar(10) not null,
    label nvarchar(100),
    currency_symbol nvarchar(4),
    currency_default smallint default 0,
    currency_unit smallint default 0,
    inactive smallint default 0,
    primary key (entity_id, code)
)
GO
create table gl_integrations (
    gl_integrations_id int identity(1,1) primary key,
    integration_tag nvarchar(50),
    proc_name nvarchar(100),
    integration_installed smallint default 0,
    code_req smallint default 0,
    comment nvarchar(250)
)
GO
create table gl_link (
    gl_link_id int identity(1,1) primary key,
    entity_id int,
    gl_link_label nvarchar(100),
    proc_integration_tag nvarchar(50),
    proc_name nvarchar(100),
    integration_installed smallint default 0,
    is_gl_linked smallint default 0,
    gl_db_server nvarchar(250),
    gl_db_name nvarchar(250),
    gl_uid nvarchar(250),
    gl_uky nvarchar(250),
    gl_client_id nvarchar(250),
    gl_client_secret nvarchar(250),
    gl_sub_id1 nvarchar(250),
    gl_sub_id2 nvarchar(250),
    same_server smallint default 0,
    comment nvarchar(250)
)
GO
create table entity_gl_link (
    entity_id int not null,
    sequence int not null,
    gl_link_id int,
    gl_entity_code nvarchar(100),
    inactive smallint default 0,
    comment nvarchar(250),
    company_code nvarchar(50),
    company_item int default -1,
    last_run datetime,
    gl_last_run datetime,
    primary key (entity_id, sequence)
)
GO
create table gl_integration_settings (
    entity_id int not null,
    gl_link_id int not null,
    setting_type int not null,
    numeric_value int default 0,
    string_value nvarchar(max) default ''
)
GO
create table segment00 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table p_base.scheduler (
    schedule_id int identity(1,1) primary key,
    entity_id int,
    user_id int,
    schedule_type int default 0,
    schedule_options int default 0,
    activity_date datetime
)
GO
create table p_base.system_messages (
    message_id int identity(1,1) primary key,
    entity_id int,
    user_id int,
    message_text nvarchar(250),
    msg_from nvarchar(250),
    message_date datetime default (getdate())
)
GO

-- Section: licence and administrator recovery (jobs 3, 4)
-- Administrator recovery: each ResetCode (GetResetCode) issues a request code that the client
-- shows, and an unlock code that stays here for whoever holds the database to hand over; the
-- recovery methods go on only with a matching pair.
create table reset_codes (
    request_code nvarchar(8) primary key,
    unlock_code nvarchar(8) not null,
    key_pos int,
    issued datetime default (getdate())
)
GO
-- (end of section)

-- Section: users, roles and assignments (job 5)
-- (end of section)

-- Section: settings, preferences, dashboards, colours, events, activities, bug reports (jobs 6, 18)
create table system_locks (
    entity_id int not null,
    lock_id int not null
)
GO
create table user_preferences (
    user_id int not null,
    setting_id int not null,
    setting_item int not null,
    setting_value int default 0,
    primary key (user_id, setting_id, setting_item)
)
GO
create table user_dashboard (
    entity_id int not null,
    user_id int not null,
    report_id int,
    dashboard_id int not null,
    dashboard_type smallint not null,
    source smallint default 0,
    use_latest smallint default 0,
    tile_size smallint default 0
)
GO
-- Colours: a user's own (entity, user), an entity's default (entity, user -1) and the factory
-- palette (entity 0, user -1), which the administrator edits in entity 0.
create table colors (
    entity_id int not null,
    user_id int not null,
    color_id int not null,
    label nvarchar(100),
    forecolor int default -1,
    backcolor int default -1,
    sort_order int default 0,
    single_color smallint default 0,
    comment nvarchar(250),
    primary key (entity_id, user_id, color_id)
)
GO
create table bug_reports (
    entity_id int,
    user_id int,
    bug_report_id int,
    title nvarchar(200),
    report_date datetime
)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 1, 'Input', 0, 16777215, 1, 0)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 2, 'Calculated', 0, 15790320, 2, 0)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 3, 'Read-only', 8421504, 15132390, 3, 0)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 4, 'Total', 0, 14737632, 4, 0)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 5, 'Heading', 16777215, 8388608, 5, 0)
GO
insert into colors(entity_id, user_id, color_id, label, forecolor, backcolor, sort_order, single_color) values (0, -1, 6, 'Negative', 255, -1, 6, 1)
GO
-- (end of section)

-- Section: entities and reference data (job 7)
-- Entity logos (UpdateEntity's buffer, image_type 0), read back by GetEntityImage.
create table entity_images (
    entity_id int not null,
    image_type int not null,
    data_len int,
    image_data varbinary(max)
)
GO
-- The calendar: one row a fiscal period (period_end_date: the end date as SQL Server's day number).
create table gl_calendar (
    entity_id int not null,
    fiscal_period int not null,
    fiscal_year int not null,
    description nvarchar(250),
    end_date datetime,
    period_end_date int,
    primary key (entity_id, fiscal_year, fiscal_period)
)
GO
-- One row a fiscal year, made by UpdateCalendar; current_period is the default period.
create table gl_year (
    entity_id int not null,
    fiscal_year int not null,
    begin_date datetime,
    end_date datetime,
    num_periods int,
    current_period int default 0,
    period_begin_date int,
    period_end_date int,
    primary key (entity_id, fiscal_year)
)
GO
create table number_formats (
    entity_id int not null,
    format_id int identity(1,1) primary key,
    format_name nvarchar(24),
    format_string nvarchar(80),
    inactive smallint default 0,
    comment nvarchar(250)
)
GO
create table book_codes (
    entity_id int not null,
    book_code_id int identity(1,1) primary key,
    label nvarchar(80),
    inactive smallint default 0,
    comment nvarchar(250),
    is_default smallint default 0,
    allow_data_entry smallint default 0,
    budget_open_years nvarchar(max)
)
GO
-- The flat form of book_codes that p_base.FlattenBooks rebuilds: one row for each active book that
-- allows data entry and each year listed in its budget_open_years.
create table flat_books (
    entity_id int not null,
    book_code_id int not null,
    fiscal_year int not null,
    primary key (entity_id, book_code_id, fiscal_year)
)
GO
create table account_types (
    entity_id int not null,
    type_id int not null,
    label nvarchar(100),
    primary key (entity_id, type_id)
)
GO
-- Optional detail columns: of GL transactions per entity (attr_type 0), and of HR (1), capital (2)
-- and line-item (3) budget details, defined on entity 0 for all.
create table transaction_attr (
    entity_id int not null,
    attr_type int not null,
    col_num int not null,
    name nvarchar(50),
    label nvarchar(100),
    primary key (entity_id, attr_type, col_num)
)
GO
create table p_pln.budget_attr (
    entity_id int not null,
    attr_type int not null,
    col_num int not null,
    name nvarchar(50),
    label nvarchar(100),
    dtype smallint default 0,
    primary key (entity_id, attr_type, col_num)
)
GO
-- (end of section)

-- Section: chart of accounts: segments and trees (job 8)
-- Segment definitions (segments 0 to 10; 0 is the company segment when entities.use_company
-- is set). The items of segment NN are in segmentNN (segment00 above, with its attributes added
-- here; a code once per entity), their labels per company item (segment0_id) in segment_detailNN. Roll-up trees: the
-- summary items of every segment and tree scenario are in raw_tree_summary, numbered down from -2
-- (item ids count up from 1, so a tree's child_id names either); raw_treesNN links a summary
-- (parent_id) to its children; a range summary (is_range 1) takes the items between code_start
-- and code_end (or like code_start when is_wildcard) of raw_tree_rangeNN, less the codes in
-- raw_tree_exceptionsNN. p_base.FlattenTree writes every summary's detail items, with the product
-- of the multipliers on the way down, into flat_trees. Tree scenarios are raw_tree_scenarios;
-- scenario -1 holds the summaries that line formulas make.
create table segments (
    entity_id int not null,
    segment_id int not null,
    code nvarchar(3),
    label nvarchar(80),
    active smallint default 0,
    max_length int default 0,
    presum int default 0,
    natural_account int default 0,
    default_code nvarchar(24) default '',
    variable_length int default 0,
    default_summary int default -1,
    acct_drill_label smallint default 0,
    default_item int default -1,
    primary key (entity_id, segment_id)
)
GO
alter table segment00 add attribute0 int default -1
GO
alter table segment00 add attribute1 int default -1
GO
alter table segment00 add attribute2 int default -1
GO
alter table segment00 add attribute3 int default -1
GO
alter table segment00 add attribute4 int default -1
GO
alter table segment00 add attribute5 int default -1
GO
alter table segment00 add attribute6 int default -1
GO
alter table segment00 add attribute7 int default -1
GO
alter table segment00 add attribute8 int default -1
GO
alter table segment00 add attribute9 int default -1
GO
create table segment01 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment02 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment03 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment04 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment05 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment06 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment07 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment08 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment09 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment10 (
    item_id int identity(1,1) primary key,
    entity_id int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    attribute0 int default -1,
    attribute1 int default -1,
    attribute2 int default -1,
    attribute3 int default -1,
    attribute4 int default -1,
    attribute5 int default -1,
    attribute6 int default -1,
    attribute7 int default -1,
    attribute8 int default -1,
    attribute9 int default -1,
    inactive smallint default 0,
    is_summary smallint default 0,
    acct_bal_type int default 1
)
GO
create table segment_detail00 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail01 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail02 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail03 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail04 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail05 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail06 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail07 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail08 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail09 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table segment_detail10 (
    entity_id int not null,
    segment0_id int not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250)
)
GO
create table raw_tree_scenarios (
    scenario_id int identity(1,1) primary key,
    entity_id int,
    name nvarchar(80),
    inactive smallint default 0,
    unlock_code nvarchar(250),
    comment nvarchar(250),
    edit_session decimal(38,15) default 0
)
GO
create table raw_tree_summary (
    parent_id int identity(-2,-1) primary key,
    entity_id int,
    scenario_id int,
    segment_id int,
    code nvarchar(250),
    label nvarchar(250),
    alt_label nvarchar(250),
    item_type int default 0,
    acct_bal_type int default 1,
    inactive smallint default 0,
    is_root smallint default 0,
    is_range smallint default 0,
    is_formula smallint default 0,
    set_ref int default -1,
    system_def smallint default 0,
    comment nvarchar(250),
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int
)
GO
create table raw_trees00 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range00 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions00 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees01 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range01 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions01 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees02 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range02 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions02 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees03 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range03 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions03 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees04 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range04 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions04 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees05 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range05 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions05 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees06 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range06 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions06 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees07 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range07 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions07 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees08 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range08 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions08 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees09 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range09 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions09 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create table raw_trees10 (
    entity_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1,
    root_id int default 0,
    range_id int default 0,
    system_def smallint default 0
)
GO
create table raw_tree_range10 (
    range_id int identity(1,1) primary key,
    entity_id int,
    scenario_id int,
    parent_id int,
    range_value nvarchar(250),
    code_start nvarchar(250),
    code_end nvarchar(250),
    is_wildcard smallint default 0,
    has_exceptions smallint default 0
)
GO
create table raw_tree_exceptions10 (
    entity_id int not null,
    scenario_id int not null,
    range_id int not null,
    exception_code nvarchar(50)
)
GO
create unique index ux_segment00 on segment00(entity_id, code)
GO
create unique index ux_segment01 on segment01(entity_id, code)
GO
create unique index ux_segment02 on segment02(entity_id, code)
GO
create unique index ux_segment03 on segment03(entity_id, code)
GO
create unique index ux_segment04 on segment04(entity_id, code)
GO
create unique index ux_segment05 on segment05(entity_id, code)
GO
create unique index ux_segment06 on segment06(entity_id, code)
GO
create unique index ux_segment07 on segment07(entity_id, code)
GO
create unique index ux_segment08 on segment08(entity_id, code)
GO
create unique index ux_segment09 on segment09(entity_id, code)
GO
create unique index ux_segment10 on segment10(entity_id, code)
GO
create table flat_trees (
    entity_id int not null,
    scenario_id int not null,
    segment_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int default 1
)
GO
create index ix_flat_trees on flat_trees(entity_id, segment_id, parent_id)
GO
insert into raw_tree_scenarios(scenario_id, entity_id, name) values (0, 0, 'Current')
GO
-- (end of section)

-- Section: line sets and column sets (jobs 9, 10)
-- Folders of the navigation trees: a master row per folder, and a relation row per folder or set
-- (child_is_folder 1 or 0) naming its parent folder (-1: the root).
create table line_folder_master (
    fid int identity(1,1) primary key,
    entity_id int,
    name nvarchar(80)
)
GO
create table linefolders (
    entity_id int,
    parent int,
    child int,
    child_is_folder smallint
)
GO
-- A line set; edit_session is the session holding its edit lock (0: none). Dates that the header
-- reads as ISNULL(date,'') start at SQL Server's zero date, which that ISNULL would give.
create table line_definitions (
    set_id int identity(1,1) primary key,
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12) default '000000000000',
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime default ('1900-01-01 00:00:00.000'),
    modify_by int,
    is_public smallint default 1,
    owner int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    font nvarchar(80) default '',
    forecolor int default 0,
    backcolor int default 16777215,
    number_format int default 0,
    decimals int default 0,
    edit_session decimal(38,15) default 0,
    use_default_font smallint default 1,
    display_code smallint default 0,
    uses_date_filter smallint default 0,
    display_mask smallint default 0,
    last_used_date datetime default ('1900-01-01 00:00:00.000'),
    asset_row nvarchar(24) default '',
    liabexp_row nvarchar(24) default '',
    adjustment_row nvarchar(24) default '',
    adjust_limit decimal(28,9) default 0,
    range_include_hidden smallint default 0,
    show_balancing_indicator smallint default 0,
    last_published_date datetime default ('1900-01-01 00:00:00.000'),
    expand_segments nvarchar(12) default '',
    expand_segment_label nvarchar(23) default ''
)
GO
-- The lines of a set, in the order of UpdateLines' positional insert; segment_idNN is a segment
-- item or a tree summary / range of segment NN (-1: none).
create table lines (
    set_id int not null,
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    book_code int, year int, period int, sequence int,
    code nvarchar(24), label nvarchar(80), height int, suppress int, row_font nvarchar(80),
    forecolor int, backcolor int, justification smallint, top_underline_type int, custom_underline nvarchar(10),
    overline_type int, custom_overline nvarchar(10), reverse_sign smallint, comment nvarchar(250), inactive smallint,
    row_type smallint, bal_type smallint, number_format int, decimals int, uses_base_period smallint,
    uses_base_year smallint, line_formula nvarchar(max), expand smallint, levels int, top_underline_color int,
    use_default_font smallint, span smallint, page_break smallint, use_beginning_balance smallint, suppress_with nvarchar(24),
    base_row smallint, base_row_code nvarchar(24), underline_position int, bottom_underline_type int, bottom_underline_color int,
    indent int, suppress_on_chart smallint, expand_format_custom smallint, expand_height int, expand_suppress int,
    expand_font nvarchar(80), expand_forecolor int, expand_backcolor int, expand_justification smallint, expand_top_underline_type int,
    expand_number_format int, expand_decimals int, expand_top_underline_color int, expand_underline_position int, expand_indent int,
    expand_suppress_on_chart smallint, expand_bottom_underline_type int, expand_bottom_underline_color int, seg_mask nvarchar(12), no_drilldown smallint,
    sort smallint, top_underline_style int, bottom_underline_style int, expand_top_underline_style int, expand_bottom_underline_style int,
    expand_sort smallint, expand_segs nvarchar(12), suppress_underline smallint, custom_expand_segs smallint, lookup_val smallint,
    detail_type smallint, detail_expand smallint, read_only_input smallint, suppress_on_detail smallint, show_detail smallint,
    expand_detail_type smallint, attribute_filter_type smallint, attribute_filter_field smallint, attribute_start nvarchar(250), attribute_end nvarchar(250),
    no_value_columns nvarchar(250), force_show_on_detail smallint, attribute_link uniqueidentifier, suppress_underline_when_zero smallint, rounding smallint
)
GO
create index ix_lines_set on lines(set_id, sequence)
GO
-- Formulas of a line for one column (column_code) and segment items (segNN).
create table line_calcs (
    set_id int not null,
    line_sequence int,
    calc_sequence int,
    column_code nvarchar(24),
    formula nvarchar(max),
    comment nvarchar(250),
    seg00 int, seg01 int, seg02 int, seg03 int, seg04 int, seg05 int, seg06 int, seg07 int, seg08 int, seg09 int, seg10 int
)
GO
-- Attribute filters of a line (attribute_link is the line's attribute_link).
create table line_attributes (
    set_id int not null,
    attribute_link uniqueidentifier,
    filter_sequence int,
    attribute_filter_type smallint,
    attribute_filter_field smallint,
    attribute_start nvarchar(250),
    attribute_end nvarchar(250),
    comment nvarchar(250)
)
GO
create table column_folder_master (
    fid int identity(1,1) primary key,
    entity_id int,
    name nvarchar(80)
)
GO
create table columnfolders (
    entity_id int,
    parent int,
    child int,
    child_is_folder smallint
)
GO
create table column_definitions (
    set_id int identity(1,1) primary key,
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12) default '000000000000',
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime default ('1900-01-01 00:00:00.000'),
    modify_by int,
    is_public smallint default 1,
    owner int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    font nvarchar(80) default '',
    forecolor int default 0,
    backcolor int default 16777215,
    number_format int default 0,
    decimals int default 0,
    edit_session decimal(38,15) default 0,
    use_default_font smallint default 1,
    display_code smallint default 0,
    uses_date_filter smallint default 0,
    display_mask smallint default 0,
    last_used_date datetime default ('1900-01-01 00:00:00.000'),
    range_include_hidden smallint default 0,
    last_published_date datetime default ('1900-01-01 00:00:00.000')
)
GO
-- The columns of a set, in the order of UpdateColumns' positional insert.
create table columns (
    set_id int not null,
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    book_code int, year int, period nvarchar(24), sequence int,
    code nvarchar(24), label nvarchar(80), width int, suppress int, col_font nvarchar(80),
    forecolor int, backcolor int, justification smallint, sort int, comment nvarchar(250),
    inactive smallint, col_type smallint, bal_type smallint, number_format int, decimals int,
    uses_base_period smallint, uses_base_year smallint, col_formula nvarchar(max), reverse smallint, use_default_font smallint,
    start_date_flag smallint, end_date_flag smallint, start_date_period int, end_date_period int, start_date int,
    end_date int, left_vert_line_type int, left_vert_line_color int, per_start int, per_end int,
    start_per_base smallint, end_per_base smallint, vertline_position int, right_vert_line_type int, right_vert_line_color int,
    suppress_on_chart smallint, extra_space int, detail_col int, curr_code nvarchar(10), curr_field int,
    end_per_year int, left_vert_line_style int, right_vert_line_style int, read_only_input smallint, hr_input smallint
)
GO
create index ix_columns_set on columns(set_id, sequence)
GO
-- Header rows over the columns of a set (label spanning col_span_start..col_span_end).
create table column_headers (
    set_id int not null,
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
    left_line_type int, left_line_thickness int, left_line_color int,
    right_line_type int, right_line_thickness int, right_line_color int,
    top_line_type int, top_line_thickness int, top_line_color int,
    bottom_line_type int, bottom_line_thickness int, bottom_line_color int
)
GO
-- The account detail lines that a report run stores (StoreWorkingLines, p_rpt.SetAccountDetailLines):
-- the expanded lines of its line set, for the session, report and run date; row_seq is the line's
-- own sequence, segNN its accounts.
create table p_rpt.account_detail_lines (
    entity_id int, report_id int, session_id decimal(38,15), rundate decimal(38,15), user_id int, set_id int,
    seg0 int, seg1 int, seg2 int, seg3 int, seg4 int, seg5 int, seg6 int, seg7 int, seg8 int, seg9 int, seg10 int,
    book_code int, year int, period int, sequence int, row_seq int, code nvarchar(24), label nvarchar(80),
    suppress int, number_format int, decimals int, uses_base_period smallint, uses_base_year smallint,
    row_font nvarchar(80), forecolor int, backcolor int, justification smallint, top_underline_type int,
    top_underline_color int, bottom_underline_type int, bottom_underline_color int, underline_position int,
    indent int, suppress_on_chart smallint, seg_mask nvarchar(12), reverse_sign smallint, row_type smallint,
    bal_type smallint, use_default_font smallint, span smallint, page_break smallint, base_row smallint,
    base_row_code nvarchar(24), use_beginning_balance smallint, suppress_with nvarchar(24), no_drilldown smallint,
    sort smallint, top_underline_style int, bottom_underline_style int, lookup_val smallint, expand smallint,
    levels int, expand_indent int, suppress_underline_when_zero smallint, rounding int
)
GO
-- (end of section)

-- Section: input form definitions and locks (jobs 11, 17)
-- (end of section)

-- Section: budget data entry (job 12)
-- (end of section)

-- Section: report definitions, collections, library (job 13)
-- (end of section)

-- Section: running, publishing and drilling into reports (job 14)
-- (end of section)

-- Section: catalog export (job 19)
-- (end of section)

-- Section: file imports (job 16)
-- (end of section)

-- Section: GL links and integration (job 15)
-- The connectors that a GL link can use (CreateGLLink copies one row). proc_name picks the connector
-- (Integrate and GetGLItems test it with Contains) and names its p_rpt staging procedure;
-- integration_tag is the integration code that its staged, held and posted rows carry.
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('ACMT', 'gl_integration_Acumatica', 1, 1, 'Acumatica')
GO

-- Colleague, Colleague Ethos and Epicor 7 (Lannetor; its connector stages to p_rpt.gl_integration_GBEpicorAPI)
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('ECLG', 'gl_integration_ECLGAPI', 1, 1, 'Colleague')
GO
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('ETHS', 'gl_integration_VelvavanEthos', 1, 1, 'Colleague Ethos')
GO
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('E7', 'gl_integration_Lannetor', 1, 1, 'Epicor 7')
GO
-- Segment mapping of a link (GetIntegrationMapping, StoreIntegrationMapping: positional insert).
create table gl_mapping (
    entity_id int not null,
    gl_link_id int not null,
    source_segment int,
    dest_segment int,
    source_start int,
    source_end int,
    default_item int,
    update_seg_labels smallint default 0
)
GO
-- ERP companies (map_type 0, entity 0), segments (1, per entity; GetGLItems through
-- p_rpt.D365CompanyMapper) and the retained-earnings / YTD accounts (3 / 2) of an entity.
create table p_rpt.gl_d365companymap (
    pID int identity(1,1) primary key,
    entity_id int,
    d365ID nvarchar(50),
    name nvarchar(100),
    map_type smallint,
    company_id int,
    company_code nvarchar(50)
)
GO
-- The ERP's ids of the segment values that an integration brought in (seg_num as the staging
-- steps number them: 0 branch, 1 account, 1+n subaccount segment n, -1 whole subaccounts).
create table p_rpt.gl_ac_dimension_lookup (
    entity_id int,
    seg_num int,
    item_id int,
    code nvarchar(50),
    label nvarchar(250)
)
GO
-- What the connector hands to p_rpt.gl_<connector> step by step, per entity and user.
create table p_rpt.gl_segment_staging (
    entity_id int,
    user_id int,
    seg_num int,
    source_id int,
    code nvarchar(50),
    label nvarchar(250),
    account_type nvarchar(10)
)
GO
create table p_rpt.gl_currency_staging (
    entity_id int,
    code nvarchar(10),
    label nvarchar(80),
    symbol nvarchar(2),
    currency_unit int,
    default_currency smallint,
    user_id int
)
GO
create table p_rpt.gl_period_staging (
    entity_id int,
    user_id int,
    fin_year int,
    period_nbr int,
    descr nvarchar(100),
    start_date datetime,
    fin_date datetime
)
GO
create table p_rpt.gl_book_staging (
    entity_id int,
    user_id int,
    ledger_id int,
    ledger_cd nvarchar(24),
    descr nvarchar(100)
)
GO
-- Period figures: kind 0 balances (GLHistory), 1 budgets, 2 transactions summed by step 95.
create table p_rpt.gl_balance_staging (
    entity_id int,
    user_id int,
    kind smallint,
    ledger_id int,
    branch_id int,
    account_id int,
    sub_id int,
    fin_period_id nvarchar(6),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    amount decimal(38,15) default 0,
    currency_code nvarchar(10)
)
GO
create table p_rpt.gl_transaction_staging (
    entity_id int,
    user_id int,
    branch_id int,
    module nvarchar(10),
    batch_nbr nvarchar(30),
    line_nbr int,
    ledger_id int,
    account_id int,
    sub_id int,
    ref_nbr nvarchar(30),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    tran_type nvarchar(10),
    tran_class nvarchar(10),
    tran_desc nvarchar(250),
    tran_date datetime,
    fin_period_id nvarchar(6)
)
GO
-- Figures waiting to be posted (p_base.RawPost posts those of one integration code, then deletes
-- them). Data entry (issue 16) and file imports (issue 20) write here too.
create table period_data_holding (
    entity_id int,
    user_id int,
    integration_type nvarchar(10),
    data_type_code int default 0,
    upid int,
    extra_int_01 int,
    extra_string_00 nvarchar(250),
    extra_string_01 nvarchar(250),
    gl_book_code nvarchar(24),
    period int,
    year int,
    amount decimal(38,15),
    currency_code nvarchar(24),
    gl_seg00 nvarchar(50),
    gl_seg01 nvarchar(50),
    gl_seg02 nvarchar(50),
    gl_seg03 nvarchar(50),
    gl_seg04 nvarchar(50),
    gl_seg05 nvarchar(50),
    gl_seg06 nvarchar(50),
    gl_seg07 nvarchar(50),
    gl_seg08 nvarchar(50),
    gl_seg09 nvarchar(50),
    gl_seg10 nvarchar(50),
    prospero_book_code_id int,
    prospero_seg00_id int,
    prospero_seg01_id int,
    prospero_seg02_id int,
    prospero_seg03_id int,
    prospero_seg04_id int,
    prospero_seg05_id int,
    prospero_seg06_id int,
    prospero_seg07_id int,
    prospero_seg08_id int,
    prospero_seg09_id int,
    prospero_seg10_id int
)
GO
-- Posted figures, one row per post of a book, year, period and segment items (a figure is the
-- sum of its rows); p_base.RawPost writes them. Data entry (issue 16) and reports read them too.
create table period_data (
    entity_id int not null,
    book_code_id int,
    year int,
    period int,
    seg00_id int default -1,
    seg01_id int default -1,
    seg02_id int default -1,
    seg03_id int default -1,
    seg04_id int default -1,
    seg05_id int default -1,
    seg06_id int default -1,
    seg07_id int default -1,
    seg08_id int default -1,
    seg09_id int default -1,
    seg10_id int default -1,
    amount decimal(38,15) default 0,
    currency_code nvarchar(24),
    integration_type nvarchar(10),
    batch_name nvarchar(24),
    user_id int,
    post_date datetime default (getdate())
)
GO
-- Posted GL transactions (p_base.GLTransactionPost), where drill-down reads the detail of a figure.
create table gl_transactions (
    entity_id int not null,
    integration_id nvarchar(10),
    company_item int,
    book_code_id int,
    year int,
    period int,
    seg00_id int default -1,
    seg01_id int default -1,
    seg02_id int default -1,
    seg03_id int default -1,
    seg04_id int default -1,
    seg05_id int default -1,
    seg06_id int default -1,
    seg07_id int default -1,
    seg08_id int default -1,
    seg09_id int default -1,
    seg10_id int default -1,
    posting_date datetime,
    module nvarchar(10),
    batch_nbr nvarchar(30),
    line_nbr int,
    ref_nbr nvarchar(30),
    tran_type nvarchar(10),
    description nvarchar(250),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    amount decimal(38,15) default 0,
    user_id int,
    post_date datetime default (getdate())
)
GO
-- Colleague, Colleague Ethos and Epicor 7: the books that the connector lists (positional insert).
create table p_rpt.gl_books_staging (
    entity_id int,
    name nvarchar(24),
    description nvarchar(80),
    user_id int
)
GO
-- Colleague Ethos: its fiscal years and their ids (GetTransactionsMulti reads uid).
create table p_rpt.gl_year_staging (
    entity_id int,
    user_id int,
    fiscal_year int,
    uid uniqueidentifier,
    title nvarchar(100),
    start_on datetime,
    end_on datetime
)
GO
-- Colleague Ethos and Epicor 7: the ERP's transaction lines of a run (status P posted, U unposted),
-- summed into held figures and staged for drill-down; the Epicor connector reads the periods that
-- it held.
create table transaction_data_holding (
    entity_id int,
    user_id int,
    integration_type nvarchar(10),
    status nvarchar(1),
    year int,
    period int,
    tran_date datetime,
    account nvarchar(250),
    currency_code nvarchar(10),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    module nvarchar(10),
    batch_nbr nvarchar(30),
    line_nbr int,
    ref_nbr nvarchar(30),
    description nvarchar(250)
)
GO
-- Epicor 7: whether an entity's chart has a GL reference type as its last segment (GetSegmentDef
-- reads the entity's row); entity 0 has none.
create table p_rpt.e7_glref_usage (
    entity_id int not null primary key,
    use_glref int default 0,
    ref_type nvarchar(24) default ''
)
GO
insert into p_rpt.e7_glref_usage(entity_id, use_glref, ref_type) values (0, 0, '')
GO
-- Epicor 7: when a link's chart (segments, accounts, calendar, books, currencies) was last read.
alter table entity_gl_link add last_meta_run datetime
GO
-- (end of section)

-- Rows a fresh install needs
insert into entities(entity_id, entity_code, name, admin_role) values (0, 'SYSTEM', 'System', 0)
GO
insert into roles(entity_id, role_id, name, license_type) values (0, 0, 'Administrator', 1)
GO
insert into users(user_id, windows_id, username, fullname, sc, pw_expired, sce_code, license_type) values (1, '', 'admin', 'Administrator', 'admin', 0, 0, 1)
GO
insert into userentity(entity_id, user_id, role_id, mapped) values (0, 1, 0, 1)
GO
insert into settings(entity_id, setting, is_enabled, numeric_value, string_value) values (0, -9999, 0, 0, '')
GO
insert into settings(entity_id, setting, is_enabled, numeric_value, string_value) values (0, -9998, 0, 0, '')
GO
insert into versions(objectname, version) values ('prospero', 2.50327)
GO
