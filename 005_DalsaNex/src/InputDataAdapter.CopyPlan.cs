using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace DalsaNex
{
    /// <summary>
    /// Wraps plan-level input operations that call stored procedures on a connection the caller
    /// supplies.
    /// </summary>
    public sealed partial class InputDataAdapter : GarvizaDataAdapter
    {
        // procedure which copies a plan between books, input forms and years
        public static int CopyPlan(DataSet dSessionSet, int iSourceBook, int iSourceDef, int iSourceYear, int iDestBook, int iDestDef, int iDestYear,
            bool bBalances, bool bLineItems, bool bHR, bool bCapital, bool bCustom, SqlConnection connection)
        {
            // Set to -1 only once the procedure has run, so 0 means the copy did not happen.
            int iRetVal = 0;
            string strProcedure = "";

            // Check to see if the parameters are all valid
            // only copy between books (output OR input)
            if (iSourceBook < 0) return 0;
            if (iSourceDef < 0) return 0;
            if (iDestBook < 0) return 0;
            if (iDestDef < 0) return 0;

            // make sure connection is alive, restart it if necessary
            KeepAlive(dSessionSet, connection);

            // obtain session year and user ids from the dataset
            decimal decUserID;
            int iGLEntity, iBookType;
            if (!ParseSessionSet(dSessionSet, out decUserID, out iGLEntity, out iBookType))
            {
                // If the session set cannot be parsed, the copy is abandoned.
                // The user id and book type fall back to 0 and -1 but are not passed to the
                // procedure.
                decUserID = 0; iGLEntity = 0;
                iBookType = -1;
                return 0;
            }

            // -----------------> stored procedure which actually copies all the records
            try
            {
                // Kept outside the command so that the error handlers can log the procedure name.
                strProcedure = "p_pln.CopyPlan";
                SqlDataAdapter myAdapter = new SqlDataAdapter();

                // initialise the procedure which will actually copy the records
                SqlCommand storedProcedure = new SqlCommand(strProcedure, connection);
                storedProcedure.CommandType = CommandType.StoredProcedure;
                storedProcedure.Parameters.Add("@entity", SqlDbType.Int);
                storedProcedure.Parameters.Add("@source_input", SqlDbType.Int);
                storedProcedure.Parameters.Add("@dest_input", SqlDbType.Int);
                storedProcedure.Parameters.Add("@source_book", SqlDbType.Int);
                storedProcedure.Parameters.Add("@source_year", SqlDbType.Int);
                storedProcedure.Parameters.Add("@dest_book", SqlDbType.Int);
                storedProcedure.Parameters.Add("@dest_year", SqlDbType.Int);
                storedProcedure.Parameters.Add("@doBalances", SqlDbType.SmallInt);
                storedProcedure.Parameters.Add("@doLineItems", SqlDbType.SmallInt);
                storedProcedure.Parameters.Add("@doHR", SqlDbType.SmallInt);
                storedProcedure.Parameters.Add("@doCapital", SqlDbType.SmallInt);
                storedProcedure.Parameters.Add("@doCustom", SqlDbType.SmallInt);
                storedProcedure.Parameters["@entity"].Value = iGLEntity;
                storedProcedure.Parameters["@source_input"].Value = iSourceDef;
                storedProcedure.Parameters["@dest_input"].Value = iDestDef;
                storedProcedure.Parameters["@source_book"].Value = iSourceBook;
                storedProcedure.Parameters["@source_year"].Value = iSourceYear;
                storedProcedure.Parameters["@dest_book"].Value = iDestBook;
                storedProcedure.Parameters["@dest_year"].Value = iDestYear;
                // Each flag is sent as smallint 1 or 0. For example, copying balances and line
                // items only sends 1, 1, 0, 0, 0.
                if (bBalances)
                    storedProcedure.Parameters["@doBalances"].Value = 1;
                else storedProcedure.Parameters["@doBalances"].Value = 0;
                if (bLineItems)
                    storedProcedure.Parameters["@doLineItems"].Value = 1;
                else storedProcedure.Parameters["@doLineItems"].Value = 0;
                if (bHR)
                    storedProcedure.Parameters["@doHR"].Value = 1;
                else storedProcedure.Parameters["@doHR"].Value = 0;
                if (bCapital)
                    storedProcedure.Parameters["@doCapital"].Value = 1;
                else storedProcedure.Parameters["@doCapital"].Value = 0;
                if (bCustom)
                    storedProcedure.Parameters["@doCustom"].Value = 1;
                else storedProcedure.Parameters["@doCustom"].Value = 0;

                // Execute the procedure.
                try
                {
                    // The command goes through the adapter's InsertCommand, but it is executed
                    // directly with ExecuteNonQuery, so the adapter never fills or updates any
                    // table.
                    myAdapter.InsertCommand = storedProcedure;
                    myAdapter.InsertCommand.Connection = connection;
                    try
                    {
                        myAdapter.InsertCommand.Connection.Open();	// open the connection and try and execute the stored procedure
                        myAdapter.InsertCommand.ExecuteNonQuery();
                        iRetVal = -1;
                        // Activity is logged only after ExecuteNonQuery returns without throwing.
                        // A failed copy leaves an event log entry instead of an activity entry.
                        LogActivity(dSessionSet, "Copy Plan", 1, connection, false);
                    }
                    catch (SqlException se)
                    {
                        string erMessage = se.Message;
                        LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
                    }
                    catch (ArgumentException ae)
                    {
                        string erMessage = ae.Message;
                        LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
                    }
                    catch (Exception e)
                    {
                        string erMessage = e.Message;
                        LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
                    }
                }
                finally
                {
                    // The connection is closed here and again by the outer finally, so it ends up
                    // closed whichever path is taken.
                    connection.Close();
                }
            }
            catch (SqlException se)
            {
                string erMessage = se.Message;
                LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
            }
            catch (ArgumentException ae)
            {
                string erMessage = ae.Message;
                LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
            }
            catch (Exception e)
            {
                string erMessage = e.Message;
                LogEvent(dSessionSet, strProcedure, erMessage, "CopyPlan", connection);
            }
            finally
            {
                connection.Close();
            }
            // Returns -1 when the copy succeeded.
            // Returns 0 when a parameter check rejects a parameter or the copy fails.
            return iRetVal;
        }
    }
}
