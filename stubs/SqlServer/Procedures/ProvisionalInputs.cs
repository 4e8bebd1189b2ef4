// provisional: owned by issue 14 (p_base.GetNavBarTree of line and column sets); here only the
// input forms' tree (NavBarID 4) until the owner's lands.
namespace System.Data.SqlClient
{
	internal static partial class SqlProcedures
	{
		// provisional: owned by issue 14
		[SqlProcedure("p_base.GetNavBarTree")]
		static void GetNavBarTree(SqlProcedureCall call)
		{
			if (Convert.ToInt32(call["@NavBarID"]) != 4)
				throw new SqlException("Unknown navigation bar " + call["@NavBarID"] + ".", 50000, null);
			InputNavBarTree(call);
		}
	}
}
