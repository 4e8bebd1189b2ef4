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
    role_id int identity(1,1) not null,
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

-- Section: licence and administrator recovery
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

-- Section: users, roles and assignments
-- A user's earlier passwords, masked (history_item 0), newest first by sequence 1, 2, ...; the
-- system setting 2 bounds how many are kept and checked.
create table user_history (
    user_id int not null,
    history_item int default 0,
    sequence int default 0,
    data0 nvarchar(250)
)
GO
-- A role's 36 permissions (permission_id 0..35, the client's permission1..permission36); the
-- administrator role 0 of entity 0 holds the view order the client sorts them by.
create table permissions (
    entity_id int not null,
    role_id int not null,
    permission_id int not null,
    granted smallint default 0,
    view_order int default 0,
    view_group int default 0,
    primary key (entity_id, role_id, permission_id)
)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 0, 1, 0, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 1, 1, 1, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 2, 1, 2, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 3, 1, 3, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 4, 1, 4, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 5, 1, 5, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 6, 1, 6, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 7, 1, 7, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 8, 1, 8, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 9, 1, 9, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 10, 1, 10, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 11, 1, 11, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 12, 1, 12, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 13, 1, 13, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 14, 1, 14, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 15, 1, 15, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 16, 1, 16, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 17, 1, 17, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 18, 1, 18, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 19, 1, 19, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 20, 1, 20, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 21, 1, 21, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 22, 1, 22, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 23, 1, 23, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 24, 1, 24, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 25, 1, 25, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 26, 1, 26, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 27, 1, 27, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 28, 1, 28, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 29, 1, 29, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 30, 1, 30, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 31, 1, 31, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 32, 1, 32, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 33, 1, 33, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 34, 1, 34, 0)
GO
insert into permissions(entity_id, role_id, permission_id, granted, view_order, view_group) values (0, 0, 35, 1, 35, 0)
GO
-- A user's assignments: one row a combination of segment items (segment_id00..segment_id10:
-- an item_id of segmentNN or a summary's parent_id; -1 any item, -32768 every code).
create table user_assign (
    assign_id int identity(1,1) primary key,
    entity_id int,
    user_id int,
    segment_id00 int default -1,
    segment_id01 int default -1,
    segment_id02 int default -1,
    segment_id03 int default -1,
    segment_id04 int default -1,
    segment_id05 int default -1,
    segment_id06 int default -1,
    segment_id07 int default -1,
    segment_id08 int default -1,
    segment_id09 int default -1,
    segment_id10 int default -1,
    inactive smallint default 0,
    type int default 0,
    comment nvarchar(250),
    all_data smallint default 0
)
GO
-- The active assignments flattened by p_base.FlatAssignments: a summary item also stands for the
-- items under it in the roll-up trees.
create table flat_assign (
    entity_id int,
    user_id int,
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
    segment_id10 int
)
GO
-- (end of section)

-- Section: settings, preferences, dashboards, colours, events, activities, bug reports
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

-- Section: entities and reference data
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

-- Section: chart of accounts: segments and trees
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

-- Section: line sets and column sets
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

-- Section: input form definitions and locks
-- Input form folders (p_base.input_folder_master) and the tree of folders (child_is_folder 1) and
-- forms (0) under them (p_base.inputfolders; parent -1: the root).
create table p_base.input_folder_master (
    fid int identity(1,1) primary key,
    entity_id int,
    name nvarchar(80)
)
GO
create table p_base.inputfolders (
    entity_id int,
    parent int,
    child int,
    child_is_folder smallint default 0
)
GO
-- An input form: its line set (lines), entry and compare column sets, options and defaults;
-- edit_session is the session holding its edit lock (0: none). Names are unique in an entity.
create table p_pln.input_def (
    input_def_id int identity(1,1) primary key,
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    lines int default -1,
    entry_columns int default -1,
    compare_columns int default -1,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime default ('1900-01-01 00:00:00.000'),
    modify_by int,
    is_public smallint default 1,
    font nvarchar(80) default '',
    forecolor int default 0,
    backcolor int default 16777215,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    number_format int default -1,
    decimals int default 0,
    reverse_signs smallint default 0,
    suppress smallint default 0,
    calc_order smallint default 0,
    rounding smallint default 0,
    format_order smallint default 0,
    allow_show_hidden smallint default 0,
    default_segment_id00 int default -1,
    default_segment_id01 int default -1,
    default_segment_id02 int default -1,
    default_segment_id03 int default -1,
    default_segment_id04 int default -1,
    default_segment_id05 int default -1,
    default_segment_id06 int default -1,
    default_segment_id07 int default -1,
    default_segment_id08 int default -1,
    default_segment_id09 int default -1,
    default_segment_id10 int default -1,
    edit_session decimal(38,15) default 0,
    last_used_date datetime default ('1900-01-01 00:00:00.000'),
    use_alt_label smallint default 0,
    allow_expand smallint default 0,
    read_only smallint default 0,
    period_option smallint default -1,
    input_year int default 0,
    input_period int default 0,
    input_use_current_year smallint default 1,
    input_use_current_period smallint default 1,
    use_line_items smallint default 0,
    use_hr smallint default 0,
    use_capital smallint default 0,
    use_custom smallint default 0,
    enable_workflow smallint default 0,
    enable_audit_history smallint default 0,
    annual_hr smallint default 0,
    use_pay_types smallint default 0,
    always_use_default_rows smallint default 0,
    use_default_font smallint default 1,
    hr_increase_periods smallint default 0,
    hr_benefit_filters smallint default 0,
    enable_commissions smallint default 0,
    enable_increases smallint default 0,
    enable_filters smallint default 0,
    user_field_name00 nvarchar(24) default '',
    user_field_name01 nvarchar(24) default '',
    user_field_name02 nvarchar(24) default '',
    user_field_name03 nvarchar(24) default '',
    user_field_name04 nvarchar(24) default '',
    user_field_name05 nvarchar(24) default '',
    user_field_name06 nvarchar(24) default '',
    user_field_name07 nvarchar(24) default '',
    user_field_name08 nvarchar(24) default '',
    user_field_name09 nvarchar(24) default '',
    user_field_name10 nvarchar(24) default '',
    user_field_name11 nvarchar(24) default '',
    user_field_name12 nvarchar(24) default '',
    user_field_name13 nvarchar(24) default '',
    user_field_name14 nvarchar(24) default '',
    user_field_name15 nvarchar(24) default '',
    user_field_name16 nvarchar(24) default '',
    user_field_name17 nvarchar(24) default '',
    user_field_name18 nvarchar(24) default '',
    user_field_name19 nvarchar(24) default '',
    hide_filtered_segments smallint default 0,
    allow_zero_asset smallint default 0,
    hours_per_year int default 2080,
    prevent_entry smallint default 0,
    prevent_capital_entry smallint default 0,
    history_no_change_text nvarchar(24) default '',
    show_row_code smallint default 0,
    hr_info_name1 nvarchar(24) default '',
    hr_info_name2 nvarchar(24) default '',
    hrsc nvarchar(250) default '',
    hrsce int default 0,
    enable_unitsrates smallint default 0,
    custom_name nvarchar(24) default '',
    custom_segment_name1 nvarchar(24) default '',
    custom_segment_name2 nvarchar(24) default '',
    freeze_columns int default 0,
    custom_entry_screen_name nvarchar(40) default '',
    custom_entry_units_name nvarchar(40) default '',
    custom_entry_rates_name nvarchar(40) default '',
    rate_filter_name00 nvarchar(24) default '',
    rate_filter_name01 nvarchar(24) default '',
    rate_filter_name02 nvarchar(24) default '',
    rate_filter_name03 nvarchar(24) default '',
    rate_filter_name04 nvarchar(24) default '',
    rate_filter_name05 nvarchar(24) default '',
    rate_filter_name06 nvarchar(24) default '',
    rate_filter_name07 nvarchar(24) default '',
    rate_filter_name08 nvarchar(24) default '',
    rate_filter_name09 nvarchar(24) default '',
    rate_filter_name10 nvarchar(24) default '',
    enable_rate_filters smallint default 0,
    num_rate_filters smallint default 0,
    full_salary smallint default 0,
    enable_bonuses smallint default 0,
    enable_profitsharing smallint default 0,
    hr_bonuses smallint default 0,
    bonus_field_name00 nvarchar(24) default '',
    bonus_field_name01 nvarchar(24) default '',
    bonus_field_name02 nvarchar(24) default '',
    bonus_field_name03 nvarchar(24) default '',
    bonus_field_name04 nvarchar(24) default '',
    hr_profit_sharing_levels smallint default 0,
    custom_information1 nvarchar(24) default '',
    custom_information2 nvarchar(24) default '',
    unique (entity_id, name)
)
GO
-- Who sees a form: a user (user_id), a role (minus the role id) or everyone (-32768).
create table p_pln.input_assign (
    entity_id int,
    user_id int,
    input_id int,
    assign_type smallint default 1,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    can_generate smallint default 0
)
GO
-- Alternate line sets of a form for given segment items (-1: any).
create table p_pln.input_override (
    override_id int identity(1,1) primary key,
    entity_id int,
    input_def_id int,
    alt_lines int,
    segment_id00 int default -1,
    segment_id01 int default -1,
    segment_id02 int default -1,
    segment_id03 int default -1,
    segment_id04 int default -1,
    segment_id05 int default -1,
    segment_id06 int default -1,
    segment_id07 int default -1,
    segment_id08 int default -1,
    segment_id09 int default -1,
    segment_id10 int default -1,
    inactive smallint default 0,
    comment nvarchar(250) default ''
)
GO
-- Spread methods of a form: one row per column (col_seq) of each method.
create table p_pln.spread_methods (
    entity_id int,
    input_def_id int,
    spread_method_uid uniqueidentifier,
    name nvarchar(40),
    col_seq int,
    value decimal(38,15) default 0,
    comment nvarchar(250) default '',
    num_periods int default 0,
    use_for_hr smallint default 0
)
GO
-- The filters of a form's HR benefits and custom values (filter_field: which filter), and which
-- filters each benefit (benefit_id) or custom value (custom_id) is mapped to.
create table p_pln.hr_benefit_filters (
    entity_id int,
    input_def_id int,
    filter_field int,
    filter_id uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    comment nvarchar(250) default ''
)
GO
create table p_pln.hr_benefit_filter_map (
    entity_id int,
    input_def_id int,
    filter_field int,
    benefit_id uniqueidentifier,
    filter_id uniqueidentifier
)
GO
create table p_pln.custom_value_filters (
    entity_id int,
    input_def_id int,
    filter_field int,
    filter_id uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    comment nvarchar(250) default ''
)
GO
create table p_pln.custom_value_filter_map (
    entity_id int,
    input_def_id int,
    filter_field int,
    custom_id uniqueidentifier,
    filter_id uniqueidentifier
)
GO
-- The entry screens of a form: which fields a role sees (screen_layout) and how each field is
-- formatted and edited (screen_format).
create table p_pln.screen_layout (
    entity_id int,
    input_def_id int,
    screen_id smallint,
    role_id int,
    field_id int,
    enabled smallint default 1
)
GO
create table p_pln.screen_format (
    entity_id int,
    input_def_id int,
    screen_id smallint,
    field_id int,
    format_id int,
    decimals smallint default 0,
    editability smallint default 0
)
GO
-- The HR benefit types of a form and the pay they are figured on.
create table p_pln.benefit_types (
    entity_id int,
    input_def_id int,
    benefit_type_uid uniqueidentifier,
    name nvarchar(24),
    base_pay smallint default 0,
    bonus_pay smallint default 0,
    overtime_pay smallint default 0,
    commission_pay smallint default 0,
    comment nvarchar(250) default ''
)
GO
-- The capital types of a form, with the segment items their cost and depreciation post to.
create table p_pln.capital_type_def (
    entity_id int,
    input_def_id int,
    capital_type_uid uniqueidentifier,
    name nvarchar(24),
    label nvarchar(80),
    useful_life int default 0,
    depreciation_type smallint default 0,
    default_price decimal(38,15) default 0,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    comment nvarchar(250) default '',
    capital_seg_id00 int default -1,
    depreciation_seg_id00 int default -1,
    capital_seg_id01 int default -1,
    depreciation_seg_id01 int default -1,
    capital_seg_id02 int default -1,
    depreciation_seg_id02 int default -1,
    capital_seg_id03 int default -1,
    depreciation_seg_id03 int default -1,
    capital_seg_id04 int default -1,
    depreciation_seg_id04 int default -1,
    capital_seg_id05 int default -1,
    depreciation_seg_id05 int default -1,
    capital_seg_id06 int default -1,
    depreciation_seg_id06 int default -1,
    capital_seg_id07 int default -1,
    depreciation_seg_id07 int default -1,
    capital_seg_id08 int default -1,
    depreciation_seg_id08 int default -1,
    capital_seg_id09 int default -1,
    depreciation_seg_id09 int default -1,
    capital_seg_id10 int default -1,
    depreciation_seg_id10 int default -1
)
GO
-- The custom entry types of a form (with the accounts they post to) and their values (with rates
-- and the accounts of their results).
create table p_pln.customtype_def (
    entity_id int,
    input_def_id int,
    cstm_type_uid uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    comment nvarchar(250) default '',
    inactive smallint default 0,
    acct_00 int default -1,
    acct_01 int default -1,
    acct_02 int default -1,
    acct_03 int default -1,
    acct_04 int default -1,
    acct_05 int default -1,
    acct_06 int default -1,
    acct_07 int default -1,
    acct_08 int default -1,
    acct_09 int default -1,
    acct_10 int default -1
)
GO
create table p_pln.customvalue_def (
    entity_id int,
    input_def_id int,
    cstm_value_uid uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    result_account_00 int default -1,
    result_account_01 int default -1,
    result_account_02 int default -1,
    result_account_03 int default -1,
    result_account_04 int default -1,
    result_account_05 int default -1,
    result_account_06 int default -1,
    result_account_07 int default -1,
    result_account_08 int default -1,
    result_account_09 int default -1,
    result_account_10 int default -1,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    rate decimal(38,15) default 0
)
GO
-- HR setup of a form: the entity's pay grade master list, the form's pay grades (pay, bonuses,
-- increases, profit sharing, commission and the accounts they post to), their pay types (with the
-- accounts of each kind of pay) and the form's benefits.
create table p_pln.pay_grade_master (
    entity_id int,
    paygrade_uid uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    create_date datetime default (getdate()),
    created_by int
)
GO
create table p_pln.paygrade_def (
    entity_id int,
    input_def_id int,
    code nvarchar(24),
    label nvarchar(80),
    base_salary decimal(38,15) default 0,
    bonus_amount decimal(38,15) default 0,
    bonus_percent decimal(38,15) default 0,
    bonus_accrued smallint default 0,
    bonus_periods nvarchar(250) default '',
    bonus_even_spread smallint default 0,
    increase_amount1 decimal(38,15) default 0,
    increase_percent1 decimal(38,15) default 0,
    increase_period1 int default 0,
    increase_amount2 decimal(38,15) default 0,
    increase_percent2 decimal(38,15) default 0,
    increase_period2 int default 0,
    pay_calc_type smallint default 0,
    revenue_acct_00 int default -1,
    commission_acct_00 int default -1,
    revenue_acct_01 int default -1,
    commission_acct_01 int default -1,
    revenue_acct_02 int default -1,
    commission_acct_02 int default -1,
    revenue_acct_03 int default -1,
    commission_acct_03 int default -1,
    revenue_acct_04 int default -1,
    commission_acct_04 int default -1,
    revenue_acct_05 int default -1,
    commission_acct_05 int default -1,
    revenue_acct_06 int default -1,
    commission_acct_06 int default -1,
    revenue_acct_07 int default -1,
    commission_acct_07 int default -1,
    revenue_acct_08 int default -1,
    commission_acct_08 int default -1,
    revenue_acct_09 int default -1,
    commission_acct_09 int default -1,
    revenue_acct_10 int default -1,
    commission_acct_10 int default -1,
    commission_rate decimal(38,15) default 0,
    spread_method_uid uniqueidentifier,
    paygrade_uid uniqueidentifier,
    paygrade_master_uid uniqueidentifier,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    bonus_amount1 decimal(38,15) default 0,
    bonus_amount2 decimal(38,15) default 0,
    bonus_amount3 decimal(38,15) default 0,
    bonus_amount4 decimal(38,15) default 0,
    bonus_periods1 nvarchar(250) default '',
    bonus_periods2 nvarchar(250) default '',
    bonus_periods3 nvarchar(250) default '',
    bonus_periods4 nvarchar(250) default '',
    profit_share_delay smallint default 0,
    profit_share_rate1 decimal(38,15) default 0,
    profit_share_limit1 decimal(38,15) default 0,
    profit_share_rate2 decimal(38,15) default 0,
    profit_share_limit2 decimal(38,15) default 0,
    profit_share_rate3 decimal(38,15) default 0,
    profit_share_limit3 decimal(38,15) default 0
)
GO
create table p_pln.paygradetype (
    entity_id int,
    input_def_id int,
    pay_grade_id int default -1,
    pay_type_id int,
    code nvarchar(24),
    label nvarchar(80),
    pay_type_percent decimal(38,15) default 0,
    pay_factor decimal(38,15) default 0,
    pay_account_00 int default -1,
    bonus_acct_00 int default -1,
    bonus1_acct_00 int default -1,
    bonus2_acct_00 int default -1,
    bonus3_acct_00 int default -1,
    bonus4_acct_00 int default -1,
    profit_sharing_acct_00 int default -1,
    hours_account_00 int default -1,
    heads_account_00 int default -1,
    fte_account_00 int default -1,
    pay_account_01 int default -1,
    bonus_acct_01 int default -1,
    bonus1_acct_01 int default -1,
    bonus2_acct_01 int default -1,
    bonus3_acct_01 int default -1,
    bonus4_acct_01 int default -1,
    profit_sharing_acct_01 int default -1,
    hours_account_01 int default -1,
    heads_account_01 int default -1,
    fte_account_01 int default -1,
    pay_account_02 int default -1,
    bonus_acct_02 int default -1,
    bonus1_acct_02 int default -1,
    bonus2_acct_02 int default -1,
    bonus3_acct_02 int default -1,
    bonus4_acct_02 int default -1,
    profit_sharing_acct_02 int default -1,
    hours_account_02 int default -1,
    heads_account_02 int default -1,
    fte_account_02 int default -1,
    pay_account_03 int default -1,
    bonus_acct_03 int default -1,
    bonus1_acct_03 int default -1,
    bonus2_acct_03 int default -1,
    bonus3_acct_03 int default -1,
    bonus4_acct_03 int default -1,
    profit_sharing_acct_03 int default -1,
    hours_account_03 int default -1,
    heads_account_03 int default -1,
    fte_account_03 int default -1,
    pay_account_04 int default -1,
    bonus_acct_04 int default -1,
    bonus1_acct_04 int default -1,
    bonus2_acct_04 int default -1,
    bonus3_acct_04 int default -1,
    bonus4_acct_04 int default -1,
    profit_sharing_acct_04 int default -1,
    hours_account_04 int default -1,
    heads_account_04 int default -1,
    fte_account_04 int default -1,
    pay_account_05 int default -1,
    bonus_acct_05 int default -1,
    bonus1_acct_05 int default -1,
    bonus2_acct_05 int default -1,
    bonus3_acct_05 int default -1,
    bonus4_acct_05 int default -1,
    profit_sharing_acct_05 int default -1,
    hours_account_05 int default -1,
    heads_account_05 int default -1,
    fte_account_05 int default -1,
    pay_account_06 int default -1,
    bonus_acct_06 int default -1,
    bonus1_acct_06 int default -1,
    bonus2_acct_06 int default -1,
    bonus3_acct_06 int default -1,
    bonus4_acct_06 int default -1,
    profit_sharing_acct_06 int default -1,
    hours_account_06 int default -1,
    heads_account_06 int default -1,
    fte_account_06 int default -1,
    pay_account_07 int default -1,
    bonus_acct_07 int default -1,
    bonus1_acct_07 int default -1,
    bonus2_acct_07 int default -1,
    bonus3_acct_07 int default -1,
    bonus4_acct_07 int default -1,
    profit_sharing_acct_07 int default -1,
    hours_account_07 int default -1,
    heads_account_07 int default -1,
    fte_account_07 int default -1,
    pay_account_08 int default -1,
    bonus_acct_08 int default -1,
    bonus1_acct_08 int default -1,
    bonus2_acct_08 int default -1,
    bonus3_acct_08 int default -1,
    bonus4_acct_08 int default -1,
    profit_sharing_acct_08 int default -1,
    hours_account_08 int default -1,
    heads_account_08 int default -1,
    fte_account_08 int default -1,
    pay_account_09 int default -1,
    bonus_acct_09 int default -1,
    bonus1_acct_09 int default -1,
    bonus2_acct_09 int default -1,
    bonus3_acct_09 int default -1,
    bonus4_acct_09 int default -1,
    profit_sharing_acct_09 int default -1,
    hours_account_09 int default -1,
    heads_account_09 int default -1,
    fte_account_09 int default -1,
    pay_account_10 int default -1,
    bonus_acct_10 int default -1,
    bonus1_acct_10 int default -1,
    bonus2_acct_10 int default -1,
    bonus3_acct_10 int default -1,
    bonus4_acct_10 int default -1,
    profit_sharing_acct_10 int default -1,
    hours_account_10 int default -1,
    heads_account_10 int default -1,
    fte_account_10 int default -1,
    calculate_benefits smallint default 0,
    calculate_taxes smallint default 0,
    calculate_bonus smallint default 0,
    paygrade_uid uniqueidentifier,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int
)
GO
create table p_pln.hr_benefits (
    entity_id int,
    input_def_id int,
    code nvarchar(24),
    label nvarchar(80),
    benefit_type_uid uniqueidentifier,
    result_account_00 int default -1,
    result_account_01 int default -1,
    result_account_02 int default -1,
    result_account_03 int default -1,
    result_account_04 int default -1,
    result_account_05 int default -1,
    result_account_06 int default -1,
    result_account_07 int default -1,
    result_account_08 int default -1,
    result_account_09 int default -1,
    result_account_10 int default -1,
    rate decimal(38,15) default 0,
    is_fixed_rate smallint default 0,
    increment decimal(38,15) default 0,
    salary_limit decimal(38,15) default 0,
    benefit_limit decimal(38,15) default 0,
    user_field00 nvarchar(24) default '',
    user_field01 nvarchar(24) default '',
    user_field02 nvarchar(24) default '',
    user_field03 nvarchar(24) default '',
    user_field04 nvarchar(24) default '',
    user_field05 nvarchar(24) default '',
    user_field06 nvarchar(24) default '',
    user_field07 nvarchar(24) default '',
    user_field08 nvarchar(24) default '',
    user_field09 nvarchar(24) default '',
    user_field10 nvarchar(24) default '',
    user_field11 nvarchar(24) default '',
    user_field12 nvarchar(24) default '',
    user_field13 nvarchar(24) default '',
    user_field14 nvarchar(24) default '',
    user_field15 nvarchar(24) default '',
    user_field16 nvarchar(24) default '',
    user_field17 nvarchar(24) default '',
    user_field18 nvarchar(24) default '',
    user_field19 nvarchar(24) default '',
    benefit_uid uniqueidentifier,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    fte_or_headcount smallint default 0
)
GO
-- A form's custom segments (code, label and the line each posts to) and the unit rates of each
-- by segment items and period (col_seq).
create table p_pln.custom_segment (
    entity_id int,
    input_def_id int,
    segment_id int,
    custom_segment_uid uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    line_id int default -1,
    comment nvarchar(250) default ''
)
GO
create table p_pln.custom_unit_rates (
    entity_id int,
    input_def_id int,
    custom_segment_uid uniqueidentifier,
    custom_rate_uid uniqueidentifier,
    code nvarchar(24),
    label nvarchar(80),
    locked smallint default 0,
    segment_id00 int default -1,
    segment_id01 int default -1,
    segment_id02 int default -1,
    segment_id03 int default -1,
    segment_id04 int default -1,
    segment_id05 int default -1,
    segment_id06 int default -1,
    segment_id07 int default -1,
    segment_id08 int default -1,
    segment_id09 int default -1,
    segment_id10 int default -1,
    col_seq int,
    amount decimal(38,15) default 0,
    comment nvarchar(250) default ''
)
GO
-- Entry locks on a form, held by a session: lock_type 0 on the segment items entered (seg0_id to
-- seg10_id), 1 on HR management, 2 on custom management.
create table p_pln.input_locks (
    input_lock_id int identity(1,1) primary key,
    entity_id int,
    input_def_id int,
    lock_type int default 0,
    session_id decimal(38,15),
    user_id int,
    seg0_id int default -1,
    seg1_id int default -1,
    seg2_id int default -1,
    seg3_id int default -1,
    seg4_id int default -1,
    seg5_id int default -1,
    seg6_id int default -1,
    seg7_id int default -1,
    seg8_id int default -1,
    seg9_id int default -1,
    seg10_id int default -1,
    lock_date datetime default (getdate())
)
GO
-- (end of section)

-- Section: budget data entry
-- The working copy of a form's definitions that p_pln.PrepareInputData makes for a session, form
-- (report_id) and run date: the line set and column set headers, formulas and column headers as
-- they stood when the form was opened (report runs use the same tables).
create table workline_definitions (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    set_id int,
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12),
    create_date datetime,
    created_by int,
    modify_date datetime,
    modify_by int,
    is_public smallint,
    owner int,
    inactive smallint,
    comment nvarchar(250),
    unlock_code nvarchar(250),
    font nvarchar(80),
    forecolor int,
    backcolor int,
    number_format int,
    decimals int,
    edit_session decimal(38,15),
    use_default_font smallint,
    display_code smallint,
    uses_date_filter smallint,
    display_mask smallint,
    last_used_date datetime,
    asset_row nvarchar(24),
    liabexp_row nvarchar(24),
    adjustment_row nvarchar(24),
    adjust_limit decimal(28,9),
    range_include_hidden smallint,
    show_balancing_indicator smallint,
    last_published_date datetime,
    expand_segments nvarchar(12),
    expand_segment_label nvarchar(23)
)
GO
create table workline_calcs (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    set_id int,
    line_sequence int,
    calc_sequence int,
    column_code nvarchar(24),
    formula nvarchar(max),
    comment nvarchar(250),
    seg00 int, seg01 int, seg02 int, seg03 int, seg04 int, seg05 int, seg06 int, seg07 int, seg08 int, seg09 int, seg10 int
)
GO
create table workcolumn_definitions (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    set_id int,
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12),
    create_date datetime,
    created_by int,
    modify_date datetime,
    modify_by int,
    is_public smallint,
    owner int,
    inactive smallint,
    comment nvarchar(250),
    unlock_code nvarchar(250),
    font nvarchar(80),
    forecolor int,
    backcolor int,
    number_format int,
    decimals int,
    edit_session decimal(38,15),
    use_default_font smallint,
    display_code smallint,
    uses_date_filter smallint,
    display_mask smallint,
    last_used_date datetime,
    range_include_hidden smallint,
    last_published_date datetime
)
GO
create table workcolumn_headers (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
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
    left_line_type int, left_line_thickness int, left_line_color int,
    right_line_type int, right_line_thickness int, right_line_color int,
    top_line_type int, top_line_thickness int, top_line_color int,
    bottom_line_type int, bottom_line_thickness int, bottom_line_color int
)
GO
-- Notes on a form's cells (row_num, column_num) for the prompt segment items they were made under.
create table p_pln.input_annotations (
    comment_id int identity(1,1) primary key,
    entity_id int,
    input_id int,
    rundate decimal(38,15) default 0,
    row_num int,
    column_num int default -1,
    prompt_segment_id00 int default -1,
    prompt_segment_id01 int default -1,
    prompt_segment_id02 int default -1,
    prompt_segment_id03 int default -1,
    prompt_segment_id04 int default -1,
    prompt_segment_id05 int default -1,
    prompt_segment_id06 int default -1,
    prompt_segment_id07 int default -1,
    prompt_segment_id08 int default -1,
    prompt_segment_id09 int default -1,
    prompt_segment_id10 int default -1,
    comment nvarchar(1000),
    comment_by int,
    comment_date datetime default (getdate()),
    comment_type smallint default 0,
    comment_link_id uniqueidentifier
)
GO
-- The audit history of a form's saves (InputSave with history): one row a changed figure.
create table p_pln.input_history (
    history_id int identity(1,1) primary key,
    entity_id int,
    input_def_id int,
    user_id int,
    change_date datetime default (getdate()),
    batch_name nvarchar(24),
    book_code_id int,
    year int,
    period int,
    seg00_id int, seg01_id int, seg02_id int, seg03_id int, seg04_id int, seg05_id int,
    seg06_id int, seg07_id int, seg08_id int, seg09_id int, seg10_id int,
    old_amount decimal(38,15),
    new_amount decimal(38,15)
)
GO
-- The line items of a form (the detail under a figure): their amounts make up the figure.
create table p_pln.line_items (
    entity_id int,
    input_def_id int,
    line_item_id uniqueidentifier,
    name nvarchar(24),
    label nvarchar(80),
    book_code_id int,
    year int,
    period int,
    seg00_id int, seg01_id int, seg02_id int, seg03_id int, seg04_id int, seg05_id int,
    seg06_id int, seg07_id int, seg08_id int, seg09_id int, seg10_id int,
    amount decimal(38,15),
    currency_code nvarchar(24),
    user_id int,
    post_date datetime default (getdate())
)
GO
-- HR: the employees of an entity (hr_master), their positions on forms (hr_input, and the
-- master copies hr_master_input), the allocation of each position by column (hr_periods) and the
-- amounts that the client computes for them (hr_detail_item).
create table p_pln.hr_master (
    hr_id int identity(1,1) primary key,
    entity_id int,
    emp_id nvarchar(250),
    name nvarchar(100),
    start_date datetime,
    termination_date datetime,
    default_pay_grade_id int default -1,
    default_paygrade_uid uniqueidentifier,
    created_by int,
    create_date datetime default (getdate()),
    modify_by int,
    modify_date datetime,
    default_hr_uid uniqueidentifier,
    years_of_service int default 0,
    inactive smallint default 0
)
GO
create table p_pln.hr_input (
    entity_id int,
    input_def_id int,
    hr_id int,
    name nvarchar(100),
    comment nvarchar(250),
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    pay_grade_id int, start_per int, end_per int, allocation decimal(38,15), pay_rate decimal(38,15),
    increase1 decimal(38,15), increase_period1 int, increase2 decimal(38,15), increase_period2 int,
    bonus decimal(38,15), bonus_periods nvarchar(250), bonus_accrued smallint, bonus_even_spread smallint,
    use_default_salary smallint, use_default_increase smallint, use_default_bonus smallint,
    hr_unique_id uniqueidentifier, created_by int, create_date datetime default (getdate()), modify_by int, modify_date datetime,
    user_field00 nvarchar(250), user_field01 nvarchar(250), user_field02 nvarchar(250), user_field03 nvarchar(250), user_field04 nvarchar(250),
    user_field05 nvarchar(250), user_field06 nvarchar(250), user_field07 nvarchar(250), user_field08 nvarchar(250), user_field09 nvarchar(250),
    user_field10 nvarchar(250), user_field11 nvarchar(250), user_field12 nvarchar(250), user_field13 nvarchar(250), user_field14 nvarchar(250),
    user_field15 nvarchar(250), user_field16 nvarchar(250), user_field17 nvarchar(250), user_field18 nvarchar(250), user_field19 nvarchar(250),
    revenue_portion decimal(38,15), commission_rate decimal(38,15), use_default_commission smallint,
    overtime_percent decimal(38,15), use_default_overtime smallint, paygrade_uid uniqueidentifier, hr_main_uid uniqueidentifier,
    info2 nvarchar(250), position_hc int,
    bonus_amount1 decimal(38,15), bonus_amount2 decimal(38,15), bonus_amount3 decimal(38,15), bonus_amount4 decimal(38,15),
    bonus_periods1 nvarchar(250), bonus_periods2 nvarchar(250), bonus_periods3 nvarchar(250), bonus_periods4 nvarchar(250),
    use_default_bonus1 smallint, use_default_bonus2 smallint, use_default_bonus3 smallint, use_default_bonus4 smallint,
    profit_share_rate1 decimal(38,15), profit_share_limit1 decimal(38,15), profit_share_rate2 decimal(38,15), profit_share_limit2 decimal(38,15),
    profit_share_rate3 decimal(38,15), profit_share_limit3 decimal(38,15), use_default_profit_share smallint, profit_share_delay smallint
)
GO
create table p_pln.hr_master_input (
    entity_id int,
    input_def_id int,
    hr_id int,
    name nvarchar(100),
    comment nvarchar(250),
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    pay_grade_id int, start_per int, end_per int, allocation decimal(38,15), pay_rate decimal(38,15),
    increase1 decimal(38,15), increase_period1 int, increase2 decimal(38,15), increase_period2 int,
    bonus decimal(38,15), bonus_periods nvarchar(250), bonus_accrued smallint, bonus_even_spread smallint,
    use_default_salary smallint, use_default_increase smallint, use_default_bonus smallint,
    hr_main_inp_id uniqueidentifier, created_by int, create_date datetime default (getdate()), modify_by int, modify_date datetime,
    user_field00 nvarchar(250), user_field01 nvarchar(250), user_field02 nvarchar(250), user_field03 nvarchar(250), user_field04 nvarchar(250),
    user_field05 nvarchar(250), user_field06 nvarchar(250), user_field07 nvarchar(250), user_field08 nvarchar(250), user_field09 nvarchar(250),
    user_field10 nvarchar(250), user_field11 nvarchar(250), user_field12 nvarchar(250), user_field13 nvarchar(250), user_field14 nvarchar(250),
    user_field15 nvarchar(250), user_field16 nvarchar(250), user_field17 nvarchar(250), user_field18 nvarchar(250), user_field19 nvarchar(250),
    revenue_portion decimal(38,15), commission_rate decimal(38,15), use_default_commission smallint,
    overtime_percent decimal(38,15), use_default_overtime smallint, paygrade_uid uniqueidentifier, hr_main_uid uniqueidentifier,
    info2 nvarchar(250), position_hc int,
    bonus_amount1 decimal(38,15), bonus_amount2 decimal(38,15), bonus_amount3 decimal(38,15), bonus_amount4 decimal(38,15),
    bonus_periods1 nvarchar(250), bonus_periods2 nvarchar(250), bonus_periods3 nvarchar(250), bonus_periods4 nvarchar(250),
    use_default_bonus1 smallint, use_default_bonus2 smallint, use_default_bonus3 smallint, use_default_bonus4 smallint,
    profit_share_rate1 decimal(38,15), profit_share_limit1 decimal(38,15), profit_share_rate2 decimal(38,15), profit_share_limit2 decimal(38,15),
    profit_share_rate3 decimal(38,15), profit_share_limit3 decimal(38,15), use_default_profit_share smallint, profit_share_delay smallint
)
GO
create table p_pln.hr_periods (
    entity_id int,
    input_def_id int,
    hr_unique_id uniqueidentifier,
    col_seq int,
    allocation decimal(38,15)
)
GO
create table p_pln.hr_detail_item (
    entity_id int,
    input_def_id int,
    hr_unique_id uniqueidentifier,
    segment_id00 int, segment_id01 int, segment_id02 int, segment_id03 int, segment_id04 int, segment_id05 int,
    segment_id06 int, segment_id07 int, segment_id08 int, segment_id09 int, segment_id10 int,
    book_code_id int,
    year int,
    period int,
    amount decimal(38,15),
    detail_type int,
    detail_name nvarchar(100),
    detail_desc nvarchar(100)
)
GO
-- Capital: the purchases entered on a form and the amounts that the client computes for them.
create table p_pln.capital_input (
    entity_id int,
    input_def_id int,
    capital_id uniqueidentifier,
    name nvarchar(24),
    label nvarchar(80),
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    purchase_price decimal(38,15),
    purchase_date datetime,
    depreciation_start datetime,
    purchase_num int,
    use_default smallint,
    created_by int,
    capital_type_uid uniqueidentifier,
    create_date datetime default (getdate()),
    modify_by int,
    modify_date datetime
)
GO
create table p_pln.cap_detail_item (
    entity_id int,
    input_def_id int,
    cap_unique_id uniqueidentifier,
    segment_id00 int, segment_id01 int, segment_id02 int, segment_id03 int, segment_id04 int, segment_id05 int,
    segment_id06 int, segment_id07 int, segment_id08 int, segment_id09 int, segment_id10 int,
    book_code_id int,
    year int,
    period int,
    amount decimal(38,15),
    detail_type int,
    detail_name nvarchar(100),
    detail_desc nvarchar(100)
)
GO
-- Custom entry: units times rates of a custom type and value, over periods start_per..end_per.
create table p_pln.custom_input (
    entity_id int,
    input_def_id int,
    custom_id uniqueidentifier,
    name nvarchar(24),
    label nvarchar(80),
    segment_id00 int default -1, segment_id01 int default -1, segment_id02 int default -1, segment_id03 int default -1,
    segment_id04 int default -1, segment_id05 int default -1, segment_id06 int default -1, segment_id07 int default -1,
    segment_id08 int default -1, segment_id09 int default -1, segment_id10 int default -1,
    start_per int,
    end_per int,
    year int,
    cstm_type_uid uniqueidentifier,
    cstm_value_uid uniqueidentifier,
    units decimal(38,15),
    rates decimal(38,15),
    information1 nvarchar(100),
    information2 nvarchar(100)
)
GO
-- (end of section)

-- Section: report definitions, collections, library
-- Report definitions (reports), their headers, footers, overrides (p_rpt.report_override) and
-- visibility (report_assign: assign_type 1 a user's or role's row from UpdateReportVisibility, 2 a
-- role's row added from the permissions; user_id -role for a role, -32768 for everyone). Folders of
-- the reports tree, the report library and the collections tree are a master table of folders (fid)
-- and a relationship table (parent -1 is the root; child_is_folder 0 is a report or collection).
-- Columns the definition editor parses back (UpdateReportDefinitionHeader) are never NULL.
create table reports (
    report_id int identity(1,1) primary key,
    name nvarchar(24),
    label nvarchar(80),
    lines int default -1,
    columns int default -1,
    create_date datetime default (getdate()),
    modify_date datetime,
    last_used_date datetime,
    entity_id int not null,
    tree_scenario int default 0,
    is_public smallint default 0,
    owner int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    left_margin int default 0,
    right_margin int default 0,
    top_margin int default 0,
    bottom_margin int default 0,
    page_orientation smallint default 0,
    forecolor int default 0,
    backcolor int default 16777215,
    rpt_period int default 0,
    rpt_year int default 0,
    font nvarchar(80) default '',
    allow_chart smallint default 0,
    default_chart smallint default 0,
    chart_type int default 0,
    chart_is_3d smallint default 0,
    drill_order nvarchar(23) default '',
    number_format int default 0,
    decimals int default 0,
    rpt_use_current_year smallint default 1,
    rpt_use_current_period smallint default 1,
    rpt_use_default_yr_per smallint default 1,
    rpt_reverse_signs smallint default 0,
    rpt_suppress smallint default 0,
    use_default_font smallint default 1,
    calc_order smallint default 0,
    rounding smallint default 0,
    paper_size smallint default 0,
    chart_data_labels smallint default 0,
    chart_legend smallint default 0,
    covered_single nvarchar(250) default '',
    covered_plural nvarchar(250) default '',
    use_default_covered smallint default 1,
    format_order smallint default 0,
    no_prompt_override smallint default 0,
    rpt_suppress_cols smallint default 0,
    rpt_allow_show_hidden smallint default 0,
    no_runtime_options smallint default 0,
    extra_column_space int default 0,
    extra_line_space int default 0,
    prompt_segment_id00 int default -1,
    prompt_segment_id01 int default -1,
    prompt_segment_id02 int default -1,
    prompt_segment_id03 int default -1,
    prompt_segment_id04 int default -1,
    prompt_segment_id05 int default -1,
    prompt_segment_id06 int default -1,
    prompt_segment_id07 int default -1,
    prompt_segment_id08 int default -1,
    prompt_segment_id09 int default -1,
    prompt_segment_id10 int default -1,
    edit_session decimal(38,15) default 0,
    default_library_folder int default -1,
    use_alt_label smallint default 0,
    drilldown_type smallint default 0,
    include_trans smallint default 0,
    allow_expand smallint default 0,
    excel_options int default 0,
    print_scaling smallint default 0,
    output_device smallint default 0,
    output_filename nvarchar(250) default '',
    show_code_on_drilldown smallint default 0,
    show_drill_label nvarchar(23) default '',
    include_detail_rows smallint default 0,
    allow_detail_drilldown smallint default 0,
    use_full_account_label smallint default 0,
    show_elapsed_time smallint default 0,
    use_datestamp_folder smallint default 0,
    show_code_on_fullaccount smallint default 0,
    switch_to_account_drill smallint default 0,
    prompt_lines int default -1,
    freeze_columns int default 0,
    tab_prefix nvarchar(10) default '',
    allow_sidebar smallint default 0,
    input_def_filter int default -1,
    show_empty smallint default 0,
    rounding_order smallint default 0,
    suppress_dpr_on_drilldown smallint default 0,
    allow_bud_details smallint default 0,
    created_by int,
    modify_by int,
    prompt_book_code smallint default 0,
    prompt_year smallint default 0,
    prompt_period smallint default 0,
    last_published_date datetime
)
GO
-- Header and footer rows: inserted positionally (Duplicate, UpdateReportHeaders/Footers).
create table report_headers (
    report_id int not null,
    header_row_num int not null,
    left_text nvarchar(250) default '',
    left_font nvarchar(80) default '',
    left_forecolor int default 0,
    left_backcolor int default 16777215,
    center_text nvarchar(250) default '',
    center_font nvarchar(80) default '',
    center_forecolor int default 0,
    center_backcolor int default 16777215,
    right_text nvarchar(250) default '',
    right_font nvarchar(80) default '',
    right_forecolor int default 0,
    right_backcolor int default 16777215,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    left_use_default_font smallint default 1,
    center_use_default_font smallint default 1,
    right_use_default_font smallint default 1,
    left_left_line_type int default 0,
    left_left_line_thickness int default 0,
    left_left_line_color int default 0,
    left_right_line_type int default 0,
    left_right_line_thickness int default 0,
    left_right_line_color int default 0,
    left_top_line_type int default 0,
    left_top_line_thickness int default 0,
    left_top_line_color int default 0,
    left_bottom_line_type int default 0,
    left_bottom_line_thickness int default 0,
    left_bottom_line_color int default 0,
    center_left_line_type int default 0,
    center_left_line_thickness int default 0,
    center_left_line_color int default 0,
    center_right_line_type int default 0,
    center_right_line_thickness int default 0,
    center_right_line_color int default 0,
    center_top_line_type int default 0,
    center_top_line_thickness int default 0,
    center_top_line_color int default 0,
    center_bottom_line_type int default 0,
    center_bottom_line_thickness int default 0,
    center_bottom_line_color int default 0,
    right_left_line_type int default 0,
    right_left_line_thickness int default 0,
    right_left_line_color int default 0,
    right_right_line_type int default 0,
    right_right_line_thickness int default 0,
    right_right_line_color int default 0,
    right_top_line_type int default 0,
    right_top_line_thickness int default 0,
    right_top_line_color int default 0,
    right_bottom_line_type int default 0,
    right_bottom_line_thickness int default 0,
    right_bottom_line_color int default 0
)
GO
create table report_footers (
    report_id int not null,
    footer_row_num int not null,
    left_text nvarchar(250) default '',
    left_font nvarchar(80) default '',
    left_forecolor int default 0,
    left_backcolor int default 16777215,
    center_text nvarchar(250) default '',
    center_font nvarchar(80) default '',
    center_forecolor int default 0,
    center_backcolor int default 16777215,
    right_text nvarchar(250) default '',
    right_font nvarchar(80) default '',
    right_forecolor int default 0,
    right_backcolor int default 16777215,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    left_use_default_font smallint default 1,
    center_use_default_font smallint default 1,
    right_use_default_font smallint default 1,
    left_left_line_type int default 0,
    left_left_line_thickness int default 0,
    left_left_line_color int default 0,
    left_right_line_type int default 0,
    left_right_line_thickness int default 0,
    left_right_line_color int default 0,
    left_top_line_type int default 0,
    left_top_line_thickness int default 0,
    left_top_line_color int default 0,
    left_bottom_line_type int default 0,
    left_bottom_line_thickness int default 0,
    left_bottom_line_color int default 0,
    center_left_line_type int default 0,
    center_left_line_thickness int default 0,
    center_left_line_color int default 0,
    center_right_line_type int default 0,
    center_right_line_thickness int default 0,
    center_right_line_color int default 0,
    center_top_line_type int default 0,
    center_top_line_thickness int default 0,
    center_top_line_color int default 0,
    center_bottom_line_type int default 0,
    center_bottom_line_thickness int default 0,
    center_bottom_line_color int default 0,
    right_left_line_type int default 0,
    right_left_line_thickness int default 0,
    right_left_line_color int default 0,
    right_right_line_type int default 0,
    right_right_line_thickness int default 0,
    right_right_line_color int default 0,
    right_top_line_type int default 0,
    right_top_line_thickness int default 0,
    right_top_line_color int default 0,
    right_bottom_line_type int default 0,
    right_bottom_line_thickness int default 0,
    right_bottom_line_color int default 0
)
GO
create table report_assign (
    entity_id int not null,
    user_id int not null,
    report_id int not null,
    assign_type smallint default 1,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    can_generate smallint default 0
)
GO
create table p_rpt.report_override (
    override_id int identity(1,1) primary key,
    entity_id int not null,
    report_id int not null,
    alt_lines int default -1,
    segment_id00 int default -1,
    expand_seg00 smallint default 0,
    segment_id01 int default -1,
    expand_seg01 smallint default 0,
    segment_id02 int default -1,
    expand_seg02 smallint default 0,
    segment_id03 int default -1,
    expand_seg03 smallint default 0,
    segment_id04 int default -1,
    expand_seg04 smallint default 0,
    segment_id05 int default -1,
    expand_seg05 smallint default 0,
    segment_id06 int default -1,
    expand_seg06 smallint default 0,
    segment_id07 int default -1,
    expand_seg07 smallint default 0,
    segment_id08 int default -1,
    expand_seg08 smallint default 0,
    segment_id09 int default -1,
    expand_seg09 smallint default 0,
    segment_id10 int default -1,
    expand_seg10 smallint default 0,
    inactive smallint default 0,
    comment nvarchar(250) default ''
)
GO
create table report_folder_master (
    fid int identity(1,1) primary key,
    entity_id int not null,
    name nvarchar(80)
)
GO
create table reportfolders (
    entity_id int not null,
    parent int not null,
    child int not null,
    child_is_folder smallint default 0
)
GO
create table reportlib_folder_master (
    fid int identity(1,1) primary key,
    entity_id int not null,
    name nvarchar(80),
    fullpath nvarchar(max) default ''
)
GO
create table reportlibfolders (
    entity_id int not null,
    parent int not null,
    child int not null,
    child_is_folder smallint default 0
)
GO
create table report_group_folder_master (
    fid int identity(1,1) primary key,
    entity_id int not null,
    name nvarchar(80)
)
GO
create table reportgroupfolders (
    entity_id int not null,
    parent int not null,
    child int not null,
    child_is_folder smallint default 0
)
GO
-- Report collections (report groups) and the reports in them, in sequence.
create table p_rpt.report_collections (
    report_group_id int identity(1,1) primary key,
    entity_id int not null,
    name nvarchar(24),
    label nvarchar(80),
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    no_runtime_options smallint default 0,
    edit_session decimal(38,15) default 0,
    last_used_date datetime,
    last_used_by int,
    default_library_folder int default -1,
    excel_options int default 0,
    output_device smallint default 0,
    output_filename nvarchar(250) default '',
    rpt_year int default 0,
    rpt_period int default 0,
    rpt_use_current_year smallint default 1,
    rpt_use_current_period smallint default 1,
    rpt_use_default_yr_per smallint default 1,
    use_datestamp_folder smallint default 0,
    include_detail_view smallint default 0,
    single_file smallint default 0
)
GO
create table p_rpt.report_collection_detail (
    entity_id int not null,
    report_group_id int not null,
    report_id int not null,
    sequence int default 0
)
GO
-- The report library: what publishing (p_rpt.AddToReportLibrary) stores. reportreport
-- is the published copy of a definition at a run date (rundate, gendate as decimals), with the label
-- it shows in the library; reportreport_map gives each published run its library id (reportlib_id
-- > 0); reportreportfolder_map gives each published report one library node (reportlib_id < -1,
-- child_is_folder 1 in reportlibfolders) whose children are its runs, pointing at the latest run.
create table reportreport (
    report_id int not null,
    name nvarchar(24),
    label nvarchar(80),
    lines int default -1,
    columns int default -1,
    create_date datetime default (getdate()),
    modify_date datetime,
    last_used_date datetime,
    entity_id int not null,
    tree_scenario int default 0,
    is_public smallint default 0,
    owner int,
    inactive smallint default 0,
    comment nvarchar(250) default '',
    unlock_code nvarchar(250) default '',
    left_margin int default 0,
    right_margin int default 0,
    top_margin int default 0,
    bottom_margin int default 0,
    page_orientation smallint default 0,
    forecolor int default 0,
    backcolor int default 16777215,
    rpt_period int default 0,
    rpt_year int default 0,
    font nvarchar(80) default '',
    allow_chart smallint default 0,
    default_chart smallint default 0,
    chart_type int default 0,
    chart_is_3d smallint default 0,
    drill_order nvarchar(23) default '',
    number_format int default 0,
    decimals int default 0,
    rpt_use_current_year smallint default 1,
    rpt_use_current_period smallint default 1,
    rpt_use_default_yr_per smallint default 1,
    rpt_reverse_signs smallint default 0,
    rpt_suppress smallint default 0,
    use_default_font smallint default 1,
    calc_order smallint default 0,
    rounding smallint default 0,
    paper_size smallint default 0,
    chart_data_labels smallint default 0,
    chart_legend smallint default 0,
    covered_single nvarchar(250) default '',
    covered_plural nvarchar(250) default '',
    use_default_covered smallint default 1,
    format_order smallint default 0,
    no_prompt_override smallint default 0,
    rpt_suppress_cols smallint default 0,
    rpt_allow_show_hidden smallint default 0,
    no_runtime_options smallint default 0,
    extra_column_space int default 0,
    extra_line_space int default 0,
    prompt_segment_id00 int default -1,
    prompt_segment_id01 int default -1,
    prompt_segment_id02 int default -1,
    prompt_segment_id03 int default -1,
    prompt_segment_id04 int default -1,
    prompt_segment_id05 int default -1,
    prompt_segment_id06 int default -1,
    prompt_segment_id07 int default -1,
    prompt_segment_id08 int default -1,
    prompt_segment_id09 int default -1,
    prompt_segment_id10 int default -1,
    edit_session decimal(38,15) default 0,
    default_library_folder int default -1,
    use_alt_label smallint default 0,
    drilldown_type smallint default 0,
    include_trans smallint default 0,
    allow_expand smallint default 0,
    excel_options int default 0,
    print_scaling smallint default 0,
    output_device smallint default 0,
    output_filename nvarchar(250) default '',
    show_code_on_drilldown smallint default 0,
    show_drill_label nvarchar(23) default '',
    include_detail_rows smallint default 0,
    allow_detail_drilldown smallint default 0,
    use_full_account_label smallint default 0,
    show_elapsed_time smallint default 0,
    use_datestamp_folder smallint default 0,
    show_code_on_fullaccount smallint default 0,
    switch_to_account_drill smallint default 0,
    prompt_lines int default -1,
    freeze_columns int default 0,
    tab_prefix nvarchar(10) default '',
    allow_sidebar smallint default 0,
    input_def_filter int default -1,
    show_empty smallint default 0,
    rounding_order smallint default 0,
    suppress_dpr_on_drilldown smallint default 0,
    allow_bud_details smallint default 0,
    created_by int,
    modify_by int,
    prompt_book_code smallint default 0,
    prompt_year smallint default 0,
    prompt_period smallint default 0,
    last_published_date datetime,
    rundate decimal(38,15) not null,
    gendate decimal(38,15),
    display_label nvarchar(80)
)
GO
create table reportreport_map (
    entity_id int not null,
    report_id int not null,
    reportlib_id int not null,
    rundate decimal(38,15) not null
)
GO
create table reportreportfolder_map (
    entity_id int not null,
    report_id int not null,
    reportlib_id int not null,
    latest_rundate decimal(38,15)
)
GO
-- Notes on published reports (report_id is the run's reportlib_id).
create table report_annotations (
    comment_id int identity(1,1) primary key,
    entity_id int not null,
    rundate decimal(38,15),
    report_id int,
    comment_by int,
    row_num int default 0,
    column_num int default 0,
    prompt_segment_id00 int default -1,
    prompt_segment_id01 int default -1,
    prompt_segment_id02 int default -1,
    prompt_segment_id03 int default -1,
    prompt_segment_id04 int default -1,
    prompt_segment_id05 int default -1,
    prompt_segment_id06 int default -1,
    prompt_segment_id07 int default -1,
    prompt_segment_id08 int default -1,
    prompt_segment_id09 int default -1,
    prompt_segment_id10 int default -1,
    comment nvarchar(1000),
    comment_date datetime default (getdate()),
    comment_type smallint default 0,
    comment_link_id uniqueidentifier
)
GO
-- (end of section)

-- Section: running, publishing and drilling into reports
-- A session's run of a report (p_rpt.PrepareReportData, keyed by session, report and run date like
-- the work* tables of data entry that it fills too): the line and column sets it uses, whether it
-- shows a published run (source 1: the published cells of gendate), and its report headers and
-- footers. workreport_data holds the cells of its last p_rpt.GetReportData, in the shape of the
-- ReportData result: one row a line and column.
create table workreport_runs (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    entity_id int,
    lines int,
    columns int,
    source int default 0,
    gendate decimal(38,15)
)
GO
create table workreport_headers (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    header_row_num int,
    left_text nvarchar(250),
    left_font nvarchar(80),
    left_forecolor int,
    left_backcolor int,
    center_text nvarchar(250),
    center_font nvarchar(80),
    center_forecolor int,
    center_backcolor int,
    right_text nvarchar(250),
    right_font nvarchar(80),
    right_forecolor int,
    right_backcolor int,
    inactive smallint,
    comment nvarchar(250),
    left_use_default_font smallint,
    center_use_default_font smallint,
    right_use_default_font smallint,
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
)
GO
create table workreport_footers (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    footer_row_num int,
    left_text nvarchar(250),
    left_font nvarchar(80),
    left_forecolor int,
    left_backcolor int,
    center_text nvarchar(250),
    center_font nvarchar(80),
    center_forecolor int,
    center_backcolor int,
    right_text nvarchar(250),
    right_font nvarchar(80),
    right_forecolor int,
    right_backcolor int,
    inactive smallint,
    comment nvarchar(250),
    left_use_default_font smallint,
    center_use_default_font smallint,
    right_use_default_font smallint,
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
)
GO
create table workreport_data (
    session_id decimal(38,15),
    report_id int,
    rundate decimal(38,15),
    entity_id int,
    line_seq int,
    line_code nvarchar(24),
    line_label nvarchar(80),
    col_seq int,
    col_code nvarchar(24),
    row_type int,
    read_only int,
    book_code_id int,
    year int,
    period int,
    seg00_id int, seg01_id int, seg02_id int, seg03_id int, seg04_id int, seg05_id int,
    seg06_id int, seg07_id int, seg08_id int, seg09_id int, seg10_id int,
    amount decimal(38,15)
)
GO
-- The published cells of a run in the report library (rundate: the run's, as in reportreport_map).
create table reportreport_data (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    line_seq int,
    line_code nvarchar(24),
    line_label nvarchar(80),
    col_seq int,
    col_code nvarchar(24),
    row_type int,
    read_only int,
    book_code_id int,
    year int,
    period int,
    seg00_id int, seg01_id int, seg02_id int, seg03_id int, seg04_id int, seg05_id int,
    seg06_id int, seg07_id int, seg08_id int, seg09_id int, seg10_id int,
    amount decimal(38,15)
)
GO
-- The published copies of a run's line and column set headers, its lines' expand and detail flags,
-- the segment items and the tree summaries, for the library's list of runs.
create table reportline_definitions (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    set_id int not null,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12)
)
GO
create table reportcolumn_definitions (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    set_id int not null,
    name nvarchar(24),
    label nvarchar(80),
    segment_mask nvarchar(12)
)
GO
create table reportlines (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    set_id int not null,
    expand smallint default 0,
    detail_type smallint default 0
)
GO
create table reportsegment00 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment01 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment02 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment03 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment04 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment05 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment06 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment07 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment08 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment09 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportsegment10 (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    item_id int not null,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250), item_type int, inactive smallint, is_summary smallint, acct_bal_type int
)
GO
create table reportraw_tree_summary (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    segment_id int not null,
    parent_id int not null,
    code nvarchar(250),
    label nvarchar(250),
    scenario_id int, alt_label nvarchar(250), item_type int, acct_bal_type int, inactive smallint, is_root smallint,
    is_range smallint, is_formula smallint, set_ref int, system_def smallint, comment nvarchar(250),
    create_date datetime, created_by int, modify_date datetime, modify_by int
)
GO
-- The published copies of the links of the segments' trees (raw_trees00..10 under segment_id).
create table reportraw_trees (
    entity_id int not null,
    report_id int not null,
    rundate decimal(38,15) not null,
    segment_id int not null,
    scenario_id int not null,
    parent_id int not null,
    child_id int not null,
    multiplier int, root_id int, range_id int, system_def smallint
)
GO
-- (end of section)

-- Section: catalog export
-- (end of section)

-- Section: file imports
-- Import specifications: a header per set (GetImportSpecList; positional insert: entity, set,
-- name, type) and its detail rows (GetImportSpec; positional insert: entity, set, name, item,
-- subitem, numeric value, string value, item type).
create table import_spec_header (
    entity_id int,
    specification_set_id uniqueidentifier,
    specification_name nvarchar(24),
    specification_type smallint
)
GO
create table import_specifications (
    entity_id int,
    specification_set_id uniqueidentifier,
    specification_name nvarchar(24),
    specification_item int,
    specification_subitem int,
    numeric_value int,
    string_value nvarchar(24),
    item_type smallint
)
GO
-- The rows of each file import (ImportData) under its batch name, as the file gave them: error_code
-- 0 posted, 1 a segment code that the entity lacks, 2 a book that it lacks (those rows are not
-- posted).
create table import_batch_data (
    entity_id int,
    name nvarchar(50),
    seg00_code nvarchar(50),
    seg01_code nvarchar(50),
    seg02_code nvarchar(50),
    seg03_code nvarchar(50),
    seg04_code nvarchar(50),
    seg05_code nvarchar(50),
    seg06_code nvarchar(50),
    seg07_code nvarchar(50),
    seg08_code nvarchar(50),
    seg09_code nvarchar(50),
    seg10_code nvarchar(50),
    book_code nvarchar(24),
    period int,
    year int,
    amount decimal(38,15),
    native_amount decimal(38,15),
    currency_code nvarchar(24),
    integration_type nvarchar(10),
    error_code int default 0,
    posted smallint default 0,
    create_date datetime default (getdate()),
    created_by int,
    modify_date datetime,
    modify_by int
)
GO
-- What ImportHRData, ImportLineItemData, ImportCustomItemData and ImportCapitalData stage per
-- entity, form and user for p_pln.import_hr_data, import_line_items, import_custom_data and
-- import_capital_data (segment items by code; line items also by id).
create table p_pln.hr_import_holding (
    entity_id int,
    input_def_id int,
    emp_id nvarchar(250),
    emp_name nvarchar(100),
    hire_date datetime,
    segment_code00 nvarchar(50),
    segment_code01 nvarchar(50),
    segment_code02 nvarchar(50),
    segment_code03 nvarchar(50),
    segment_code04 nvarchar(50),
    segment_code05 nvarchar(50),
    segment_code06 nvarchar(50),
    segment_code07 nvarchar(50),
    segment_code08 nvarchar(50),
    segment_code09 nvarchar(50),
    segment_code10 nvarchar(50),
    pay_grade_name nvarchar(24),
    start_per int,
    end_per int,
    allocation decimal(38,15),
    pay_rate decimal(38,15),
    increase1 decimal(38,15),
    increase_period1 int,
    increase2 decimal(38,15),
    increase_period2 int,
    user_field00 nvarchar(250),
    user_field01 nvarchar(250),
    user_field02 nvarchar(250),
    user_field03 nvarchar(250),
    user_field04 nvarchar(250),
    user_field05 nvarchar(250),
    user_field06 nvarchar(250),
    user_field07 nvarchar(250),
    user_field08 nvarchar(250),
    user_field09 nvarchar(250),
    user_field10 nvarchar(250),
    user_field11 nvarchar(250),
    user_field12 nvarchar(250),
    user_field13 nvarchar(250),
    user_field14 nvarchar(250),
    user_field15 nvarchar(250),
    user_field16 nvarchar(250),
    user_field17 nvarchar(250),
    user_field18 nvarchar(250),
    user_field19 nvarchar(250),
    bonus_accrued smallint,
    bonus_even_spread smallint,
    use_default_salary smallint,
    use_default_increase smallint,
    use_default_bonus smallint,
    bonus decimal(38,15),
    bonus_periods nvarchar(250),
    comment nvarchar(250),
    info2 nvarchar(250),
    revenue_portion decimal(38,15),
    commission_rate decimal(38,15),
    use_default_commission smallint,
    overtime_percent decimal(38,15),
    use_default_overtime smallint,
    position_hc int,
    user_id int,
    years_of_service int,
    bonus_amount1 decimal(38,15),
    bonus_amount2 decimal(38,15),
    bonus_amount3 decimal(38,15),
    bonus_amount4 decimal(38,15),
    bonus_periods1 nvarchar(250),
    bonus_periods2 nvarchar(250),
    bonus_periods3 nvarchar(250),
    bonus_periods4 nvarchar(250),
    use_default_bonus1 smallint,
    use_default_bonus2 smallint,
    use_default_bonus3 smallint,
    use_default_bonus4 smallint,
    profit_share_rate1 decimal(38,15),
    profit_share_rate2 decimal(38,15),
    profit_share_rate3 decimal(38,15),
    use_default_profit_share smallint,
    profit_share_delay smallint
)
GO
create table p_pln.hr_import_periods_holding (
    entity_id int,
    input_def_id int,
    emp_id nvarchar(250),
    segment_code00 nvarchar(50),
    segment_code01 nvarchar(50),
    segment_code02 nvarchar(50),
    segment_code03 nvarchar(50),
    segment_code04 nvarchar(50),
    segment_code05 nvarchar(50),
    segment_code06 nvarchar(50),
    segment_code07 nvarchar(50),
    segment_code08 nvarchar(50),
    segment_code09 nvarchar(50),
    segment_code10 nvarchar(50),
    period int,
    allocation decimal(38,15),
    user_id int,
    pay_grade_name nvarchar(24)
)
GO
create table p_pln.lineitem_import_holding (
    entity_id int,
    user_id int,
    input_def_id int,
    line_id nvarchar(24),
    line_label nvarchar(80),
    year int,
    period int,
    amount decimal(38,15),
    segment_code00 nvarchar(50),
    segment_code01 nvarchar(50),
    segment_code02 nvarchar(50),
    segment_code03 nvarchar(50),
    segment_code04 nvarchar(50),
    segment_code05 nvarchar(50),
    segment_code06 nvarchar(50),
    segment_code07 nvarchar(50),
    segment_code08 nvarchar(50),
    segment_code09 nvarchar(50),
    segment_code10 nvarchar(50),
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
    comment nvarchar(250)
)
GO
create table p_pln.customitem_import_holding (
    entity_id int,
    input_def_id int,
    custom_name nvarchar(24),
    custom_label nvarchar(80),
    year int,
    segment_code00 nvarchar(50),
    segment_code01 nvarchar(50),
    segment_code02 nvarchar(50),
    segment_code03 nvarchar(50),
    segment_code04 nvarchar(50),
    segment_code05 nvarchar(50),
    segment_code06 nvarchar(50),
    segment_code07 nvarchar(50),
    segment_code08 nvarchar(50),
    segment_code09 nvarchar(50),
    segment_code10 nvarchar(50),
    custom_type_name nvarchar(24),
    custom_value_name nvarchar(24),
    start_period int,
    end_period int,
    units decimal(38,15),
    rates decimal(38,15),
    information1 nvarchar(100),
    information2 nvarchar(100),
    user_id int
)
GO
create table p_pln.capital_import_holding (
    entity_id int,
    input_def_id int,
    capital_name nvarchar(24),
    capital_label nvarchar(80),
    purchase_date datetime,
    depreciation_start_date datetime,
    segment_code00 nvarchar(50),
    segment_code01 nvarchar(50),
    segment_code02 nvarchar(50),
    segment_code03 nvarchar(50),
    segment_code04 nvarchar(50),
    segment_code05 nvarchar(50),
    segment_code06 nvarchar(50),
    segment_code07 nvarchar(50),
    segment_code08 nvarchar(50),
    segment_code09 nvarchar(50),
    segment_code10 nvarchar(50),
    capital_type_name nvarchar(24),
    purchase_num int,
    purchase_price decimal(38,15),
    use_default_price smallint,
    user_id int
)
GO
-- (end of section)

-- Section: GL links and integration
-- The connectors that a GL link can use (CreateGLLink copies one row). proc_name picks the connector
-- (Integrate and GetGLItems test it with Contains) and names its p_rpt staging procedure;
-- integration_tag is the integration code that its staged, held and posted rows carry.
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('ACMT', 'gl_integration_Acumatica', 1, 1, 'Acumatica')
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('D365BC', 'gl_integration_D365BC', 1, 1, 'D365 Business Central')
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('D365FO', 'gl_integration_D365FO', 1, 1, 'D365 Finance and Operations')
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('IFS', 'gl_integration_IFSAPI', 1, 1, 'IFS')
GO

insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('E3E', 'gl_integration_Elite3EAPI', 1, 1, 'Elite 3E')
GO
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('KNTC', 'gl_integration_KineticAPI', 1, 1, 'Kinetic')
GO
insert into gl_integrations(integration_tag, proc_name, integration_installed, code_req, comment) values ('MIP', 'gl_integration_MIPAPI', 1, 1, 'MIP')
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
-- What the connector hands to p_rpt.gl_<connector> step by step, per entity and user. The D365
-- and IFS connectors insert segment values positionally (entity, segment, code, label, short
-- label, source id, type, balance type, user).
create table p_rpt.gl_segment_staging (
    entity_id int,
    seg_num int,
    code nvarchar(50),
    label nvarchar(250),
    alt_label nvarchar(250),
    source_id int,
    account_type nvarchar(100),
    acct_bal_type int default 1,
    user_id int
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
-- them). Data entry and file imports write here too.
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
-- sum of its rows); p_base.RawPost writes them. Data entry and reports read them too.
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
-- The Elite 3E, Kinetic and MIP connectors: the books that they insert (positional: entity, book,
-- label, user), Kinetic's ERP segment numbers (source) of the entity's segments (dest), and what
-- their procedures stage by account (an index, or the segment codes joined by '|'): full accounts
-- (index and segment codes one after another), account classes, period figures (kind 0 actual,
-- 1 budget) and detail lines.
create table p_rpt.gl_books_staging (
    entity_id int,
    name nvarchar(24),
    label nvarchar(80),
    user_id int
)
GO
create table p_rpt.gl_segdef_map (
    entity_id int,
    source_seg int,
    dest_seg int,
    user_id int
)
GO
-- MIP's budget sessions and their budget versions (positional: entity, version, session, date).
create table p_rpt.gl_MIP_budver_staging (
    entity_id int,
    budver nvarchar(31),
    session nvarchar(31),
    session_date datetime
)
GO
create table p_rpt.gl_full_account_staging (
    entity_id int,
    user_id int,
    account_index nvarchar(250),
    account_code nvarchar(100),
    label nvarchar(250)
)
GO
create table p_rpt.gl_account_class_staging (
    entity_id int,
    user_id int,
    class nvarchar(100),
    category nvarchar(100)
)
GO
create table p_rpt.gl_account_figure_staging (
    entity_id int,
    user_id int,
    kind smallint,
    book nvarchar(24),
    account_index nvarchar(250),
    fin_year int,
    period int,
    amount decimal(38,15) default 0,
    currency_code nvarchar(10)
)
GO
create table p_rpt.gl_account_detail_staging (
    entity_id int,
    user_id int,
    batch nvarchar(30),
    line int,
    tran_date datetime,
    account_index nvarchar(250),
    book nvarchar(24),
    description nvarchar(250),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    tran_type nvarchar(10),
    module nvarchar(10),
    fin_year int,
    period int
)
GO
-- D365 Business Central: the years that an integration brought in (the incremental run reloads
-- their closing entries).
create table p_rpt.gl_D365BC_integration_periods (
    entity_id int,
    year int
)
GO
-- General ledger entries of the D365 and IFS connectors, by codes: the account and the codes of
-- segments 2 to 10 (the dimensions whose segment label is their name); kind 0 entries of the
-- year, 1 closing entries, 2 and 3 IFS's period and consolidation balances. The procedures turn
-- them into held figures (step 95, or at once for IFS).
create table p_rpt.gl_erp_entry_staging (
    entity_id int,
    user_id int,
    kind smallint default 0,
    entry_no nvarchar(50),
    posting_date datetime,
    document_number nvarchar(50),
    document_type nvarchar(50),
    book nvarchar(24),
    account nvarchar(50),
    description nvarchar(250),
    debit decimal(38,15) default 0,
    credit decimal(38,15) default 0,
    currency_code nvarchar(10),
    fiscal_year int,
    fiscal_period int,
    seg02 nvarchar(50),
    seg03 nvarchar(50),
    seg04 nvarchar(50),
    seg05 nvarchar(50),
    seg06 nvarchar(50),
    seg07 nvarchar(50),
    seg08 nvarchar(50),
    seg09 nvarchar(50),
    seg10 nvarchar(50)
)
GO
-- Budget and transaction lines that a connector stages by codes and Prospero ids (-1: none) for
-- p_rpt.gl_integration_<connector> to turn into held figures; period and year -1 are taken from
-- date_applied in the entity's calendar.
create table transaction_data_holding (
    entity_id int,
    user_id int,
    gl_seg00 nvarchar(50),
    garviza_seg00_id int default -1,
    gl_seg01 nvarchar(50),
    garviza_seg01_id int default -1,
    gl_seg02 nvarchar(50),
    garviza_seg02_id int default -1,
    gl_seg03 nvarchar(50),
    garviza_seg03_id int default -1,
    gl_seg04 nvarchar(50),
    garviza_seg04_id int default -1,
    gl_seg05 nvarchar(50),
    garviza_seg05_id int default -1,
    gl_seg06 nvarchar(50),
    garviza_seg06_id int default -1,
    gl_seg07 nvarchar(50),
    garviza_seg07_id int default -1,
    gl_seg08 nvarchar(50),
    garviza_seg08_id int default -1,
    gl_seg09 nvarchar(50),
    garviza_seg09_id int default -1,
    gl_seg10 nvarchar(50),
    garviza_seg10_id int default -1,
    gl_book_code nvarchar(24),
    garviza_book_code_id int default -1,
    period int,
    year int,
    amount decimal(38,15) default 0,
    native_amount decimal(38,15) default 0,
    description nvarchar(250),
    date_applied datetime,
    currency_code nvarchar(24),
    integration_type nvarchar(10),
    status nvarchar(1),
    unique_id nvarchar(250)
)
GO
-- The fiscal periods that a connector inserts (positional: entity, year, period, start, end,
-- name, user).
create table p_rpt.gl_calendar_staging (
    entity_id int,
    fiscal_year int,
    fiscal_period int,
    start_date datetime,
    end_date datetime,
    name nvarchar(80),
    user_id int
)
GO
-- D365 Finance and Operations: the general journal entries (SourceKey) and their account lines
-- (GeneralJournalEntry is the entry's SourceKey) that the connector brought in, per entity; a full
-- run starts them afresh, an incremental one adds the entries created since the last run.
create table p_rpt.gl_D365GJE_Staging (
    entity_id int,
    SourceKey bigint,
    JournalNumber nvarchar(50),
    AccountingDate datetime,
    FiscalCalendarPeriod nvarchar(60),
    DocumentNumber nvarchar(50),
    SubledgerVoucher nvarchar(50)
)
GO
create table p_rpt.gl_D365GJAE_Staging (
    entity_id int,
    SourceKey bigint,
    GeneralJournalEntry bigint,
    PostingType nvarchar(50),
    AccountingCurrencyAmount decimal(38,15) default 0,
    TransactionCurrencyCode nvarchar(10),
    Text nvarchar(250),
    MainAccount nvarchar(50),
    LedgerDimensionValuesJson nvarchar(max)
)
GO
-- IFS: the segment that each code part's values were brought in as (A: accounts, segment 1), and
-- the account types of a run (code, description).
create table p_rpt.gl_ifs_code_parts (
    entity_id int,
    code_part nvarchar(5),
    seg_num int
)
GO
create table p_rpt.gl_account_type_staging (
    entity_id int,
    user_id int,
    code nvarchar(50),
    label nvarchar(100)
)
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
