/*
 * Saves a batch of HR rows from a DataSet into three SQL tables: p_pln.hr_master, p_pln.hr_input
 * and p_pln.hr_master_input. Each row's status column chooses a delete, insert or update. A first
 * pass walks the HR save table and writes hr_master and hr_input for each row. When no
 * HRMasterInput table is present, it also writes hr_master_input from the same rows. A second
 * pass, run only when HRMasterInput exists, writes hr_master_input from that table and reuses
 * master identities recorded by the first pass. Each row's failure is logged and skipped. The
 * method returns the summed count of affected rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DataTable = System.Data.DataTable;



namespace DalsaNex
{
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        /// <summary>
        /// Takes the session DataSet (for entity, user and logging), an options DataSet, the input
        /// DataSet holding the HR rows, the input definition id written to input_def_id, a flag,
        /// and an open or closed connection. It returns 0 when the HR save table is absent and
        /// IntegrationNoData when that table is empty. Otherwise it returns the total rows affected
        /// by the statements that succeeded. Rows that fail are logged and not counted, so a
        /// partial batch still returns a positive number.
        /// </summary>
        public static int SaveHRData(DataSet dSessionSet, DataSet dOptionsSet, DataSet dInput, int iInput, bool bHist, SqlConnection connection)
        {
            // A missing table means the input carried no HR section at all. That case returns 0,
            // which callers can tell apart from the IntegrationNoData result for a present but
            // empty table.
            if (dInput.Tables.IndexOf(InputSaveHRDataTable) < 0)
                return 0;

            // After this check the HR save table is known to hold at least one row. The array
            // sizing further down relies on that.
            if (dInput.Tables[InputSaveHRDataTable].Rows.Count == 0)
                return IntegrationNoData;

            // Called once, before any SQL text is built and before any row is read, with the same
            // session set and connection that the rest of the method uses.
            KeepAlive(dSessionSet, connection);

            // These three values come from the session set. iEntity scopes every statement's
            // entity_id, and iUser is written to created_by or modify_by. When parsing fails, the
            // fallback below is used.
            decimal dSession;
            int iEntity, iUser;
            if (!ParseSessionSet(dSessionSet, out dSession, out iEntity, out iUser))
            {
                // A session set that cannot be parsed does not stop the save. The statements then
                // run with entity 0 and user -1, so rows are written or matched under entity 0 and
                // stamped with user -1.
                dSession = 0;
                iEntity = 0;
                iUser = -1;
            }

            // The three adapters are only containers for a delete, update and insert command each.
            // No Fill or Update call is made on them. Every command is run directly with
            // ExecuteNonQuery inside the row loops.
            SqlDataAdapter daHR = new SqlDataAdapter();
            SqlDataAdapter daMaster = new SqlDataAdapter();
            SqlDataAdapter daMasterInput = new SqlDataAdapter();

            // Removes one hr_input row identified by entity, input definition and the row's
            // hr_unique_id GUID.
            string delHrInput = "delete p_pln.hr_input where entity_id=@entity_id and input_def_id=@input_def_id and hr_unique_id=@hr_unique_id";
            // The insert column list is built in pieces because the segment and user-field columns
            // are numbered. The VALUES list built further down must name its parameters in exactly
            // the same order, position for position.
            string insHrInput = "insert into p_pln.hr_input(entity_id,input_def_id,hr_id,name,comment";
            // Adds SEGMENT_MAX segment columns, padded to two digits. For example, with index 3
            // the name becomes segment_id03, and with index 12 it becomes segment_id12. Only
            // indexes below 10 get the extra zero.
            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
            {
                insHrInput += ",segment_id";
                if (iSegment < 10)
                    insHrInput += "0";
                insHrInput += iSegment.ToString();
            }
            // created_by is filled from @user_id, the session user or -1. The flag-like
            // use_default_* columns are bound later as SmallInt values.
            insHrInput += ",pay_grade_id,start_per,end_per,allocation,pay_rate,increase1,increase_period1,increase2,increase_period2,bonus,bonus_periods,bonus_accrued,bonus_even_spread,use_default_salary,use_default_increase,use_default_bonus,hr_unique_id,created_by";
            // Twenty user columns, user_field00 through user_field19, using the same two-digit
            // padding as the segment columns.
            for (int iField = 0; iField < 20; ++iField)
            {
                insHrInput += ",user_field";
                if (iField < 10)
                    insHrInput += "0";
                insHrInput += iField.ToString();
            }
            // The trailing space before the next fragment keeps the concatenated SQL valid. Each
            // fragment starts with a comma, so the order of these appends defines the column
            // order.
            insHrInput += ",revenue_portion,commission_rate,use_default_commission,overtime_percent,use_default_overtime,paygrade_uid,hr_main_uid,info2,position_hc ";
            insHrInput += ",bonus_amount1,bonus_amount2,bonus_amount3,bonus_amount4,bonus_periods1,bonus_periods2,bonus_periods3,bonus_periods4";
            insHrInput += ",use_default_bonus1,use_default_bonus2,use_default_bonus3,use_default_bonus4,profit_share_rate1,profit_share_limit1,profit_share_rate2,profit_share_limit2,profit_share_rate3,profit_share_limit3,use_default_profit_share,profit_share_delay) " ;
            // The VALUES part begins here and mirrors the column list. entity_id pairs with
            // @entity_id, hr_id with @hr_id, and so on, including the segment block before the
            // user-field block.
            insHrInput += "values(@entity_id,@input_def_id,@hr_id,@name,@comment";
            // Segment parameter names are not padded. Column segment_id03 pairs with @seg3, and
            // that unpadded form must match the names added to the parameter collection later.
            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                insHrInput += ",@seg" + iSegment.ToString();
            insHrInput += ",@pay_grade_id,@start_per,@end_per,@allocation,@pay_rate,@increase1,@increase_period1,@increase2,@increase_period2,@bonus,@bonus_periods,@bonus_accrued,@bonus_even_spread,@use_default_salary,@use_default_increase,@use_default_bonus,@hr_unique_id,@user_id";
            // User-field parameter names are padded like their columns, for example @user_field07.
            // The parameter-adding and value-setting loops below build the same padded names.
            for (int iField = 0; iField < 20; ++iField)
            {
                insHrInput += ",@user_field";
                if (iField < 10)
                    insHrInput += "0";
                insHrInput += iField.ToString();
            }
            insHrInput += ",@revenue_portion,@commission_rate,@use_default_commission,@overtime_percent,@use_default_overtime,@paygrade_uid,@hr_main_uid,@info2,@position_hc ";
            insHrInput += ",@bonus_amount1,@bonus_amount2,@bonus_amount3,@bonus_amount4,@bonus_periods1,@bonus_periods2,@bonus_periods3,@bonus_periods4";
            insHrInput += ",@use_default_bonus1,@use_default_bonus2,@use_default_bonus3,@use_default_bonus4,@profit_share_rate1,@profit_share_limit1,@profit_share_rate2,@profit_share_limit2,@profit_share_rate3,@profit_share_limit3,@use_default_profit_share,@profit_share_delay)";

            // The hr_input update rewrites every editable column and stamps modify_by with the
            // session user and modify_date with the server clock through GETDATE(). entity_id,
            // hr_id, created_by and the identifying GUID are not changed by it.
            string updHrInput = "update p_pln.hr_input set name=@name,pay_grade_id=@pay_grade_id,paygrade_uid=@paygrade_uid,start_per=@start_per,end_per=@end_per,allocation=@allocation,pay_rate=@pay_rate,increase1=@increase1,increase_period1=@increase_period1,increase2=@increase2,increase_period2=@increase_period2,bonus=@bonus,bonus_accrued=@bonus_accrued,";
            updHrInput += "bonus_periods=@bonus_periods,bonus_even_spread=@bonus_even_spread,use_default_salary=@use_default_salary,use_default_increase=@use_default_increase,use_default_bonus=@use_default_bonus,";
            updHrInput += "revenue_portion=@revenue_portion,commission_rate=@commission_rate,use_default_commission=@use_default_commission,overtime_percent=@overtime_percent,use_default_overtime=@use_default_overtime,modify_by=@user_id,modify_date=GETDATE()";
            // Each pass appends an assignment with the same padded suffix on both sides. With
            // index 7 the text is ",user_field07=@user_field07".
            for (int iField = 0; iField < 20; ++iField)
            {
                updHrInput += ",user_field";
                if (iField < 10)
                    updHrInput += "0";
                updHrInput += iField.ToString();
                updHrInput += "=@user_field";
                if (iField < 10)
                    updHrInput += "0";
                updHrInput += iField.ToString();
            }
            // Segment assignments pair a padded column with an unpadded parameter. With index 11
            // the text is ",segment_id11=@seg11", and with index 2 it is ",segment_id02=@seg2".
            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
            {
                updHrInput += ",segment_id";
                if (iSegment < 10)
                    updHrInput += "0";
                updHrInput += iSegment.ToString();
                updHrInput += "=@seg" + iSegment.ToString();
            }
            updHrInput += ",comment=@comment,info2=@info2,position_hc=@position_hc ";
            updHrInput += ",bonus_amount1=@bonus_amount1,bonus_amount2=@bonus_amount2,bonus_amount3=@bonus_amount3,bonus_amount4=@bonus_amount4,bonus_periods1=@bonus_periods1,bonus_periods2=@bonus_periods2,bonus_periods3=@bonus_periods3,bonus_periods4=@bonus_periods4";
            updHrInput += ",use_default_bonus1=@use_default_bonus1,use_default_bonus2=@use_default_bonus2,use_default_bonus3=@use_default_bonus3,use_default_bonus4=@use_default_bonus4,profit_share_rate1=@profit_share_rate1,profit_share_limit1=@profit_share_limit1,profit_share_rate2=@profit_share_rate2,profit_share_limit2=@profit_share_limit2,profit_share_rate3=@profit_share_rate3,profit_share_limit3=@profit_share_limit3,use_default_profit_share=@use_default_profit_share,profit_share_delay=@profit_share_delay ";
            // The update matches on input definition and hr_unique_id only. entity_id is bound as
            // a parameter but is not part of this filter.
            updHrInput += " where input_def_id=@input_def_id and hr_unique_id=@hr_unique_id";

            // hr_master_input rows are keyed by hr_main_inp_id rather than hr_unique_id. The
            // second pass fills that key from the row's hr_unique_id column.
            string delMasterHrInput = "delete p_pln.hr_master_input where entity_id=@entity_id and input_def_id=@input_def_id and hr_main_inp_id=@hr_main_inp_id";
            // This insert uses the same column names as the hr_input insert, but user-field
            // columns come before segment columns here. Its VALUES list further down follows the
            // same reversed order, so the two blocks must be kept in step.
            string insMasterHrInput = "insert into p_pln.hr_master_input(entity_id,input_def_id,hr_id,name,comment";
            insMasterHrInput += ",pay_grade_id,start_per,end_per,allocation,pay_rate,increase1,increase_period1,increase2,increase_period2,bonus,bonus_periods,bonus_accrued,bonus_even_spread,use_default_salary,use_default_increase,use_default_bonus,hr_main_inp_id,created_by";
            for (int iField = 0; iField < 20; ++iField)
            {
                insMasterHrInput += ",user_field";
                if (iField < 10)
                    insMasterHrInput += "0";
                insMasterHrInput += iField.ToString();
            }
            // Segment columns are appended after the twenty user-field columns in this statement,
            // matching the order of the @seg parameters in its VALUES list.
            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
            {
                insMasterHrInput += ",segment_id";
                if (iSegment < 10)
                    insMasterHrInput += "0";
                insMasterHrInput += iSegment.ToString();
            }
            insMasterHrInput += ",revenue_portion,commission_rate,use_default_commission,overtime_percent,use_default_overtime,paygrade_uid,hr_main_uid,info2,position_hc ";
            insMasterHrInput += ",bonus_amount1,bonus_amount2,bonus_amount3,bonus_amount4,bonus_periods1,bonus_periods2,bonus_periods3,bonus_periods4";
            insMasterHrInput += ",use_default_bonus1,use_default_bonus2,use_default_bonus3,use_default_bonus4,profit_share_rate1,profit_share_limit1,profit_share_rate2,profit_share_limit2,profit_share_rate3,profit_share_limit3,use_default_profit_share,profit_share_delay) ";
            // VALUES for the master-input insert. @hr_main_inp_id fills the key column, and
            // @user_id fills created_by.
            insMasterHrInput += "values(@entity_id,@input_def_id,@hr_id,@name,@comment";
            insMasterHrInput += ",@pay_grade_id,@start_per,@end_per,@allocation,@pay_rate,@increase1,@increase_period1,@increase2,@increase_period2,@bonus,@bonus_periods,@bonus_accrued,@bonus_even_spread,@use_default_salary,@use_default_increase,@use_default_bonus,@hr_main_inp_id,@user_id";
            for (int iField = 0; iField < 20; ++iField)
            {
                insMasterHrInput += ",@user_field";
                if (iField < 10)
                    insMasterHrInput += "0";
                insMasterHrInput += iField.ToString();
            }
            // The segment parameters follow the user-field parameters here, mirroring the column
            // order chosen above for this table.
            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                insMasterHrInput += ",@seg" + iSegment.ToString();
            insMasterHrInput += ",@revenue_portion,@commission_rate,@use_default_commission,@overtime_percent,@use_default_overtime,@paygrade_uid,@hr_main_uid,@info2,@position_hc";
            insMasterHrInput += ",@bonus_amount1,@bonus_amount2,@bonus_amount3,@bonus_amount4,@bonus_periods1,@bonus_periods2,@bonus_periods3,@bonus_periods4";
            insMasterHrInput += ",@use_default_bonus1,@use_default_bonus2,@use_default_bonus3,@use_default_bonus4,@profit_share_rate1,@profit_share_limit1,@profit_share_rate2,@profit_share_limit2,@profit_share_rate3,@profit_share_limit3,@use_default_profit_share,@profit_share_delay)";
            // The master-input update has no segment assignments. Segment values stored in
            // hr_master_input are set only by its insert and stay untouched when the row is
            // modified.
            string updMasterHrInput = "update p_pln.hr_master_input set name=@name,pay_grade_id=@pay_grade_id,paygrade_uid=@paygrade_uid,start_per=@start_per,end_per=@end_per,allocation=@allocation,pay_rate=@pay_rate,increase1=@increase1,increase_period1=@increase_period1,increase2=@increase2,increase_period2=@increase_period2,bonus=@bonus,bonus_accrued=@bonus_accrued,";
            updMasterHrInput += "bonus_periods=@bonus_periods,bonus_even_spread=@bonus_even_spread,use_default_salary=@use_default_salary,use_default_increase=@use_default_increase,use_default_bonus=@use_default_bonus,";
            updMasterHrInput += "revenue_portion=@revenue_portion,commission_rate=@commission_rate,use_default_commission=@use_default_commission,overtime_percent=@overtime_percent,use_default_overtime=@use_default_overtime,modify_by=@user_id,modify_date=GETDATE()";
            for (int iField = 0; iField < 20; ++iField)
            {
                updMasterHrInput += ",user_field";
                if (iField < 10)
                    updMasterHrInput += "0";
                updMasterHrInput += iField.ToString();
                updMasterHrInput += "=@user_field";
                if (iField < 10)
                    updMasterHrInput += "0";
                updMasterHrInput += iField.ToString();
            }
            updMasterHrInput += ",comment=@comment,info2=@info2,position_hc=@position_hc ";
            updMasterHrInput += ",bonus_amount1=@bonus_amount1,bonus_amount2=@bonus_amount2,bonus_amount3=@bonus_amount3,bonus_amount4=@bonus_amount4,bonus_periods1=@bonus_periods1,bonus_periods2=@bonus_periods2,bonus_periods3=@bonus_periods3,bonus_periods4=@bonus_periods4";
            updMasterHrInput += ",use_default_bonus1=@use_default_bonus1,use_default_bonus2=@use_default_bonus2,use_default_bonus3=@use_default_bonus3,use_default_bonus4=@use_default_bonus4,profit_share_rate1=@profit_share_rate1,profit_share_limit1=@profit_share_limit1,profit_share_rate2=@profit_share_rate2,profit_share_limit2=@profit_share_limit2,profit_share_rate3=@profit_share_rate3,profit_share_limit3=@profit_share_limit3,use_default_profit_share=@use_default_profit_share,profit_share_delay=@profit_share_delay ";
            // The master-input update is filtered by input definition and hr_main_inp_id.
            updMasterHrInput += " where input_def_id=@input_def_id and hr_main_inp_id=@hr_main_inp_id";

            // hr_master rows are identified by entity and default_hr_uid. The row value comes from
            // the InputSaveMasterHRUIDField column for deletes, inserts and updates alike.
            string delMaster = "delete p_pln.hr_master where entity_id=@entity_id and default_hr_uid=@default_hr_uid";
            // start_date and termination_date arrive as text parameters and are converted on the
            // server with style 120, the ODBC canonical yyyy-mm-dd hh:mi:ss form. Text in any
            // other shape fails the conversion and raises a SqlException for that row.
            string insMaster = "insert into p_pln.hr_master(entity_id,emp_id,name,start_date,termination_date,default_pay_grade_id,default_paygrade_uid,created_by,default_hr_uid,years_of_service,inactive) ";
            // The trailing select stores SCOPE_IDENTITY() into the output parameter @hr_id. After
            // ExecuteNonQuery, the new hr_master identity is available to the code and can be
            // written as hr_id into the input tables.
            insMaster += " values(@entity_id,@emp_id,@name,convert(datetime,@start_date,120),convert(datetime,@termination_date ,120),@default_pay_grade_id,@default_paygrade_uid,@user_id,@default_hr_uid,@years_of_service,@inactive) select @hr_id=SCOPE_IDENTITY()";
            // The master update rewrites the employee id, name, dates, default pay grade, years of
            // service and inactive flag. It also stamps the modifying user and server time for the
            // matching entity and default_hr_uid.
            string updMaster = "update p_pln.hr_master set emp_id=@emp_id,name=@name,start_date=convert(datetime,@start_date,120),termination_date=convert(datetime,@termination_date ,120),default_pay_grade_id=@default_pay_grade_id,default_paygrade_uid=@default_paygrade_uid,modify_by=@user_id,modify_date=GETDATE(),years_of_service=@years_of_service,inactive=@inactive ";
            updMaster += " where entity_id=@entity_id and default_hr_uid=@default_hr_uid";


            // Holds the text of the statement most recently prepared. The catch blocks pass it to
            // LogEvent so the log names the SQL that was in use when a row failed.
            string lastQuery = "";

            // All nine commands are created once against the caller's connection. Later code
            // reassigns CommandText and Connection before each use and reuses the same parameter
            // collections across rows.
            daHR.DeleteCommand = new SqlCommand(delHrInput, connection);
            daHR.UpdateCommand = new SqlCommand(updHrInput, connection);
            daHR.InsertCommand = new SqlCommand(insHrInput, connection);

            daMaster.DeleteCommand = new SqlCommand(delMaster, connection);
            daMaster.UpdateCommand = new SqlCommand(updMaster, connection);
            daMaster.InsertCommand = new SqlCommand(insMaster, connection);

            daMasterInput.DeleteCommand = new SqlCommand(delMasterHrInput, connection);
            daMasterInput.UpdateCommand = new SqlCommand(updMasterHrInput, connection);
            daMasterInput.InsertCommand = new SqlCommand(insMasterHrInput, connection);

            // Each counter belongs to one command. A command's parameters are added only when its
            // counter is still 0, on first use. Later rows only overwrite values, so the
            // collection is never filled twice.
            int iFlag_HRDelete = 0, iFlag_HRUpdate = 0, iFlag_HRInsert = 0, iFlag_MasterDelete = 0, iFlag_MasterUpdate = 0, iFlag_MasterInsert = 0;
            // Sum of ExecuteNonQuery results from the statements that add to it. The first pass's
            // hr_master_input insert is not added, while the second pass's inserts are.
            int iRowCount = 0;

            // Identity of the hr_master row linked to the current input row. -1 means no identity
            // is known, and the internal id column of the row is used instead.
            int hr_index = -1;

            // These parallel arrays map a master UID string to the identity created for it.
            // sRowHRUID[i] and iRowIndex[i] describe the same entry, and iRowRef counts the filled
            // entries.
            int[] iRowIndex;
            string[] sRowHRUID;
            int n_rows, iRowRef;

            // The early return on an empty table means the count is at least 1 here, so n_rows
            // always equals the row count. The default of 1 is never what ends up used.
            n_rows = 1;
            if (dInput.Tables[InputSaveHRDataTable].Rows.Count > 0)
                n_rows = dInput.Tables[InputSaveHRDataTable].Rows.Count;

            // Each row adds at most one entry, and only when it inserts a new hr_master row. The
            // number of entries can therefore never exceed the number of rows, and the arrays
            // cannot overflow.
            iRowIndex = new int[n_rows];
            sRowHRUID = new string[n_rows];
            iRowRef = 0;

            // Every row runs in its own try block and the finally closes the connection. A row
            // that throws is logged and the loop moves on. Statements that already succeeded for
            // that row stay written.
            foreach (DataRow row in dInput.Tables[InputSaveHRDataTable].Rows)
            {

                try
                {

                    // Reset for each row so an identity found for the previous row is never
                    // carried into this row's hr_input or master-input insert.
                    hr_index = -1;

                    // insertMaster depends only on whether the HRMasterInput table exists, so it
                    // has the same value for every row. When true, this pass writes
                    // hr_master_input itself; when false, the second pass handles that table
                    // instead.
                    bool insertMaster = false;
                    if (dInput.Tables.IndexOf("HRMasterInput") < 0)
                    {
                        insertMaster = true;
                    }

                    // The status text is parsed as an int for each comparison. A non-numeric
                    // status throws FormatException and goes to the general catch. A numeric
                    // status that matches none of the three constants writes nothing to hr_master.
                    if (int.Parse(row["status"].ToString()) == OBJ_REMOVED)
                    {
                        // The text is reassigned on each use and copied into lastQuery so that a
                        // failure is logged with this delete's SQL.
                        daMaster.DeleteCommand.CommandText = lastQuery = delMaster;
                        // Post-increment compares the old value. Only the first removed row in the
                        // call adds the two parameters, and every later one just sets their
                        // values.
                        if (iFlag_MasterDelete++ == 0)
                        {
                            daMaster.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daMaster.DeleteCommand.Parameters.Add("@default_hr_uid", SqlDbType.UniqueIdentifier);
                        }
                        // The master UID column must hold a GUID string. A malformed or empty
                        // value makes SqlGuid.Parse throw, and the row is logged and skipped
                        // before any delete runs.
                        daMaster.DeleteCommand.Parameters["@default_hr_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString());
                        daMaster.DeleteCommand.Parameters["@entity_id"].Value = iEntity;
                        // The finally block closes the connection after every row, so each
                        // statement checks the state and reopens it when needed before executing.
                        daMaster.DeleteCommand.Connection = connection;
                        if (daMaster.DeleteCommand.Connection.State != ConnectionState.Open)
                            daMaster.DeleteCommand.Connection.Open();
                        iRowCount += daMaster.DeleteCommand.ExecuteNonQuery();
                    }
                    else if (int.Parse(row["status"].ToString()) == OBJ_ADDED)
                    {
                        // A new hr_master row is inserted only when the internal id column holds
                        // -1. Added rows with any other value are treated as linked to an existing
                        // master and skip straight to the hr_input work below.
                        if (int.Parse(row[InputSaveHRInternalIDFlag].ToString()) == -1)
                        {
                            daMaster.InsertCommand.CommandText = lastQuery = insMaster;
                            if (iFlag_MasterInsert++ == 0)
                            {
                                // @hr_id is an output parameter that receives the SCOPE_IDENTITY()
                                // value selected at the end of the insert text. It is added first
                                // so it exists before the command's first execution.
                                daMaster.InsertCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                                daMaster.InsertCommand.Parameters["@hr_id"].Direction = ParameterDirection.Output;
                                daMaster.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                daMaster.InsertCommand.Parameters.Add("@emp_id", SqlDbType.NVarChar, 250);
                                daMaster.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                                daMaster.InsertCommand.Parameters.Add("@start_date", SqlDbType.NVarChar, 250);
                                daMaster.InsertCommand.Parameters.Add("@termination_date", SqlDbType.NVarChar, 250);
                                daMaster.InsertCommand.Parameters.Add("@default_pay_grade_id", SqlDbType.Int);
                                daMaster.InsertCommand.Parameters.Add("@default_paygrade_uid", SqlDbType.UniqueIdentifier);
                                daMaster.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                daMaster.InsertCommand.Parameters.Add("@default_hr_uid", SqlDbType.UniqueIdentifier);
                                daMaster.InsertCommand.Parameters.Add("@years_of_service", SqlDbType.Int);
                                daMaster.InsertCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);

                                // This second increment is harmless because the counter is only
                                // ever tested against zero.
                                iFlag_MasterInsert++;

                                // The master-input insert parameters are added inside the
                                // first-use block of the hr_master insert. Any row that reaches
                                // the master-input insert below has passed through this block at
                                // least once in the same call.
                                if (insertMaster)
                                {
                                    daMasterInput.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@hr_main_inp_id", SqlDbType.UniqueIdentifier);
                                    daMasterInput.InsertCommand.Parameters.Add("@pay_grade_id", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@start_per", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@end_per", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                                    // Text parameters are given sizes here: name 100, long text
                                    // 250, and each user field 24. Decimal parameters are added
                                    // without precision or scale.
                                    daMasterInput.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                                    daMasterInput.InsertCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                    daMasterInput.InsertCommand.Parameters.Add("@hr_main_uid", SqlDbType.UniqueIdentifier);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                                    daMasterInput.InsertCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);
                                    daMasterInput.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                    daMasterInput.InsertCommand.Parameters.Add("@position_hc", SqlDbType.Int);
                                    // Builds the twenty padded names @user_field00 to
                                    // @user_field19, matching the names used in the master-input
                                    // SQL text.
                                    for (int iField = 0; iField < 20; ++iField)
                                    {
                                        string s_field = "@user_field";
                                        if (iField < 10)
                                            s_field += "0";
                                        s_field += iField.ToString();
                                        daMasterInput.InsertCommand.Parameters.Add(s_field, SqlDbType.NVarChar, 24);
                                    }

                                    daMasterInput.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                                    daMasterInput.InsertCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);
                                    // Builds the unpadded names @seg0 up to @seg(SEGMENT_MAX-1)
                                    // used in the master-input VALUES list.
                                    for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                                    {
                                        string sParamName = "@seg" + iSegment.ToString();
                                        daMasterInput.InsertCommand.Parameters.Add(sParamName, SqlDbType.Int);
                                    }
                                }


                            }

                            // From here on, row columns are read by name. A missing column makes
                            // the DataRow indexer throw ArgumentException, which the dedicated
                            // catch logs before moving to the next row.
                            daMaster.InsertCommand.Parameters["@entity_id"].Value = iEntity;
                            // A DBNull cell converts to an empty string through ToString, so text
                            // parameters receive an empty SqlString rather than SQL NULL.
                            daMaster.InsertCommand.Parameters["@emp_id"].Value = new SqlString(row["emp_id"].ToString());
                            daMaster.InsertCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                            // Dates are passed through as the row's text and converted on the
                            // server with style 120.
                            daMaster.InsertCommand.Parameters["@start_date"].Value = new SqlString(row["start_date"].ToString());
                            daMaster.InsertCommand.Parameters["@termination_date"].Value = new SqlString(row[InputSaveHRTerminationDateField].ToString());
                            // The master's default pay grade is taken from the row's pay_grade_id,
                            // and its GUID from paygrade_master_uid. The hr_input rows below use
                            // paygrade_uid instead.
                            daMaster.InsertCommand.Parameters["@default_pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                            daMaster.InsertCommand.Parameters["@default_paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_master_uid"].ToString());

                            daMaster.InsertCommand.Parameters["@default_hr_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString());

                            daMaster.InsertCommand.Parameters["@user_id"].Value = iUser;
                            daMaster.InsertCommand.Parameters["@years_of_service"].Value = SqlInt32.Parse(row["years_of_service"].ToString());
                            daMaster.InsertCommand.Parameters["@inactive"].Value = SqlInt16.Parse(row["inactive"].ToString());

                            // This is a linear search over the UIDs already inserted in this call.
                            // If rows A and B both carry UID U, A inserts the master and records,
                            // say, identity 57. B then finds U at position 0, reuses 57 and skips
                            // the insert, so only one hr_master row is created.
                            string sUID = row[InputSaveMasterHRUIDField].ToString();
                            bool bNew = true;
                            for (int iRow = 0; iRow < iRowRef; ++iRow)
                            {
                                if (sRowHRUID[iRow].CompareTo(sUID) == 0)
                                {
                                    bNew = false;
                                    hr_index = iRowIndex[iRow];
                                    break;
                                }
                            }

                            // This runs only when the UID has not been seen in this call. The new
                            // row's identity becomes this row's hr_index and is recorded for later
                            // rows and for the second pass.
                            if (bNew)
                            {
                                daMaster.InsertCommand.Connection = connection;
                                if (daMaster.InsertCommand.Connection.State != ConnectionState.Open)
                                    daMaster.InsertCommand.Connection.Open();
                                iRowCount += daMaster.InsertCommand.ExecuteNonQuery();
                                // If SCOPE_IDENTITY() yields NULL, the output comes back as DBNull
                                // and hr_index stays -1. The -1 is still recorded, so later rows
                                // with the same UID also fall back to their own internal id
                                // column.
                                if (daMaster.InsertCommand.Parameters["@hr_id"].Value == DBNull.Value)
                                    hr_index = -1;
                                else
                                    hr_index = (int)daMaster.InsertCommand.Parameters["@hr_id"].Value;
                                // The entry is stored even when the identity is -1, so a repeated
                                // UID never triggers a second insert in the same call.
                                sRowHRUID[iRowRef] = sUID;
                                iRowIndex[iRowRef] = hr_index;
                                iRowRef++;
                            }

                            // When no HRMasterInput table was supplied, the same HR row also
                            // produces an hr_master_input row, linked to the identity just found
                            // or created.
                            if (insertMaster)
                            {
                                daMasterInput.InsertCommand.CommandText = lastQuery = insMasterHrInput;
                                daMasterInput.InsertCommand.Parameters["@entity_id"].Value = iEntity;
                                daMasterInput.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                                // Uses the identity from the insert or from the lookup. With -1,
                                // it parses the internal id column, which holds -1 on this path,
                                // so hr_id would be written as -1.
                                if (hr_index != -1)
                                {
                                    daMasterInput.InsertCommand.Parameters["@hr_id"].Value = hr_index;
                                }
                                else
                                {
                                    daMasterInput.InsertCommand.Parameters["@hr_id"].Value = SqlInt32.Parse(row[InputSaveHRInternalIDFlag].ToString());
                                }
                                // The master-input key comes from the row's hr_main_inp_id column.
                                // hr_main_uid is set further down from the master UID column, so
                                // the input row points at its master.
                                daMasterInput.InsertCommand.Parameters["@hr_main_inp_id"].Value = SqlGuid.Parse(row["hr_main_inp_id"].ToString());
                                daMasterInput.InsertCommand.Parameters["@pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                                daMasterInput.InsertCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                                daMasterInput.InsertCommand.Parameters["@start_per"].Value = SqlInt32.Parse(row["start_per"].ToString());
                                daMasterInput.InsertCommand.Parameters["@end_per"].Value = SqlInt32.Parse(row["end_per"].ToString());
                                daMasterInput.InsertCommand.Parameters["@increase_period1"].Value = SqlInt32.Parse(row["increase_period1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@increase_period2"].Value = SqlInt32.Parse(row["increase_period2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@allocation"].Value = SqlDecimal.Parse(row["allocation"].ToString());
                                daMasterInput.InsertCommand.Parameters["@position_hc"].Value = SqlInt32.Parse(row["position_hc"].ToString());
                                daMasterInput.InsertCommand.Parameters["@pay_rate"].Value = SqlDecimal.Parse(row["pay_rate"].ToString());
                                daMasterInput.InsertCommand.Parameters["@increase1"].Value = SqlDecimal.Parse(row["increase1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@increase2"].Value = SqlDecimal.Parse(row["increase2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus"].Value = SqlDecimal.Parse(row["bonus"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_periods"].Value = new SqlString(row["bonus_periods"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_accrued"].Value = SqlInt16.Parse(row["bonus_accrued"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_even_spread"].Value = SqlInt16.Parse(row["bonus_even_spread"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_salary"].Value = SqlInt16.Parse(row["use_default_salary"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_increase"].Value = SqlInt16.Parse(row["use_default_increase"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_bonus"].Value = SqlInt16.Parse(row["use_default_bonus"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_amount1"].Value = SqlDecimal.Parse(row["bonus_amount1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_periods1"].Value = new SqlString(row["bonus_periods1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_bonus1"].Value = SqlInt16.Parse(row["use_default_bonus1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_amount2"].Value = SqlDecimal.Parse(row["bonus_amount2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_periods2"].Value = new SqlString(row["bonus_periods2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_bonus2"].Value = SqlInt16.Parse(row["use_default_bonus2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_amount3"].Value = SqlDecimal.Parse(row["bonus_amount3"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_periods3"].Value = new SqlString(row["bonus_periods3"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_bonus3"].Value = SqlInt16.Parse(row["use_default_bonus3"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_amount4"].Value = SqlDecimal.Parse(row["bonus_amount4"].ToString());
                                daMasterInput.InsertCommand.Parameters["@bonus_periods4"].Value = new SqlString(row["bonus_periods4"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_bonus4"].Value = SqlInt16.Parse(row["use_default_bonus4"].ToString());

                                daMasterInput.InsertCommand.Parameters["@profit_share_delay"].Value = SqlInt16.Parse(row["profit_share_delay"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_rate1"].Value = SqlDecimal.Parse(row["profit_share_rate1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_rate2"].Value = SqlDecimal.Parse(row["profit_share_rate2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_rate3"].Value = SqlDecimal.Parse(row["profit_share_rate3"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_limit1"].Value = SqlDecimal.Parse(row["profit_share_limit1"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_limit2"].Value = SqlDecimal.Parse(row["profit_share_limit2"].ToString());
                                daMasterInput.InsertCommand.Parameters["@profit_share_limit3"].Value = SqlDecimal.Parse(row["profit_share_limit3"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_profit_share"].Value = SqlInt16.Parse(row["use_default_profit_share"].ToString());
                                daMasterInput.InsertCommand.Parameters["@revenue_portion"].Value = SqlDecimal.Parse(row["revenue_portion"].ToString());
                                daMasterInput.InsertCommand.Parameters["@commission_rate"].Value = SqlDecimal.Parse(row["commission_rate"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_commission"].Value = SqlInt16.Parse(row["use_default_commission"].ToString());
                                daMasterInput.InsertCommand.Parameters["@overtime_percent"].Value = SqlDecimal.Parse(row["overtime_percent"].ToString());
                                daMasterInput.InsertCommand.Parameters["@use_default_overtime"].Value = SqlInt16.Parse(row["use_default_overtime"].ToString());
                                daMasterInput.InsertCommand.Parameters["@paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_uid"].ToString());
                                daMasterInput.InsertCommand.Parameters["@hr_main_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString());
                                daMasterInput.InsertCommand.Parameters["@user_id"].Value = iUser;


                                // Copies user_field00 to user_field19 from the row into the
                                // parameters with the same padded names. An empty cell is written
                                // as an empty string.
                                for (int iField = 0; iField < 20; ++iField)
                                {
                                    string s_field = "@user_field";
                                    if (iField < 10)
                                        s_field += "0";
                                    s_field += iField.ToString();
                                    string d_field = "user_field";
                                    if (iField < 10)
                                        d_field += "0";
                                    d_field += iField.ToString();
                                    daMasterInput.InsertCommand.Parameters[s_field].Value = new SqlString(row[d_field].ToString());
                                }
                                daMasterInput.InsertCommand.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                                daMasterInput.InsertCommand.Parameters["@info2"].Value = new SqlString(row["info2"].ToString());

                                // The row column name is InputScreenCustomSegmentSegmentField plus
                                // the padded index, while the parameter is unpadded. Index 4 reads
                                // column field-name+"04" into @seg4. An empty segment cell fails
                                // SqlInt32.Parse and the row is logged.
                                for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                                {
                                    string sParamName = "@seg" + iSegment.ToString();
                                    string sFieldName = InputScreenCustomSegmentSegmentField;
                                    if (iSegment < 10)
                                        sFieldName += "0";
                                    sFieldName += iSegment.ToString();
                                    daMasterInput.InsertCommand.Parameters[sParamName].Value = SqlInt32.Parse(row[sFieldName].ToString());
                                }

                                daMasterInput.InsertCommand.Connection = connection;
                                if (daMasterInput.InsertCommand.Connection.State != ConnectionState.Open)
                                    daMasterInput.InsertCommand.Connection.Open();
                                // The result of this insert is not added to iRowCount, so the
                                // returned total does not include master-input rows written in
                                // this pass.
                                daMasterInput.InsertCommand.ExecuteNonQuery();
                            }
                            // Logged with activity code 1 for every added row that reaches this
                            // point, including rows whose master insert was skipped because their
                            // UID was already seen.
                            LogActivity(dSessionSet, "HR Management Save", 1, connection, false);

                        }
                    }
                    else if (int.Parse(row["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // Every modified row updates its hr_master record by entity and master
                        // UID, whatever its internal id column holds.
                        daMaster.UpdateCommand.CommandText = lastQuery = updMaster;
                        if (iFlag_MasterUpdate++ == 0)
                        {
                            daMaster.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daMaster.UpdateCommand.Parameters.Add("@emp_id", SqlDbType.NVarChar, 250);
                            daMaster.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                            daMaster.UpdateCommand.Parameters.Add("@start_date", SqlDbType.NVarChar, 250);
                            daMaster.UpdateCommand.Parameters.Add("@termination_date", SqlDbType.NVarChar, 250);
                            daMaster.UpdateCommand.Parameters.Add("@default_pay_grade_id", SqlDbType.Int);
                            daMaster.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
                            daMaster.UpdateCommand.Parameters.Add("@default_paygrade_uid", SqlDbType.UniqueIdentifier);
                            daMaster.UpdateCommand.Parameters.Add("@default_hr_uid", SqlDbType.UniqueIdentifier);
                            daMaster.UpdateCommand.Parameters.Add("@years_of_service", SqlDbType.Int);
                            daMaster.UpdateCommand.Parameters.Add("@inactive", SqlDbType.SmallInt);
                        }
                        daMaster.UpdateCommand.Parameters["@entity_id"].Value = iEntity;
                        daMaster.UpdateCommand.Parameters["@emp_id"].Value = new SqlString(row["emp_id"].ToString());
                        daMaster.UpdateCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                        daMaster.UpdateCommand.Parameters["@start_date"].Value = new SqlString(row["start_date"].ToString());
                        daMaster.UpdateCommand.Parameters["@termination_date"].Value = new SqlString(row[InputSaveHRTerminationDateField].ToString());
                        daMaster.UpdateCommand.Parameters["@default_pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                        daMaster.UpdateCommand.Parameters["@default_paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_master_uid"].ToString());
                        daMaster.UpdateCommand.Parameters["@default_hr_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString());
                        daMaster.UpdateCommand.Parameters["@user_id"].Value = iUser;
                        daMaster.UpdateCommand.Parameters["@years_of_service"].Value = SqlInt32.Parse(row["years_of_service"].ToString());
                        daMaster.UpdateCommand.Parameters["@inactive"].Value = SqlInt16.Parse(row["inactive"].ToString());

                        daMaster.UpdateCommand.Connection = connection;
                        if (daMaster.UpdateCommand.Connection.State != ConnectionState.Open)
                            daMaster.UpdateCommand.Connection.Open();
                        // Zero affected rows is not treated as an error. A UID with no matching
                        // master just adds 0 to the total.
                        iRowCount += daMaster.UpdateCommand.ExecuteNonQuery();
                        // Activity code 2 is used after updates, code 1 after inserts and code 3
                        // after deletes throughout this method.
                        LogActivity(dSessionSet, "HR Management Save", 2, connection, false);


                    }

                    // A second status chain drives hr_input from the same row. A removed row
                    // therefore deletes both its master and its input record, with the master
                    // deleted first. An added or modified row writes both as well.
                    if (int.Parse(row["status"].ToString()) == OBJ_REMOVED)
                    {
                        // Deletes the hr_input record for this entity and input definition. It
                        // does not depend on hr_index or on the master work done above.
                        daHR.DeleteCommand.CommandText = lastQuery = delHrInput;
                        if (iFlag_HRDelete++ == 0)
                        {
                            daHR.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daHR.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daHR.DeleteCommand.Parameters.Add("@hr_unique_id", SqlDbType.UniqueIdentifier);
                        }
                        // The hr_input row is found by the row's hr_unique_id column, which is
                        // separate from the master UID used for the hr_master delete.
                        daHR.DeleteCommand.Parameters["@hr_unique_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                        daHR.DeleteCommand.Parameters["@entity_id"].Value = iEntity;
                        daHR.DeleteCommand.Parameters["@input_def_id"].Value = iInput;
                        daHR.DeleteCommand.Connection = connection;
                        if (daHR.DeleteCommand.Connection.State != ConnectionState.Open)
                            daHR.DeleteCommand.Connection.Open();
                        iRowCount += daHR.DeleteCommand.ExecuteNonQuery();
                        // This delete is logged with activity code 3 under a different activity
                        // label from the hr_master save entries.
                        LogActivity(dSessionSet, "Save HR", 3, connection, false);


                    }
                    else if (int.Parse(row["status"].ToString()) == OBJ_ADDED)
                    {
                        // The first added row in the call adds the full parameter set below. Every
                        // later added row reuses it and only refreshes the values.
                        daHR.InsertCommand.CommandText = lastQuery = insHrInput;
                        if (iFlag_HRInsert++ == 0)
                        {
                            daHR.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@hr_unique_id", SqlDbType.UniqueIdentifier);
                            daHR.InsertCommand.Parameters.Add("@pay_grade_id", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@start_per", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@end_per", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                            daHR.InsertCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);

                            daHR.InsertCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);

                            daHR.InsertCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
                            daHR.InsertCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
                            daHR.InsertCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                            daHR.InsertCommand.Parameters.Add("@hr_main_uid", SqlDbType.UniqueIdentifier);
                            daHR.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                            daHR.InsertCommand.Parameters.Add("@position_hc", SqlDbType.Int);

                            // Adds @seg0 to @seg(SEGMENT_MAX-1), matching the unpadded names in
                            // the hr_input VALUES list.
                            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                            {
                                string sParamName = "@seg" + iSegment.ToString();
                                daHR.InsertCommand.Parameters.Add(sParamName, SqlDbType.Int);
                            }
                            for (int iField = 0; iField < 20; ++iField)
                            {
                                string s_field = "@user_field";
                                if (iField < 10)
                                    s_field += "0";
                                s_field += iField.ToString();
                                daHR.InsertCommand.Parameters.Add(s_field, SqlDbType.NVarChar, 24);
                            }

                            daHR.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            daHR.InsertCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);
                        }
                        // entity and input definition come from the session and the caller, not
                        // from the row, so every inserted row belongs to the current entity and
                        // input.
                        daHR.InsertCommand.Parameters["@entity_id"].Value = iEntity;
                        daHR.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                        // Worked cases: an internal id of 42 skips the master block, hr_index
                        // stays -1 and hr_id becomes 42. An internal id of -1 with a new identity
                        // 57 gives 57. An identity returned as NULL leaves -1 and writes -1.
                        if (hr_index != -1)
                        {
                            daHR.InsertCommand.Parameters["@hr_id"].Value = hr_index;
                        }
                        else
                        {
                            daHR.InsertCommand.Parameters["@hr_id"].Value = SqlInt32.Parse(row[InputSaveHRInternalIDFlag].ToString());
                        }
                        daHR.InsertCommand.Parameters["@hr_unique_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                        daHR.InsertCommand.Parameters["@pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                        daHR.InsertCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                        daHR.InsertCommand.Parameters["@start_per"].Value = SqlInt32.Parse(row["start_per"].ToString());
                        daHR.InsertCommand.Parameters["@end_per"].Value = SqlInt32.Parse(row["end_per"].ToString());
                        daHR.InsertCommand.Parameters["@increase_period1"].Value = SqlInt32.Parse(row["increase_period1"].ToString());
                        daHR.InsertCommand.Parameters["@increase_period2"].Value = SqlInt32.Parse(row["increase_period2"].ToString());
                        daHR.InsertCommand.Parameters["@allocation"].Value = SqlDecimal.Parse(row["allocation"].ToString());
                        daHR.InsertCommand.Parameters["@position_hc"].Value = SqlInt32.Parse(row["position_hc"].ToString());
                        daHR.InsertCommand.Parameters["@pay_rate"].Value = SqlDecimal.Parse(row["pay_rate"].ToString());
                        daHR.InsertCommand.Parameters["@increase1"].Value = SqlDecimal.Parse(row["increase1"].ToString());
                        daHR.InsertCommand.Parameters["@increase2"].Value = SqlDecimal.Parse(row["increase2"].ToString());
                        daHR.InsertCommand.Parameters["@bonus"].Value = SqlDecimal.Parse(row["bonus"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_periods"].Value = new SqlString(row["bonus_periods"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_accrued"].Value = SqlInt16.Parse(row["bonus_accrued"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_even_spread"].Value = SqlInt16.Parse(row["bonus_even_spread"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_salary"].Value = SqlInt16.Parse(row["use_default_salary"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_increase"].Value = SqlInt16.Parse(row["use_default_increase"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_bonus"].Value = SqlInt16.Parse(row["use_default_bonus"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_amount1"].Value = SqlDecimal.Parse(row["bonus_amount1"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_periods1"].Value = new SqlString(row["bonus_periods1"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_bonus1"].Value = SqlInt16.Parse(row["use_default_bonus1"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_amount2"].Value = SqlDecimal.Parse(row["bonus_amount2"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_periods2"].Value = new SqlString(row["bonus_periods2"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_bonus2"].Value = SqlInt16.Parse(row["use_default_bonus2"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_amount3"].Value = SqlDecimal.Parse(row["bonus_amount3"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_periods3"].Value = new SqlString(row["bonus_periods3"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_bonus3"].Value = SqlInt16.Parse(row["use_default_bonus3"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_amount4"].Value = SqlDecimal.Parse(row["bonus_amount4"].ToString());
                        daHR.InsertCommand.Parameters["@bonus_periods4"].Value = new SqlString(row["bonus_periods4"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_bonus4"].Value = SqlInt16.Parse(row["use_default_bonus4"].ToString());

                        daHR.InsertCommand.Parameters["@profit_share_rate1"].Value = SqlDecimal.Parse(row["profit_share_rate1"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_rate2"].Value = SqlDecimal.Parse(row["profit_share_rate2"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_rate3"].Value = SqlDecimal.Parse(row["profit_share_rate3"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_limit1"].Value = SqlDecimal.Parse(row["profit_share_limit1"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_limit2"].Value = SqlDecimal.Parse(row["profit_share_limit2"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_limit3"].Value = SqlDecimal.Parse(row["profit_share_limit3"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_profit_share"].Value = SqlInt16.Parse(row["use_default_profit_share"].ToString());
                        daHR.InsertCommand.Parameters["@profit_share_delay"].Value = SqlInt16.Parse(row["profit_share_delay"].ToString());

                        daHR.InsertCommand.Parameters["@revenue_portion"].Value = SqlDecimal.Parse(row["revenue_portion"].ToString());
                        daHR.InsertCommand.Parameters["@commission_rate"].Value = SqlDecimal.Parse(row["commission_rate"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_commission"].Value = SqlInt16.Parse(row["use_default_commission"].ToString());
                        daHR.InsertCommand.Parameters["@overtime_percent"].Value = SqlDecimal.Parse(row["overtime_percent"].ToString());
                        daHR.InsertCommand.Parameters["@use_default_overtime"].Value = SqlInt16.Parse(row["use_default_overtime"].ToString());
                        daHR.InsertCommand.Parameters["@paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_uid"].ToString());
                        // On hr_input, @hr_main_uid is filled from the row's hr_main_inp_id
                        // column. The master-input insert instead fills its hr_main_uid from the
                        // master UID column.
                        daHR.InsertCommand.Parameters["@hr_main_uid"].Value = SqlGuid.Parse(row["hr_main_inp_id"].ToString());
                        daHR.InsertCommand.Parameters["@user_id"].Value = iUser;

                        // Same segment mapping as the master-input insert: padded row column name,
                        // unpadded parameter name.
                        for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                        {
                            string sParamName = "@seg" + iSegment.ToString();
                            string sFieldName = InputScreenCustomSegmentSegmentField;
                            if (iSegment < 10)
                                sFieldName += "0";
                            sFieldName += iSegment.ToString();
                            daHR.InsertCommand.Parameters[sParamName].Value = SqlInt32.Parse(row[sFieldName].ToString());
                        }
                        for (int iField = 0; iField < 20; ++iField)
                        {
                            string s_field = "@user_field";
                            if (iField < 10)
                                s_field += "0";
                            s_field += iField.ToString();
                            string d_field = "user_field";
                            if (iField < 10)
                                d_field += "0";
                            d_field += iField.ToString();
                            daHR.InsertCommand.Parameters[s_field].Value = new SqlString(row[d_field].ToString());
                        }
                        daHR.InsertCommand.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                        daHR.InsertCommand.Parameters["@info2"].Value = new SqlString(row["info2"].ToString());
                        daHR.InsertCommand.Connection = connection;
                        if (daHR.InsertCommand.Connection.State != ConnectionState.Open)
                            daHR.InsertCommand.Connection.Open();
                        // Unlike the first-pass master-input insert, this hr_input insert adds its
                        // affected count to the returned total.
                        iRowCount += daHR.InsertCommand.ExecuteNonQuery();
                        LogActivity(dSessionSet, "HR Save", 1, connection, false);

                    }
                    else if (int.Parse(row["status"].ToString()) == OBJ_MODIFIED)
                    {
                        // Modified rows update hr_input by input definition and hr_unique_id. The
                        // SQL text does not use @hr_id or @entity_id even though both are bound.
                        daHR.UpdateCommand.CommandText = lastQuery = updHrInput;
                        if (iFlag_HRUpdate++ == 0)
                        {
                            daHR.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@hr_unique_id", SqlDbType.UniqueIdentifier);
                            daHR.UpdateCommand.Parameters.Add("@pay_grade_id", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@start_per", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@end_per", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                            daHR.UpdateCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);

                            daHR.UpdateCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);

                            daHR.UpdateCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
                            daHR.UpdateCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
                            daHR.UpdateCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                            daHR.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
                            daHR.UpdateCommand.Parameters.Add("@position_hc", SqlDbType.Int);
                            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                            {
                                string sParamName = "@seg" + iSegment.ToString();
                                daHR.UpdateCommand.Parameters.Add(sParamName, SqlDbType.Int);
                            }

                            for (int iField = 0; iField < 20; ++iField)
                            {
                                string s_field = "@user_field";
                                if (iField < 10)
                                    s_field += "0";
                                s_field += iField.ToString();
                                daHR.UpdateCommand.Parameters.Add(s_field, SqlDbType.NVarChar, 24);
                            }


                            daHR.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                            daHR.UpdateCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);
                        }
                        daHR.UpdateCommand.Parameters["@entity_id"].Value = iEntity;
                        daHR.UpdateCommand.Parameters["@input_def_id"].Value = iInput;
                        // hr_id is parsed from the internal id column. Unlike the insert path, the
                        // update never uses hr_index.
                        daHR.UpdateCommand.Parameters["@hr_id"].Value = SqlInt32.Parse(row[InputSaveHRInternalIDFlag].ToString());
                        daHR.UpdateCommand.Parameters["@hr_unique_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                        daHR.UpdateCommand.Parameters["@pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                        daHR.UpdateCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                        daHR.UpdateCommand.Parameters["@start_per"].Value = SqlInt32.Parse(row["start_per"].ToString());
                        daHR.UpdateCommand.Parameters["@end_per"].Value = SqlInt32.Parse(row["end_per"].ToString());
                        daHR.UpdateCommand.Parameters["@increase_period1"].Value = SqlInt32.Parse(row["increase_period1"].ToString());
                        daHR.UpdateCommand.Parameters["@increase_period2"].Value = SqlInt32.Parse(row["increase_period2"].ToString());
                        daHR.UpdateCommand.Parameters["@allocation"].Value = SqlDecimal.Parse(row["allocation"].ToString());
                        daHR.UpdateCommand.Parameters["@position_hc"].Value = SqlInt32.Parse(row["position_hc"].ToString());
                        daHR.UpdateCommand.Parameters["@pay_rate"].Value = SqlDecimal.Parse(row["pay_rate"].ToString());
                        daHR.UpdateCommand.Parameters["@increase1"].Value = SqlDecimal.Parse(row["increase1"].ToString());
                        daHR.UpdateCommand.Parameters["@increase2"].Value = SqlDecimal.Parse(row["increase2"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus"].Value = SqlDecimal.Parse(row["bonus"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_periods"].Value = new SqlString(row["bonus_periods"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_accrued"].Value = SqlInt16.Parse(row["bonus_accrued"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_even_spread"].Value = SqlInt16.Parse(row["bonus_even_spread"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_salary"].Value = SqlInt16.Parse(row["use_default_salary"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_increase"].Value = SqlInt16.Parse(row["use_default_increase"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_bonus"].Value = SqlInt16.Parse(row["use_default_bonus"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_amount1"].Value = SqlDecimal.Parse(row["bonus_amount1"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_periods1"].Value = new SqlString(row["bonus_periods1"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_bonus1"].Value = SqlInt16.Parse(row["use_default_bonus1"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_amount2"].Value = SqlDecimal.Parse(row["bonus_amount2"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_periods2"].Value = new SqlString(row["bonus_periods2"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_bonus2"].Value = SqlInt16.Parse(row["use_default_bonus2"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_amount3"].Value = SqlDecimal.Parse(row["bonus_amount3"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_periods3"].Value = new SqlString(row["bonus_periods3"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_bonus3"].Value = SqlInt16.Parse(row["use_default_bonus3"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_amount4"].Value = SqlDecimal.Parse(row["bonus_amount4"].ToString());
                        daHR.UpdateCommand.Parameters["@bonus_periods4"].Value = new SqlString(row["bonus_periods4"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_bonus4"].Value = SqlInt16.Parse(row["use_default_bonus4"].ToString());

                        daHR.UpdateCommand.Parameters["@profit_share_delay"].Value = SqlInt16.Parse(row["profit_share_delay"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_rate1"].Value = SqlDecimal.Parse(row["profit_share_rate1"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_rate2"].Value = SqlDecimal.Parse(row["profit_share_rate2"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_rate3"].Value = SqlDecimal.Parse(row["profit_share_rate3"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_limit1"].Value = SqlDecimal.Parse(row["profit_share_limit1"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_limit2"].Value = SqlDecimal.Parse(row["profit_share_limit2"].ToString());
                        daHR.UpdateCommand.Parameters["@profit_share_limit3"].Value = SqlDecimal.Parse(row["profit_share_limit3"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_profit_share"].Value = SqlInt16.Parse(row["use_default_profit_share"].ToString());

                        daHR.UpdateCommand.Parameters["@revenue_portion"].Value = SqlDecimal.Parse(row["revenue_portion"].ToString());
                        daHR.UpdateCommand.Parameters["@commission_rate"].Value = SqlDecimal.Parse(row["commission_rate"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_commission"].Value = SqlInt16.Parse(row["use_default_commission"].ToString());
                        daHR.UpdateCommand.Parameters["@overtime_percent"].Value = SqlDecimal.Parse(row["overtime_percent"].ToString());
                        daHR.UpdateCommand.Parameters["@use_default_overtime"].Value = SqlInt16.Parse(row["use_default_overtime"].ToString());
                        // The hr_input update takes the per-input paygrade_uid. The master pay
                        // grade GUID was written separately to hr_master.
                        daHR.UpdateCommand.Parameters["@paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_uid"].ToString());
                        daHR.UpdateCommand.Parameters["@user_id"].Value = iUser;

                        for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                        {
                            string sParamName = "@seg" + iSegment.ToString();
                            string sFieldName = InputScreenCustomSegmentSegmentField;
                            if (iSegment < 10)
                                sFieldName += "0";
                            sFieldName += iSegment.ToString();
                            // A segment column with a value that is not an integer stops the
                            // update before it runs, and the row is logged with the update's SQL
                            // text.
                            daHR.UpdateCommand.Parameters[sParamName].Value = SqlInt32.Parse(row[sFieldName].ToString());
                        }
                        for (int iField = 0; iField < 20; ++iField)
                        {
                            string s_field = "@user_field";
                            if (iField < 10)
                                s_field += "0";
                            s_field += iField.ToString();
                            string d_field = "user_field";
                            if (iField < 10)
                                d_field += "0";
                            d_field += iField.ToString();
                            daHR.UpdateCommand.Parameters[s_field].Value = new SqlString(row[d_field].ToString());
                        }

                        daHR.UpdateCommand.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                        daHR.UpdateCommand.Parameters["@info2"].Value = new SqlString(row["info2"].ToString());
                        daHR.UpdateCommand.Connection = connection;
                        if (daHR.UpdateCommand.Connection.State != ConnectionState.Open)
                            daHR.UpdateCommand.Connection.Open();
                        // Rows written earlier in the same row, such as the hr_master update, are
                        // not undone if this statement fails. No transaction is opened around them
                        // in this method.
                        iRowCount += daHR.UpdateCommand.ExecuteNonQuery();
                        LogActivity(dSessionSet, "HR Save", 2, connection, false);
                    }
                }
                catch (SqlException ex)
                {
                    string err = ex.Message;
                    LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                }
                catch (ArgumentException ex)
                {
                    string err = ex.Message;
                    LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                }
                catch (Exception ex)
                {
                    string err = ex.Message;
                    LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                }
                finally
                {
                    // The connection is closed after every row, success or failure. Each statement
                    // reopens it when needed, and the caller gets the connection back closed.
                    connection.Close();
                }

            }

            //Master inputs batch import
            if (dInput.Tables.IndexOf("HRMasterInput") >= 0)
            {
                // The second pass uses the daMasterInput commands, so the HR counters are reset
                // and reused as its first-use flags. Those commands start with empty parameter
                // collections here, because the first pass fills them only when this table is
                // absent.
                iFlag_HRDelete = iFlag_HRUpdate = iFlag_HRInsert = 0;
                // Each HRMasterInput row is handled on its own with the same status values, the
                // same try, catch and finally layout, and the same closing of the connection after
                // every row.
                foreach (DataRow row in dInput.Tables["HRMasterInput"].Rows)
                {

                    try
                    {
                        // Each row looks up its master UID among the hr_master rows inserted by
                        // the first pass. If a master was created there for the same UID, this row
                        // links to that new identity.
                        hr_index = -1;
                        string sUID = row[InputSaveMasterHRUIDField].ToString();
                        // A UID not inserted during the first pass leaves hr_index at -1, and the
                        // insert falls back to the row's internal id column.
                        for (int iRow = 0; iRow < iRowRef; ++iRow)
                        {
                            if (sRowHRUID[iRow].CompareTo(sUID) == 0)
                            {
                                hr_index = iRowIndex[iRow];
                                break;
                            }
                        }


                        // A removed row deletes only its hr_master_input record. hr_master and
                        // hr_input are not touched by this pass.
                        if (int.Parse(row["status"].ToString()) == OBJ_REMOVED)
                        {
                            daMasterInput.DeleteCommand.CommandText = lastQuery = delMasterHrInput;
                            if (iFlag_HRDelete++ == 0)
                            {
                                daMasterInput.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                daMasterInput.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                daMasterInput.DeleteCommand.Parameters.Add("@hr_main_inp_id", SqlDbType.UniqueIdentifier);
                            }
                            // In this table the row's hr_unique_id column supplies the
                            // hr_main_inp_id key for delete, insert and update.
                            daMasterInput.DeleteCommand.Parameters["@hr_main_inp_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                            daMasterInput.DeleteCommand.Parameters["@entity_id"].Value = iEntity;
                            daMasterInput.DeleteCommand.Parameters["@input_def_id"].Value = iInput;
                            daMasterInput.DeleteCommand.Connection = connection;
                            if (daMasterInput.DeleteCommand.Connection.State != ConnectionState.Open)
                                daMasterInput.DeleteCommand.Connection.Open();
                            iRowCount += daMasterInput.DeleteCommand.ExecuteNonQuery();
                            LogActivity(dSessionSet, "Save HR Management", 3, connection, false);

                        }
                        else if (int.Parse(row["status"].ToString()) == OBJ_ADDED)
                        {
                            // CommandText is not reassigned on this path. The command still holds
                            // the master-input insert text it was created with, and lastQuery
                            // keeps whatever statement text was set before.
                            if (iFlag_HRInsert++ == 0)
                            {
                                daMasterInput.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@hr_main_inp_id", SqlDbType.UniqueIdentifier);
                                daMasterInput.InsertCommand.Parameters.Add("@pay_grade_id", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@start_per", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@end_per", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                                daMasterInput.InsertCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);

                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);

                                daMasterInput.InsertCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
                                daMasterInput.InsertCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
                                daMasterInput.InsertCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                daMasterInput.InsertCommand.Parameters.Add("@hr_main_uid", SqlDbType.UniqueIdentifier);
                                daMasterInput.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                daMasterInput.InsertCommand.Parameters.Add("@position_hc", SqlDbType.Int);

                                for (int iField = 0; iField < 20; ++iField)
                                {
                                    string s_field = "@user_field";
                                    if (iField < 10)
                                        s_field += "0";
                                    s_field += iField.ToString();
                                    daMasterInput.InsertCommand.Parameters.Add(s_field, SqlDbType.NVarChar, 24);
                                }
                                daMasterInput.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                                daMasterInput.InsertCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);

                                for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                                {
                                    string sParamName = "@seg" + iSegment.ToString();
                                    daMasterInput.InsertCommand.Parameters.Add(sParamName, SqlDbType.Int);
                                }
                            }
                            daMasterInput.InsertCommand.Parameters["@entity_id"].Value = iEntity;
                            daMasterInput.InsertCommand.Parameters["@input_def_id"].Value = iInput;
                            // The same rule as the first pass applies: a first-pass identity wins,
                            // otherwise the internal id column is parsed. For example, a UID
                            // inserted as 57 writes 57, and an unknown UID with internal id 42
                            // writes 42.
                            if (hr_index != -1)
                            {
                                daMasterInput.InsertCommand.Parameters["@hr_id"].Value = hr_index;
                            }
                            else
                            {
                                daMasterInput.InsertCommand.Parameters["@hr_id"].Value = SqlInt32.Parse(row[InputSaveHRInternalIDFlag].ToString());
                            }

                            daMasterInput.InsertCommand.Parameters["@hr_main_inp_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                            daMasterInput.InsertCommand.Parameters["@pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                            daMasterInput.InsertCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                            daMasterInput.InsertCommand.Parameters["@start_per"].Value = SqlInt32.Parse(row["start_per"].ToString());
                            daMasterInput.InsertCommand.Parameters["@end_per"].Value = SqlInt32.Parse(row["end_per"].ToString());
                            daMasterInput.InsertCommand.Parameters["@increase_period1"].Value = SqlInt32.Parse(row["increase_period1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@increase_period2"].Value = SqlInt32.Parse(row["increase_period2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@allocation"].Value = SqlDecimal.Parse(row["allocation"].ToString());
                            daMasterInput.InsertCommand.Parameters["@position_hc"].Value = SqlInt32.Parse(row["position_hc"].ToString());
                            daMasterInput.InsertCommand.Parameters["@pay_rate"].Value = SqlDecimal.Parse(row["pay_rate"].ToString());
                            daMasterInput.InsertCommand.Parameters["@increase1"].Value = SqlDecimal.Parse(row["increase1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@increase2"].Value = SqlDecimal.Parse(row["increase2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus"].Value = SqlDecimal.Parse(row["bonus"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_periods"].Value = new SqlString(row["bonus_periods"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_accrued"].Value = SqlInt16.Parse(row["bonus_accrued"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_even_spread"].Value = SqlInt16.Parse(row["bonus_even_spread"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_salary"].Value = SqlInt16.Parse(row["use_default_salary"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_increase"].Value = SqlInt16.Parse(row["use_default_increase"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_bonus"].Value = SqlInt16.Parse(row["use_default_bonus"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_amount1"].Value = SqlDecimal.Parse(row["bonus_amount1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_periods1"].Value = new SqlString(row["bonus_periods1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_bonus1"].Value = SqlInt16.Parse(row["use_default_bonus1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_amount2"].Value = SqlDecimal.Parse(row["bonus_amount2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_periods2"].Value = new SqlString(row["bonus_periods2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_bonus2"].Value = SqlInt16.Parse(row["use_default_bonus2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_amount3"].Value = SqlDecimal.Parse(row["bonus_amount3"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_periods3"].Value = new SqlString(row["bonus_periods3"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_bonus3"].Value = SqlInt16.Parse(row["use_default_bonus3"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_amount4"].Value = SqlDecimal.Parse(row["bonus_amount4"].ToString());
                            daMasterInput.InsertCommand.Parameters["@bonus_periods4"].Value = new SqlString(row["bonus_periods4"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_bonus4"].Value = SqlInt16.Parse(row["use_default_bonus4"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_delay"].Value = SqlInt16.Parse(row["profit_share_delay"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_rate1"].Value = SqlDecimal.Parse(row["profit_share_rate1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_rate2"].Value = SqlDecimal.Parse(row["profit_share_rate2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_rate3"].Value = SqlDecimal.Parse(row["profit_share_rate3"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_limit1"].Value = SqlDecimal.Parse(row["profit_share_limit1"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_limit2"].Value = SqlDecimal.Parse(row["profit_share_limit2"].ToString());
                            daMasterInput.InsertCommand.Parameters["@profit_share_limit3"].Value = SqlDecimal.Parse(row["profit_share_limit3"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_profit_share"].Value = SqlInt16.Parse(row["use_default_profit_share"].ToString());
                            daMasterInput.InsertCommand.Parameters["@revenue_portion"].Value = SqlDecimal.Parse(row["revenue_portion"].ToString());
                            daMasterInput.InsertCommand.Parameters["@commission_rate"].Value = SqlDecimal.Parse(row["commission_rate"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_commission"].Value = SqlInt16.Parse(row["use_default_commission"].ToString());
                            daMasterInput.InsertCommand.Parameters["@overtime_percent"].Value = SqlDecimal.Parse(row["overtime_percent"].ToString());
                            daMasterInput.InsertCommand.Parameters["@use_default_overtime"].Value = SqlInt16.Parse(row["use_default_overtime"].ToString());
                            daMasterInput.InsertCommand.Parameters["@paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_uid"].ToString());
                            // The master UID column supplies hr_main_uid, linking this input row
                            // to its hr_master record.
                            daMasterInput.InsertCommand.Parameters["@hr_main_uid"].Value = SqlGuid.Parse(row[InputSaveMasterHRUIDField].ToString());
                            daMasterInput.InsertCommand.Parameters["@user_id"].Value = iUser;


                            for (int iField = 0; iField < 20; ++iField)
                            {
                                string s_field = "@user_field";
                                if (iField < 10)
                                    s_field += "0";
                                s_field += iField.ToString();
                                string d_field = "user_field";
                                if (iField < 10)
                                    d_field += "0";
                                d_field += iField.ToString();
                                daMasterInput.InsertCommand.Parameters[s_field].Value = new SqlString(row[d_field].ToString());
                            }

                            daMasterInput.InsertCommand.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                            daMasterInput.InsertCommand.Parameters["@info2"].Value = new SqlString(row["info2"].ToString());

                            // The connection is assigned before the segment values are set. The
                            // order does not matter, because nothing executes until the state
                            // check below.
                            daMasterInput.InsertCommand.Connection = connection;
                            for (int iSegment = 0; iSegment < SEGMENT_MAX; ++iSegment)
                            {
                                string sParamName = "@seg" + iSegment.ToString();
                                string sFieldName = InputScreenCustomSegmentSegmentField;
                                if (iSegment < 10)
                                    sFieldName += "0";
                                sFieldName += iSegment.ToString();
                                daMasterInput.InsertCommand.Parameters[sParamName].Value = SqlInt32.Parse(row[sFieldName].ToString());
                            }

                            if (daMasterInput.InsertCommand.Connection.State != ConnectionState.Open)
                                daMasterInput.InsertCommand.Connection.Open();
                            // In this pass master-input inserts are counted in the returned total,
                            // unlike the ones written by the first pass.
                            iRowCount += daMasterInput.InsertCommand.ExecuteNonQuery();
                            LogActivity(dSessionSet, "Save HR Management", 1, connection, false);

                        }
                        else if (int.Parse(row["status"].ToString()) == OBJ_MODIFIED)
                        {
                            // Modified master-input rows update every column except segments,
                            // filtered by input definition and the hr_unique_id value used as
                            // hr_main_inp_id.
                            daMasterInput.UpdateCommand.CommandText = lastQuery = updMasterHrInput;
                            if (iFlag_HRUpdate++ == 0)
                            {
                                daMasterInput.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@hr_id", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@hr_main_inp_id", SqlDbType.UniqueIdentifier);
                                daMasterInput.UpdateCommand.Parameters.Add("@pay_grade_id", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@start_per", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@end_per", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 100);
                                daMasterInput.UpdateCommand.Parameters.Add("@allocation", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@pay_rate", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@increase1", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@increase2", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_salary", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_increase", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_bonus", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_bonus1", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_bonus2", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_bonus3", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_bonus4", SqlDbType.SmallInt);


                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_profit_share", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);

                                daMasterInput.UpdateCommand.Parameters.Add("@revenue_portion", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_commission", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@overtime_percent", SqlDbType.Decimal);
                                daMasterInput.UpdateCommand.Parameters.Add("@use_default_overtime", SqlDbType.SmallInt);
                                daMasterInput.UpdateCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                daMasterInput.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                daMasterInput.UpdateCommand.Parameters.Add("@position_hc", SqlDbType.Int);
                                for (int iField = 0; iField < 20; ++iField)
                                {
                                    string s_field = "@user_field";
                                    if (iField < 10)
                                        s_field += "0";
                                    s_field += iField.ToString();
                                    daMasterInput.UpdateCommand.Parameters.Add(s_field, SqlDbType.NVarChar, 24);
                                }
                                daMasterInput.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
                                daMasterInput.UpdateCommand.Parameters.Add("@info2", SqlDbType.NVarChar, 250);

                                // This extra increment does no harm because the counter is only
                                // compared with zero.
                                iFlag_HRUpdate++;
                            }
                            daMasterInput.UpdateCommand.Parameters["@entity_id"].Value = iEntity;
                            daMasterInput.UpdateCommand.Parameters["@input_def_id"].Value = iInput;
                            // hr_id is bound from the internal id column, but the update text
                            // assigns no hr_id column, so the stored link to the master does not
                            // change.
                            daMasterInput.UpdateCommand.Parameters["@hr_id"].Value = SqlInt32.Parse(row[InputSaveHRInternalIDFlag].ToString());
                            daMasterInput.UpdateCommand.Parameters["@hr_main_inp_id"].Value = SqlGuid.Parse(row["hr_unique_id"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@pay_grade_id"].Value = SqlInt32.Parse(row["pay_grade_id"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@name"].Value = new SqlString(row["name"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@start_per"].Value = SqlInt32.Parse(row["start_per"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@end_per"].Value = SqlInt32.Parse(row["end_per"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@increase_period1"].Value = SqlInt32.Parse(row["increase_period1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@increase_period2"].Value = SqlInt32.Parse(row["increase_period2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@allocation"].Value = SqlDecimal.Parse(row["allocation"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@position_hc"].Value = SqlInt32.Parse(row["position_hc"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@pay_rate"].Value = SqlDecimal.Parse(row["pay_rate"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@increase1"].Value = SqlDecimal.Parse(row["increase1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@increase2"].Value = SqlDecimal.Parse(row["increase2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus"].Value = SqlDecimal.Parse(row["bonus"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_periods"].Value = new SqlString(row["bonus_periods"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_accrued"].Value = SqlInt16.Parse(row["bonus_accrued"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_even_spread"].Value = SqlInt16.Parse(row["bonus_even_spread"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_salary"].Value = SqlInt16.Parse(row["use_default_salary"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_increase"].Value = SqlInt16.Parse(row["use_default_increase"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_bonus"].Value = SqlInt16.Parse(row["use_default_bonus"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_amount1"].Value = SqlDecimal.Parse(row["bonus_amount1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_periods1"].Value = new SqlString(row["bonus_periods1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_bonus1"].Value = SqlInt16.Parse(row["use_default_bonus1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_amount2"].Value = SqlDecimal.Parse(row["bonus_amount2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_periods2"].Value = new SqlString(row["bonus_periods2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_bonus2"].Value = SqlInt16.Parse(row["use_default_bonus2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_amount3"].Value = SqlDecimal.Parse(row["bonus_amount3"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_periods3"].Value = new SqlString(row["bonus_periods3"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_bonus3"].Value = SqlInt16.Parse(row["use_default_bonus3"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_amount4"].Value = SqlDecimal.Parse(row["bonus_amount4"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@bonus_periods4"].Value = new SqlString(row["bonus_periods4"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_bonus4"].Value = SqlInt16.Parse(row["use_default_bonus4"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_delay"].Value = SqlInt16.Parse(row["profit_share_delay"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_rate1"].Value = SqlDecimal.Parse(row["profit_share_rate1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_rate2"].Value = SqlDecimal.Parse(row["profit_share_rate2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_rate3"].Value = SqlDecimal.Parse(row["profit_share_rate3"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_limit1"].Value = SqlDecimal.Parse(row["profit_share_limit1"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_limit2"].Value = SqlDecimal.Parse(row["profit_share_limit2"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@profit_share_limit3"].Value = SqlDecimal.Parse(row["profit_share_limit3"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_profit_share"].Value = SqlInt16.Parse(row["use_default_profit_share"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@revenue_portion"].Value = SqlDecimal.Parse(row["revenue_portion"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@commission_rate"].Value = SqlDecimal.Parse(row["commission_rate"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_commission"].Value = SqlInt16.Parse(row["use_default_commission"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@overtime_percent"].Value = SqlDecimal.Parse(row["overtime_percent"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@use_default_overtime"].Value = SqlInt16.Parse(row["use_default_overtime"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@paygrade_uid"].Value = SqlGuid.Parse(row["paygrade_uid"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@user_id"].Value = iUser;

                            for (int iField = 0; iField < 20; ++iField)
                            {
                                string s_field = "@user_field";
                                if (iField < 10)
                                    s_field += "0";
                                s_field += iField.ToString();
                                string d_field = "user_field";
                                if (iField < 10)
                                    d_field += "0";
                                d_field += iField.ToString();
                                daMasterInput.UpdateCommand.Parameters[s_field].Value = new SqlString(row[d_field].ToString());
                            }

                            daMasterInput.UpdateCommand.Parameters["@comment"].Value = new SqlString(row["comment"].ToString());
                            daMasterInput.UpdateCommand.Parameters["@info2"].Value = new SqlString(row["info2"].ToString());
                            // The connection is reattached to the update command and reopened
                            // below if the previous row's finally closed it.
                            daMasterInput.UpdateCommand.Connection = connection;

                            if (daMasterInput.UpdateCommand.Connection.State != ConnectionState.Open)
                                daMasterInput.UpdateCommand.Connection.Open();
                            iRowCount += daMasterInput.UpdateCommand.ExecuteNonQuery();
                            // The second pass logs under its own activity label, with codes 1, 2
                            // and 3 for insert, update and delete as in the first pass.
                            LogActivity(dSessionSet, "Save HR Management", 2, connection, false);

                        }
                    }
                    catch (SqlException ex)
                    {
                        // Failures in the second pass are logged with the same method name as the
                        // first pass. Only the lastQuery text shows which statement was involved.
                        string err = ex.Message;
                        LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                    }
                    catch (ArgumentException ex)
                    {
                        string err = ex.Message;
                        LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                    }
                    catch (Exception ex)
                    {
                        // As in the first pass, parse and conversion errors end here and the loop
                        // continues with the next master-input row.
                        string err = ex.Message;
                        LogEvent(dSessionSet, lastQuery, err, "SaveHRData", connection);
                    }
                    finally
                    {
                        // The connection is closed after each master-input row as well, so it is
                        // closed when the method returns.
                        connection.Close();
                    }
                }

            }
            // Returns the summed affected-row count. Failed rows contribute nothing, so a batch
            // where every row failed returns 0, the same value as a missing HR table.
            return iRowCount;
        }
    }
}
