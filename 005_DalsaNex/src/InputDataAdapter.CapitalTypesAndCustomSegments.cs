/*
 * Writes edits to capital type definitions and to custom segments from an input-definition DataSet
 * back to SQL Server, one row at a time. Each method returns early if its table is missing or
 * empty, refreshes the session, and reads the caller's entity and user ids from the session set.
 * It then picks a delete, insert or update command for each row by its status column and runs it
 * on the shared connection. Per-row failures are logged and skipped rather than rethrown, and the
 * connection is closed after every row. Each method returns the total rows affected.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web.Security;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using DorraTra;

namespace DalsaNex
{
  public sealed partial class InputDataAdapter:GarvizaDataAdapter
  {
    #region UpdateInputDefCapitalTypes
    /// <summary>
    /// Returns the sum of ExecuteNonQuery counts for every capital type row that was deleted,
    /// inserted or updated without error; rows that throw add nothing, so the result can be lower
    /// than the number of changed rows.
    /// </summary>
    static public int UpdateInputDefCapitalTypes(DataSet dSessionSet,
                                                 DataSet dInputDef,
                                                 SqlConnection connection)
    {

      // A missing table and an empty table both return 0 before any database work, so KeepAlive
      // and the session lookup are skipped.
      if (dInputDef.Tables.IndexOf(InputCapitalTypesTableName) < 0)
        return 0;

      if (dInputDef.Tables[InputCapitalTypesTableName].Rows.Count == 0)
        return 0;

      // Runs before any command on the same connection; it takes the session set and the
      // connection, like the logging calls further down.
      KeepAlive(dSessionSet, connection);

      decimal userJDE; int userFID, createdByUserID;
      // userFID becomes entity_id on insert, and createdByUserID becomes created_by on insert and
      // modify_by on update; userJDE is read here but not used below.
      if (!ParseSessionSet(dSessionSet, out userJDE, out userFID, out createdByUserID))
      {
        userJDE = 0;
        userFID = 0;
        // Without a parsed session, inserts use entity_id 0 and both the insert and update
        // commands store -1 as the acting user.
        createdByUserID = -1;	// No login
      }

      // The adapter is never filled or updated as a whole; it only holds the three commands that
      // the loop runs directly with ExecuteNonQuery.
      SqlDataAdapter adapter = new SqlDataAdapter();
      string deleteSql = @"delete p_pln.capital_type_def where capital_type_uid=@capital_type_uid";

      // The column list is 10 fixed columns followed by 11 pairs of segment columns, 32 columns in
      // all, and the values list built below must match it in order.
      string insertSql = @"insert into p_pln.capital_type_def(entity_id, input_def_id, capital_type_uid,name,label,useful_life,depreciation_type,default_price,created_by,comment";
      // Segment suffixes are padded to two digits: i = 3 adds
      // "capital_seg_id03,depreciation_seg_id03", and i = 10 skips the padding and adds
      // "capital_seg_id10,depreciation_seg_id10", so the names run 00 through 10.
      for (int i = 0; i < 11; i++)
      {
        insertSql += ",capital_seg_id";
        if (i < 10)
          insertSql += "0";
        insertSql +=  i.ToString();
        insertSql += ",depreciation_seg_id";
        if (i < 10)
          insertSql += "0";
        insertSql += i.ToString();
      }
      // Placeholders follow the same order and the same padding as the column list above, so each
      // @capital_seg_idNN lines up with its column.
      insertSql += @")  values(@entity_id,@input_def_id,@capital_type_uid,@name,@label,@useful_life,@depreciation_type,@default_price,@created_by,@comment";
      for (int i = 0; i < 11; i++)
      {
        insertSql += ",@capital_seg_id";
        if (i < 10)
          insertSql += "0";
        insertSql +=  i.ToString();
        insertSql += ",@depreciation_seg_id";
        if (i < 10)
          insertSql += "0";
        insertSql += i.ToString();
      }
      insertSql += ")";

      // The update changes the descriptive fields and the 22 segment columns, sets modify_date on
      // the server, and leaves entity_id, input_def_id and capital_type_uid as they are.
      string updateSql ="update p_pln.capital_type_def set name=@name,label=@label,useful_life=@useful_life,depreciation_type=@depreciation_type,default_price=@default_price,modify_by=@modify_by,modify_date=GETDATE(),comment=@comment ";
      // Each pass appends two assignments, for example
      // ",capital_seg_id05=@capital_seg_id05,depreciation_seg_id05=@depreciation_seg_id05".
      for (int i = 0; i < 11; i++)
      {
        updateSql += ",capital_seg_id";
        if (i < 10)
          updateSql += "0";
        updateSql += i.ToString();
        updateSql += "=@capital_seg_id";
        if (i < 10)
          updateSql += "0";
        updateSql += i.ToString();
        updateSql += ",depreciation_seg_id";
        if (i < 10)
          updateSql += "0";
        updateSql += i.ToString();
        updateSql += "=@depreciation_seg_id";
        if (i < 10)
          updateSql += "0";
        updateSql += i.ToString();
      }
      // Rows are matched only by capital_type_uid, so each update touches the row with that guid
      // whatever its input definition.
      updateSql += " where capital_type_uid=@capital_type_uid";
      // Holds the text of the last command chosen; the catch blocks log it with the error, so a
      // row that fails before a branch assigns it logs the previous row's text or an empty string.
      string sqlString = "";

      adapter.DeleteCommand = new SqlCommand(deleteSql, connection);
      adapter.UpdateCommand = new SqlCommand(updateSql, connection);
      adapter.InsertCommand = new SqlCommand(insertSql, connection);

      // Each counter turns 0 into 1 the first time its branch runs, so every command gets its
      // parameter collection built once and later rows only replace the values.
      int iParamValueCount = 0, iParamNewCount = 0, iParamModifyCount = 0;
      int iRowsAffected = 0;

      // Rows are handled in table order, and a failure in one row does not stop the ones after it.
      foreach (DataRow drData in dInputDef.Tables[InputCapitalTypesTableName].Rows)
      {
        // Parse errors, bad guids, missing columns and SQL errors raised for this row are all
        // caught below, so the row is logged and skipped.
        try
        {
          string stringParam = "";
          // Status is parsed afresh in each else-if test; a status that matches none of
          // OBJ_REMOVED, OBJ_ADDED or OBJ_MODIFIED leaves the row untouched, and a non-numeric
          // status throws and goes to the catch.
          if (Int32.Parse(drData["status"].ToString()) == OBJ_REMOVED) //mark for delete
          {
            sqlString = adapter.DeleteCommand.CommandText = deleteSql;
            // The guid is the only parameter the delete statement needs.
            if (iParamValueCount == 0)
            {
              adapter.DeleteCommand.Parameters.Add("@capital_type_uid", SqlDbType.UniqueIdentifier);
              iParamValueCount += 1;
            }
            // SqlGuid.Parse throws on text that is not a guid, which sends the row to the catch
            // blocks before any SQL runs.
            adapter.DeleteCommand.Parameters["@capital_type_uid"].Value = SqlGuid.Parse(drData["capital_type_uid"].ToString());
            adapter.DeleteCommand.Connection = connection;
            // The finally block closes the connection after every row, so this reopens it for each
            // row that reaches this point.
            if (adapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.DeleteCommand.Connection.Open();
            iRowsAffected += adapter.DeleteCommand.ExecuteNonQuery();
            // 3 is the activity code passed for a delete; the insert branch passes 1 and the
            // update branch passes 2.
            LogActivity(dSessionSet, "Capital Types", 3, connection);
          }
          else if (Int32.Parse(drData["status"].ToString()) == OBJ_ADDED) //new
          {
            sqlString = adapter.InsertCommand.CommandText = insertSql;
            // The first inserted row adds 10 named parameters plus 22 segment parameters; the
            // NVarChar sizes 250, 24 and 80 apply to comment, name and label.
            if (iParamNewCount == 0)
            {
              adapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@capital_type_uid", SqlDbType.UniqueIdentifier);
              adapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
              adapter.InsertCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
              adapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
              adapter.InsertCommand.Parameters.Add("@useful_life", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@depreciation_type", SqlDbType.SmallInt);
              adapter.InsertCommand.Parameters.Add("@default_price", SqlDbType.Decimal);
              adapter.InsertCommand.Parameters.Add("@created_by", SqlDbType.Int);
              for (int i = 0; i < 11; i++)
              {
                stringParam = "@capital_seg_id";
                if (i < 10)
                  stringParam += "0";
                stringParam +=  i.ToString();
                adapter.InsertCommand.Parameters.Add(stringParam, SqlDbType.Int);
                stringParam = "@depreciation_seg_id";
                if (i < 10)
                  stringParam += "0";
                stringParam += i.ToString();
                adapter.InsertCommand.Parameters.Add(stringParam, SqlDbType.Int);
              }
              iParamNewCount += 1;
            }
            // Values are set by parameter name, so the order in which they were added does not
            // matter here.
            adapter.InsertCommand.Parameters["@entity_id"].Value = userFID;
            adapter.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drData["input_def_id"].ToString());
            adapter.InsertCommand.Parameters["@capital_type_uid"].Value = SqlGuid.Parse(drData["capital_type_uid"].ToString());
            adapter.InsertCommand.Parameters["@comment"].Value = new SqlString(drData["comment"].ToString());
            adapter.InsertCommand.Parameters["@name"].Value = new SqlString(drData["name"].ToString());
            adapter.InsertCommand.Parameters["@label"].Value = new SqlString(drData["label"].ToString());
            adapter.InsertCommand.Parameters["@useful_life"].Value = SqlInt32.Parse(drData["useful_life"].ToString());
            // Depreciation type and default price are read through column-name constants, while
            // the other fields use literal column names.
            adapter.InsertCommand.Parameters["@depreciation_type"].Value = SqlInt16.Parse(drData[InputCapitalTypesDepreciationType].ToString());
            adapter.InsertCommand.Parameters["@default_price"].Value = SqlDecimal.Parse(drData[InputCapitalTypesDefaultPrice].ToString());
            adapter.InsertCommand.Parameters["@created_by"].Value = createdByUserID;
            // The DataRow column names are the parameter names without "@", with the same
            // two-digit padding, for example "depreciation_seg_id07"; every one of the 22 columns
            // must hold an integer or the row fails.
            for (int i = 0; i < 11; i++)
            {
              stringParam = "capital_seg_id";
              if (i < 10)
                stringParam += "0";
              stringParam +=  i.ToString();
              adapter.InsertCommand.Parameters["@" + stringParam].Value = SqlInt32.Parse(drData[stringParam].ToString());
              stringParam = "depreciation_seg_id";
              if (i < 10)
                stringParam += "0";
              stringParam +=  i.ToString();
              adapter.InsertCommand.Parameters["@" + stringParam].Value = SqlInt32.Parse(drData[stringParam].ToString());
            }
            adapter.InsertCommand.Connection = connection;
            if (adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.InsertCommand.Connection.Open();
            // ExecuteNonQuery returns the count of rows the statement changed, normally 1 for an
            // insert, and that count is added to the total.
            iRowsAffected += adapter.InsertCommand.ExecuteNonQuery();
            // Logged only after the insert succeeds, because an exception skips straight to the
            // catch.
            LogActivity(dSessionSet, "Capital Types", 1, connection);
          }
          else if (Int32.Parse(drData["status"].ToString()) == OBJ_MODIFIED) //modify
          {
            // Builds the same parameter set as insert, with modify_by in place of created_by.
            sqlString = adapter.UpdateCommand.CommandText = updateSql;
            if (iParamModifyCount == 0)
            {
              adapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@capital_type_uid", SqlDbType.UniqueIdentifier);
              adapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
              adapter.UpdateCommand.Parameters.Add("@name", SqlDbType.NVarChar, 24);
              adapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
              adapter.UpdateCommand.Parameters.Add("@useful_life", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@depreciation_type", SqlDbType.SmallInt);
              adapter.UpdateCommand.Parameters.Add("@default_price", SqlDbType.Decimal);
              adapter.UpdateCommand.Parameters.Add("@modify_by", SqlDbType.Int);
              for (int i = 0; i < 11; i++)
              {
                stringParam = "@capital_seg_id";
                if (i < 10)
                  stringParam += "0";
                stringParam +=  i.ToString();
                adapter.UpdateCommand.Parameters.Add(stringParam, SqlDbType.Int);
                stringParam = "@depreciation_seg_id";
                if (i < 10)
                  stringParam += "0";
                stringParam += i.ToString();
                adapter.UpdateCommand.Parameters.Add(stringParam, SqlDbType.Int);
              }
              iParamModifyCount += 1;
            }
            // entity_id and input_def_id are filled here as on insert, although the update
            // statement does not name them.
            adapter.UpdateCommand.Parameters["@entity_id"].Value = userFID;
            adapter.UpdateCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drData["input_def_id"].ToString());
            adapter.UpdateCommand.Parameters["@capital_type_uid"].Value = SqlGuid.Parse(drData["capital_type_uid"].ToString());
            adapter.UpdateCommand.Parameters["@comment"].Value = new SqlString(drData["comment"].ToString());
            adapter.UpdateCommand.Parameters["@name"].Value = new SqlString(drData["name"].ToString());
            adapter.UpdateCommand.Parameters["@label"].Value = new SqlString(drData["label"].ToString());
            adapter.UpdateCommand.Parameters["@useful_life"].Value = SqlInt32.Parse(drData["useful_life"].ToString());
            adapter.UpdateCommand.Parameters["@depreciation_type"].Value = SqlInt16.Parse(drData[InputCapitalTypesDepreciationType].ToString());
            adapter.UpdateCommand.Parameters["@default_price"].Value = SqlDecimal.Parse(drData[InputCapitalTypesDefaultPrice].ToString());
            // Without a session this stores -1 as the modifier, the same fallback the insert uses.
            adapter.UpdateCommand.Parameters["@modify_by"].Value = createdByUserID;
            // Fills the same 22 segment values as the insert branch, read from the same padded
            // column names.
            for (int i = 0; i < 11; i++)
            {
              stringParam = "capital_seg_id";
              if (i < 10)
                stringParam += "0";
              stringParam += i.ToString();
              adapter.UpdateCommand.Parameters["@" + stringParam].Value = SqlInt32.Parse(drData[stringParam].ToString());
              stringParam = "depreciation_seg_id";
              if (i < 10)
                stringParam += "0";
              stringParam += i.ToString();
              adapter.UpdateCommand.Parameters["@" + stringParam].Value = SqlInt32.Parse(drData[stringParam].ToString());
            }
            adapter.UpdateCommand.Connection = connection;
            if (adapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.UpdateCommand.Connection.Open();
            // A guid that matches no stored row adds 0 here without raising an error, and the
            // activity is still logged.
            iRowsAffected += adapter.UpdateCommand.ExecuteNonQuery();
            LogActivity(dSessionSet, "Capital Types", 2, connection);
          }
        }
        catch (SqlException SqlExcep)
        {
          // The three catch blocks all do the same thing: they log the message with the last
          // command text under this method's name, then go on to the next row.
          string strException = SqlExcep.Message;

          LogEvent(dSessionSet, sqlString, strException, "UpdateInputDefCapitalTypes", connection);
        }
        catch (ArgumentException ArgExcep)
        {
          string strException = ArgExcep.Message;

          LogEvent(dSessionSet, sqlString,
             strException, "UpdateInputDefCapitalTypes", connection);
        }
        catch (Exception SqlExcep)
        {
          string strException = SqlExcep.Message;

          LogEvent(dSessionSet, sqlString,
             strException, "UpdateInputDefCapitalTypes", connection);
        }
        finally
        {
          // Runs for successful and failed rows alike, so the caller's connection is left closed
          // when the method returns, even if it came in open.
          connection.Close();
        }
      }

      // The total is returned even when some rows failed; errors show up only in the LogEvent
      // entries.
      return iRowsAffected;
    }
    #endregion

    #region UpdateInputDefCustomSegments
    /// <summary>
    /// Works like the capital type method, but for custom segments, which have fixed columns and no
    /// numbered segment series; returns the summed affected-row count.
    /// </summary>
    static public int UpdateInputDefCustomSegments(DataSet dSessionSet,
                                                   DataSet dInputDef,
                                                   SqlConnection connection)
    {
      // Missing or empty custom segment table means no session refresh and no database work.
      if (dInputDef.Tables.IndexOf(InputScreenCustomSegmentTableName) < 0)
        return 0;

      if (dInputDef.Tables[InputScreenCustomSegmentTableName].Rows.Count == 0)
        return 0;

      KeepAlive(dSessionSet, connection);

      decimal userJDE;
      int userFID, createdByUserID;
      // Falls back to entity 0 and user -1 when the session cannot be parsed; here only userFID is
      // bound to a parameter, as entity_id on insert.
      if (!ParseSessionSet(dSessionSet, out userJDE, out userFID, out createdByUserID))
      {
        userJDE = 0;
        userFID = 0;
        createdByUserID = -1;	// No login
      }

      SqlDataAdapter adapter = new SqlDataAdapter();
      // Deletes are matched only by custom_segment_uid.
      string deleteSql = @"delete p_pln.custom_segment where custom_segment_uid=@custom_segment_uid";

      // The eight columns map one-to-one to the eight parameters in the values clause on the next
      // line, in the same order.
      string insertSql = @"insert into p_pln.custom_segment(entity_id, input_def_id, segment_id,custom_segment_uid,code,label,line_id,comment) ";
      insertSql += " values(@entity_id,@input_def_id,@segment_id,@custom_segment_uid,@code,@label,@line_id,@comment)";

      // The update rewrites code, label, line_id and comment; segment_id, entity_id and
      // input_def_id stay unchanged on the stored row.
      string updateSql = "update p_pln.custom_segment set code=@code,label=@label,line_id=@line_id,comment=@comment ";
      updateSql += " where custom_segment_uid=@custom_segment_uid";
      // Holds the last chosen command text for the error log, so a failed status parse logs the
      // previous row's SQL or an empty string.
      string sqlString = "";

      adapter.DeleteCommand = new SqlCommand(deleteSql, connection);
      adapter.UpdateCommand = new SqlCommand(updateSql, connection);
      adapter.InsertCommand = new SqlCommand(insertSql, connection);

      // As above, each counter makes sure its command's parameters are added only once across the
      // whole loop.
      int iParamValueCount = 0, iParamNewCount = 0, iParamModifyCount = 0;
      int iRowsAffected = 0;

      foreach (DataRow drData in dInputDef.Tables[InputScreenCustomSegmentTableName].Rows)
      {
        try
        {
          // Statuses other than the three handled values fall through and the row is skipped
          // without logging.
          if (Int32.Parse(drData["status"].ToString()) == OBJ_REMOVED) //mark for delete
          {
            sqlString = adapter.DeleteCommand.CommandText = deleteSql;
            if (iParamValueCount == 0)
            {
              adapter.DeleteCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
              iParamValueCount += 1;
            }
            adapter.DeleteCommand.Parameters["@custom_segment_uid"].Value = SqlGuid.Parse(drData["custom_segment_uid"].ToString());
            adapter.DeleteCommand.Connection = connection;
            if (adapter.DeleteCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.DeleteCommand.Connection.Open();
            iRowsAffected += adapter.DeleteCommand.ExecuteNonQuery();
            // The segment number is read only after the delete has run, for the activity label;
            // for example, segment 4 is logged as "Custom Segment 4" with code 3. A non-integer
            // value here throws after the row is already deleted, so the delete counts in the
            // total but no activity is logged.
            int iCustomSegment = Int32.Parse(drData[InputScreenCustomSegmentSegmentField].ToString());
            LogActivity(dSessionSet, "Custom Segment " + iCustomSegment.ToString(),
               3, connection);
          }
          else if (Int32.Parse(drData["status"].ToString()) == OBJ_ADDED) //new
          {
            sqlString = adapter.InsertCommand.CommandText = insertSql;
            // The eight parameters cover every placeholder in the insert statement; comment, code
            // and label are sized 250, 24 and 80.
            if (iParamNewCount == 0)
            {
              adapter.InsertCommand.Parameters.Add("@entity_id", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
              adapter.InsertCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
              adapter.InsertCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
              adapter.InsertCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
              adapter.InsertCommand.Parameters.Add("@segment_id", SqlDbType.Int);
              adapter.InsertCommand.Parameters.Add("@line_id", SqlDbType.Int);
              iParamNewCount += 1;
            }
            adapter.InsertCommand.Parameters["@entity_id"].Value = userFID;
            adapter.InsertCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drData["input_def_id"].ToString());
            adapter.InsertCommand.Parameters["@custom_segment_uid"].Value = SqlGuid.Parse(drData["custom_segment_uid"].ToString());
            adapter.InsertCommand.Parameters["@comment"].Value = new SqlString(drData["comment"].ToString());
            adapter.InsertCommand.Parameters["@code"].Value = new SqlString(drData["code"].ToString());
            adapter.InsertCommand.Parameters["@label"].Value = new SqlString(drData["label"].ToString());
            // segment_id and line_id come through column-name constants; the same segment value is
            // parsed again below for the activity label.
            adapter.InsertCommand.Parameters["@segment_id"].Value = SqlInt32.Parse(drData[InputScreenCustomSegmentSegmentField].ToString());
            adapter.InsertCommand.Parameters["@line_id"].Value = SqlInt32.Parse(drData[InputScreenCustomSegmentLineIDField].ToString());
            adapter.InsertCommand.Connection = connection;
            if (adapter.InsertCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.InsertCommand.Connection.Open();
            iRowsAffected += adapter.InsertCommand.ExecuteNonQuery();
            int iCustomSegment = Int32.Parse(drData[InputScreenCustomSegmentSegmentField].ToString());
            LogActivity(dSessionSet, "Custom Segment " + iCustomSegment.ToString(),
               1, connection);
          }
          else if (Int32.Parse(drData["status"].ToString()) == OBJ_MODIFIED) //modify
          {
            // Adds all eight parameters, including some the update statement does not name, so the
            // names and types match the insert setup.
            sqlString = adapter.UpdateCommand.CommandText = updateSql;
            if (iParamModifyCount == 0)
            {
              adapter.UpdateCommand.Parameters.Add("@entity_id", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@input_def_id", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@custom_segment_uid", SqlDbType.UniqueIdentifier);
              adapter.UpdateCommand.Parameters.Add("@comment", SqlDbType.NVarChar, 250);
              adapter.UpdateCommand.Parameters.Add("@code", SqlDbType.NVarChar, 24);
              adapter.UpdateCommand.Parameters.Add("@label", SqlDbType.NVarChar, 80);
              adapter.UpdateCommand.Parameters.Add("@segment_id", SqlDbType.Int);
              adapter.UpdateCommand.Parameters.Add("@line_id", SqlDbType.Int);
              iParamModifyCount += 1;
            }
            // Every value is set for each row; entity_id, input_def_id and segment_id are filled
            // even though the update text does not use them.
            adapter.UpdateCommand.Parameters["@entity_id"].Value = userFID;
            adapter.UpdateCommand.Parameters["@input_def_id"].Value = SqlInt32.Parse(drData["input_def_id"].ToString());
            adapter.UpdateCommand.Parameters["@custom_segment_uid"].Value = SqlGuid.Parse(drData["custom_segment_uid"].ToString());
            adapter.UpdateCommand.Parameters["@comment"].Value = new SqlString(drData["comment"].ToString());
            adapter.UpdateCommand.Parameters["@code"].Value = new SqlString(drData["code"].ToString());
            adapter.UpdateCommand.Parameters["@label"].Value = new SqlString(drData["label"].ToString());
            adapter.UpdateCommand.Parameters["@segment_id"].Value = SqlInt32.Parse(drData[InputScreenCustomSegmentSegmentField].ToString());
            adapter.UpdateCommand.Parameters["@line_id"].Value = SqlInt32.Parse(drData[InputScreenCustomSegmentLineIDField].ToString());
            adapter.UpdateCommand.Connection = connection;
            if (adapter.UpdateCommand.Connection.State != System.Data.ConnectionState.Open)
              adapter.UpdateCommand.Connection.Open();
            iRowsAffected += adapter.UpdateCommand.ExecuteNonQuery();
            // Logged with code 2 after the update; an unmatched guid still reaches this line
            // because the update then reports 0 rows rather than throwing.
            int iCustomSegment = Int32.Parse(drData[InputScreenCustomSegmentSegmentField].ToString());
            LogActivity(dSessionSet, "Custom Segment " + iCustomSegment.ToString(),
               2, connection);
          }
        }
        catch (SqlException SqlExcep)
        {
          // Errors are recorded under this method's name with the last command text, and the loop
          // goes on to the next row.
          string strException = SqlExcep.Message;

          LogEvent(dSessionSet, sqlString,
             strException, "UpdateInputDefCustomSegments", connection);
        }
        catch (ArgumentException ArgExcep)
        {
          string strException = ArgExcep.Message;

          LogEvent(dSessionSet, sqlString,
             strException, "UpdateInputDefCustomSegments", connection);
        }
        catch (Exception SqlExcep)
        {
          string strException = SqlExcep.Message;

          LogEvent(dSessionSet, sqlString,
             strException, "UpdateInputDefCustomSegments", connection);
        }
        finally
        {
          // Closes the shared connection after each row; the next row reopens it through the state
          // checks before executing.
          connection.Close();
        }
      }

      // Failed rows add nothing, so the count can be lower than the number of rows marked as
      // changed.
      return iRowsAffected;
    }
    #endregion

  }
}
