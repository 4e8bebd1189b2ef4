/*
 * Writes pay-grade definitions and their pay-type rows from one DataSet table to
 * p_pln.paygrade_def and p_pln.paygradetype, choosing delete, insert or update for each row from
 * its status column. Six parameterised SQL strings are built once, attached to two SqlDataAdapter
 * objects that only hold commands, and then the rows are walked in order. Each row may issue one
 * pay-grade statement, skipped when its code matches the last inserted code, followed by one
 * pay-type statement. Entity and user ids come from the session DataSet, not from the rows. Errors
 * are logged per row without stopping the loop, and the summed affected-row count is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using NorneNia;

namespace DalsaNex {
    public sealed partial class InputDataAdapter : GarvizaDataAdapter {

        #region public methods used by business logic
        /// <summary>
        /// UpdateInputDefHRSetup saves paygrade data to database
        /// </summary>
        /// <param name="dSessionSet">Data set that describes the session status</param>
        /// <param name="dInputDef">Data set that contains the list of all input paygrade, and input paytype definitions</param>
        /// <param name="connection">SQL connection</param>
        /// <returns>the number of rows affected</returns>
        public static int UpdateInputDefHRSetup(DataSet dSessionSet, DataSet dInputDef, SqlConnection connection) {
            // Both guards return 0 before anything touches the connection, so a missing table or
            // an empty one runs no statements, no session parsing and no logging.
            if (dInputDef.Tables.IndexOf(InputPayGradeDefTableName) < 0) {
                return 0;
            }
            // The table exists here but may hold no rows; with zero rows the loop below would do
            // nothing anyway, and returning early also skips KeepAlive and AddPayGradeMaster.
            if (dInputDef.Tables[InputPayGradeDefTableName].Rows.Count == 0) {
                return 0;
            }

            // KeepAlive runs only once the early exits have passed, so it is reached only when at
            // least one pay-grade row will be processed.
            KeepAlive(dSessionSet, connection);
            decimal dSessionID;
            int iEntityId;
            int iUserId;
            // When the session set cannot be parsed, the method still goes on with fallback ids:
            // entity 0 and user -1. Every statement below then writes entity_id 0 and records -1
            // in created_by or modify_by, and every WHERE clause matches on entity_id 0.
            if (ParseSessionSet(dSessionSet, out dSessionID, out iEntityId, out iUserId) == false) {
                dSessionID = 0;
                iEntityId = 0;
                iUserId = -1;
            }

            // AddPayGradeMaster is called with the same session set, input set and connection
            // before any pay-grade or pay-type statement is built or run, so anything it writes to
            // the database precedes the per-row statements.
            AddPayGradeMaster(dSessionSet, dInputDef, connection);

            // Neither adapter's Update or Fill is called. The adapters only carry a DeleteCommand,
            // UpdateCommand and InsertCommand each, and the loop runs those commands itself with
            // ExecuteNonQuery. One adapter serves pay grades and the other serves pay types.
            SqlDataAdapter dataAdapter = new SqlDataAdapter();
            SqlDataAdapter dataAdapterPayType = new SqlDataAdapter();

            // The pay-grade delete matches on the three key columns: entity_id, input_def_id and
            // paygrade_uid. The entity comes from the session, while input_def_id and paygrade_uid
            // come from the row being deleted.
            String strDeletePayGradeCommand = "delete p_pln.paygrade_def where entity_id=@entity_id and input_def_id=@input_def_id and paygrade_uid=@paygrade_uid";

            // The INSERT column list is assembled piecewise: 17 fixed columns, then 22 generated
            // account columns, then 20 trailing columns, for 59 in all. The VALUES list built
            // below must keep exactly the same order, because INSERT pairs columns with values by
            // position.
            String strInsertPayGradeCommand = "insert into p_pln.paygrade_def(entity_id,input_def_id,code,label,base_salary,bonus_amount,bonus_percent,bonus_accrued,bonus_periods,bonus_even_spread,increase_amount1,increase_percent1,increase_period1,increase_amount2,increase_percent2,increase_period2,pay_calc_type";
            // Runs for indexes 0 through 10, and each pass appends a revenue column and then a
            // commission column. A single-digit index gets a leading zero, so index 7 gives
            // revenue_acct_07 and commission_acct_07, while index 10 gives revenue_acct_10 with no
            // padding.
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strInsertPayGradeCommand += ",revenue_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeCommand += "0";
                }
                strInsertPayGradeCommand += iIndex.ToString();
                strInsertPayGradeCommand += ",commission_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeCommand += "0";
                }
                strInsertPayGradeCommand += iIndex.ToString();
            }
            // The trailing columns include paygrade_master_uid, which only the insert sets, and
            // created_by, which receives the @user_id parameter.
            strInsertPayGradeCommand += ",commission_rate,spread_method_uid,paygrade_uid,paygrade_master_uid,created_by,bonus_amount1,bonus_amount2,bonus_amount3,bonus_amount4,bonus_periods1,bonus_periods2,bonus_periods3,bonus_periods4,profit_share_delay,profit_share_rate1,profit_share_limit1,profit_share_rate2,profit_share_limit2,profit_share_rate3,profit_share_limit3) ";
            
            // The placeholders mirror the column list one for one. Because the SqlClient provider
            // binds named parameters by name, the parameter collection can be filled in any order,
            // but this textual order must match the column order above.
            strInsertPayGradeCommand += "values(@entity_id,@input_def_id,@code,@label,@base_salary,@bonus_amount,@bonus_percent,@bonus_accrued,@bonus_periods,@bonus_even_spread,@increase_amount1,@increase_percent1,@increase_period1,@increase_amount2,@increase_percent2,@increase_period2,@pay_calc_type";
            // Uses the same loop shape as the column list, so @revenue_acct_00,
            // @commission_acct_00 through @revenue_acct_10, @commission_acct_10 line up
            // positionally with their columns.
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strInsertPayGradeCommand += ",@revenue_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeCommand += "0";
                }
                strInsertPayGradeCommand += iIndex.ToString();
                strInsertPayGradeCommand += ",@commission_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeCommand += "0";
                }
                strInsertPayGradeCommand += iIndex.ToString();
            }
            // @user_id fills the created_by column. Together with the bonus and profit-share
            // placeholders on the next line, this closes the VALUES list at 59 entries.
            strInsertPayGradeCommand += ",@commission_rate,@spread_method_uid,@paygrade_uid,@paygrade_master_uid,@user_id";
            strInsertPayGradeCommand += ",@bonus_amount1,@bonus_amount2,@bonus_amount3,@bonus_amount4,@bonus_periods1,@bonus_periods2,@bonus_periods3,@bonus_periods4,@profit_share_delay,@profit_share_rate1,@profit_share_limit1,@profit_share_rate2,@profit_share_limit2,@profit_share_rate3,@profit_share_limit3)";

            // The UPDATE sets every editable pay-grade column from parameters of the same name.
            // Apart from @user_id, it reuses the insert's parameter names, so both commands take
            // their values from the same row fields.
            String strUpdatePayGradeCommand = "update p_pln.paygrade_def set entity_id=@entity_id,code=@code,label=@label,base_salary=@base_salary,bonus_amount=@bonus_amount,bonus_percent=@bonus_percent,bonus_accrued=@bonus_accrued,";
            strUpdatePayGradeCommand += "bonus_periods=@bonus_periods,bonus_even_spread=@bonus_even_spread,increase_amount1=@increase_amount1,increase_percent1=@increase_percent1,increase_period1=@increase_period1,increase_amount2=@increase_amount2,";
            strUpdatePayGradeCommand += "increase_percent2=@increase_percent2,increase_period2=@increase_period2,pay_calc_type=@pay_calc_type";

            // Each pass adds two assignments with two-digit suffixes. For index 3, for example, it
            // appends ",revenue_acct_03=@revenue_acct_03,commission_acct_03=@commission_acct_03".
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strUpdatePayGradeCommand += ",revenue_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeCommand += "0";
                }
                strUpdatePayGradeCommand += iIndex.ToString();
                strUpdatePayGradeCommand += "=@revenue_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeCommand += "0";
                }
                strUpdatePayGradeCommand += iIndex.ToString();
                strUpdatePayGradeCommand += ",commission_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeCommand += "0";
                }
                strUpdatePayGradeCommand += iIndex.ToString();
                strUpdatePayGradeCommand += "=@commission_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeCommand += "0";
                }
                strUpdatePayGradeCommand += iIndex.ToString();
            }
            // The update writes modify_by from @user_id and sets modify_date with GETDATE(), so
            // the timestamp comes from the database server's clock. It does not touch created_by
            // or paygrade_master_uid, which keep their inserted values.
            strUpdatePayGradeCommand += ",commission_rate=@commission_rate,spread_method_uid=@spread_method_uid,paygrade_uid=@paygrade_uid,modify_by=@user_id,modify_date=GETDATE()";
            strUpdatePayGradeCommand += ",bonus_amount1=@bonus_amount1,bonus_amount2=@bonus_amount2,bonus_amount3=@bonus_amount3,bonus_amount4=@bonus_amount4,bonus_periods1=@bonus_periods1,bonus_periods2=@bonus_periods2,bonus_periods3=@bonus_periods3,bonus_periods4=@bonus_periods4,profit_share_delay=@profit_share_delay,profit_share_rate1=@profit_share_rate1,profit_share_limit1=@profit_share_limit1,profit_share_rate2=@profit_share_rate2,profit_share_limit2=@profit_share_limit2,profit_share_rate3=@profit_share_rate3,profit_share_limit3=@profit_share_limit3 ";

            // The update matches on entity_id, input_def_id and paygrade_uid. entity_id comes from
            // the session. paygrade_uid appears both in the SET
            // list and in the WHERE clause, with the same value, so the key is unchanged.
            strUpdatePayGradeCommand += " where entity_id=@entity_id and input_def_id=@input_def_id and paygrade_uid=@paygrade_uid";

            // The pay-type delete adds pay_type_id to the pay-grade key, so it removes only the
            // single pay-type row named by the input row, not every pay type under that pay grade.
            String strDeletePayTypeCommand = "delete p_pln.paygradetype where entity_id=@entity_id and input_def_id=@input_def_id and paygrade_uid=@paygrade_uid and pay_type_id=@pay_type_id";
            // The paygradetype insert has 8 leading columns, 110 generated account columns (10
            // families times 11 indexes) and 5 trailing columns, 123 in total.
            String strInsertPayGradeTypeCommand = "insert into p_pln.paygradetype(entity_id,input_def_id,pay_grade_id,pay_type_id,code,label,pay_type_percent,pay_factor";
            // Each of the 11 passes appends one column from each of ten account families in a
            // fixed order: pay, bonus, bonus1 to bonus4, profit sharing, hours, heads and fte.
            // Index 0, for example, yields pay_account_00 through fte_account_00.
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strInsertPayGradeTypeCommand += ",pay_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",bonus_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",bonus1_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",bonus2_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",bonus3_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",bonus4_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",profit_sharing_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",hours_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",heads_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",fte_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
            }
            // paygrade_uid and created_by close the column list. paygrade_uid ties the pay-type
            // row to its pay grade, and the pay-type statements match on it together with entity,
            // input definition and pay type.
            strInsertPayGradeTypeCommand += ",calculate_benefits,calculate_taxes,calculate_bonus,paygrade_uid,created_by) ";
            // pay_grade_id receives the literal -1 rather than a parameter, which is why the
            // insert has 123 columns but only 122 parameters.
            strInsertPayGradeTypeCommand += " values(@entity_id,@input_def_id,-1,@pay_type_id,@code,@label,@pay_type_percent,@pay_factor";
            // The placeholder loop repeats the ten families in the same order as the column loop,
            // so position n in the column list and position n in the VALUES list name the same
            // field.
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strInsertPayGradeTypeCommand += ",@pay_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@bonus_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@bonus1_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@bonus2_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@bonus3_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@bonus4_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@profit_sharing_acct_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@hours_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@heads_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
                strInsertPayGradeTypeCommand += ",@fte_account_";
                if (iIndex < 10) {
                    strInsertPayGradeTypeCommand += "0";
                }
                strInsertPayGradeTypeCommand += iIndex.ToString();
            }
            // @user_id is bound to created_by, the last column in the list.
            strInsertPayGradeTypeCommand += ",@calculate_benefits,@calculate_taxes,@calculate_bonus,@paygrade_uid,@user_id)";

            // The pay-type update leaves the four key columns (entity_id, input_def_id,
            // paygrade_uid, pay_type_id) out of the SET list. It uses them only in the WHERE
            // clause appended below.
            String strUpdatePayGradeTypeCommand = "update p_pln.paygradetype set code=@code,label=@label,pay_type_percent=@pay_type_percent,pay_factor=@pay_factor";

            // Builds 110 name=@name assignments in the same family order as the insert, for
            // example ",hours_account_05=@hours_account_05" at index 5.
            for (int iIndex = 0; iIndex < 11; iIndex++) {
                strUpdatePayGradeTypeCommand += ",pay_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@pay_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",bonus_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@bonus_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",bonus1_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@bonus1_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",bonus2_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@bonus2_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",bonus3_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@bonus3_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",bonus4_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@bonus4_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",profit_sharing_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@profit_sharing_acct_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",hours_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@hours_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",heads_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@heads_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += ",fte_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
                strUpdatePayGradeTypeCommand += "=@fte_account_";
                if (iIndex < 10) {
                    strUpdatePayGradeTypeCommand += "0";
                }
                strUpdatePayGradeTypeCommand += iIndex.ToString();
            }
            // As with the pay-grade update, modify_by takes the session user and modify_date uses
            // the server's GETDATE().
            strUpdatePayGradeTypeCommand += ",calculate_benefits=@calculate_benefits,calculate_taxes=@calculate_taxes,calculate_bonus=@calculate_bonus,modify_by=@user_id,modify_date=GETDATE() ";
            // If the key matches no row, the update affects zero rows and adds 0 to the total
            // without raising an error.
            strUpdatePayGradeTypeCommand += " where entity_id=@entity_id and input_def_id=@input_def_id and paygrade_uid=@paygrade_uid and pay_type_id=@pay_type_id";
            
            // strCommand receives the text of the command about to run, so the catch blocks can
            // log which SQL statement was in progress when something failed. It stays empty if a
            // row fails before any command text is assigned.
            String strCommand = "";
            // Each command is created against the caller's connection. The loop reassigns
            // Connection before every run, so the command and the connection stay paired.
            dataAdapter.DeleteCommand = new SqlCommand(strDeletePayGradeCommand, connection);
            dataAdapter.UpdateCommand = new SqlCommand(strUpdatePayGradeCommand, connection);
            dataAdapter.InsertCommand = new SqlCommand(strInsertPayGradeCommand, connection);

            dataAdapterPayType.DeleteCommand = new SqlCommand(strDeletePayTypeCommand, connection);
            dataAdapterPayType.UpdateCommand = new SqlCommand(strUpdatePayGradeTypeCommand, connection);
            dataAdapterPayType.InsertCommand = new SqlCommand(strInsertPayGradeTypeCommand, connection);

            // These counters act as one-time flags: each is 0 until its command's parameter
            // collection has been built, then 1. Later rows only overwrite the parameter values
            // instead of adding parameters again.
            Int32 iDeletePayGradeCommandParamCount = 0;
            Int32 iInsertPayGradeCommandParamCount = 0;
            Int32 iUpdatePayGradeCommandParamCount = 0;
            Int32 iDeletePayTypeCommandParamCount = 0;
            Int32 iInsertPayTypeCommandParamCount = 0;
            Int32 iUpdatePayTypeCommandParamCount = 0;
            // strLastCode holds the pay-grade code most recently prepared for insert. A row whose
            // code equals it skips the pay-grade statement and runs only its pay-type statement,
            // so several rows sharing one new code create one pay grade and several pay types.
            String strLastCode = "";
            // Running total of ExecuteNonQuery results from both tables. A row whose statement
            // throws adds nothing for that statement.
            Int32 iRowsAffected = 0;
            String strParamName = "";
            // Rows are handled strictly in table order. Each row carries both pay-grade fields and
            // pay-type fields, so one row can drive a statement against each table.
            foreach (DataRow drPayGradeDef in dInputDef.Tables[InputPayGradeDefTableName].Rows) {
                // The try covers the whole row. An exception in the pay-grade part skips that
                // row's pay-type part, but the loop continues with the next row.
                try {
                    // The pay-grade statement is chosen only when the code differs from
                    // strLastCode. The pay-type block after this if runs regardless.
                    if (strLastCode != drPayGradeDef["code"].ToString()) {
                        // status is parsed from its text form with Int32.Parse. A value that
                        // equals none of the three RowStatus members skips both the pay-grade and
                        // pay-type statements, and a non-numeric value throws into the general
                        // catch.
                        if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.deleted) {
                            // The chained assignment sets CommandText and also copies the same
                            // text into strCommand for error logging.
                            strCommand = dataAdapter.DeleteCommand.CommandText = strDeletePayGradeCommand;

                            // The three parameters match the three placeholders of the delete.
                            // They are added only on the first deleted row, and later deleted rows
                            // reuse them with new values.
                            if (iDeletePayGradeCommandParamCount == 0) {
                                dataAdapter.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                dataAdapter.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                dataAdapter.DeleteCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                iDeletePayGradeCommandParamCount++;
                            }
                            // The row's paygrade_uid is converted through its text form with
                            // SqlGuid.Parse. Empty or malformed text throws, which is caught
                            // below, and no delete runs for that row.
                            dataAdapter.DeleteCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                            dataAdapter.DeleteCommand.Parameters["@entity_id"].Value = iEntityId;
                            dataAdapter.DeleteCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                            // The finally block closes the connection after every row, so the
                            // state check reopens it before each execution. Without the check,
                            // every row after the first would run against a closed connection.
                            dataAdapter.DeleteCommand.Connection = connection;
                            if (dataAdapter.DeleteCommand.Connection.State != ConnectionState.Open) {
                                dataAdapter.DeleteCommand.Connection.Open();
                            }
                            // Adds the number of pay-grade rows the delete removed, which is 0 if
                            // none matched, and then records the activity through LogActivity. A
                            // failing delete throws before reaching LogActivity.
                            iRowsAffected += dataAdapter.DeleteCommand.ExecuteNonQuery();
                            LogActivity(dSessionSet, "Pay Grade", (int)EventId.delete, connection, false);
                        }
                        else if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.inserted) {
                            // The insert branch runs when the status equals the inserted value. It
                            // binds all 59 pay-grade parameters and then executes.
                            strCommand = dataAdapter.InsertCommand.CommandText = strInsertPayGradeCommand;

                            // On the first inserted row, the parameters are declared with their
                            // SQL types. String sizes are fixed here: 24 for code, 80 for label
                            // and 250 for each bonus_periods value.
                            if (iInsertPayGradeCommandParamCount == 0) {
                                dataAdapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                dataAdapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                dataAdapter.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                                dataAdapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                                dataAdapter.InsertCommand.Parameters.Add("@base_salary", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_amount", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_percent", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_amount1", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_percent1", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_amount2", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_percent2", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                                dataAdapter.InsertCommand.Parameters.Add("@pay_calc_type", SqlDbType.SmallInt);
                                // Declares the 22 account parameters as Int, with names produced
                                // by the same zero-padding rule as the SQL text, so each declared
                                // name matches a placeholder exactly.
                                for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                    strParamName = "@revenue_acct_";
                                    if (iIndex < 10) {
                                        strParamName += "0";
                                    }
                                    strParamName += iIndex.ToString();
                                    dataAdapter.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                    strParamName = "@commission_acct_";
                                    if (iIndex < 10) {
                                        strParamName += "0";
                                    }
                                    strParamName += iIndex.ToString();
                                    dataAdapter.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                }
                                dataAdapter.InsertCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                                dataAdapter.InsertCommand.Parameters.Add("@spread_method_uid", SqlDbType.UniqueIdentifier);
                                dataAdapter.InsertCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                dataAdapter.InsertCommand.Parameters.Add("@paygrade_master_uid", SqlDbType.UniqueIdentifier);
                                dataAdapter.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                iInsertPayGradeCommandParamCount++;
                            }
                            // entity_id and user_id come from the session values parsed at the
                            // top. All other values are read from the row itself.
                            dataAdapter.InsertCommand.Parameters["@entity_id"].Value = iEntityId;
                            dataAdapter.InsertCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                            dataAdapter.InsertCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["code"].ToString());
                            dataAdapter.InsertCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["label"].ToString());
                            // Several fields are read through named constants rather than literal
                            // column names: base salary, the first bonus amount and percent, the
                            // two increases and the pay calculation type. The row's column names
                            // must match whatever those constants hold.
                            dataAdapter.InsertCommand.Parameters["@base_salary"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBaseSalaryField].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBonusAmount0Field].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_percent"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBonusPercent0Field].ToString());
                            // SqlInt16.Parse accepts only -32768 to 32767. A larger value in
                            // bonus_accrued throws an OverflowException, which is caught by the
                            // general catch and skips the row.
                            dataAdapter.InsertCommand.Parameters["@bonus_accrued"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["bonus_accrued"].ToString());
                            
                            dataAdapter.InsertCommand.Parameters["@bonus_amount1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount1"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_amount2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount2"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_amount3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount3"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_amount4"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount4"].ToString());
                            // String fields are wrapped as SqlString from ToString. A DBNull field
                            // becomes an empty string this way rather than a database NULL.
                            dataAdapter.InsertCommand.Parameters["@bonus_periods"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_periods1"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods1"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_periods2"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods2"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_periods3"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods3"].ToString());
                            dataAdapter.InsertCommand.Parameters["@bonus_periods4"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods4"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_delay"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["profit_share_delay"].ToString());
                            
                            dataAdapter.InsertCommand.Parameters["@profit_share_limit1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit1"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_limit2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit2"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_limit3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit3"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_rate1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate1"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_rate2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate2"].ToString());
                            dataAdapter.InsertCommand.Parameters["@profit_share_rate3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate3"].ToString());
                            
                            dataAdapter.InsertCommand.Parameters["@bonus_even_spread"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["bonus_even_spread"].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_amount1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreaseAmount1Field].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_percent1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreasePercent1Field].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_period1"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["increase_period1"].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_amount2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreaseAmount2Field].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_percent2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreasePercent2Field].ToString());
                            dataAdapter.InsertCommand.Parameters["@increase_period2"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["increase_period2"].ToString());
                            dataAdapter.InsertCommand.Parameters["@pay_calc_type"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayGradePayCalcTypeField].ToString());
                            // Each row column is looked up by the same name as its parameter
                            // without the leading "@", for example the row's revenue_acct_04 feeds
                            // @revenue_acct_04. A missing column throws an ArgumentException from
                            // the DataRow indexer.
                            for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                strParamName = "revenue_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapter.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());

                                strParamName = "commission_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapter.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            }

                            dataAdapter.InsertCommand.Parameters["@commission_rate"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["commission_rate"].ToString());
                            // All three GUID fields (spread method, pay grade and master) must
                            // parse as GUIDs. Any one that fails aborts the row before the insert
                            // runs.
                            dataAdapter.InsertCommand.Parameters["@spread_method_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["spread_method_uid"].ToString());
                            dataAdapter.InsertCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                            dataAdapter.InsertCommand.Parameters["@paygrade_master_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_master_uid"].ToString());
                            dataAdapter.InsertCommand.Parameters["@user_id"].Value = iUserId;
                            // The code is recorded before ExecuteNonQuery, so even if the insert
                            // then throws, later rows with the same code skip the pay-grade
                            // statement.
                            strLastCode = drPayGradeDef["code"].ToString();
                            dataAdapter.InsertCommand.Connection = connection;
                            if (dataAdapter.InsertCommand.Connection.State != ConnectionState.Open) {
                                dataAdapter.InsertCommand.Connection.Open();
                            }
                            // After a successful insert, the affected count is added and
                            // LogActivity is called with the insert event id.
                            iRowsAffected += dataAdapter.InsertCommand.ExecuteNonQuery();
                            LogActivity(dSessionSet, "Pay Grades", (int)EventId.insert, connection, false);
                        }
                        else if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.modified) {
                            // The update branch runs when the status equals the modified value. It
                            // binds 58 parameters: the insert's set without paygrade_master_uid.
                            strCommand = dataAdapter.UpdateCommand.CommandText = strUpdatePayGradeCommand;

                            // Declares the update's parameters once, with the same types and sizes
                            // as the insert's, so a row's values convert the same way in both
                            // branches.
                            if (iUpdatePayGradeCommandParamCount == 0) {
                                dataAdapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                                dataAdapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                                dataAdapter.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                                dataAdapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                                dataAdapter.UpdateCommand.Parameters.Add("@base_salary", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_amount", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_percent", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_accrued", SqlDbType.SmallInt);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_amount1", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_amount2", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_amount3", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_amount4", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_periods", SqlDbType.NVarChar, 250);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_periods1", SqlDbType.NVarChar, 250);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_periods2", SqlDbType.NVarChar, 250);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_periods3", SqlDbType.NVarChar, 250);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_periods4", SqlDbType.NVarChar, 250);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_limit1", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_limit2", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_limit3", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_delay", SqlDbType.SmallInt);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_rate1", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_rate2", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@profit_share_rate3", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@bonus_even_spread", SqlDbType.SmallInt);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_amount1", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_percent1", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_period1", SqlDbType.Int);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_amount2", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_percent2", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@increase_period2", SqlDbType.Int);
                                dataAdapter.UpdateCommand.Parameters.Add("@pay_calc_type", SqlDbType.SmallInt);
                                for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                    strParamName = "@revenue_acct_";
                                    if (iIndex < 10) {
                                        strParamName += "0";
                                    }
                                    strParamName += iIndex.ToString();
                                    dataAdapter.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);

                                    strParamName = "@commission_acct_";
                                    if (iIndex < 10) {
                                        strParamName += "0";
                                    }
                                    strParamName += iIndex.ToString();
                                    dataAdapter.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                }
                                dataAdapter.UpdateCommand.Parameters.Add("@commission_rate", SqlDbType.Decimal);
                                dataAdapter.UpdateCommand.Parameters.Add("@spread_method_uid", SqlDbType.UniqueIdentifier);
                                dataAdapter.UpdateCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                                dataAdapter.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
                                iUpdatePayGradeCommandParamCount++;
                            }
                            // The values are bound from the same row fields as the insert.
                            // paygrade_uid is set in the SET list and also used in the WHERE
                            // clause.
                            dataAdapter.UpdateCommand.Parameters["@entity_id"].Value = iEntityId;
                            dataAdapter.UpdateCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["code"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["label"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@base_salary"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBaseSalaryField].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBonusAmount0Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_percent"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeBonusPercent0Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_accrued"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["bonus_accrued"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_amount1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount1"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_amount2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount2"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_amount3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount3"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_amount4"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["bonus_amount4"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_periods"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_periods1"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods1"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_periods2"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods2"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_periods3"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods3"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_periods4"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef["bonus_periods4"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_delay"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["profit_share_delay"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_limit1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit1"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_limit2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit2"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_limit3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_limit3"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_rate1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate1"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_rate2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate2"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@profit_share_rate3"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["profit_share_rate3"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@bonus_even_spread"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef["bonus_even_spread"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_amount1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreaseAmount1Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_percent1"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreasePercent1Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_period1"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["increase_period1"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_amount2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreaseAmount2Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_percent2"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayGradeIncreasePercent2Field].ToString());
                            dataAdapter.UpdateCommand.Parameters["@increase_period2"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["increase_period2"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@pay_calc_type"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayGradePayCalcTypeField].ToString());
                            // Uses the same padded-name lookup as the insert, for example the
                            // row's commission_acct_10 feeds @commission_acct_10.
                            for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                strParamName = "revenue_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapter.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());

                                strParamName = "commission_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapter.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            }
                            dataAdapter.UpdateCommand.Parameters["@commission_rate"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef["commission_rate"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@spread_method_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["spread_method_uid"].ToString());
                            dataAdapter.UpdateCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                            // @user_id is written to modify_by. created_by is not part of the
                            // update, so the inserting user is kept.
                            dataAdapter.UpdateCommand.Parameters["@user_id"].Value = iUserId;
                            dataAdapter.UpdateCommand.Connection = connection;
                            if (dataAdapter.UpdateCommand.Connection.State != ConnectionState.Open) {
                                dataAdapter.UpdateCommand.Connection.Open();
                            }
                            // An update whose WHERE clause matches no pay grade adds 0 but still
                            // reaches LogActivity.
                            iRowsAffected += dataAdapter.UpdateCommand.ExecuteNonQuery();
                            LogActivity(dSessionSet, "Pay Grades", (int)EventId.update, connection, false);
                        }
                    }
                    // The pay-type part runs for every row, independent of the code comparison
                    // above. It reads the same status value again to pick delete, insert or update
                    // on paygradetype.
                    strParamName = "";
                    // Deleting a row removes its pay-type entry after the pay-grade statement,
                    // when that statement ran. Both use the same entity, input definition and
                    // paygrade_uid.
                    if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.deleted) {
                        strCommand = dataAdapterPayType.DeleteCommand.CommandText = strDeletePayTypeCommand;
                        if (iDeletePayTypeCommandParamCount == 0) {
                            dataAdapterPayType.DeleteCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dataAdapterPayType.DeleteCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            dataAdapterPayType.DeleteCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                            dataAdapterPayType.DeleteCommand.Parameters.Add("@pay_type_id", SqlDbType.Int);
                            iDeletePayTypeCommandParamCount++;
                        }
                        // The pay type is identified by the InputPayTypeId field, parsed as
                        // SqlInt32. Together with the other three values it forms the delete key.
                        dataAdapterPayType.DeleteCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                        dataAdapterPayType.DeleteCommand.Parameters["@pay_type_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[InputPayTypeId].ToString());
                        dataAdapterPayType.DeleteCommand.Parameters["@entity_id"].Value = iEntityId;
                        dataAdapterPayType.DeleteCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                        dataAdapterPayType.DeleteCommand.Connection = connection;
                        if (dataAdapterPayType.DeleteCommand.Connection.State != ConnectionState.Open) {
                            dataAdapterPayType.DeleteCommand.Connection.Open();
                        }
                        // Pay-type statements add to the row total but call no LogActivity. Only
                        // pay-grade statements are recorded that way.
                        iRowsAffected += dataAdapterPayType.DeleteCommand.ExecuteNonQuery();
                    }
                    else if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.inserted) {
                        // Inserts the pay-type row for this input row. Its 122 parameters cover
                        // every column except pay_grade_id, which is fixed at -1 in the SQL.
                        strCommand = dataAdapterPayType.InsertCommand.CommandText = strInsertPayGradeTypeCommand;
                        // The four key parameters are declared first, but declaration order does
                        // not matter because SqlClient matches the names to the placeholders.
                        if (iInsertPayTypeCommandParamCount == 0) {
                            dataAdapterPayType.InsertCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@pay_type_id", SqlDbType.Int);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            // Declares 110 Int parameters, one per account family and index. For
                            // example, index 9 adds @pay_account_09 through @fte_account_09.
                            for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                strParamName = "@pay_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus1_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus2_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus3_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus4_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@profit_sharing_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@hours_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@heads_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@fte_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.InsertCommand.Parameters.Add(strParamName, SqlDbType.Int);
                            }
                            // code and label keep the 24 and 80 sizes used for the pay-grade
                            // columns. The three calculate flags are SmallInt, so their row values
                            // must fit the Int16 range.
                            dataAdapterPayType.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@pay_type_percent", SqlDbType.Decimal);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@pay_factor", SqlDbType.Decimal);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@calculate_benefits", SqlDbType.SmallInt);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@calculate_taxes", SqlDbType.SmallInt);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@calculate_bonus", SqlDbType.SmallInt);
                            dataAdapterPayType.InsertCommand.Parameters.Add("@user_id", SqlDbType.Int);
                            iInsertPayTypeCommandParamCount++;
                        }
                        // Key values are bound just as in the pay-type delete, so an inserted row
                        // can later be found by the update and delete WHERE clauses.
                        dataAdapterPayType.InsertCommand.Parameters["@entity_id"].Value = iEntityId;
                        dataAdapterPayType.InsertCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@pay_type_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[InputPayTypeId].ToString());
                        // The pay-type code and label come from the map fields named by
                        // InputPayGradeMapCodeField and InputPayGradeMapLabelField, not from the
                        // row's own code and label columns that fed the pay-grade statement.
                        dataAdapterPayType.InsertCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef[InputPayGradeMapCodeField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef[InputPayGradeMapLabelField].ToString());
                        // Reads each of the 110 account columns by its unprefixed name. Empty or
                        // non-integer text in any of them throws and stops this row's pay-type
                        // insert.
                        for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                            strParamName = "pay_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus1_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus2_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus3_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus4_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "profit_sharing_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "hours_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "heads_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "fte_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.InsertCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());

                        }
                        // Percent and factor are parsed with SqlDecimal.Parse. The three calculate
                        // flags are parsed as SqlInt16 and written to SmallInt columns.
                        dataAdapterPayType.InsertCommand.Parameters["@pay_type_percent"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayTypePercentField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@pay_factor"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayFactorField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@calculate_benefits"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateBenefitsField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@calculate_taxes"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateTaxesField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@calculate_bonus"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateBonusField].ToString());
                        dataAdapterPayType.InsertCommand.Parameters["@user_id"].Value = iUserId;
                        // The connection is reopened here as needed, because it may have been
                        // closed by the previous row's finally block.
                        dataAdapterPayType.InsertCommand.Connection = connection;
                        if (dataAdapterPayType.InsertCommand.Connection.State != ConnectionState.Open) {
                            dataAdapterPayType.InsertCommand.Connection.Open();
                        }
                        // The pay-type insert's count is added to the same total as the pay-grade
                        // statements.
                        iRowsAffected += dataAdapterPayType.InsertCommand.ExecuteNonQuery();
                    }
                    else if (Int32.Parse(drPayGradeDef["status"].ToString()) == (int)RowStatus.modified) {
                        // Updates the pay-type row for a modified input row. Its WHERE clause uses
                        // the four key values, and the SET list takes all other values.
                        strCommand = dataAdapterPayType.UpdateCommand.CommandText = strUpdatePayGradeTypeCommand;
                        // The update's parameter set is built once and has the same 122 names as
                        // the pay-type insert, so both branches bind the same row fields.
                        if (iUpdatePayTypeCommandParamCount == 0) {
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@paygrade_uid", SqlDbType.UniqueIdentifier);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@pay_type_id", SqlDbType.Int);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
                            for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                                strParamName = "@pay_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus1_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus2_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus3_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@bonus4_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@profit_sharing_acct_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@hours_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@heads_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                                strParamName = "@fte_account_";
                                if (iIndex < 10) {
                                    strParamName += "0";
                                }
                                strParamName += iIndex.ToString();
                                dataAdapterPayType.UpdateCommand.Parameters.Add(strParamName, SqlDbType.Int);
                            }
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@pay_type_percent", SqlDbType.Decimal);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@pay_factor", SqlDbType.Decimal);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@calculate_benefits", SqlDbType.SmallInt);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@calculate_taxes", SqlDbType.SmallInt);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@calculate_bonus", SqlDbType.SmallInt);
                            dataAdapterPayType.UpdateCommand.Parameters.Add("@user_id", SqlDbType.Int);
                            iUpdatePayTypeCommandParamCount++;
                        }
                        // The key values are set from the session entity and the row's input
                        // definition, paygrade_uid and pay type id. If they match no existing row,
                        // the update affects 0 rows.
                        dataAdapterPayType.UpdateCommand.Parameters["@entity_id"].Value = iEntityId;
                        dataAdapterPayType.UpdateCommand.Parameters["@input_def_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef["input_def_id"].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@paygrade_uid"].Value = System.Data.SqlTypes.SqlGuid.Parse(drPayGradeDef["paygrade_uid"].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@pay_type_id"].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[InputPayTypeId].ToString());
                        // As in the insert, code and label come from the map fields rather than
                        // the row's own code and label.
                        dataAdapterPayType.UpdateCommand.Parameters["@code"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef[InputPayGradeMapCodeField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@label"].Value = new System.Data.SqlTypes.SqlString(drPayGradeDef[InputPayGradeMapLabelField].ToString());
                        // Uses the same 110 padded column lookups as the insert branch, so both
                        // branches read identical account fields from the row.
                        for (Int32 iIndex = 0; iIndex < 11; iIndex++) {
                            strParamName = "pay_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus1_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus2_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus3_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "bonus4_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "profit_sharing_acct_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "hours_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "heads_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());
                            strParamName = "fte_account_";
                            if (iIndex < 10) {
                                strParamName += "0";
                            }
                            strParamName += iIndex.ToString();
                            dataAdapterPayType.UpdateCommand.Parameters["@" + strParamName].Value = System.Data.SqlTypes.SqlInt32.Parse(drPayGradeDef[strParamName].ToString());

                        }
                        // Non-account values are bound next. A field holding DBNull turns into
                        // empty text, which SqlDecimal.Parse or SqlInt16.Parse rejects with an
                        // exception.
                        dataAdapterPayType.UpdateCommand.Parameters["@pay_type_percent"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayTypePercentField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@pay_factor"].Value = System.Data.SqlTypes.SqlDecimal.Parse(drPayGradeDef[InputPayFactorField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@calculate_benefits"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateBenefitsField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@calculate_taxes"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateTaxesField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@calculate_bonus"].Value = System.Data.SqlTypes.SqlInt16.Parse(drPayGradeDef[InputPayTypeCalculateBonusField].ToString());
                        dataAdapterPayType.UpdateCommand.Parameters["@user_id"].Value = iUserId;
                        // The connection is reopened when needed, because the previous row's
                        // finally block closes it.
                        dataAdapterPayType.UpdateCommand.Connection = connection;
                        if (dataAdapterPayType.UpdateCommand.Connection.State != ConnectionState.Open) {
                            dataAdapterPayType.UpdateCommand.Connection.Open();
                        }
                        // A successful update adds its affected-row count. No LogActivity call is
                        // made for pay types.
                        iRowsAffected += dataAdapterPayType.UpdateCommand.ExecuteNonQuery();
                    }
                }
                catch (SqlException sqlException) {
                    // A database error is logged together with the last assigned command text. The
                    // row's remaining statement is skipped, and the loop goes on to the next row.
                    String strError = sqlException.Message;
                    LogEvent(dSessionSet, strCommand, strError, "UpdateInputDefHRSetup", connection);
                }
                catch (ArgumentException argException) {
                    // ArgumentException arises, for example, when a row lacks a column that a
                    // lookup names. The error is logged the same way and the loop continues.
                    String strError = argException.Message;
                    LogEvent(dSessionSet, strCommand, strError, "UpdateInputDefHRSetup", connection);
                }
                catch (Exception exception) {
                    // Catches all remaining failures, such as a FormatException from a Parse on
                    // empty text or an OverflowException from SqlInt16. The message is logged and
                    // the loop continues.
                    String strError = exception.Message;
                    LogEvent(dSessionSet, strCommand, strError, "UpdateInputDefHRSetup", connection);
                }
                finally {
                    // The finally block closes the connection after every row, whether the row
                    // succeeded, failed or matched no status. The caller's connection is therefore
                    // closed when the method returns.
                    connection.Close();
                }
            }
            // Returns the sum of affected rows across both tables for all rows. Rows that threw
            // contribute only the counts of the statements that completed before the exception.
            return iRowsAffected;
        }

        #endregion
    }
}
