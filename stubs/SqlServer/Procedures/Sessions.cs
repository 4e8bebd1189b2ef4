// Part of the SQL Server stand-in: the stored procedures of log-on and sessions (usersession,
// p_base.system_messages), written from their callers in UserDataAdapter and GarvizaDataAdapter.
namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// A message for every user that a session query names, from the user of session @session.
		const string MessageFrom = "insert into p_base.system_messages(entity_id,user_id,message_text,msg_from) select distinct s.entity_id,s.user_id,";
		const string Sender = "isnull((select u.username from usersession f inner join users u on u.user_id=f.user_id where f.session_id=@session),'')";

		// Refreshes a live session and returns its id; session 0 (or one that is gone) gets a new id.
		[SqlProcedure("KeepAlive")]
		static void KeepAlive(SqlProcedureCall call)
		{
			if (call.Execute("update usersession set last_active=getdate() where session_id=@session and @session<>0") == 0)
			{
				call.Execute("select @return_session=isnull(max(session_id),0)+1 from usersession");
				call.Execute("insert into usersession(session_id,entity_id,user_id,hostname) values(@return_session,@entity,@userid,@hostname)");
			}
			else
				call["@return_session"] = call["@session"];
		}

		// Sessions not kept alive for an hour are orphaned.
		[SqlProcedure("p_base.CleanSessions")]
		static void CleanSessions(SqlProcedureCall call)
		{
			call.Execute("delete usersession where last_active<dateadd(minute,-60,getdate())");
		}

		// Binds the session to the user and entity it logged on to; @result is 1 when the session exists.
		[SqlProcedure("p_base.SetupUserSession")]
		static void SetupUserSession(SqlProcedureCall call)
		{
			call["@result"] = call.Execute("update usersession set entity_id=@entity_id,user_id=@user_id,budgeting_license=@budgeting_license,last_active=getdate() where session_id=@session");
		}

		// @lookup 1 (LicensingInfo.Administrator): 1 when the user holds the entity's administrator role.
		[SqlProcedure("p_base.RequestMetaData")]
		static void RequestMetaData(SqlProcedureCall call)
		{
			call.Execute("select @ret_val=count(*) from userentity u inner join entities e on e.entity_id=u.entity_id where u.user_id=@user_id and u.entity_id=@entity_id and u.role_id=e.admin_role and @lookup=1");
		}

		// Flags the sessions of the target entity (-1: every entity) to log out, and leaves them the
		// logout message; @result is the number of sessions flagged.
		[SqlProcedure("p_base.ForceLogout")]
		static void ForceLogout(SqlProcedureCall call)
		{
			call["@result"] = call.Execute("update usersession set force_logout=@lock where @target_entity=-1 or entity_id=@target_entity");
			if (call["@logout_message"].ToString().Length > 0)
				call.Execute(MessageFrom + "@logout_message," + Sender + " from usersession s where s.force_logout=@lock and (@target_entity=-1 or s.entity_id=@target_entity)");
		}

		// Leaves the message for every user with a session; @result is the number of messages.
		[SqlProcedure("p_base.SendMessage")]
		static void SendMessage(SqlProcedureCall call)
		{
			call["@result"] = call.Execute(MessageFrom + "@message," + Sender + " from usersession s");
		}
	}
}
