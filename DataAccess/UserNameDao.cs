/*
 * Keeps a running list of login names in the yhm table. Add appends one name, and GetList reads
 * back only the row with the highest id.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DataAccess
{
	public class UserNameDao
	{
		public DataSet GetList()
		{
			StringBuilder strSql=new StringBuilder();
			// With order by id desc, top 1 returns the single row with the largest id, or an empty
			// table when yhm has no rows.
			strSql.Append("select top 1  yhm");
			strSql.Append(" from yhm order by id desc  ");
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// Stores model.LoginName as a new row and returns true when the insert affected a row.
		/// </summary>
		public bool Add(Model.UserLogin model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into yhm(");
			strSql.Append("yhm )");
			strSql.Append(" values( ");
			strSql.Append("@Yhming) ");
			SqlParameter[] parameters = {
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.LoginName;

			int rows=DbHelperSQL.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
