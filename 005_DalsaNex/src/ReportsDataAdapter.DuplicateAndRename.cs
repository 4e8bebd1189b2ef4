/*
 * Creates, copies and renames report definitions, report folders, report collections and published
 * reports in SQL Server for the entity and user read from the session DataSet. Each public method
 * calls KeepAlive, resolves the entity and user through ParseSessionSet, opens the passed
 * connection, runs parameterised statements and closes the connection in finally.
 * InsertReportDefinition and Duplicate pass the new report ID to InsertFolderRelationship. That
 * method expects the connection to be open already; it files the item under a folder, re-parents
 * dangling links and closes the connection itself. Exceptions inside the try blocks are logged
 * through LogEvent and not thrown, so the insert and copy methods signal failure only by returning
 * -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DalsaNex
{
	/// <summary>
	///	Class ReportsDataAdapter.
	/// Implements business rules that access the report definitions
	/// </summary>
	public sealed partial class ReportsDataAdapter : GarvizaDataAdapter
	{
		/// <summary>
		/// Files an item, either a report or a folder, under a parent in the plain or library
		/// folder tables. It then sets parent to -1 on every link in the entity whose parent is not
		/// in the matching master table; for libraries, a reportlib_id in reportreportfolder_map
		/// also counts as a valid parent. It never opens the connection, so the caller must pass it
		/// open, and its finally always closes it. Failures are logged under
		/// InsertReportFolderRelationship and not rethrown to the caller.
		/// </summary>
		private static void InsertFolderRelationship(int iEntity,
							int iRequestingUser, 
							int iNewFolder,
							int iParentFolder,
							bool bIsFolder,
							bool bLibrary,
							SqlConnection connection)
		{
			int iTablesReturned = 0;
			string strSQL = "";
			// The defaults select the report folder tables, and bLibrary swaps both names
			// together, so the insert and the orphan sweep always work on a matching pair.
			string strMasterTable = "report_folder_master";
			string strRelTable    = "reportfolders";

			if(bLibrary)
			{
				strMasterTable = "reportlib_folder_master";
				strRelTable = "reportlibfolders";
			}

			strSQL = "";
			try
			{		
				// Table names are concatenated into the text because they can't be parameters;
				// they come only from the two fixed pairs above.
				strSQL = "insert into " + strRelTable + "(entity_id,parent,child,child_is_folder) ";
				strSQL += "values(@entity,@parent,@child,@isFolder)";
				SqlDataAdapter insert = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				cm.Parameters.Add("@entity", SqlDbType.Int);
				cm.Parameters.Add("@parent", SqlDbType.Int);
				cm.Parameters.Add("@child",  SqlDbType.Int);
				cm.Parameters.Add("@isFolder",  SqlDbType.Int);
				cm.Parameters["@entity"].Value = iEntity;
				cm.Parameters["@parent"].Value = iParentFolder;
				cm.Parameters["@child"].Value  = iNewFolder;
				// child_is_folder is stored as an integer flag: 1 for a folder child and 0 for a
				// report.
				if(bIsFolder)
					cm.Parameters["@isFolder"].Value  = 1;
				else
					cm.Parameters["@isFolder"].Value  = 0;
				try
				{
					insert.InsertCommand = cm;
					insert.InsertCommand.Connection = connection;
					iTablesReturned = iTablesReturned + insert.InsertCommand.ExecuteNonQuery();

					// Orphan any folders or reports whose parent no longer exist
					strSQL = "update " + strRelTable + " set parent=-1 where entity_id=@entity and parent not in (select fid from " + strMasterTable + " where entity_id=@entity ";
					// Example: a link with parent 42, in an entity whose master table has no fid
					// 42 and, for libraries, whose map has no reportlib_id 42, gets parent -1.
					if(bLibrary)
					{
						strSQL += " union all select reportlib_id from reportreportfolder_map where entity_id=@entity";
					}
					strSQL += ")";
					// Reusing the insert command keeps @entity bound to the same value, which both
					// entity filters in the orphan update need.
					insert.InsertCommand.CommandText = strSQL;
					insert.InsertCommand.ExecuteNonQuery();

					// Update Path info for any report library folders
					if(bLibrary && bIsFolder)
					{
						strSQL = "UpdateFolderPath";
						SqlCommand cmdReturn = new SqlCommand(strSQL,connection);
                        cmdReturn.Parameters.Add("@entity", SqlDbType.Int);
                        cmdReturn.Parameters["@entity"].Value  = iEntity;
						// 0 = Report library
                        cmdReturn.Parameters.Add("@FolderType", SqlDbType.Int);
                        cmdReturn.Parameters["@FolderType"].Value  = 0;

						// StoredProcedure makes the command text be taken as a procedure name,
						// with @entity and @FolderType passed by name.
						cmdReturn.CommandType = CommandType.StoredProcedure;
						// The adapter only holds the command; ExecuteNonQuery runs it directly and
						// no fill takes place.
						insert.SelectCommand = cmdReturn;
						insert.SelectCommand.ExecuteNonQuery();
					}
				}
				catch (SqlException e) 
				{
					// strSQL holds whichever statement was assigned last, so the log records the
					// insert, the orphan update or the procedure name, whichever step failed.
					string strMessage = e.Message;
					LogEvent(iEntity,
						iRequestingUser,
						strSQL,
						strMessage,
						"InsertReportFolderRelationship",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(iEntity,
						iRequestingUser,
						strSQL,
						strMessage,
						"InsertReportFolderRelationship",
						connection);
				}
				catch (Exception e)
				{
					string strMessage = e.Message;
					LogEvent(iEntity,
						iRequestingUser,
						strSQL,
						strMessage,
						"InsertReportFolderRelationship",
						connection);
				}
				finally
				{
					// The connection is closed when control returns, even on success. Callers that
					// close it again in their own finally hit an already closed SqlConnection, and
					// Close allows that.
					connection.Close();
				}
			}
			catch (SqlException e) 
			{
				// These outer handlers catch failures raised while the command and its parameters
				// are being built, before any statement runs.
				string strMessage = e.Message;
				LogEvent(iEntity,
					iRequestingUser,
					strSQL,
					strMessage,
					"InsertReportFolderRelationship",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(iEntity,
					iRequestingUser,
					strSQL,
					strMessage,
					"InsertReportFolderRelationship",
					connection);
			}
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(iEntity,
					iRequestingUser,
					strSQL,
					strMessage,
					"InsertReportFolderRelationship",
					connection);
			}
			finally
			{
				connection.Close();
			}
		}


		/// <summary>
		/// Creates an active report row whose creator, modifier and owner are all the session user,
		/// files it under iParentFolder and returns its identity value. It returns 0 for an empty
		/// name and -1 when the insert fails and is logged. A failure while filing the report is
		/// logged inside InsertFolderRelationship and not rethrown, so the new ID is still
		/// returned.
		/// </summary>
		public static int InsertReportDefinition( DataSet dSessionSet, 
				int iParentFolder, string strReportID, string strReportName, SqlConnection connection)
		{
			// This check runs before KeepAlive and outside any try, so an empty name leads to no
			// database call and no log entry.
			if(strReportName.Length == 0) return 0;

			KeepAlive(dSessionSet, connection);

			// Need Report ID for folder update
			int iNewReportID = -1;
			int iTablesReturned = 0;
			string strSQL = "";
			decimal dCurSpid;
			int iEntity,iRequestingUser;
			// When the session data can't be parsed, the statements still run with entity 0 and
			// user -1.
			if(!ParseSessionSet(dSessionSet, out dCurSpid, out iEntity,out iRequestingUser))
			{
				dCurSpid = 0;
				iEntity=0;
				iRequestingUser=-1;
			}
			try
			{	
				strSQL = "insert into reports(";
				strSQL += "entity_id,name,label,created_by,modify_by,owner,inactive,modify_date"; 
				strSQL += ") values(";
				strSQL += "@entity,@name,@label,@user,@user,@user,@inactive,GETDATE()";
				// SCOPE_IDENTITY() in the same batch returns the identity this insert generated,
				// and the batch hands it back through the output parameter @report_id.
				strSQL += ") select @report_id=SCOPE_IDENTITY()";
				SqlDataAdapter insert = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				// @name takes the short report ID, up to 24 characters, and @label takes the
				// display name, up to 80; the single @user value fills created_by, modify_by and
				// owner.
				cm.Parameters.Add("@name", SqlDbType.NVarChar,24);
				cm.Parameters.Add("@label", SqlDbType.NVarChar,80);
				cm.Parameters.Add("@entity",  SqlDbType.Int);
				cm.Parameters.Add("@user", SqlDbType.Int);
				cm.Parameters.Add("@report_id", SqlDbType.Int);
				cm.Parameters["@report_id"].Direction = ParameterDirection.Output;
				cm.Parameters.Add("@inactive", SqlDbType.SmallInt);
				cm.Parameters["@user"].Value = iRequestingUser;
				cm.Parameters["@entity"].Value = iEntity;
				cm.Parameters["@name"].Value = strReportID;
				cm.Parameters["@label"].Value = strReportName;
				cm.Parameters["@inactive"].Value = 0;

				try
				{
					insert.InsertCommand = cm;
					insert.InsertCommand.Connection = connection;
					// This method opens the connection itself, and InsertFolderRelationship
					// depends on it still being open when it is called below.
					insert.InsertCommand.Connection.Open();
					iTablesReturned = iTablesReturned + insert.InsertCommand.ExecuteNonQuery();

					// Output parameter values can be read only after ExecuteNonQuery has
					// completed.
					iNewReportID = (int)cm.Parameters["@report_id"].Value;

					// Insert folder reference
					InsertFolderRelationship(iEntity,
						iRequestingUser, 
						iNewReportID,
						iParentFolder,
						false, false,
						connection
						);

				}
				catch (SqlException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"InsertReportDefinition",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"InsertReportDefinition",
						connection);
				}
				catch (Exception e)
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"InsertReportDefinition",
						connection);
				}
				finally
				{
					// InsertFolderRelationship may already have closed the connection, so this
					// Close can find it closed.
					connection.Close();
				}
			}
			catch (SqlException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"InsertReportDefinition",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"InsertReportDefinition",
					connection);
			}
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"InsertReportDefinition",
					connection);
			}
			finally
			{
				connection.Close();
			}
			return iNewReportID;
		}

		/// <summary>
		/// Renames a plain or library report folder, or a report, within the session entity. For a
		/// folder, only strItemLabel is written, into the folder name. For a report, strItemName
		/// becomes the name and strItemLabel the label. iNewReportID is never reassigned, so every
		/// path returns -1 and the outcome shows only in the log, under RenameReports.
		/// </summary>
		public static int Rename(DataSet dSessionSet, int iItemID, string strItemName, string strItemLabel,
			bool bIsFolder, bool bLibrary, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iNewReportID = -1;
			int iTablesReturned = 0;
			string strSQL = "";
			decimal dCurSpid;
			int iEntity,iRequestingUser;
			if(!ParseSessionSet(dSessionSet, out dCurSpid, out iEntity,out iRequestingUser))
			{
				dCurSpid = 0;
				iEntity=0;
				iRequestingUser=-1;
			}
			try
			{	
				if(bIsFolder)
				{
					if(bLibrary)
					{
						strSQL = "update reportlib_folder_master set name=@name where entity_id=@entity and fid=@item_id";
					}
					else
					{
						strSQL = "update report_folder_master set name=@name where entity_id=@entity and fid=@item_id";
					}
				}
				else
				{
					// Here @name carries the label and @id carries the short name. Example:
					// strItemName "R100" and strItemLabel "Sales" set name to R100 and label to
					// Sales.
					strSQL = "update reports set name=@id, label=@name where entity_id=@entity and report_id=@item_id";
				}
				SqlDataAdapter rename = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				cm.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				cm.Parameters.Add("@entity",  SqlDbType.Int);
				cm.Parameters.Add("@item_id", SqlDbType.Int);
				cm.Parameters["@name"].Value = strItemLabel;
				cm.Parameters["@entity"].Value = iEntity;
				cm.Parameters["@item_id"].Value = iItemID;
				// @id is bound only for reports, because only the reports statement refers to it.
				if(!bIsFolder)
				{
					cm.Parameters.Add("@id", SqlDbType.NVarChar,24);
					cm.Parameters["@id"].Value = strItemName;
				}

				try
				{
					rename.InsertCommand = cm;
					rename.InsertCommand.Connection = connection;
					rename.InsertCommand.Connection.Open();
					// An item ID or entity that matches no row updates zero rows without raising
					// an error, so the caller sees the same result as a success.
					iTablesReturned = iTablesReturned + rename.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				}
				catch (Exception e)
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			}
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			}
			finally
			{
				connection.Close();
			}
			return iNewReportID;
		}

		/// <summary>
		/// Follows the same pattern as Rename, but for report groups. A folder's name is set in
		/// report_group_folder_master; otherwise a collection's name and label are set in
		/// p_rpt.report_collections, keyed by report_group_id. It returns -1 on every path and logs
		/// failures under RenameCollection.
		/// </summary>
		public static int RenameCollection(DataSet dSessionSet, int iItemID, string strItemName, string strItemLabel,
			bool bIsFolder, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iNewReportID = -1;
			int iTablesReturned = 0;
			string strSQL = "";
			decimal dCurSpid;
			int iEntity,iRequestingUser;
			if(!ParseSessionSet(dSessionSet, out dCurSpid, out iEntity,out iRequestingUser))
			{
				dCurSpid = 0;
				iEntity=0;
				iRequestingUser=-1;
			}
			try
			{	
				if(bIsFolder)
				{
					strSQL = "update report_group_folder_master set name=@name where entity_id=@entity and fid=@item_id";
				}
				else
				{
					// As in Rename, @id holds strItemName for the name column and @name holds
					// strItemLabel for the label column.
					strSQL = "update p_rpt.report_collections set name=@id, label=@name where entity_id=@entity and report_group_id=@item_id";
				}
				SqlDataAdapter rename = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				cm.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				cm.Parameters.Add("@entity",  SqlDbType.Int);
				cm.Parameters.Add("@item_id", SqlDbType.Int);
				cm.Parameters["@name"].Value = strItemLabel;
				cm.Parameters["@entity"].Value = iEntity;
				cm.Parameters["@item_id"].Value = iItemID;
				if(!bIsFolder)
				{
					cm.Parameters.Add("@id", SqlDbType.NVarChar,24);
					cm.Parameters["@id"].Value = strItemName;
				}

				try
				{
					rename.InsertCommand = cm;
					rename.InsertCommand.Connection = connection;
					rename.InsertCommand.Connection.Open();
					iTablesReturned = iTablesReturned + rename.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameCollection",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameCollection",
						connection);
				}
				catch (Exception e)
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameCollection",
						connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameCollection",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameCollection",
					connection);
			}
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameCollection",
					connection);
			}
			finally
			{
				connection.Close();
			}
			return iNewReportID;
		}


		/// <summary>
		/// Sets display_label on every reportreport row that reportreport_map ties to library item
		/// iItemID in the session entity. It returns -1 on every path and logs under RenameReports,
		/// the same tag that Rename uses.
		/// </summary>
		public static int RenamePublishedReport(DataSet dSessionSet, int iItemID, string strItemLabel, decimal rundate, SqlConnection connection)
		{
			KeepAlive(dSessionSet, connection);

			int iNewReportID = -1;
			int iTablesReturned = 0;
			string strSQL = "";
			decimal dCurSpid;
			int iEntity,iRequestingUser;
			if(!ParseSessionSet(dSessionSet, out dCurSpid, out iEntity,out iRequestingUser))
			{
				dCurSpid = 0;
				iEntity=0;
				iRequestingUser=-1;
			}
			try
			{	
                // The join matches entity, report_id and rundate, so each map row for the item
                // updates only the report row with its own run date.
                strSQL = "update reportreport set display_label=@name from reportreport r inner join reportreport_map m on r.entity_id=m.entity_id and r.report_id=m.report_id and r.rundate=m.rundate where m.entity_id=@entity";
                strSQL += " and m.reportlib_id=@item_id";
				SqlDataAdapter rename = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				cm.Parameters.Add("@name", SqlDbType.NVarChar, 80);
				cm.Parameters.Add("@entity",  SqlDbType.Int);
				cm.Parameters.Add("@item_id", SqlDbType.Int);
                cm.Parameters.Add("@rundate", SqlDbType.Decimal);
                cm.Parameters["@name"].Value = strItemLabel;
                cm.Parameters["@entity"].Value = iEntity;
                cm.Parameters["@item_id"].Value = iItemID;
                cm.Parameters["@rundate"].Precision = 38;
                cm.Parameters["@rundate"].Scale = 15;
                cm.Parameters["@rundate"].Value = rundate;

                try
				{
					rename.InsertCommand = cm;
					rename.InsertCommand.Connection = connection;
					rename.InsertCommand.Connection.Open();
					iTablesReturned = iTablesReturned + rename.InsertCommand.ExecuteNonQuery();
				}
				catch (SqlException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				}
				catch (Exception e)
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"RenameReports",
						connection);
				}
				finally
				{
					connection.Close();
				}
			}
			catch (SqlException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			}
			catch (Exception e)
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"RenameReports",
					connection);
			}
			finally
			{
				connection.Close();
			}
			return iNewReportID;
		}

		/// <summary>
		/// Copies report iReportToCopy, within the session entity, to a new report with a new ID
		/// and name, stamped and owned by the session user. Its header, footer and override rows
		/// are copied in one transaction, and the copy is then filed under iParentFolder. It
		/// returns 0 for an empty name, -1 for a negative source ID or a failed copy, and otherwise
		/// the new report ID.
		/// </summary>
		public static int Duplicate(DataSet dSessionSet,
			int iParentFolder,
			string strNewReportID,
			string strReportName,
			int iReportToCopy,
			SqlConnection connection)
		{	
			if(strReportName.Length == 0) return 0;
			// Both early checks run before KeepAlive, so these returns make no database call.
			if(iReportToCopy < 0) return -1;

			KeepAlive(dSessionSet, connection);	
		
			// Need Report ID for folder update
			int iNewReportID = -1;
			int iTablesReturned = 0;
			string strSQL = "";
			decimal dCurSpid;
			int iEntity,iRequestingUser;
			if(!ParseSessionSet(dSessionSet, out dCurSpid, out iEntity,out iRequestingUser))
			{
				dCurSpid = 0;
				iEntity=0;
				iRequestingUser=-1;
			}
			try
			{	
				strSQL =  "insert into reports(";
				strSQL += "[entity_id],[name],[label],[lines],[columns],[modify_date],[created_by],[modify_by],[is_public],[owner],[inactive],[comment],";
				strSQL += "[unlock_code],[font],[forecolor],[backcolor],[left_margin],[right_margin],[top_margin],[bottom_margin],[page_orientation],[rpt_year],[rpt_period]";
				string strSeg = ""; // ex: "01";
				// Appends the 11 columns prompt_segment_id00 through prompt_segment_id10, padding
				// values below 10 with a leading 0. Example: x = 3 gives "0" + "3" =
				// prompt_segment_id03, and x = 10 gives "" + "10" = prompt_segment_id10.
				for(int x=0; x < 11; x++)
				{
					strSeg = ""; // ex: "01";
					if(x < 10)
					{
						strSeg = "0";
					}
					strSQL += ",prompt_segment_id" + strSeg + x.ToString();
				}
				strSQL += ",[prompt_book_code],[prompt_year],[prompt_period],[allow_chart],[default_chart],[chart_type],[chart_is_3d],[tree_scenario],[drill_order],";
				strSQL += "[number_format],[decimals],[rpt_use_current_year],[rpt_use_current_period],[rpt_use_default_yr_per],[rpt_reverse_signs],[rpt_suppress],[use_default_font],[calc_order],[rounding],[paper_size],[chart_data_labels],[chart_legend],[covered_single],[covered_plural],[use_default_covered],[format_order],[no_prompt_override],[rpt_suppress_cols],[rpt_allow_show_hidden],[no_runtime_options],[extra_column_space],[extra_line_space],[default_library_folder],[use_alt_label],[drilldown_type],[include_trans],[allow_expand],[excel_options],[print_scaling],[output_device],[output_filename],[show_code_on_drilldown],[show_drill_label],[include_detail_rows],[allow_detail_drilldown],[use_full_account_label],[show_elapsed_time],[use_datestamp_folder],[show_code_on_fullaccount],[switch_to_account_drill],"; 
				strSQL += "[prompt_lines],[freeze_columns],[tab_prefix],[allow_sidebar],[input_def_filter],[show_empty],[rounding_order],[suppress_dpr_on_drilldown],[allow_bud_details]) ";
				strSQL += "select ";
				// The select list must stay in the same order as the insert column list above it.
				// entity_id is copied from the source row rather than taken from the session, and
				// the source is matched on report_id within the session's entity, so the two agree.
				strSQL += "[entity_id],@name,@label,[lines],[columns],GETDATE(),@user,@user,[is_public],@user,[inactive],[comment],[unlock_code],[font],[forecolor],";
				strSQL += "[backcolor],[left_margin],[right_margin],[top_margin],[bottom_margin],[page_orientation],[rpt_year],[rpt_period]";
				// This is the same loop as in the insert list, so the 11 segment columns appear in
				// the same order on both sides.
				for(int x=0; x < 11; x++)
				{
					strSeg = ""; // ex: "01";
					if(x < 10)
					{
						strSeg = "0";
					}
					strSQL += ",prompt_segment_id" + strSeg + x.ToString();
				}
				strSQL += ",[prompt_book_code],[prompt_year],[prompt_period],[allow_chart],[default_chart],[chart_type],[chart_is_3d],[tree_scenario],[drill_order],";
				strSQL += "[number_format],[decimals],[rpt_use_current_year],[rpt_use_current_period],[rpt_use_default_yr_per],[rpt_reverse_signs],[rpt_suppress],[use_default_font],[calc_order],[rounding],[paper_size],[chart_data_labels],[chart_legend],[covered_single],[covered_plural],[use_default_covered],[format_order],[no_prompt_override],[rpt_suppress_cols],[rpt_allow_show_hidden],[no_runtime_options],[extra_column_space],[extra_line_space],[default_library_folder],[use_alt_label],[drilldown_type],[include_trans],[allow_expand],[excel_options],[print_scaling],[output_device],[output_filename],[show_code_on_drilldown],[show_drill_label],[include_detail_rows],[allow_detail_drilldown],[use_full_account_label],[show_elapsed_time],[use_datestamp_folder],[show_code_on_fullaccount],[switch_to_account_drill],"; 
				strSQL += "[prompt_lines],[freeze_columns],[tab_prefix],[allow_sidebar],[input_def_filter],[show_empty],[rounding_order],[suppress_dpr_on_drilldown],[allow_bud_details] ";
				// If no source row matches the report_id and entity, nothing is inserted and
				// SCOPE_IDENTITY() yields NULL. The int cast of @report_id below then throws,
				// which rolls the transaction back and leads to a return of -1.
				strSQL += "from reports where report_id=@source and entity_id=@entity select @report_id=SCOPE_IDENTITY()";
				SqlDataAdapter insert = new SqlDataAdapter();
				SqlCommand cm = new SqlCommand(strSQL,connection);
				cm.Parameters.Add("@name", SqlDbType.NVarChar,24);
				cm.Parameters.Add("@label", SqlDbType.NVarChar,80);
				cm.Parameters.Add("@user", SqlDbType.Int);
				cm.Parameters.Add("@source", SqlDbType.Int);
				cm.Parameters.Add("@report_id", SqlDbType.Int);
				cm.Parameters["@report_id"].Direction = ParameterDirection.Output;
				cm.Parameters.Add("@inactive", SqlDbType.SmallInt);
				cm.Parameters["@user"].Value = iRequestingUser;
				cm.Parameters["@name"].Value = strNewReportID;
				cm.Parameters["@label"].Value = strReportName;
				cm.Parameters["@inactive"].Value = 0;
				cm.Parameters["@source"].Value = iReportToCopy;
				cm.Parameters.Add("@entity", SqlDbType.Int);
				cm.Parameters["@entity"].Value = iEntity;

				try
				{
					insert.InsertCommand = cm;
					insert.InsertCommand.Connection = connection;
					insert.InsertCommand.Connection.Open();
					// The transaction can begin only on an open connection, and each command run
					// on it must have Transaction set. Because cm is reused for every copy
					// statement, setting it once covers them all.
					SqlTransaction tx = connection.BeginTransaction();
					cm.Transaction = tx;
					try
					{
					iTablesReturned = iTablesReturned + insert.InsertCommand.ExecuteNonQuery();

					iNewReportID = (int)cm.Parameters["@report_id"].Value;

					// Switching @report_id from output to input makes the new ID the value that
					// the following INSERT ... SELECT statements write in place of the source
					// report_id.
					cm.Parameters["@report_id"].Direction = ParameterDirection.Input;
					cm.Parameters["@report_id"].Value = iNewReportID;

					// Header and footer
					strSQL = "insert into report_headers select @report_id,[header_row_num],[left_text],[left_font],[left_forecolor],[left_backcolor],[center_text]";
                    strSQL += ",[center_font],[center_forecolor],[center_backcolor],[right_text],[right_font],[right_forecolor],[right_backcolor],[inactive],[comment],[left_use_default_font],[center_use_default_font],[right_use_default_font],";
                    strSQL += "[left_left_line_type],[left_left_line_thickness], [left_left_line_color],[left_right_line_type], [left_right_line_thickness],[left_right_line_color],[left_top_line_type], [left_top_line_thickness],[left_top_line_color],[left_bottom_line_type],[left_bottom_line_thickness], [left_bottom_line_color],";
                    strSQL += "[center_left_line_type],[center_left_line_thickness], [center_left_line_color],[center_right_line_type], [center_right_line_thickness],[center_right_line_color],[center_top_line_type], [center_top_line_thickness],[center_top_line_color],[center_bottom_line_type],[center_bottom_line_thickness], [center_bottom_line_color],";
                    strSQL += "[right_left_line_type],[right_left_line_thickness], [right_left_line_color],[right_right_line_type], [right_right_line_thickness],[right_right_line_color],[right_top_line_type], [right_top_line_thickness],[right_top_line_color],[right_bottom_line_type],[right_bottom_line_thickness], [right_bottom_line_color]";
                    // Header rows are chosen by report_id alone. No target column list is given,
                    // so the select list must follow the table's column order, with @report_id in
                    // first place.
                    strSQL += " from report_headers where report_id=@source";
					insert.InsertCommand.CommandText = strSQL;
					// Each copy runs as a separate statement inside the transaction begun above. If a
					// later step fails, the rows inserted by earlier steps are rolled back, the
					// failure is logged, and -1 is returned.
					insert.InsertCommand.ExecuteNonQuery();
					strSQL = "insert into report_footers select @report_id,[footer_row_num],[left_text],[left_font],[left_forecolor],[left_backcolor],[center_text]";
                    strSQL += ",[center_font],[center_forecolor],[center_backcolor],[right_text],[right_font],[right_forecolor],[right_backcolor],[inactive],[comment],[left_use_default_font],[center_use_default_font],[right_use_default_font],";
                    strSQL += "[left_left_line_type],[left_left_line_thickness], [left_left_line_color],[left_right_line_type], [left_right_line_thickness],[left_right_line_color],[left_top_line_type], [left_top_line_thickness],[left_top_line_color],[left_bottom_line_type],[left_bottom_line_thickness], [left_bottom_line_color],";
                    strSQL += "[center_left_line_type],[center_left_line_thickness], [center_left_line_color],[center_right_line_type], [center_right_line_thickness],[center_right_line_color],[center_top_line_type], [center_top_line_thickness],[center_top_line_color],[center_bottom_line_type],[center_bottom_line_thickness], [center_bottom_line_color],";
                    strSQL += "[right_left_line_type],[right_left_line_thickness], [right_left_line_color],[right_right_line_type], [right_right_line_thickness],[right_right_line_color],[right_top_line_type], [right_top_line_thickness],[right_top_line_color],[right_bottom_line_type],[right_bottom_line_thickness], [right_bottom_line_color]";
                    // Footers are copied exactly as headers are, with the same column layout and
                    // the same rule on column order.
                    strSQL += " from report_footers where report_id=@source";
					insert.InsertCommand.CommandText = strSQL;
					insert.InsertCommand.ExecuteNonQuery();

					// Overrides
					strSQL = "insert into p_rpt.report_override (entity_id, report_id, alt_lines, inactive, comment";
					// Builds 22 interleaved columns: segment_id00, expand_seg00, segment_id01,
					// expand_seg01, and so on up to segment_id10, expand_seg10. The select loop
					// below produces the identical sequence, so target and source columns line up.
					for(int x=0; x < 11; x++)
					{
						strSQL += ",segment_id";
						if(x < 10)
						{
							strSQL += "0";
						}
						strSQL += x.ToString();
						// segment column name
						strSQL += ",expand_seg";
						if(x < 10)
						{
							strSQL += "0";
						}
						strSQL += x.ToString();
					}

					// Unlike the header and footer copies, this one names its target columns;
					// entity_id comes from the source override row and report_id takes the new ID.
					strSQL += ") select entity_id,@report_id,alt_lines, inactive, comment";
					for(int x=0; x < 11; x++)
					{
						strSQL += ",segment_id";
						if(x < 10)
						{
							strSQL += "0";
						}
						strSQL += x.ToString();
						// segment column name
						strSQL += ",expand_seg";
						if(x < 10)
						{
							strSQL += "0";
						}
						strSQL += x.ToString();
					}
					strSQL += " from p_rpt.report_override where report_id=@source";

					insert.InsertCommand.CommandText = strSQL;
					insert.InsertCommand.ExecuteNonQuery();

					// The commit comes before InsertFolderRelationship, so filing the copy is
					// outside the transaction. A filing failure is logged there, and the committed
					// copy and its returned ID remain.
					tx.Commit();
					}
					catch
					{
						// Rolled back before the error is logged on this connection.
						iNewReportID = -1;
						RollbackQuietly(tx);
						// Rethrowing sends the error to the handlers below, which log it with
						// strSQL still holding the statement that failed.
						throw;
					}

					// Insert folder reference
					InsertFolderRelationship(iEntity,
							iRequestingUser, 
							iNewReportID,
							iParentFolder,
							false, false,
							connection
					);

				}
				catch (SqlException e) 
				{		
					// strSQL names the reports insert, or the header, footer or override copy,
					// whichever one was running when the failure occurred.
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"DuplicateReportDefinition",
						connection);
				} 
				catch (ArgumentException e) 
				{
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"DuplicateReportDefinition",
						connection);
				}
				catch (Exception e)
				{
					
					string strMessage = e.Message;
					LogEvent(dSessionSet,
						strSQL,
						strMessage,
						"DuplicateReportDefinition",
						connection);
				}
				finally
				{
					// This Close may find the connection already closed by
					// InsertFolderRelationship or by an earlier step.
					connection.Close();
				}
			}
			catch (SqlException e) 
			{		
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"DuplicateReportDefinition",
					connection);
			} 
			catch (ArgumentException e) 
			{
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"DuplicateReportDefinition",
					connection);
			}
			catch (Exception e)
			{
				
				string strMessage = e.Message;
				LogEvent(dSessionSet,
					strSQL,
					strMessage,
					"DuplicateReportDefinition",
					connection);
			}
			finally
			{
				connection.Close();
			}
			// After a failed copy this is -1, because the rollback handler resets it before
			// rethrowing.
			return iNewReportID;
		}
	}
}
