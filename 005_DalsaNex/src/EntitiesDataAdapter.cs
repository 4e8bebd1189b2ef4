/*
 * Reads and saves entity-level settings on SQL Server: the license key with per-type user counts,
 * currency definitions, the fiscal calendar, optional detail column definitions and a color
 * palette. Every public method is static, and each read fills a new DataSet through a
 * SqlDataAdapter. Each public save takes a DataSet whose first table must carry the name that the
 * matching read gives it. Most methods first call KeepAlive and ParseSessionSet on the session
 * DataSet to get the entity and user ids, and fall back to defaults when parsing fails. Each query
 * or save runs inside a try: errors are passed to LogEvent and become a partial DataSet or an
 * integer result, and the finally closes the passed connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using NorneNia;

namespace DalsaNex
{

	public sealed partial class EntitiesDataAdapter : GarvizaDataAdapter
	{
		//constants for entities
		//entity gl tables
		private const string GLLinkTableName="gl_links";
		private const string GLIntegrationsTableName="gl_integrations";
		//entity table

		private const string EntitiesTableName="Entities";
		private const string EntitiesNameField="name";
		private const string EntitiesLicenseKeyField="license_key";
		private const string EntitiesMessageField="message";
		private const string EntitiesDisabledField="disabled";
		private const string EntitiesReadOnlyField="readonly";
		private const string EntitiesIDField="entity_id";
		private const string EntitiesCodeField="entity_code";
		private const string EntitiesAdminRoleField="admin_role";
		private const string EntitiesDefaultBGImageField="default_bgfile_name";
		private const string EntitiesStatusField="status";
		//entity_roles table
		private const string EntityRolesTableName="Roles";
		private const string EntityCurrentTreeIDField="current_tree_scenario_id";
		private const string EntityArchiveTreeIDField="archive_tree_scenario_id";
		private const string EntitiesIsGLLinkedField="is_gl_linked";
		private const string EntitiesGLLinkIDField="gl_link_id";
		private const string EntitiesGLEntityCodeField="gl_entity_code";
		private const string EntitiesGLCompanyCodeField="company_code";
		private const string EntitiesGLCompanyLabelField="company_label";
		private const string EntitiesGLCompanyItemField="company_item";
		private const string EntitiesDBEIDField="dbeid";
		private const string EntitiesGLSegSeparatorField="gl_segment_separator";
		private const string EntitiesCustomSeparatorField="custom_separator";
		private const string EntitiesUseCompanyField="use_company";
		private const string EntityDefaultCurrencyField="currency_default";
		//Entity GL LInks
		private const string EntityGLLinkTableName="entity_gl_links";
		private const string EntityGLLinkSequenceField="sequence";
		private const string EntityGLLinkIDField="gl_link_id";
		private const string EntityGLCodeField="gl_entity_code";
		private const string EntityGLInactiveField="inactive";
		private const string EntityGLCommentField="gl_link_comment";

		//image file constants for entity logo
		private const string EntityImageTableName="ImageFile";
		private const string EntityImageField="FileStream";

		/// <summary>
		/// Table name given to the key row that GetLicense returns; UpdateLicenseKey returns 0 for
		/// any set whose first table has another name. The two field names after it are the aliases
		/// of the literal columns in GetLicense's select.
		/// </summary>
		private const string LicenseKeyTableName="License";
		private const string LicenseKeyExpiredField="license_expired";
		private const string LicenseKeyExpiresInField="license_expires_in";

		/// <summary>
		/// Name and column aliases of the per-license-type user count table that GetLicense adds;
		/// they match the aliases in its group-by query.
		/// </summary>
		private const string LicenseCountTableName="LicenseCount";
		private const string LicenseCountType="license_type";
		private const string LicenseCount="the_count";
		//constants for batch and gltrans to detect if system is being used.
		private const string BatchStatusField="status";
		private const string BatchTableName="batches";
		private const string SetLocksTableName="set_locks";
		private const string GLItemsListTableName="gl_items_list";
		private const string NumberFormatsTableName="number_formats";
		private const string NumberFormatsStatusField="status";
		private const string NumberFormatsCommentField="comment";
		private const string NumberFormatsNameField="format_name";
		private const string NumberFormatsFormatStringField="format_string";
		private const string NumberFormatsInactiveField="inactive";
		private const string NumberFormatsIDField="format_id";
		private const string NumberFormatsEntityIDField="entity_id";
		/// <summary>
		/// CalendarTableName is only a DataSet table name. GetExchangeRates fills a table of this
		/// name from gl_calendar, and UpdateExchangeRates accepts only a set whose first table
		/// bears it. The description, end date, period and year fields name the columns that save
		/// reads.
		/// </summary>
		private const string CalendarTableName="calendar";
		private const string CalendarDescriptionField="description";
		private const string CalendarEndDateField="end_date";
		private const string CalendarPeriodField="fiscal_period";
		private const string CalendarYearField="fiscal_year";
		private const string CalendarPeriodEndDateField="period_end_date";

		/// <summary>
		/// Names of the four tables GetDetailColumns fills, one per query, in this order.
		/// </summary>
		private const string DetailColumnsTable="transaction_attr";
		private const string HRDetailColumnsTable="hr_attr";
		private const string CapDetailColumnsTable="cap_attr";
		private const string LineItemDetailColumnsTable="lineitem_attr";

		/// <summary>
		/// CurrencyTableName is both the database table and the DataSet table name, so a set
		/// returned by GetCurrencyDef or GetEntityCurrencyDef passes the name check in
		/// UpdateCurrencyDef.
		/// </summary>
		private const string CurrencyTableName="currency_definition";
		private const string CurrencyCodeField="code";
		private const string CurrencyLabelField="label";
		private const string CurrencySymbolField="currency_symbol";
		private const string CurrencyDefaultField="currency_default";
		private const string CurrencyUnitField="currency_unit";
		private const string CurrencyInactiveField="inactive";

		private const string ExchangeRatesTableName="exchange_rates";

		private const string IntegrationSettingsTableName="integration_options";

		private const string IntegrationMappingTableName="gl_mapping";
		private const string IntegrationMappingLinkField="gl_link_id";
		private const string IntegrationMappingSourceField="source_segment";
		private const string IntegrationMappingDestField="dest_segment";
		private const string IntegrationMappingSourceStartField="source_start";
		private const string IntegrationMappingSourceEndField="source_end";
		private const string IntegrationMappingDefaultField="default_item";
		private const string IntegrationMappingUpdateLabelsField="update_seg_labels";

		private const string ImportSpecListTableName="import_spec_header";
		private const string ImportSpecificationTableName="import_specifications";
		private const string ImportSpecStatusField="status";
		private const string ImportSpecNameField="specification_name";
		private const string ImportSpecTypeField="specification_type";
		private const string ImportSpecItemField="specification_item";
		private const string ImportSpecSubItemField="specification_subitem";
		private const string ImportSpecNumericValueField="numeric_value";
		private const string ImportSpecStringValueField="string_value";
		private const string ImportSpecItemTypeField="item_type";

		/// <summary>
		/// Table name given to the stored procedure result in GetColors.
		/// </summary>
		private const string ColorsTableName="colors";
		private const string ColorsColorIDField="color_id";
		private const string ColorsForecolorField="forecolor";
		private const string ColorsBackcolorField="backcolor";
		private const string ColorsSingleColorField="single_color";
		private const string ColorsStatusField="status";
// Static members only
		private EntitiesDataAdapter()	{}

		/// <summary>
		/// Get the license key along with counts of license usage for the given entity/if
		/// </summary>
		/// <param name="dSessionSet">Dataset with Session information</param>
		/// <param name="connection">Connection Object</param>
		/// <returns></returns>
		public static DataSet GetLicense(DataSet dSessionSet,SqlConnection connection)
		{
			SqlDataAdapter sqlDataAdapter=new SqlDataAdapter();
			string strSQL="";
			DataSet myDataSet=new DataSet();

			// AddWithKey also applies the schema's read-only flags, so literal and computed
			// columns may come back read only; the code below unlocks the ones it writes.
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			
			try
			{
				// The stored procedure runs before any read, on a connection opened here if
				// needed, so the counts read at the end see its effects.
				strSQL="UpdateLicenseTypes";
				SqlCommand sqlCommand=new SqlCommand(strSQL,connection);
				sqlCommand.CommandType=CommandType.StoredProcedure;
				if (sqlCommand.Connection.State!=ConnectionState.Open)
				{sqlCommand.Connection.Open();};
				sqlCommand.ExecuteNonQuery();

				// Reads the key row of entity 0 with two literal columns: license_expired starts
				// at 0 and license_expires_in at -1, and these values stay when the row count is
				// not exactly one.
				strSQL="select license_key, 0 license_expired,-1 license_expires_in from entities where entity_id=0";
				SqlCommand mySelectCommand=new SqlCommand(strSQL,connection);
				sqlDataAdapter.SelectCommand=mySelectCommand;
				sqlDataAdapter.Fill(myDataSet,LicenseKeyTableName);
				// Assigning to a read-only DataColumn throws, so both literal columns are made
				// writable before the license branches below set them.
				myDataSet.Tables[LicenseKeyTableName].Columns[LicenseKeyExpiredField].ReadOnly=false;
				myDataSet.Tables[LicenseKeyTableName].Columns[LicenseKeyExpiresInField].ReadOnly=false;
				// Only a single key row is examined; with zero or several rows the literal
				// defaults are returned untouched.
				if (myDataSet.Tables[LicenseKeyTableName].Rows.Count==1)
				{
					DataRow entitiesRow;
					entitiesRow=myDataSet.Tables[LicenseKeyTableName].Rows[0];
					string license=entitiesRow[EntitiesLicenseKeyField].ToString();
					license=license.Trim();
					// A trimmed key of exactly 41 characters gets the fixed suffix appended before
					// it is checked. Neither the stored value nor the returned row's key is
					// changed by this step.
					if (license.Length==41)
					{
						license=license+"-WZHQ0-MKZU0";
					}
					// An empty key is replaced by a trial key. That key is written to entity 0 and
					// placed in the returned row only when exactly one database row was updated.
					// Either way the row reports not expired, with 30 in license_expires_in.
					if (license.Length==0)
					{
						license=NorneNia.LicenseValidator.GetTrialLicense();
						if (UpdateLicenseKeyInternal(dSessionSet,license,connection)==1)
						{
							entitiesRow[EntitiesLicenseKeyField]=license;
						}
						entitiesRow[LicenseKeyExpiredField]=0;
						entitiesRow[LicenseKeyExpiresInField]=30;
					}
					else
					{
						// The integer from IsKeyExpired sets both fields: any nonzero value marks
						// the key as not expired and is returned as license_expires_in, while 0
						// marks it expired. For example 12 gives expired 0 and expires_in 12; 0
						// gives expired 1 and expires_in 0.
						int annualTrialExpires=NorneNia.LicenseValidator.IsKeyExpired(license);
						if (annualTrialExpires!=0)
						{
							entitiesRow[LicenseKeyExpiredField]=0;
						}
						else
						{
							entitiesRow[LicenseKeyExpiredField]=1;
						}
						entitiesRow[LicenseKeyExpiresInField]=annualTrialExpires;
					}
				}
				//count for each license type
				strSQL="select license_type,convert(int,count(*)) the_count from users group by license_type";
				SqlCommand myCountCommand=new SqlCommand(strSQL,connection);
				sqlDataAdapter.SelectCommand=myCountCommand;
				sqlDataAdapter.Fill(myDataSet,LicenseCountTableName);
				// Both count columns are made writable, so edits to these rows in the returned set
				// do not throw.
				myDataSet.Tables[LicenseCountTableName].Columns[LicenseCountType].ReadOnly=false;
				myDataSet.Tables[LicenseCountTableName].Columns[LicenseCount].ReadOnly=false;
			}
			catch (SqlException sqle)
			{
				// A failure at any step is logged with the SQL text in use at the time and ends
				// the reads; the DataSet is returned with whatever tables were filled before it.
				string strError=sqle.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetLicense",connection);

				int errorNumber=sqle.Number;
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetLicense",connection);
			}
			catch (System.Exception e)
			{
				string strError=e.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetLicense",connection);

			}
			finally
			{
				// The connection is closed here even if the caller opened it.
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Validate the key set before updating it
		/// </summary>
		/// <param name="dSessionSet">Dataset with Session information</param>
		/// <param name="updateSet">Update Dataset</param>
		/// <param name="connection">Connection Object</param>
		/// <returns></returns>
		public static int UpdateLicenseKey(DataSet dSessionSet,DataSet updateSet,SqlConnection connection)
		{
			// Only the first table's name is checked. A set whose first table is not License, or
			// whose License table is empty, returns 0 without touching the database.
			if (updateSet.Tables[0].TableName!=LicenseKeyTableName)
			{
				return 0;
			}
			if (updateSet.Tables[LicenseKeyTableName].Rows.Count==0)
			{
				return 0;
			}

			KeepAlive(dSessionSet,connection);

			// Rows are tried in order, and the first key whose validation text starts with "1" is
			// stored. Later rows are ignored, and if none passes the method returns 0. The key is
			// used as given, without the trim and suffix step of GetLicense.
			foreach (DataRow key in updateSet.Tables[LicenseKeyTableName].Rows)
			{
				string license=key[EntitiesLicenseKeyField].ToString();
				if (NorneNia.LicenseValidator.ValidateLicense(license).Substring(0,1)=="1")
				{

					// Returns the rows updated by UpdateLicenseKeyInternal, so a caller sees 0
					// when entity 0 has no row or the update fails.
					return UpdateLicenseKeyInternal(dSessionSet,license,connection);
				}
			}
			return 0;
		}

		/// <summary>
		/// Update the key for this entity
		/// </summary>
		/// <param name="dSessionSet">Dataset with Session information</param>
		/// <param name="strLicenseKey">String value of Key</param>
		/// <param name="connection">Connection Object</param>
		/// <returns></returns>
		private static int UpdateLicenseKeyInternal(DataSet dSessionSet,string strLicenseKey,SqlConnection connection)
		{
			// Called by GetLicense for a new trial key and by UpdateLicenseKey for a validated
			// one. The key always goes to the entities row with entity_id 0, whatever entity the
			// session names.
			int recordsAffected=0;

			SqlDataAdapter updateDataAdapter=new SqlDataAdapter();
			string strSQL="update entities set license_key=@license_key WHERE entity_id=0";
			SqlCommand updateCommand=new SqlCommand(strSQL,connection);

			// The key is declared NVarChar(250) and travels as a parameter, not spliced into the
			// SQL text.
			updateCommand.Parameters.Add("@license_key",SqlDbType.NVarChar, 250);

			try
			{
				updateCommand.Parameters["@license_key"].Value=new SqlString(strLicenseKey);

				updateDataAdapter.UpdateCommand=updateCommand;
				updateDataAdapter.UpdateCommand.Connection=connection;
				if (updateDataAdapter.UpdateCommand.Connection.State!=ConnectionState.Open)
				{updateDataAdapter.UpdateCommand.Connection.Open();}
				// The adapter only holds the command, which is run directly through
				// ExecuteNonQuery; the result is the number of rows updated.
				recordsAffected +=updateDataAdapter.UpdateCommand.ExecuteNonQuery();
				updateDataAdapter.UpdateCommand.Connection.Close();

			}
			catch (SqlException sqle)
			{
				// Errors are logged and the count reached so far is returned, which is 0 unless
				// the update itself already ran.
				string strError=sqle.Message;

				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,strSQL,strError,"UpdateLicenseKeyInternal",connection);

				return recordsAffected;
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,strSQL,strError,"UpdateLicenseKeyInternal",connection);
				return recordsAffected;
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,strSQL,strError,"UpdateLicenseKeyInternal",connection);

				return recordsAffected;
			}
			finally
			{
				// Closing here also closes the connection GetLicense is using; its later Fill
				// reopens it.
				connection.Close();
			}

			return recordsAffected;
		}

		/// <summary>
		/// Get a list of currency definitions for a particular Entity
		/// </summary>
		/// <param name="dSessionSet">Session Dataset</param>
        /// <param name="iEntityLookup">Entity Id</param>
        /// <param name="bActiveOnly">Return only active currencies</param>
		/// <param name="connection">Connection object</param>
		/// <returns></returns>
		public static DataSet GetEntityCurrencyDef(DataSet dSessionSet, int iEntityLookup, Boolean bActiveOnly, SqlConnection connection)
		{
            // The session is parsed, but the query filters on the iEntityLookup argument rather
            // than on the session entity.
            KeepAlive(dSessionSet, connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
            if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
            {
                iActiveUser_id=0;
                iEntity_id=0;
                iUser_id=-1;
            };
            SqlDataAdapter sqlDataAdapter=new SqlDataAdapter();
            string strSQL= "select * from currency_definition where entity_id=@entity_id ";
			// The active filter must be appended before the order by clause; with bActiveOnly true
			// the text becomes ...where entity_id=@entity_id  and inactive=0 order by code.
			if(bActiveOnly)
			{
				strSQL = strSQL+" and inactive=0";
			}
			strSQL=strSQL+" order by code";
			SqlCommand sqlCommand=new SqlCommand(strSQL,connection);
            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntityLookup;

			sqlDataAdapter.SelectCommand=sqlCommand;
			DataSet myDataSet=new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			
			try
			{
				// On error the failure is logged and the DataSet is returned as far as Fill got.
				sqlDataAdapter.Fill(myDataSet,CurrencyTableName);
			}
			catch (SqlException sqle)
			{
				string strError=sqle.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetEntityCurrencyDef",connection);
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetEntityCurrencyDef",connection);
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				LogEvent(dSessionSet,strSQL,strError,"GetEntityCurrencyDef",connection);

			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}


		/// <summary>
		/// Get a list of currency definitions for a particular Entity
		/// </summary>
		/// <param name="dSessionSet">Session Dataset</param>
		/// <param name="connection">Connection object</param>
		/// <returns></returns>
		public static DataSet GetCurrencyDef(DataSet dSessionSet,Boolean bActiveOnly,SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
			// A failed parse falls back to entity 0, so the query then reads the currencies stored
			// under entity_id 0.
			if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
			{
				iActiveUser_id=0;
				iEntity_id=0;
				iUser_id=-1;
			};

			SqlDataAdapter sqlDataAdapter=new SqlDataAdapter();
			string strSQL="select * from currency_definition where entity_id=@entity_id ";
			if(bActiveOnly)
			{
				strSQL = strSQL+" and inactive=0";
			}
			// The order puts the default currency first (currency_default descending), then active
			// before inactive rows, then sorts by code. For example, a default USD, an active EUR
			// and an inactive AUD come back as USD, EUR, AUD.
			strSQL = strSQL+" order by currency_default desc,inactive,code";

			SqlCommand sqlCommand=new SqlCommand(strSQL,connection);
			sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntity_id;
			sqlDataAdapter.SelectCommand=sqlCommand;
			DataSet myDataSet=new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			
			try
			{
				sqlDataAdapter.Fill(myDataSet,CurrencyTableName);
			}
			catch (SqlException sqle)
			{
				string strError=sqle.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetCurrencyDef",connection);
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetCurrencyDef",connection);
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				LogEvent(dSessionSet,strSQL,strError,"GetCurrencyDef",connection);

			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

		/// <summary>
		/// Update Currencey definitions
		/// </summary>
		/// <param name="dSessionSet">Dataset with Session information</param>
		/// <param name="updateSet">Update Dataset</param>
		/// <param name="connection">Connection Object</param>
		/// <returns></returns>
		public static int UpdateCurrencyDef(DataSet dSessionSet,DataSet updateSet,SqlConnection connection)
		{
			// Saving replaces the whole set: every currency of the session entity is deleted and
			// each row is inserted again, in one transaction.
			if (updateSet.Tables[0].TableName!=CurrencyTableName)
			{
				return 0;
			}
			// An empty table returns 0 before the delete, so saving an empty set cannot clear the
			// entity's currencies.
			if (updateSet.Tables[CurrencyTableName].Rows.Count==0)
			{
				return 0;
			}
			
			KeepAlive(dSessionSet,connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
			// Unlike the reads, a failed session parse ends the save with 0, so no rows are
			// deleted.
			if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
			{
				iActiveUser_id=0;
				iEntity_id=0;
				iUser_id=-1;
				return 0;
			};
			SqlDataAdapter updateDataAdapter=new SqlDataAdapter();
			// One SqlCommand serves both steps: it first deletes by @entityid, then its text is
			// switched to the insert, which reuses the same @entityid value.
			string deleteStr="delete currency_definition where entity_id=@entityid";
			SqlCommand updateCommand=new SqlCommand(deleteStr,connection);
			int recordsAffected=0;

			updateCommand.Parameters.Add("@entityid",SqlDbType.Int);
			updateCommand.Parameters["@entityid"].Value=iEntity_id;		
			SqlTransaction transaction=null;
			try
			{
				updateDataAdapter.UpdateCommand=updateCommand;
				updateDataAdapter.UpdateCommand.Connection=connection;
				if (updateDataAdapter.UpdateCommand.Connection.State!=ConnectionState.Open)
				{updateDataAdapter.UpdateCommand.Connection.Open();}
				// The transaction starts after the connection is open and before the delete, and
				// the command is enlisted in it; every insert below runs on the same command and
				// so inside the same transaction.
				transaction=connection.BeginTransaction();
				updateCommand.Transaction=transaction;
				// recordsAffected starts with the number of deleted rows and each insert adds its
				// count, so replacing 3 stored currencies with 4 rows returns 7 on success.
				recordsAffected +=updateDataAdapter.UpdateCommand.ExecuteNonQuery();

				//create parameters at once since they don't change
				updateCommand.Parameters.Add("@code",SqlDbType.NVarChar, 10);
				updateCommand.Parameters.Add("@label",SqlDbType.NVarChar, 80);
				updateCommand.Parameters.Add("@currency_symbol",SqlDbType.NVarChar, 4);
				updateCommand.Parameters.Add("@currency_default",SqlDbType.SmallInt);
				updateCommand.Parameters.Add("@currency_unit",SqlDbType.SmallInt);
				updateCommand.Parameters.Add("@inactive",SqlDbType.SmallInt);

				// The insert lists no columns, so the values must match the table's column order:
				// entity id, code, label, symbol, default flag, unit, inactive flag.
				deleteStr="insert into currency_definition values(@entityid,@code,@label,@currency_symbol,@currency_default,@currency_unit,@inactive)";

				updateDataAdapter.UpdateCommand.CommandText=deleteStr;

				//cycle thru the rows and save them

				foreach (DataRow thisCurrency in updateSet.Tables[CurrencyTableName].Rows)
				{
					// A failing row rolls the delete and the rows before it back, is logged, and
					// ends the save.
					try
					{

						// Each row is inserted under the session entity id, whatever entity_id the
						// incoming row carries.
						updateCommand.Parameters["@code"].Value=new SqlString(thisCurrency[CurrencyCodeField].ToString());
						updateCommand.Parameters["@label"].Value=new SqlString(thisCurrency["label"].ToString());
						updateCommand.Parameters["@currency_symbol"].Value=new SqlString(thisCurrency[CurrencySymbolField].ToString());
                        // The three flags are read through ToString and parsed as 16-bit integers.
                        // A null cell gives an empty string, the parse throws, and the save ends
                        // through the general catch with 0.
                        updateCommand.Parameters["@currency_default"].Value = SqlInt16.Parse(thisCurrency["currency_default"].ToString());
                        updateCommand.Parameters["@currency_unit"].Value = SqlInt16.Parse(thisCurrency[CurrencyUnitField].ToString());
                        updateCommand.Parameters["@inactive"].Value = SqlInt16.Parse(thisCurrency["inactive"].ToString());
                                               

						if (updateDataAdapter.UpdateCommand.Connection.State!=ConnectionState.Open)
						{updateDataAdapter.UpdateCommand.Connection.Open();}
						recordsAffected +=updateDataAdapter.UpdateCommand.ExecuteNonQuery();


					}
					catch (System.ArgumentException ae)
					{
						string strError=ae.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
						return 0;
					}
					catch (System.Data.SqlClient.SqlException sqle2)
					{
						string strError=sqle2.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
						// A SQL error replaces the running count with the SQL error number. The
						// caller then sees the error number of the failing row rather than a row
						// count.
						recordsAffected=sqle2.Number;
						return recordsAffected;
					}
					catch (System.Exception e)
					{
						string strError=e.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
						return 0;
					}
				}
				// Commit runs only after every row has been inserted, and the activity log entry
				// follows it.
				transaction.Commit();

				/* log activity*/
				LogActivity(dSessionSet,"Currency Definition",2,connection,false);

			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
				return recordsAffected;
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				string strError=sqle.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
				// A SQL failure outside the row loop, such as when opening the connection, in the
				// delete or in the commit, also returns the SQL error number; other errors return
				// the count reached so far.
				recordsAffected=sqle.Number;
				return recordsAffected;
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateCurrencyDef",connection);
				return recordsAffected;
			}
			finally
			{
				connection.Close();
			}
			return recordsAffected;
		}

		/// <summary>
		/// Get a list of Exchange Rate dates for the current entity and fiscal year
		/// </summary>
		/// <param name="dSessionSet">Session Dataset</param>
		/// <param name="connection">Connection object</param>
		/// <returns></returns>
		public static DataSet GetExchangeRates (DataSet dSessionSet,SqlConnection connection)
		{
			// Reads the gl_calendar periods of the session entity and falls back to entity 0 when
			// parsing fails.
			KeepAlive(dSessionSet,connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
			if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
			{
				iActiveUser_id=0;
				iEntity_id=0;
				iUser_id=-1;
			};

			SqlDataAdapter sqlDataAdapter=new SqlDataAdapter();
			// Each calendar period is left joined to the gl_year row of the same entity and year
			// whose current_period equals it, after rows with current_period 0 are filtered out.
			// Through isnull, gl_default is 1 for a year's current period and 0 for every other
			// period: if current_period is 3, period 3 gets 1 and periods 1, 2 and 4 get 0. The
			// month name and the month, day and year parts of end_date come back as separate
			// columns.
			string strSQL="select c.fiscal_period,c.fiscal_year,c.description,c.end_date,datename(month,end_date) month_name,isnull(y.gl_default,0) gl_default, datepart(month,c.end_date) end_date_month,datepart(day,c.end_date) end_date_day,datepart(year,c.end_date) end_date_year from gl_calendar c left join (select entity_id,1 gl_default,fiscal_year,current_period from gl_year where current_period<>0) y on c.entity_id=y.entity_id and c.fiscal_year=y.fiscal_year and c.fiscal_period=y.current_period where c.entity_id=@entity_id order by c.fiscal_year,c.fiscal_period";

			SqlCommand sqlCommand=new SqlCommand(strSQL,connection);
			sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntity_id;
			sqlDataAdapter.SelectCommand=sqlCommand;
			DataSet myDataSet=new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			
			try
			{
				// The table is named calendar, the name UpdateExchangeRates requires, so the
				// filled set can be edited and sent back; the derived columns are not read on
				// save.
				sqlDataAdapter.Fill(myDataSet,CalendarTableName);
			}
			catch (SqlException sqle)
			{
				string strError=sqle.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetCalendar",connection);
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetCalendar",connection);
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				LogEvent(dSessionSet,strSQL,strError,"GetCalendar",connection);

			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}


		/// <summary>
		/// Update Exchange Rate dates for the current entity and fiscal year
		/// </summary>
		/// <param name="dSessionSet">Dataset with Session information</param>
		/// <param name="updateSet">Update Dataset</param>
		/// <param name="connection">Connection Object</param>
		/// <returns></returns>
		public static int UpdateExchangeRates(DataSet dSessionSet,DataSet updateSet,SqlConnection connection)
		{
			if (updateSet.Tables[0].TableName!=CalendarTableName)
			{
				return 0;
			}
			// An empty calendar table returns 0 before the delete, so an empty set never clears
			// the stored periods.
			if (updateSet.Tables[CalendarTableName].Rows.Count==0)
			{
				return 0;
			}
			
			KeepAlive(dSessionSet,connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
			if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
			{
				iActiveUser_id=0;
				iEntity_id=0;
				iUser_id=-1;
				return 0;
			};
			SqlDataAdapter updateDataAdapter=new SqlDataAdapter();
			// Saving replaces the whole calendar of the session entity: delete everything, then
			// insert each row, in one transaction.
			string deleteStr="delete gl_calendar where entity_id=@entityid";
			SqlCommand updateCommand=new SqlCommand(deleteStr,connection);
			int recordsAffected=0;

			updateCommand.Parameters.Add("@entityid",SqlDbType.Int);
			updateCommand.Parameters["@entityid"].Value=iEntity_id;		
			SqlTransaction transaction=null;
			try
			{
				updateDataAdapter.UpdateCommand=updateCommand;
				updateDataAdapter.UpdateCommand.Connection=connection;
				if (updateDataAdapter.UpdateCommand.Connection.State!=ConnectionState.Open)
				{updateDataAdapter.UpdateCommand.Connection.Open();}
				// As in UpdateCurrencyDef, the delete and every insert share one command and one
				// transaction. The result is the deleted plus inserted row count, or a SQL error
				// number.
				transaction=connection.BeginTransaction();
				updateCommand.Transaction=transaction;
				recordsAffected +=updateDataAdapter.UpdateCommand.ExecuteNonQuery();

				//create parameters at once since they don't change
				updateCommand.Parameters.Add("@period",SqlDbType.Int);
				updateCommand.Parameters.Add("@year",SqlDbType.Int);
				updateCommand.Parameters.Add("@description",SqlDbType.NVarChar, 250);
				// The end date is sent as text and cast to datetime by SQL Server. Date values are
				// sent in ISO 8601 form, which the server reads the same under any date settings.
				updateCommand.Parameters.Add("@enddate",SqlDbType.NVarChar, 250);
				// The positional insert supplies entity, period, year, description, the end date
				// as datetime, and an integer form of the same date from SQL Server's datetime to
				// int conversion. It depends on gl_calendar having its columns in that order.
				deleteStr="insert into gl_calendar values(@entityid,@period,@year,@description,cast(@enddate as datetime),convert(int,cast(@enddate as datetime)))";

				updateDataAdapter.UpdateCommand.CommandText=deleteStr;

				//cycle thru the rows and save them

				foreach (DataRow thisCalendar in updateSet.Tables[CalendarTableName].Rows)
				{
					// A failing period rolls the whole save back, is logged and ends it; a SQL error
					// returns the error number as in UpdateCurrencyDef, any other error 0.
					try
					{
						updateCommand.Parameters["@description"].Value=new SqlString(thisCalendar["description"].ToString());
						object endDate=thisCalendar[CalendarEndDateField];
						// A DateTime cell is formatted with the invariant culture; any other
						// value, such as a string, is sent as its ToString text for the server to
						// cast.
						updateCommand.Parameters["@enddate"].Value=new SqlString(endDate is DateTime ? ((DateTime)endDate).ToString("s",CultureInfo.InvariantCulture) : endDate.ToString());
						// Period and year are parsed from their text; a null or non-numeric cell
						// throws and ends the save with 0.
						updateCommand.Parameters["@period"].Value=SqlInt32.Parse(thisCalendar[CalendarPeriodField].ToString());
                        updateCommand.Parameters["@year"].Value = SqlInt32.Parse(thisCalendar[CalendarYearField].ToString());

                        updateDataAdapter.UpdateCommand = updateCommand;
						updateDataAdapter.UpdateCommand.Connection=connection;
						if (updateDataAdapter.UpdateCommand.Connection.State!=ConnectionState.Open)
						{updateDataAdapter.UpdateCommand.Connection.Open();}
						recordsAffected +=updateDataAdapter.UpdateCommand.ExecuteNonQuery();


					}
					catch (System.ArgumentException ae)
					{
						string strError=ae.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
						return 0;
					}
					catch (System.Data.SqlClient.SqlException sqle2)
					{
						string strError=sqle2.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
						recordsAffected=sqle2.Number;
						return recordsAffected;
					}
					catch (System.Exception e)
					{
						string strError=e.Message;
						RollbackQuietly(transaction);
						//log error to notify admin
						//notify admin about last error
						LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
						return 0;
					}
				}
				// Commit runs only after all periods have been inserted; the activity is then
				// logged under Calendar.
				transaction.Commit();

				/* log activity*/
				LogActivity(dSessionSet,"Calendar",2,connection,false);

			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
				return recordsAffected;
			}
			catch (System.Data.SqlClient.SqlException sqle)
			{
				string strError=sqle.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
				recordsAffected=sqle.Number;
				return recordsAffected;
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				RollbackQuietly(transaction);
				//log error to notify admin
				//notify admin about last error
				LogEvent(dSessionSet,deleteStr,strError,"UpdateExchangeRates",connection);
				return recordsAffected;
			}
			finally
			{
				connection.Close();
			}
			return recordsAffected;
		}

		/// <summary>
		/// Get Optional detail columns
		/// </summary>
		/// <param name="dSessionSet">Session Dataset</param>
		/// <param name="connection">Connection object</param>
		/// <returns></returns>
		public static DataSet GetDetailColumns (DataSet dSessionSet,SqlConnection connection)
		{
			KeepAlive(dSessionSet,connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
			if (ParseSessionSet(dSessionSet,out iActiveUser_id,out iEntity_id,out iUser_id)==false)
			{
				iActiveUser_id=0;
				iEntity_id=0;
				iUser_id=-1;
			};

			SqlDataAdapter sqlDataAdapter=new SqlDataAdapter();
			// The first query reads the entity's transaction columns (attr_type 0) and adds a
			// constant smallint dtype of 0. This gives the table the same four columns as the
			// three budget tables filled next.
			string strSQL="select col_num,name,label,convert(smallint,0) dtype from transaction_attr where entity_id=@entity_id and attr_type=0 order by col_num";

			SqlCommand sqlCommand=new SqlCommand(strSQL,connection);
			sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
			sqlCommand.Parameters["@entity_id"].Value=iEntity_id;
			sqlDataAdapter.SelectCommand=sqlCommand;
			DataSet myDataSet=new DataSet();
			sqlDataAdapter.MissingSchemaAction=MissingSchemaAction.AddWithKey;
			
			try
			{
                //GL Trans
				sqlDataAdapter.Fill(myDataSet, DetailColumnsTable);
                //HR
                sqlDataAdapter.SelectCommand.CommandText = strSQL = "select col_num,name,label,dtype from p_pln.budget_attr where entity_id=0 and attr_type=1 order by col_num";
                // Each following query replaces the command text and is also assigned to strSQL,
                // so a logged error shows the query that failed. These budget_attr queries use a
                // literal entity_id of 0 with attr_type 1, 2 and 3, and do not reference the
                // @entity_id parameter still on the command.
                sqlDataAdapter.Fill(myDataSet, HRDetailColumnsTable);
                //Capital
                sqlDataAdapter.SelectCommand.CommandText = strSQL = "select col_num,name,label,dtype from p_pln.budget_attr where entity_id=0 and attr_type=2 order by col_num";
                sqlDataAdapter.Fill(myDataSet, CapDetailColumnsTable);
                //Line Item
                sqlDataAdapter.SelectCommand.CommandText = strSQL = "select col_num,name,label,dtype from p_pln.budget_attr where entity_id=0 and attr_type=3 order by col_num";
                sqlDataAdapter.Fill(myDataSet, LineItemDetailColumnsTable);
			}
			catch (SqlException sqle)
			{
				// A failure stops the remaining fills; the tables filled before it are still
				// returned.
				string strError=sqle.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetDetailColumns",connection);
			}
			catch (System.ArgumentException ae)
			{
				string strError=ae.Message;

				LogEvent(dSessionSet,strSQL,strError,"GetDetailColumns",connection);
			}
			catch (System.Exception e)
			{
				string strError=e.Message;
				LogEvent(dSessionSet,strSQL,strError,"GetDetailColumns",connection);

			}
			finally
			{
				connection.Close();
			}
			return myDataSet;
		}

        /// <summary>
        /// Get a color palette
        /// </summary>
        /// <param name="dSessionSet">Session Dataset</param>
        /// <param name="connection">Connection object</param>
        /// <returns></returns>
        public static DataSet GetColors(DataSet dSessionSet, SqlConnection connection)
        {
            // When the session cannot be parsed, entity 0 and user -1 are passed to the stored
            // procedure.
            KeepAlive(dSessionSet, connection);decimal iActiveUser_id;int iEntity_id;int iUser_id;
            if (ParseSessionSet(dSessionSet, out iActiveUser_id, out iEntity_id, out iUser_id)==false)
            {
                iActiveUser_id=0;
                iEntity_id=0;
                iUser_id=-1;
            };
            SqlDataAdapter sqlDataAdapter = new SqlDataAdapter();
            string strSQL = "p_base.GetUserColors";
            SqlCommand sqlCommand = new SqlCommand(strSQL, connection);
            sqlCommand.Parameters.Add("@entity_id", SqlDbType.Int);
            sqlCommand.Parameters["@entity_id"].Value = iEntity_id;
            sqlCommand.Parameters.Add("@user_id", SqlDbType.Int);
            sqlCommand.Parameters["@user_id"].Value = iUser_id;
            sqlDataAdapter.SelectCommand = sqlCommand;
            // The command type is set after the adapter takes the command; both refer to the same
            // object, so the Fill below runs it as a stored procedure.
            sqlDataAdapter.SelectCommand.CommandType = CommandType.StoredProcedure;
            DataSet myDataSet = new DataSet();
            sqlDataAdapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

            try
            {
                sqlDataAdapter.Fill(myDataSet, ColorsTableName);
                // AddWithKey can leave status read only; it is made writable so rows in the
                // returned table can be changed without throwing.
                myDataSet.Tables[ColorsTableName].Columns["status"].ReadOnly = false;
            }
            catch (SqlException sqle)
            {
                string strError = sqle.Message;

                LogEvent(dSessionSet, strSQL, strError, "GetColors", connection);
            }
            catch (System.ArgumentException ae)
            {
                string strError = ae.Message;

                LogEvent(dSessionSet, strSQL, strError, "GetColors", connection);
            }
            catch (System.Exception e)
            {
                string strError = e.Message;
                LogEvent(dSessionSet, strSQL, strError, "GetColors", connection);

            }
            finally
            {
                connection.Close();
            }
            return myDataSet;
        }
    }
}
