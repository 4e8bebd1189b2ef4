/*
 * Drives the entity web methods end to end and checks them against what they read back. Each test
 * gets a fresh service and an administrator session from the constructor. It creates entities
 * through UpdateEntity, then logs on to each one with LogOnTo, because the currency, calendar,
 * book-code and number-format calls act on the entity of the session they are given. The helpers
 * build the client's update sets: EntityRow from the live Entities schema, and Table and Calendar
 * as plain string-typed tables. The class is in the xUnit "Database" collection, so its tests do
 * not run in parallel with other classes of that collection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Xunit;

namespace Prospero.Tests
{
    // Entities and their reference data (currencies, calendar, book codes, number formats,
    // detail columns, account types) through the web methods, on a fresh database.
    [Collection("Database")]
    public class EntitiesTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with its own service and
        /// session from the constructor.
        /// </summary>
        private readonly DalsaNex.DalsaNex service;
        private readonly DataSet admin;

        /// <summary>
        /// The administrator session is made once here and used for entity-wide calls such as
        /// GetEntities, UpdateEntity and UpdateUsers.
        /// </summary>
        public EntitiesTests()
        {
            service = MiddleTierTests.FreshService();
            admin = MiddleTierTests.LogOn(service, "admin", "admin");
        }

        // Logs the administrator on to an entity as the client does.
        private DataSet LogOnTo(int entity)
        {
            // Checks that the admin login has exactly one user row in the entity before building a
            // session for it.
            DataTable users = service.GetUsersWithLogin(entity, "admin", "admin", false).Tables["Users"];
            Assert.Equal(1, users.Rows.Count);
            DataSet session = MiddleTierTests.Session(0, entity, 1);
            // The id returned by KeepAlive is written into the session row, and SetupSession must
            // then return 1; the later per-entity calls use this session.
            session.Tables[0].Rows[0]["SessionId"] = service.KeepAlive(session, "host", 1);
            Assert.Equal(1, service.SetupSession(session, true, 0));
            return session;
        }

        // An Entities update set of one row with the given status, as the client sends it.
        private DataSet EntityRow(int status, int id, string code, string name)
        {
            // Clone copies the Entities schema with no rows, so the set has the exact columns and
            // types the service returns.
            DataTable entities = service.GetEntities(admin, false).Tables["Entities"].Clone();
            // Fills every column with DBNull where nulls are allowed and 0 elsewhere, so the added
            // row meets non-null constraints before the chosen fields overwrite it.
            entities.Rows.Add(entities.Columns.Cast<DataColumn>().Select(c => c.AllowDBNull ? (object)DBNull.Value : 0).ToArray());
            DataRow row = entities.Rows[0];
            foreach (string column in new[] { "readonly", "disabled", "use_company", "is_gl_linked", "admin_role" })
                row[column] = 0;
            // Status is 1 for a new row, 2 for a changed one and 3 for a removed one, as the calls
            // in this class use it.
            row["status"] = status;
            row["entity_id"] = id;
            row["entity_code"] = code;
            row["name"] = name;
            row["license_key"] = row["message"] = row["default_bgfile_name"] = "";
            row["custom_separator"] = "-";
            row["currency_default"] = "USD";
            var set = new DataSet();
            set.Tables.Add(entities);
            return set;
        }

        /// <summary>
        /// UpdateEntity must report one row; the new id is then found by name, so names must be
        /// unique among entities and contain no apostrophe, which would break the Select filter.
        /// </summary>
        private int CreateEntity(string code, string name, byte[] logo, int copyFrom = 0)
        {
            Assert.Equal(1, service.UpdateEntity(admin, copyFrom, logo, EntityRow(1, 0, code, name)));
            // Single throws if the name matches no row or more than one.
            return (int)service.GetEntities(admin, false).Tables["Entities"].Select("name='" + name + "'").Single()["entity_id"];
        }

        /// <summary>
        /// Columns are added without a type, so each is a string column and every value is stored
        /// as text; this is how the tests can send "x" where a number is expected.
        /// </summary>
        private static DataSet Table(string name, string[] columns, params object[][] rows)
        {
            var table = new DataTable(name);
            foreach (string column in columns)
                table.Columns.Add(column);
            foreach (object[] row in rows)
                table.Rows.Add(row);
            var set = new DataSet();
            set.Tables.Add(table);
            return set;
        }

        /// <summary>
        /// Shared by Calendar and CalendarRules, so both build tables of the same shape.
        /// </summary>
        private static readonly string[] CalendarColumns = { "fiscal_period", "fiscal_year", "description", "end_date", "period_end_date" };

        // Twelve monthly periods of a year; period_end_date is SQL Server's day number of the end date.
        private static DataSet Calendar(int year)
        {
            return Table("calendar", CalendarColumns, Enumerable.Range(1, 12).Select(p =>
            {
                DateTime end = new DateTime(year, p, DateTime.DaysInMonth(year, p));
                // For period 2 of 2026 the end is Feb 28, the description is the culture's short
                // month with the year, the end_date is "2026-02-28" and the day number is 46079
                // (46021 days to 1 Jan 2026, plus 58).
                return new object[] { p, year, end.ToString("MMM yyyy"), end.ToString("yyyy-MM-dd"), (end - new DateTime(1900, 1, 1)).Days };
            }).ToArray());
        }

        // An entity created with its logo, logged on to, given its reference data; a copy of it removed.
        [Fact]
        public void EntityWithReferenceData()
        {
            byte[] logo = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
            // The logo bytes are passed with the new entity and must come back unchanged from
            // GetEntityImage.
            int northwind = CreateEntity("NW", "Northwind", logo);
            DataSet nw = LogOnTo(northwind);
            Assert.Equal(logo, service.GetEntityImage(nw, 0));
            Assert.Contains("Northwind", service.GetUserEntities(nw, 1, "admin").Tables["Entities"].Rows.Cast<DataRow>().Select(r => r["name"]));

            DataSet currencies = Table("currency_definition", new[] { "code", "label", "currency_symbol", "currency_default", "currency_unit", "inactive" },
                new object[] { "EUR", "Euro", "€", 0, 1, 0 }, new object[] { "USD", "US dollar", "$", 1, 1, 0 });
            // Two currency rows sent give a count of 2.
            Assert.Equal(2, service.UpdateCurrencyDef(nw, currencies));
            DataTable read = service.GetCurrencyDef(nw, true).Tables["currency_definition"];
            // The read lists USD before EUR although EUR was sent first; USD is the row sent with
            // currency_default 1.
            Assert.Equal(new[] { "USD", "EUR" }, read.Rows.Cast<DataRow>().Select(r => r["code"]));
            // This read goes through the admin session with an entity id rather than through the
            // entity's own session, and its first row is EUR.
            Assert.Equal("€", service.GetEntityCurrencyDef(admin, northwind, false).Tables[0].Rows[0]["currency_symbol"]);

            // Twelve periods sent give a count of 13, not 12.
            Assert.Equal(13, service.UpdateCalendar(nw, Calendar(2026)));
            // The default is set to period 3 of 2026, which the gl_default check below finds.
            Assert.Equal(2, service.UpdateDefaultPeriod(nw, 3, 2026));
            DataTable calendar = service.GetCalendar(nw).Tables["calendar"];
            Assert.Equal(12, calendar.Rows.Count);
            // month_name is not sent; it comes back with the read, and end_date returns as a
            // DateTime although it was sent as text.
            Assert.Equal("January", calendar.Rows[0]["month_name"]);
            Assert.Equal(new DateTime(2026, 1, 31), calendar.Rows[0]["end_date"]);
            Assert.Equal(3, calendar.Select("gl_default=1").Single()["fiscal_period"]);

            DataSet books = Table("bookcodes", new[] { "status", "book_code_id", "label", "inactive", "comment", "is_default", "allow_data_entry", "budget_open_years" },
                new object[] { 1, 0, "Actual", 0, "", 0, 0, "" }, new object[] { 1, 0, "Budget", 0, "", 1, 1, "2026,2027" });
            // The second book code is the default and open for entry in 2026 and 2027; both labels
            // come back in the order sent.
            Assert.Equal(2, service.UpdateBookCodes(nw, books));
            Assert.Equal(new[] { "Actual", "Budget" }, service.GetBookCodes(nw, true).Tables["bookcodes"].Rows.Cast<DataRow>().Select(r => r["label"]));

            DataSet formats = Table("number_formats", new[] { "status", "format_id", "format_name", "format_string", "inactive", "comment" },
                new object[] { 1, 0, "Thousands", "#,##0,", 0, "" });
            Assert.Equal(1, service.UpdateNumberFormats(nw, formats));
            Assert.Equal("#,##0,", service.GetNumberFormats(nw, true).Tables["number_formats"].Rows[0]["format_string"]);

            // Exactly these four tables are expected, in this order.
            Assert.Equal(new[] { "transaction_attr", "hr_attr", "cap_attr", "lineitem_attr" }, service.GetDetailColumns(nw).Tables.Cast<DataTable>().Select(t => t.TableName));
            Assert.NotNull(service.GetAccountTypes(nw).Tables["account_types"]);

            // A copy has the reference data of its source; removing it removes its rows.
            int scratch = CreateEntity("TMP", "Scratch", null, northwind);
            // The copy, made with northwind as the source, already has the two book codes without
            // any being sent to it.
            Assert.Equal(2, service.GetBookCodes(LogOnTo(scratch), true).Tables["bookcodes"].Rows.Count);
            // Status 3 on the entity row removes it; the count returned is not checked.
            service.UpdateEntity(admin, 0, null, EntityRow(3, scratch, "TMP", "Scratch"));
            Assert.Empty(service.GetEntities(admin, false).Tables["Entities"].Select("name='Scratch'"));
            // After removal the admin login finds no user row in that entity.
            Assert.Equal(0, service.GetUsersWithLogin(scratch, "admin", "admin", false).Tables["Users"].Rows.Count);
        }

        // A user added before an entity is made has a row in it (as a new user gets one in every
        // entity), so the administrator can map them to it.
        [Fact]
        public void UsersAddedEarlierHaveARowInANewEntity()
        {
            DataTable added = new DataTable("Users");
            foreach (string column in new[] { "status", "username", "windows_id", "email", "fullname", "pw_expired", "sc", "message", "readonly", "disabled", "role_id", "entity_id", "license_type" })
                added.Columns.Add(column);
            // Status 1 adds lee as a new user with entity_id 0 and license type 2.
            added.Rows.Add(1, "lee", "", "", "Lee", 0, "lee-1", "", 0, 0, 0, 0, 2);
            var users = new DataSet();
            users.Tables.Add(added);
            Assert.Equal(1, service.UpdateUsers(admin, users));
            // The new user's id is found by username, since UpdateUsers returns only a count.
            int lee = (int)service.GetUsers(admin, false).Tables["Users"].Select("username='lee'")[0]["user_id"];
            int east = CreateEntity("EAST", "East", null);
            // The mapping of lee must hold exactly one row for the entity made afterwards.
            Assert.Single(service.GetUserMapping(admin, lee).Tables[0].Select("entity_id=" + east));
        }
        // A modified entity row updates the entity, its default currency and its logo; a taken
        // currency code fails the save with SQL Server's duplicate-key number, and a unit that is not
        // a number fails it with 0, neither keeping any row of it nor losing the stored currencies.
        [Fact]
        public void EntityChangesAndCurrencyRules()
        {
            int id = CreateEntity("NW", "Northwind", new byte[] { 1 });
            DataSet nw = LogOnTo(id);
            string[] columns = { "code", "label", "currency_symbol", "currency_default", "currency_unit", "inactive" };
            // Two rows with the same code EUR make the whole save return 2627, and the next save
            // still succeeds with EUR.
            Assert.Equal(2627, service.UpdateCurrencyDef(nw, Table("currency_definition", columns,
                new object[] { "EUR", "Euro", "€", 0, 1, 0 }, new object[] { "EUR", "Euro again", "€", 0, 1, 0 })));
            // GBP is sent with inactive 1.
            Assert.Equal(2, service.UpdateCurrencyDef(nw, Table("currency_definition", columns,
                new object[] { "EUR", "Euro", "€", 0, 1, 0 }, new object[] { "GBP", "Pound", "£", 0, 1, 1 })));
            // With true the read holds only the active EUR row; the read with false below returns
            // both.
            Assert.Single(service.GetCurrencyDef(nw, true).Tables[0].Rows);
            // The unit "x" on the CHF row makes the save return 0, and the stored EUR and GBP stay
            // as they were.
            Assert.Equal(0, service.UpdateCurrencyDef(nw, Table("currency_definition", columns,
                new object[] { "EUR", "Euro", "€", 0, 1, 0 }, new object[] { "CHF", "Franc", "F", 0, "x", 0 })));
            Assert.Equal(new[] { "EUR", "GBP" }, service.GetCurrencyDef(nw, false).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["code"]).OrderBy(c => c));

            // Status 2 changes the existing row, with a new code and name for the same id.
            DataSet change = EntityRow(2, id, "NWT", "Northwind Traders");
            change.Tables[0].Rows[0]["currency_default"] = "GBP";
            // The new logo bytes travel with the change.
            Assert.True(service.UpdateEntity(admin, 0, new byte[] { 2, 3 }, change) > 0);
            DataRow entity = service.GetEntities(admin, true).Tables["Entities"].Select("entity_id=" + id).Single();
            Assert.Equal(new object[] { "NWT", "Northwind Traders", "GBP" }, new[] { entity["entity_code"], entity["name"], entity["currency_default"] });
            // After the entity's default becomes GBP, GBP is the first row GetCurrencyDef returns.
            Assert.Equal("GBP", service.GetCurrencyDef(nw, false).Tables[0].Rows[0]["code"]);
            Assert.Equal(new byte[] { 2, 3 }, service.GetEntityImage(nw, 0));
        }

        // Two entities saved together are both made, each with its own default currency.
        [Fact]
        public void EntitiesCreatedTogether()
        {
            // The source entity gets EUR and USD with USD as the default, so both defaults used
            // below exist in it.
            int source = CreateEntity("NW", "Northwind", null);
            service.UpdateCurrencyDef(LogOnTo(source), Table("currency_definition", new[] { "code", "label", "currency_symbol", "currency_default", "currency_unit", "inactive" },
                new object[] { "EUR", "Euro", "€", 0, 1, 0 }, new object[] { "USD", "US dollar", "$", 1, 1, 0 }));
            DataSet both = EntityRow(1, 0, "EAST", "East");
            // Rows.Add with the first row's ItemArray copies all its values into a second new row,
            // which is then given its own code, name and currency.
            DataRow west = both.Tables[0].Rows.Add(both.Tables[0].Rows[0].ItemArray);
            west["entity_code"] = "WEST";
            west["name"] = "West";
            west["currency_default"] = "EUR";
            // Both rows are saved in one call, copying from source, and the count is 2.
            Assert.Equal(2, service.UpdateEntity(admin, source, null, both));
            DataTable entities = service.GetEntities(admin, false).Tables["Entities"];
            // East keeps USD from EntityRow, and West keeps the EUR set on its row.
            Assert.Equal(new[] { "USD" }, entities.Select("name='East'").Select(r => r["currency_default"]));
            Assert.Equal(new[] { "EUR" }, entities.Select("name='West'").Select(r => r["currency_default"]));
        }

        // Saving the calendar (or the exchange-rate dates) replaces it, also as read back; the year and its default
        // period outlive RemoveAllCalendarItems; a period given twice fails with the duplicate-key number,
        // and a period that is not a number with 0, each keeping the calendar as it was.
        [Fact]
        public void CalendarRules()
        {
            DataSet nw = LogOnTo(CreateEntity("NW", "Northwind", null));
            // Period 1 given twice makes the save return 2627 before any calendar exists; the full
            // year saves next with 13.
            Assert.Equal(2627, service.UpdateCalendar(nw, Table("calendar", CalendarColumns,
                new object[] { 1, 2026, "Jan", "2026-01-31", 46051 }, new object[] { 1, 2026, "Jan", "2026-01-31", 46051 })));
            Assert.Equal(13, service.UpdateCalendar(nw, Calendar(2026)));
            DataSet unparsable = Calendar(2027);
            // Row 5 is June; only its period becomes non-numeric.
            unparsable.Tables[0].Rows[5]["fiscal_period"] = "x";
            Assert.Equal(0, service.UpdateCalendar(nw, unparsable));
            // The exchange-rate save of the same table also returns 0.
            Assert.Equal(0, service.UpdateExchangeRates(nw, unparsable));
            // The 2026 calendar is still all that is stored after both failed saves.
            Assert.Equal(Enumerable.Repeat(2026, 12), service.GetCalendar(nw).Tables["calendar"].Rows.Cast<DataRow>().Select(r => (int)r["fiscal_year"]));
            Assert.Equal(2, service.UpdateDefaultPeriod(nw, 6, 2026));
            // The removal reports its 12 period rows, and the calendar then reads back empty.
            Assert.Equal(12, service.RemoveAllCalendarItems(nw));
            Assert.Empty(service.GetCalendar(nw).Tables["calendar"].Rows);

            // The exchange-rate save of a full year returns 12, where UpdateCalendar returns 13
            // for the same table.
            Assert.Equal(12, service.UpdateExchangeRates(nw, Calendar(2026)));
            DataTable rates = service.GetExchangeRates(nw).Tables["calendar"];
            // Row 1 is February; this read splits its end date into month 2, day 28 and year 2026.
            Assert.Equal(new object[] { 2, 28, 2026, "February" }, new[] { rates.Rows[1]["end_date_month"], rates.Rows[1]["end_date_day"], rates.Rows[1]["end_date_year"], rates.Rows[1]["month_name"] });
            DataTable calendar = service.GetCalendar(nw).Tables["calendar"];
            // After the exchange-rate save the calendar reads back February with day number 46079,
            // and period 6 is still the default.
            Assert.Equal(new object[] { "February", 46079 }, new[] { calendar.Rows[1]["month_name"], calendar.Rows[1]["period_end_date"] });
            Assert.Equal(6, calendar.Select("gl_default=1").Single()["fiscal_period"]);
            // Sending back the table as read, with its extra columns, reports 24.
            Assert.Equal(12 + 12, service.UpdateCalendar(nw, calendar.DataSet));
            // The last period still ends on 31 Dec 2026 after that round trip.
            Assert.Equal(new DateTime(2026, 12, 31), service.GetCalendar(nw).Tables["calendar"].Rows[11]["end_date"]);
        }

        // Book codes and number formats: rows marked 2 are changed, 3 deleted (DeleteItem), and the
        // active-only lists leave out the inactive ones.
        [Fact]
        public void BookCodesAndNumberFormatsChangeAndDelete()
        {
            string[] bookColumns = { "status", "book_code_id", "label", "inactive", "comment", "is_default", "allow_data_entry", "budget_open_years" };
            // Three book codes are created in the admin session's entity, with Actual as the
            // default.
            service.UpdateBookCodes(admin, Table("bookcodes", bookColumns,
                new object[] { 1, 0, "Actual", 0, "", 1, 0, "" }, new object[] { 1, 0, "Budget", 0, "", 0, 1, "2026" }, new object[] { 1, 0, "Forecast", 0, "", 0, 1, "2026" }));
            // The read rows keep the order sent, Actual, Budget and Forecast, and carry a status
            // column that is edited in place.
            DataTable books = service.GetBookCodes(admin, false).Tables["bookcodes"];
            books.Rows[1]["status"] = 2;
            books.Rows[1]["inactive"] = 1;
            books.Rows[2]["status"] = 3;
            // One changed row and one deleted row count as 2.
            Assert.Equal(2, service.UpdateBookCodes(admin, books.DataSet));
            Assert.Equal(new[] { "Actual" }, service.GetBookCodes(admin, true).Tables["bookcodes"].Rows.Cast<DataRow>().Select(r => r["label"]));
            // Budget, now inactive, is left out of the active list but remains in the full list;
            // Forecast is gone from both.
            Assert.Equal(2, service.GetBookCodes(admin, false).Tables["bookcodes"].Rows.Count);

            string[] formatColumns = { "status", "format_id", "format_name", "format_string", "inactive", "comment" };
            service.UpdateNumberFormats(admin, Table("number_formats", formatColumns,
                new object[] { 1, 0, "Thousands", "#,##0,", 0, "" }, new object[] { 1, 0, "Percent", "0.0%", 0, "" }));
            DataTable formats = service.GetNumberFormats(admin, false).Tables["number_formats"];
            // Thousands is deleted and Percent changed to a new format string; the count is 2, and
            // only the changed string remains active.
            formats.Rows[0]["status"] = 3;
            formats.Rows[1]["status"] = 2;
            formats.Rows[1]["format_string"] = "#,##0.0,";
            Assert.Equal(2, service.UpdateNumberFormats(admin, formats.DataSet));
            Assert.Equal(new[] { "#,##0.0," }, service.GetNumberFormats(admin, true).Tables["number_formats"].Rows.Cast<DataRow>().Select(r => r["format_string"]));
        }
    }
}
