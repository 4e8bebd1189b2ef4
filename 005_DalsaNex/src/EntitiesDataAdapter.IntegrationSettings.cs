/*
 * Loads imported rows into the period_data_holding table and posts them as a batch, reads and
 * replaces the GL mapping and integration settings rows of one entity, and builds a fixed session
 * DataSet with no real user. Each public database method first resolves entity and user from the
 * session DataSet through ParseSessionSet, falling back to entity 0 and user -1 when that fails.
 * The writing methods build one reusable SqlCommand, change its text and parameter values as they
 * go, and run every statement in one transaction that is rolled back and logged through LogEvent
 * on any exception. Each method closes the connection in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DalsaNex
{
  public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
  {
    #region Importing
    /// <summary>
    /// Returns 0 on success. It returns IntegrationInvalidOptions or IntegrationNoData when the
    /// input sets fail the checks below, IntegrationPostFailed when posting fails, and
    /// IntegrationError when any exception escapes the insert loop or the posting step.
    /// </summary>
    public static int ImportDataFile(DataSet dSessionSet, DataSet dOptionsSet, DataSet dImport, SqlConnection connection)
    {
      int iErrorCode = 0;

      // The options must be the first table of dOptionsSet and hold at least one row, because only
      // Rows[0] is read later; the table is looked up by name, so a table under any other name is
      // refused here.
      if (dOptionsSet.Tables[0].TableName != "IntegrationOptions" )
      {
        return IntegrationInvalidOptions;
      }

      if (dOptionsSet.Tables["IntegrationOptions"].Rows.Count == 0)
      {
        return IntegrationInvalidOptions;
      }
      
      // The data must sit in the first table of dImport under ImportDataTableName and hold at
      // least one row, otherwise nothing is inserted or posted.
      if (dImport.Tables[0].TableName != ImportDataTableName )
      {
        return IntegrationNoData;
      }

      if (dImport.Tables[ImportDataTableName].Rows.Count == 0)
      {
        return IntegrationNoData;
      }

      KeepAlive(dSessionSet, connection);

      decimal parse_SessionId;
      int iEntity;
      int iUser;

      // With an unreadable session the rows are still inserted, under entity 0 and user -1.
      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }

      // The INSERT is built as two strings, the column list and the VALUES list, which are joined
      // just before execution. With one extra column gl_seg1 the final text is "insert into
      // period_data_holding
      // (entity_id,user_id,gl_book_code,period,year,amount,currency_code,gl_seg1,integration_type)
      // values(
      // @entity,@user_id,@gl_book_code,@period,@year,@amount,@currency_code,@gl_seg1,'~IMP_FILE~'
      // )".
      string sql = "insert into period_data_holding (entity_id,user_id";
      string sqlvalues = ",integration_type) values( @entity,@user_id";

      // The command starts with partial text; its CommandText is replaced once the column list is
      // complete.
      SqlCommand insertCommand = new SqlCommand(sql,connection);
      insertCommand.Parameters.Add("@entity",SqlDbType.Int);
      int iInserted = 0;

      sql += ",gl_book_code,period,year,amount,currency_code";
      sqlvalues += ",@gl_book_code,@period,@year,@amount,@currency_code";

      insertCommand.Parameters.Add("@gl_book_code",SqlDbType.NVarChar,24);
      insertCommand.Parameters.Add("@period",SqlDbType.Int);
      insertCommand.Parameters.Add("@year",SqlDbType.Int);
      insertCommand.Parameters.Add("@user_id",SqlDbType.Int);
      insertCommand.Parameters.Add("@amount",SqlDbType.Decimal);
      insertCommand.Parameters.Add("@currency_code",SqlDbType.NVarChar,24);

      SqlTransaction transaction = null;
      try
      {
        // Column 0 is never mapped: each row reads it as a flag. Columns whose first six
        // characters equal ImportDataIgnoreField are dropped. A gl_seg column gets its own
        // parameter and is written into both string halves.
        for (int x = 1;x<dImport.Tables[ImportDataTableName].Columns.Count;x++)
        {
          if (dImport.Tables[ImportDataTableName].Columns[x].ColumnName.Length >= 6)
          {
            if (dImport.Tables[ImportDataTableName].Columns[x].ColumnName.Substring(0,6)==ImportDataIgnoreField)
            {
              continue;
            }
          }
          if (dImport.Tables[ImportDataTableName].Columns[x].ColumnName.Length >= 6)
          {
            // The column name is pasted into the SQL text rather than passed as a value, so only
            // names of letters, digits and underscores are taken; any other gl_seg column is left
            // out of the insert.
            if (dImport.Tables[ImportDataTableName].Columns[x].ColumnName.Substring(0,6)=="gl_seg" && IsSafeColumnName(dImport.Tables[ImportDataTableName].Columns[x].ColumnName))
            { 
              insertCommand.Parameters.Add("@" + dImport.Tables[ImportDataTableName].Columns[x].ColumnName,SqlDbType.NVarChar,24);
              sql += ",";
              sql += dImport.Tables[ImportDataTableName].Columns[x].ColumnName;
              sqlvalues +=",@";
              sqlvalues += dImport.Tables[ImportDataTableName].Columns[x].ColumnName;
            }
          }
        }

        // integration_type is filled with the literal '~IMP_FILE~', the same code that is later
        // written into the options row and handed to PostData.
        sqlvalues += ",'~IMP_FILE~' )";

        sql += sqlvalues;
     
        insertCommand.CommandText = sql;
        // The connection is opened only after the statement text is final, and the transaction
        // covers every insert of every row.
        connection.Open(); 
        transaction = connection.BeginTransaction();
        insertCommand.Transaction = transaction;

        iInserted = 0;

        // Entity and user are the same for every row, so they are set once outside the row loop.
        insertCommand.Parameters["@entity"].Value = iEntity;
        insertCommand.Parameters["@user_id"].Value = iUser;

        foreach (DataRow row in dImport.Tables[ImportDataTableName].Rows)
        {
          // Column 0 must hold a boxed int; rows with the value 1 are skipped. Any other type
          // raises InvalidCastException, which ends the whole import with IntegrationError and a
          // rollback.
          if ( (int) row[0] == 1 )
          {
            continue;
          }

          // Parameter values are not reset between rows, so each row overwrites the values left by
          // the previous one.
          for (int v = 1;v<dImport.Tables[ImportDataTableName].Columns.Count;v++)
          {
            if (dImport.Tables[ImportDataTableName].Columns[v].ColumnName.Length >= 6)
            {
              if (dImport.Tables[ImportDataTableName].Columns[v].ColumnName.Substring(0,6)==ImportDataIgnoreField)
              {
                continue;
              }
            }
            if (dImport.Tables[ImportDataTableName].Columns[v].ColumnName.Length >= 4)
            {
              if (dImport.Tables[ImportDataTableName].Columns[v].ColumnName.StartsWith("gl_seg") && IsSafeColumnName(dImport.Tables[ImportDataTableName].Columns[v].ColumnName))
              { 
                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[v].ColumnName].Value = new System.Data.SqlTypes.SqlString(row[v].ToString());
              }
              else if ( dImport.Tables[ImportDataTableName].Columns[v].ColumnName == "gl_book_code")
              {
                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[v].ColumnName].Value = new System.Data.SqlTypes.SqlString(row[v].ToString());
              }
              else if ( dImport.Tables[ImportDataTableName].Columns[v].ColumnName == "Year" )
              {
                // SqlInt32.Parse throws FormatException on a blank or non-integer year. Nothing
                // catches it locally, so one bad year rolls back the entire import.
                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[v].ColumnName].Value = System.Data.SqlTypes.SqlInt32.Parse(row[v].ToString());
              }
              else if ( dImport.Tables[ImportDataTableName].Columns[v].ColumnName == "currency_code" )
              {
                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[v].ColumnName].Value = new System.Data.SqlTypes.SqlString(row[v].ToString());
              }
            }
          }

          // The period_option value selects the layout. With -1, each row carries Period and
          // Amount columns. With -2, each column headed "Period N" is one period. Any other value
          // is used as the period number for every row.
          DataRow optionsrow = dOptionsSet.Tables["IntegrationOptions"].Rows[0];

          if ((int)optionsrow["period_option"] == -1)  // Period and amount fields
          {
            // Each row is one insert. A blank amount, or an amount or period that fails to parse,
            // becomes 0 instead of stopping the import.
            for (int y = 1;y<dImport.Tables[ImportDataTableName].Columns.Count;y++)
            {
              if (dImport.Tables[ImportDataTableName].Columns[y].ColumnName.Length >= 6)
              {
                if (dImport.Tables[ImportDataTableName].Columns[y].ColumnName.Substring(0,6)==ImportDataIgnoreField)
                {
                  continue;
                }
              }
              if ( dImport.Tables[ImportDataTableName].Columns[y].ColumnName == "Amount" )
              {
                // continue moves on to the next column, so an empty amount leaves the period from
                // an earlier column untouched.
                if (row[y].ToString()=="")
                {
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = 0;
                  continue;
                }

                System.Data.SqlTypes.SqlDecimal amt;

                // Only FormatException is absorbed here; any other exception from parsing reaches
                // the outer handlers and rolls back every row.
                try
                {
                  amt = System.Data.SqlTypes.SqlDecimal.Parse(row[y].ToString());
                }
                catch (FormatException ex)
                {
                  string sMessage = ex.Message;
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = 0;
                  continue;
                }

                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = amt;
              }
              else if ( dImport.Tables[ImportDataTableName].Columns[y].ColumnName == "Period" )
              {
                System.Data.SqlTypes.SqlInt32 period;

                try
                {
                  period = System.Data.SqlTypes.SqlInt32.Parse(row[y].ToString());
                }
                catch (FormatException ex)
                {
                  string sMessage = ex.Message;
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = 0;
                  continue;
                }

                insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = period;
              }
            }       
            // ExecuteNonQuery returns the affected row count, which accumulates in iInserted and
            // later decides whether posting runs.
            iInserted += insertCommand.ExecuteNonQuery(); 
          }
          else if ((int)optionsrow["period_option"] == -2)  // Scan headers for period, value pairs
          {
            // A header such as "Period 3" with the cell value "150.25" inserts period 3 with
            // amount 150.25. A row under twelve such headers therefore produces twelve inserts,
            // all sharing the segment, book, year and currency values set above.
            for (int z = 1;z<dImport.Tables[ImportDataTableName].Columns.Count;z++)
            {
              if (dImport.Tables[ImportDataTableName].Columns[z].ColumnName.Length >= 6)
              {
                if (dImport.Tables[ImportDataTableName].Columns[z].ColumnName.Substring(0,6)==ImportDataIgnoreField)
                {
                  continue;
                }
              }
              if (dImport.Tables[ImportDataTableName].Columns[z].ColumnName.Length >= 7)
              {
                if (dImport.Tables[ImportDataTableName].Columns[z].ColumnName.Substring(0,7)=="Period ")
                {
                  // The text after "Period " must parse as an integer. A header like "Period Q1"
                  // throws and ends the import with IntegrationError.
                  string sPeriod = dImport.Tables[ImportDataTableName].Columns[z].ColumnName.Substring(7).ToString();
      
                  insertCommand.Parameters["@period"].Value = System.Data.SqlTypes.SqlInt32.Parse(sPeriod);

                  // Blank or non-numeric cells still produce an insert with amount 0, so every
                  // period column yields a row.
                  if (row[z].ToString()=="" || !IsNumeric(row[z].ToString()) )
                  {
                    insertCommand.Parameters["@amount"].Value = 0;
                  }
                  else
                  {
                    try
                    {
                      insertCommand.Parameters["@amount"].Value = System.Data.SqlTypes.SqlDecimal.Parse(row[z].ToString());
                    }
                    catch (FormatException ex)
                    {
                      string sMessage = ex.Message;
                      insertCommand.Parameters["@amount"].Value = 0;
                    }
                  }

                  iInserted += insertCommand.ExecuteNonQuery();
                }
              }
            }
          }
          else  // use specific period selected for import
          {
            // The period is the same for every row and comes straight from the options, so only
            // the Amount column is read per row.
            insertCommand.Parameters["@period"].Value = (int)optionsrow["period_option"];
            
            for (int y = 1;y<dImport.Tables[ImportDataTableName].Columns.Count;y++)
            {
              if (dImport.Tables[ImportDataTableName].Columns[y].ColumnName.Length >= 6)
              {
                if (dImport.Tables[ImportDataTableName].Columns[y].ColumnName.Substring(0,6)==ImportDataIgnoreField)
                {
                  continue;
                }
              }
              if ( dImport.Tables[ImportDataTableName].Columns[y].ColumnName == "Amount" )
              {
                // Blank or non-numeric amounts are stored as 0 rather than skipped, so each
                // non-flagged row always inserts.
                if (row[y].ToString()=="" || !IsNumeric(row[y].ToString()))
                {
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = 0;
                  continue;
                }
                try
                {
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = System.Data.SqlTypes.SqlDecimal.Parse(row[y].ToString());
                }
                catch (FormatException ex)
                {
                  string sMessage = ex.Message;
                  insertCommand.Parameters["@" + dImport.Tables[ImportDataTableName].Columns[y].ColumnName].Value = 0;
                  continue;
                }
              }
            }      
            iInserted += insertCommand.ExecuteNonQuery(); 
          }
        }
        // The inserts are committed before posting starts, so a posting failure below does not
        // remove the imported rows.
        transaction.Commit();

        // Posting only runs when at least one row went in; when every row was flagged, the method
        // returns 0 without posting.
        if (iInserted > 0)
        {
          string sIntegrationCode = "~IMP_FILE~";
          DataRow optionsrow = dOptionsSet.Tables["IntegrationOptions"].Rows[0];
          // The integration code is written back into the caller's options row, so the caller sees
          // which code the rows were tagged with.
          optionsrow["integration_code"] = sIntegrationCode;
          string sBatchName = optionsrow["batch_name"].ToString();
          // Int16.Parse throws on blank or non-numeric option values. That lands in the outer
          // handlers and returns IntegrationError even though the inserts are already committed.
          short iClearPosted = System.Int16.Parse(optionsrow[IntegrationOptionsClearPosted].ToString());
          short sReverseSigns = System.Int16.Parse(optionsrow[IntegrationOptionsReverseSigns].ToString());
          // PostData results map as follows: 0 and -2 give success (0); -1 and any other value
          // give IntegrationPostFailed.
          iErrorCode = GarvizaDataAdapter.PostData(dSessionSet, sBatchName, sIntegrationCode, iClearPosted, sReverseSigns, 0, -1, false, 0, "", "", "", connection);

          if (iErrorCode == 0)
          {
            iErrorCode = 0;
          }  
          else if (iErrorCode == -1)
          {
            iErrorCode = IntegrationPostFailed;
          }
          else if (iErrorCode == -2)
          {
            iErrorCode = 0;
          }
          else
          {
            iErrorCode = IntegrationPostFailed;
          }
        }

        // log the activity

        GarvizaDataAdapter.LogActivity(dSessionSet, "File Import", 1, connection, false);

        insertCommand.Connection.Close();
      }
      catch (SqlException Ex1)
      {
        string sMessage = Ex1.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "ImportDataFile", connection);
        iErrorCode = IntegrationError;
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "ImportDataFile", connection);
        iErrorCode = IntegrationError;
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "ImportDataFile", connection); 
        iErrorCode = IntegrationError;
      }
      finally
      {
        // The connection is closed on every path, including the early close after success.
        connection.Close();
      }

      return iErrorCode;
    }

    /// <summary>
    /// Matches only non-empty names made entirely of ASCII letters, digits and underscores;
    /// "gl_seg1" passes, while "gl_seg 1" and "gl_seg-1" fail.
    /// </summary>
    private static bool IsSafeColumnName(string sColumnName)
    {
      return Regex.IsMatch(sColumnName, "^[A-Za-z0-9_]+$");
    }
    #endregion

    #region Get/Save integration mapping
    /// <summary>
    /// Reads the mapping rows of the session's entity for one link into a table named
    /// IntegrationMappingTableName. Rows are sorted by destination segment, then source segment,
    /// then source start. On any error the exception is only logged, and an empty DataSet with no
    /// table is returned.
    /// </summary>
    public static DataSet GetIntegrationMapping(DataSet dSessionSet, int iLink, SqlConnection connection)
    {
      DataSet dSet = new DataSet();

      decimal parse_SessionId;
      int iEntity;
      int iUser;

      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }

      SqlDataAdapter myCommand = new SqlDataAdapter();

      string sql = "select gl_link_id,source_segment,dest_segment,source_start,source_end,default_item,update_seg_labels from gl_mapping "+
        "where entity_id=@entity_id and gl_link_id=@link_id "+
        "order by dest_segment,source_segment,source_start";

      SqlCommand myCommandSelect = new SqlCommand(sql,connection);
      myCommandSelect.Parameters.Add("@entity_id", SqlDbType.Int);
      myCommandSelect.Parameters["@entity_id"].Value = iEntity;

      myCommandSelect.Parameters.Add("@link_id", SqlDbType.Int);
      myCommandSelect.Parameters["@link_id"].Value = iLink;

      myCommand.SelectCommand = myCommandSelect;
      // AddWithKey carries the table's primary key into the DataTable, so the caller can find and
      // update rows by key.
      myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

      // Fill opens a closed connection itself and closes it again, so no explicit Open is needed
      // here.
      try
      {
        myCommand.Fill(dSet,IntegrationMappingTableName);
      }
      catch (SqlException Ex1)
      {
        string sMessage = Ex1.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationMapping", connection);
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationMapping", connection);
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationMapping", connection); 
      }
      finally
      {
        connection.Close();
      }
  
      return dSet;
    }

    /// <summary>
    /// Deletes the stored mapping of the link given by the first row, then inserts every row of the
    /// mapping table. Delete and inserts share one transaction. It returns 1 in every case,
    /// including after a logged failure. An empty mapping table deletes nothing and opens no
    /// transaction.
    /// </summary>
    public static int StoreIntegrationMapping(DataSet dSessionSet, DataSet dMappingSet, SqlConnection connection)
    {
      decimal parse_SessionId;  
      int iEntity;
      int iUser;

      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }
      
      string sql_delete = "delete gl_mapping where entity_id=@entity and gl_link_id=@link";

      // The insert is positional and names no columns, so it depends on gl_mapping's column order:
      // entity, link, source, dest, start, end, item, label flag.
      string insert_sql = "insert into gl_mapping values(" +
        "@entity,@link,@source,@dest,@source_start,@source_end,@item_id,@update_seg_labels)";

      string sql = sql_delete;
      SqlCommand insertCommand = new SqlCommand(sql, connection);

      insertCommand.Parameters.Add("@entity",SqlDbType.Int);
      insertCommand.Parameters["@entity"].Value = iEntity;

      insertCommand.Parameters.Add("@link",SqlDbType.Int);

      bool bDeleted = false;
      SqlTransaction transaction = null;
      try
      {
        foreach (DataRow row in dMappingSet.Tables[IntegrationMappingTableName].Rows)
        {
          // The link is taken from each row, but the delete runs only once, so it only clears the
          // link of the first row.
          insertCommand.Parameters["@link"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row["gl_link_id"].ToString());

          // This block runs once, on the first row: it opens the connection, starts the
          // transaction, deletes the old mapping, and adds the parameters that only the insert
          // uses.
          if (!bDeleted)
          {
            sql = sql_delete;

            insertCommand.CommandText = sql;
            if (connection.State != ConnectionState.Open)
            {
              connection.Open();
            }

            transaction = connection.BeginTransaction();
            insertCommand.Transaction = transaction;

            insertCommand.ExecuteNonQuery();

            bDeleted = true;

            insertCommand.Parameters.Add("@source",SqlDbType.Int);
            insertCommand.Parameters.Add("@dest",SqlDbType.Int);
            insertCommand.Parameters.Add("@source_start",SqlDbType.Int);
            insertCommand.Parameters.Add("@source_end",SqlDbType.Int);
            insertCommand.Parameters.Add("@item_id",SqlDbType.Int);
            insertCommand.Parameters.Add("@update_seg_labels",SqlDbType.SmallInt);
          }

          sql = insert_sql;
          insertCommand.CommandText = sql;
          // Each field is parsed as an integer. A blank or non-numeric value throws
          // FormatException, which rolls back the delete and all earlier inserts.
          insertCommand.Parameters["@source"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationMappingSourceField].ToString());
          insertCommand.Parameters["@dest"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationMappingDestField].ToString());
          insertCommand.Parameters["@source_start"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationMappingSourceStartField].ToString());
          insertCommand.Parameters["@source_end"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationMappingSourceEndField].ToString());
          insertCommand.Parameters["@item_id"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row["default_item"].ToString());
          insertCommand.Parameters["@update_seg_labels"].Value = 
            System.Data.SqlTypes.SqlInt16.Parse(row[IntegrationMappingUpdateLabelsField].ToString());

          if (connection.State != ConnectionState.Open)
          {
            connection.Open();
          }

          insertCommand.ExecuteNonQuery();

        }
        // transaction is null only when the mapping table had no rows, in which case nothing was
        // written.
        if (transaction != null)
        {
          transaction.Commit();
        }
        insertCommand.Connection.Close();
      }
      catch (SqlException Ex1)
      {
        string sMessage = Ex1.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "StoreIntegrationMapping", connection);
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "StoreIntegrationMapping", connection);
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "StoreIntegrationMapping", connection); 
      }
      finally
      {
        connection.Close();
      }
      return 1;
    }
    #endregion

    #region Get/save integration settings
    /// <summary>
    /// A non-negative iLink reads one link's settings ordered by setting_type; a negative iLink
    /// reads every link of the entity ordered by link and then setting_type. On error the exception
    /// is only logged, and an empty DataSet is returned.
    /// </summary>
    public static DataSet GetIntegrationSettings(DataSet dSessionSet, int iLink, SqlConnection connection)
    {
      DataSet dSet = new DataSet();

      decimal parse_SessionId;
      int iEntity;
      int iUser;

      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }

      SqlDataAdapter myCommand = new SqlDataAdapter();

      string sql = "select * from gl_integration_settings where entity_id=@entity_id ";

      if (iLink >= 0)
      {
        sql += " and gl_link_id=@link_id order by setting_type";
      }
      else
      {
        sql += " order by gl_link_id,setting_type";
      }

      SqlCommand myCommandSelect = new SqlCommand(sql,connection);
      myCommandSelect.Parameters.Add("@entity_id", SqlDbType.Int);
      myCommandSelect.Parameters["@entity_id"].Value = iEntity;
      // The @link_id parameter is only added when the SQL text refers to it.
      if (iLink >= 0)
      {
        myCommandSelect.Parameters.Add("@link_id", SqlDbType.Int);
        myCommandSelect.Parameters["@link_id"].Value = iLink;
      }


      myCommand.SelectCommand = myCommandSelect;
      myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

      try
      {
        myCommand.Fill(dSet,IntegrationSettingsTableName);
      }
      catch (SqlException Ex1)
      {
        string sMessage = Ex1.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationSettings", connection);
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationSettings", connection);
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetIntegrationSettings", connection); 
      }
      finally
      {
        connection.Close();
      }
  
      return dSet;
    }

    /// <summary>
    /// For each options row, deletes that link's settings and inserts setting types 0 to 5. Types 0
    /// to 2 are the book, year and period filters, each stored as one row per comma-separated item
    /// or as "*" when empty. Types 3 to 5 are the run, integrate-segments and integrate-balances
    /// flags, stored as numeric values. Everything runs in one transaction.
    /// </summary>
    private static void SaveIntegrationSettings(DataSet dSessionSet, DataSet dOptionsSet, SqlConnection connection)
    {
      decimal parse_SessionId;
      int iEntity;
      int iUser;

      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }
      
      string sqlDelete = "delete gl_integration_settings where entity_id=@entity and gl_link_id=@link";
      // The insert is positional, so gl_integration_settings must keep the column order entity,
      // link, type, number, string.
      string sqlInsert = "insert into gl_integration_settings values(@entity,@link,@setting_type,@numeric_value,@string_value)";

      string sql = sqlDelete;
      SqlCommand insertCommand = new SqlCommand(sql, connection);

      insertCommand.Parameters.Add("@entity",SqlDbType.Int);
      insertCommand.Parameters["@entity"].Value = iEntity;

      insertCommand.Parameters.Add("@link",SqlDbType.Int);

      SqlTransaction transaction = null;
      try
      {
        // Setting types are numbered by how many times the counter is incremented below, so
        // reordering the blocks changes which type number each option is stored under.
        int iSettingType = -1;

        foreach (DataRow row in dOptionsSet.Tables["IntegrationOptions"].Rows)
        {
          iSettingType = -1;

          sql = sqlDelete;

          insertCommand.Parameters["@link"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationOptionsLinkSeq].ToString());

          insertCommand.CommandText = sql;
          if (connection.State != ConnectionState.Open)
          {
            connection.Open();
          }

          // The transaction is started on the first options row only, so every link's delete and
          // inserts commit or roll back together.
          if (transaction == null)
          {
            transaction = connection.BeginTransaction();
            insertCommand.Transaction = transaction;
          }

          insertCommand.ExecuteNonQuery();

          // string = gl books filter
          sql = sqlInsert;
          string sString = row[IntegrationOptionsFilterBookField].ToString();

          // The insert parameters are added fresh for each options row and removed at the end of
          // it, so the next row's Add calls start from a collection without them.
          SqlParameter parmString = insertCommand.Parameters.Add("@string_value",SqlDbType.NVarChar,24);
          SqlParameter parmNumber = insertCommand.Parameters.Add("@numeric_value",SqlDbType.Int);
          SqlParameter parmType = insertCommand.Parameters.Add("@setting_type",SqlDbType.Int);
          insertCommand.CommandText = sql;

          // The counter goes from -1 to 0, so the book filter is type 0, years 1, periods 2, run
          // flag 3, segments 4 and balances 5.
          iSettingType++;
          insertCommand.Parameters["@setting_type"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());

          insertCommand.Parameters["@numeric_value"].Value = 0;
          // An empty filter is stored as a single "*" row. "A,B" is stored as two type-0 rows with
          // "A" and "B". Items are not trimmed, so "A, B" stores " B".
          if (sString == "")
          {
            string sFilter = "*";
            insertCommand.Parameters["@string_value"].Value = 
              new System.Data.SqlTypes.SqlString(sFilter);
            insertCommand.ExecuteNonQuery();
          }
          else
          {
            // Each item becomes its own row with the same setting_type and a numeric_value of 0.
            string[] items = sString.Split(new char[]{','});

            foreach(string item in items)
            {
              insertCommand.Parameters["@string_value"].Value = 
                new System.Data.SqlTypes.SqlString(item);
              insertCommand.ExecuteNonQuery();
            }
          }

          // string = gl years filter

          sString = row[IntegrationOptionsFilterYearField].ToString();
          insertCommand.CommandText = sql;
          // The statement text and numeric value are reassigned, but the type number moves on to 1
          // for the year filter.
          iSettingType++;
          insertCommand.Parameters["@setting_type"].Value =
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());
          insertCommand.Parameters["@numeric_value"].Value = 0;
          if (sString == "")
          {
            string sFilter = "*";
            insertCommand.Parameters["@string_value"].Value = 
              new System.Data.SqlTypes.SqlString(sFilter);
            insertCommand.ExecuteNonQuery();
          }
          else
          {
            string[] items = sString.Split(new char[]{','});

            foreach(string item in items)
            {
              insertCommand.Parameters["@string_value"].Value = 
                new System.Data.SqlTypes.SqlString(item);
              insertCommand.ExecuteNonQuery();
            }
          }

          // string = gl periods filter

          sString = row[IntegrationOptionsFilterPeriodField].ToString();
          insertCommand.CommandText = sql;
          // The period filter is type 2 and is split the same way as the book and year filters.
          iSettingType++;
          insertCommand.Parameters["@setting_type"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());
          insertCommand.Parameters["@numeric_value"].Value = 0;
          if (sString == "")
          {
            string sFilter = "*";
            insertCommand.Parameters["@string_value"].Value = 
              new System.Data.SqlTypes.SqlString(sFilter);
            insertCommand.ExecuteNonQuery();
          }
          else
          {
            string[] items = sString.Split(new char[]{','});

            foreach(string item in items)
            {
              insertCommand.Parameters["@string_value"].Value = 
                new System.Data.SqlTypes.SqlString(item);
              insertCommand.ExecuteNonQuery();
            }
          }

          // run flag

          insertCommand.CommandText = sql;
          // The flag settings store an empty string and put the option's value, parsed as an
          // integer, into numeric_value; a non-integer flag throws and rolls back every link.
          iSettingType++;

          insertCommand.Parameters["@setting_type"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());

          insertCommand.Parameters["@string_value"].Value = 
            new System.Data.SqlTypes.SqlString("");
          insertCommand.Parameters["@numeric_value"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationOptionsRunFlag].ToString());

          insertCommand.ExecuteNonQuery();
  
          // integrate segments 
          
    
          insertCommand.CommandText = sql;
          // Integrate-segments is type 4.
          iSettingType++;

          insertCommand.Parameters["@setting_type"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());

          insertCommand.Parameters["@string_value"].Value = 
            new System.Data.SqlTypes.SqlString("");
          insertCommand.Parameters["@numeric_value"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationOptionsIntegrateSegmentsField].ToString());

          insertCommand.ExecuteNonQuery();

          // integrate balances 

          insertCommand.CommandText = sql;
          // Integrate-balances is type 5, the last type written for each link.
          iSettingType++;

          insertCommand.Parameters["@setting_type"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(iSettingType.ToString());

          insertCommand.Parameters["@string_value"].Value = 
            new System.Data.SqlTypes.SqlString("");
          insertCommand.Parameters["@numeric_value"].Value = 
            System.Data.SqlTypes.SqlInt32.Parse(row[IntegrationOptionsIntegrateBalancesField].ToString());

          insertCommand.ExecuteNonQuery();

          // Removing the three parameters lets the next options row add them again under the same
          // names.
          insertCommand.Parameters.Remove(parmString);
          insertCommand.Parameters.Remove(parmNumber);
          insertCommand.Parameters.Remove(parmType);
        }
        // transaction stays null only when the options table is empty, in which case no statement
        // ran.
        if (transaction != null)
        {
          transaction.Commit();
        }
        insertCommand.Connection.Close();
      }
      catch (SqlException Ex1)
      {
        // The handlers roll back everything written for all links and log the statement text in
        // use at the failure; the caller gets no error indication, since the method returns
        // nothing.
        string sMessage = Ex1.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "SaveIntegrationSettings", connection);
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "SaveIntegrationSettings", connection);
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        RollbackQuietly(transaction);
        LogEvent(dSessionSet,sql,sMessage, "SaveIntegrationSettings", connection); 
      }
      finally
      {
        connection.Close();
      }
    }

    /// <summary>
    /// Reads every link's settings for the entity along with each link's company_item. The inner
    /// join drops settings whose gl_link_id has no matching entity_gl_link sequence for the same
    /// entity. On error the exception is only logged, and an empty DataSet is returned.
    /// </summary>
    public static DataSet GetAutoIntegrateSettings(DataSet dSessionSet, SqlConnection connection)
    { 
      DataSet dSet = new DataSet();

      decimal parse_SessionId;
      int iEntity;
      int iUser;

      if (!ParseSessionSet(dSessionSet, out parse_SessionId, out iEntity, out iUser))
      {
        parse_SessionId = 0;
        iEntity = 0;
        iUser = -1;
      }

      SqlDataAdapter myCommand = new SqlDataAdapter();

      string sql = "select s.*,l.company_item from gl_integration_settings s inner join entity_gl_link l on s.gl_link_id = l.sequence and s.entity_id = l.entity_id where s.entity_id = @entity_id ";

      // The order matches GetIntegrationSettings with a negative link, so readers can walk
      // settings link by link in type order.
      sql += " order by gl_link_id,setting_type";

      SqlCommand myCommandSelect = new SqlCommand(sql,connection);
      myCommandSelect.Parameters.Add("@entity_id", SqlDbType.Int);
      myCommandSelect.Parameters["@entity_id"].Value = iEntity;


      myCommand.SelectCommand = myCommandSelect;
      myCommand.MissingSchemaAction = MissingSchemaAction.AddWithKey;

      try
      {
        myCommand.Fill(dSet,IntegrationSettingsTableName);
      }
      catch (SqlException Ex1)
      {
        string sMessage = Ex1.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetAutoIntegrateSettings", connection);
      }
      catch (ArgumentException Ex2)
      {
        string sMessage = Ex2.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetAutoIntegrateSettings", connection);
      }
      catch (Exception Ex3)
      {
        string sMessage = Ex3.Message;
        LogEvent(dSessionSet,sql,sMessage, "GetAutoIntegrateSettings", connection); 
      }
      finally
      {
        connection.Close();
      }
  
      return dSet;
    }
    #endregion

    /// <summary>
    /// Builds a session DataSet in the same column shape as a user session, holding one row:
    /// session 0, entity 0, user 0, activity type -1 and Windows user "System". The two info
    /// columns and the feature column stay null.
    /// </summary>
    public static DataSet CreateNonUserSession(SqlConnection connection)
    {
      // Create a new DataSet.
      System.Data.DataSet myDataSet = new DataSet();

      // Create one DataTable for the DataSet.
      DataTable sessionTable = new DataTable(SessionTableName);

      // Declare DataColumn and DataRow variables.
      DataColumn column;

      // Create new DataColumn, set DataType, ColumnName 
      // and add to DataTable.    
      column = new DataColumn();
      // Each column's type is resolved from its full .NET type name, so the row values below must
      // convert to decimal, int or string.
      column.DataType = System.Type.GetType("System.Decimal");
      column.ColumnName = "SessionId";
      column.ReadOnly = false;
      column.Unique = false;
      // Add the Column to the DataColumnCollection.
      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.Int32");
      column.ColumnName = "Entity";
      column.ReadOnly = false;
      column.Unique = false;
      column.AllowDBNull=true;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.Int32");
      column.ColumnName = "User";
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.Int32");
      column.ColumnName = SessionActivityTypeField;
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = SessionActivityInfo1Field;
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = SessionActivityInfo2Field;
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = SessionActivityFeatureField;
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      column = new DataColumn();
      column.DataType = System.Type.GetType("System.String");
      column.ColumnName = SessionWindowsUerField;
      column.ReadOnly = false;
      column.Unique = false;

      sessionTable.Columns.Add(column);

      // Create new DataRow objects and add to DataTable.
      DataRow sessionRow;
      
      // NewRow gives a row with the table's columns; it only becomes part of the table through
      // Rows.Add below.
      sessionRow = sessionTable.NewRow();

      int entity = 0;
      decimal session = (decimal) 0;
      
      sessionRow["SessionId"] = session;
      sessionRow["Entity"] = entity;
      sessionRow["User"] = 0;
      // The activity type -1 marks the row as having no activity.
      sessionRow[SessionActivityTypeField] = -1;
      sessionRow[SessionWindowsUerField] = "System";

      sessionTable.Rows.Add(sessionRow);

      // Merge copies the table, with its schema and the one row, into the DataSet under
      // SessionTableName.
      myDataSet.Merge(sessionTable);

      return myDataSet;
    }
  }
}
