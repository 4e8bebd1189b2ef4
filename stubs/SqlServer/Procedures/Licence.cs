// Part of the SQL Server stand-in: the stored procedures of the licence and of administrator
// recovery (users, userentity, roles, reset_codes), written from their callers in
// EntitiesDataAdapter and UserDataAdapter.
using System.Security.Cryptography;

namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// A user's licence type is raised to the lowest (fullest) type that the roles they hold need
		// (roles.license_type), so that GetLicense counts each user under the licence they use.
		[SqlProcedure("UpdateLicenseTypes")]
		static void UpdateLicenseTypes(SqlProcedureCall call)
		{
			const string Needed = "from userentity ue inner join roles r on r.entity_id=ue.entity_id and r.role_id=ue.role_id where ue.user_id=users.user_id and r.disabled=0";
			call.Execute("update users set license_type=(select min(r.license_type) " + Needed + ") where exists(select 1 " + Needed + " and r.license_type<users.license_type)");
		}

		// Every user with the licence type they hold, by type.
		[SqlProcedure("p_base.GetUsersByLicenseType")]
		static void GetUsersByLicenseType(SqlProcedureCall call)
		{
			call.ResultSets.Add(call.Query("select u.license_type,u.user_id,u.username,u.fullname,u.email,u.last_login from users u order by u.license_type,u.username"));
		}

		// Issues a new request code (returned) with its unlock code (kept in reset_codes).
		[SqlProcedure("GetResetCode")]
		static void GetResetCode(SqlProcedureCall call)
		{
			call["@request"] = NewCode();
			call["@unlock"] = NewCode();
			call.Execute("insert into reset_codes(request_code,unlock_code,key_pos) values(@request,@unlock,@keyPos)");
			call.ResultSets.Add(call.Query("select request_code,key_pos,issued from reset_codes where request_code=@request"));
		}

		// The users who hold the administrator role of entity 0 (@onlyadmins 1), or the others (0).
		[SqlProcedure("GetAdminUserPanel")]
		static void GetAdminUserPanel(SqlProcedureCall call)
		{
			Unlock(call);
			call.ResultSets.Add(call.Query("select u.user_id,u.username,u.fullname,u.email,u.license_type,u.pw_expired from users u"
				+ " where (case when exists(select 1 from userentity ue inner join entities e on e.entity_id=ue.entity_id where ue.user_id=u.user_id and ue.entity_id=0 and ue.role_id=e.admin_role) then 1 else 0 end)=@onlyadmins order by u.username"));
		}

		// Replaces administrator @old_id by user @new_id: in each entity whose administrator role
		// @old_id holds, @new_id takes the role and @old_id is left unassigned (-3).
		[SqlProcedure("p_base.AdminUserPanelUpdate")]
		static void AdminUserPanelUpdate(SqlProcedureCall call)
		{
			Unlock(call);
			if (call.Query("select user_id from users where user_id=@new_id").Rows.Count == 0)
				throw new SqlException("User " + call["@new_id"] + " does not exist.", 50000, null);
			const string Held = "select ue.entity_id from userentity ue inner join entities e on e.entity_id=ue.entity_id where ue.user_id=@old_id and ue.role_id=e.admin_role";
			call.Execute("insert into userentity(entity_id,user_id) select entity_id,@new_id from entities where entity_id in (" + Held + ") and entity_id not in (select entity_id from userentity where user_id=@new_id)");
			call.Execute("update userentity set role_id=(select e.admin_role from entities e where e.entity_id=userentity.entity_id) where user_id=@new_id and entity_id in (" + Held + ")");
			call.RowsAffected = call.Execute("update userentity set role_id=-3 where user_id=@old_id and @old_id<>@new_id and role_id=(select e.admin_role from entities e where e.entity_id=userentity.entity_id)");
		}

		// The recovery procedures go on only with a request code and its unlock code.
		static void Unlock(SqlProcedureCall call)
		{
			if (call.Query("select request_code from reset_codes where request_code=@requestCode and unlock_code=@unlockCode").Rows.Count == 0)
				throw new SqlException("The unlock code does not match the request code.", 50000, null);
		}

		const string CodeCharacters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		static string NewCode()
		{
			var bytes = new byte[8];
			using (var random = new RNGCryptoServiceProvider())
				random.GetBytes(bytes);
			var code = new char[8];
			for (int i = 0; i < 8; i++)
				code[i] = CodeCharacters[bytes[i] % CodeCharacters.Length];
			return new string(code);
		}
	}
}
