/*
 * Stores and fetches user accounts in the dl table as Model.UserAccount objects, keyed by the 用户名
 * column. Add, Update and Delete send parameterized statements through DbHelperSQL.ExecuteSql and
 * return true when at least one row changed. GetModel and both GetList overloads read the eight
 * columns back. GetModel relies on DataRowToModel to turn its first row into a model and returns
 * null for an unknown name.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DataAccess
{
	/// <summary>
	/// The class holds no fields, so every call stands alone.
	/// </summary>
	public class LoginUserDao
	{
		public bool Add(Model.UserAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into dl(");
			strSql.Append("用户名,密码,类型,学号,姓名,专业,宿舍号,手机号)");
			strSql.Append(" values(");
			strSql.Append("@Yhming,@Mma,@Yhlxing,@Xhao,@Xming,@Zy,@Sshao,@Sjhao)");
			SqlParameter[] parameters = {
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50),
					new SqlParameter("@Mma", SqlDbType.NVarChar,50),
					new SqlParameter("@Yhlxing", SqlDbType.NVarChar,50),
					new SqlParameter("@Xhao", SqlDbType.NVarChar,50),
					new SqlParameter("@Xming", SqlDbType.NVarChar,20),
					new SqlParameter("@Zy", SqlDbType.NVarChar,50),
					new SqlParameter("@Sshao", SqlDbType.NVarChar,20),
					new SqlParameter("@Sjhao", SqlDbType.NVarChar,50)};
			// Indexes must follow the declaration order above; for example, @Mma takes Password
			// and @Yhlxing takes UserType. Null properties are sent as SQL NULL through
			// PrepareCommand.
			parameters[0].Value = model.Yhming;
			parameters[1].Value = model.Password;
			parameters[2].Value = model.UserType;
			parameters[3].Value = model.StudentNo;
			parameters[4].Value = model.Xming;
			parameters[5].Value = model.Major;
			parameters[6].Value = model.Sshao;
			parameters[7].Value = model.PhoneNumber;

			// True only when the insert affected at least one row. Database errors propagate as
			// exceptions.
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
		public bool Update(Model.UserAccount model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update dl set ");
			strSql.Append("用户名=@Yhming,");
			strSql.Append("密码=@Mma,");
			strSql.Append("类型=@Yhlxing,");
			strSql.Append("学号=@Xhao,");
			strSql.Append("姓名=@Xming,");
			strSql.Append("专业=@Zy,");
			strSql.Append("宿舍号=@Sshao,");
			strSql.Append("手机号=@Sjhao");
			// One @Yhming value both sets and matches 用户名, so Update cannot rename a user. It
			// rewrites the other seven columns of the row with that name and returns false when
			// there is none.
			strSql.Append(" where 用户名=@Yhming");
			SqlParameter[] parameters = {
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50),
					new SqlParameter("@Mma", SqlDbType.NVarChar,50),
					new SqlParameter("@Yhlxing", SqlDbType.NVarChar,50),
					new SqlParameter("@Xhao", SqlDbType.NVarChar,50),
					new SqlParameter("@Xming", SqlDbType.NVarChar,20),
					new SqlParameter("@Zy", SqlDbType.NVarChar,50),
					new SqlParameter("@Sshao", SqlDbType.NVarChar,20),
					new SqlParameter("@Sjhao", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.Yhming;
			parameters[1].Value = model.Password;
			parameters[2].Value = model.UserType;
			parameters[3].Value = model.StudentNo;
			parameters[4].Value = model.Xming;
			parameters[5].Value = model.Major;
			parameters[6].Value = model.Sshao;
			parameters[7].Value = model.PhoneNumber;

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
		public bool Delete(string Yhming)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from dl ");
			// Removes every row with this user name. An unknown name gives 0 affected rows and
			// false.
			strSql.Append(" where 用户名=@Yhming ");
			SqlParameter[] parameters = {
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50)			};
			parameters[0].Value = Yhming;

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
		public Model.UserAccount GetModel(string Yhming)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 returns one row even if the name occurs more than once.
			strSql.Append("select top 1 用户名,密码,类型,学号,姓名,专业,宿舍号,手机号 from dl");
			strSql.Append(" where 用户名=@Yhming");
			SqlParameter[] parameters = {
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50)			};
			parameters[0].Value = Yhming;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Query always supplies Tables[0], and an empty table means no such user, reported as
			// null.
			if(ds.Tables[0].Rows.Count>0)
			{
				return DataRowToModel(ds.Tables[0].Rows[0]);
			}
			else
			{
				return null;
			}
		}
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select 用户名,密码,类型,学号,姓名,专业,宿舍号,手机号 from dl");
			// strWhere is appended verbatim after where. A blank string lists every account, and
			// null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetList()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select 用户名,密码,类型,学号,姓名,专业,宿舍号,手机号 from dl");
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// Expects the eight columns selected above. A null row gives an unfilled model.
		/// </summary>
		public Model.UserAccount DataRowToModel(DataRow row)
		{
			Model.UserAccount model=new Model.UserAccount();
			if (row != null)
			{
				// A NULL column arrives as DBNull, which passes these checks and is stored as an
				// empty string.
				if(row["用户名"]!=null)
				{
					model.Yhming=row["用户名"].ToString();
				}
				if(row["密码"]!=null)
				{
					model.Password=row["密码"].ToString();
				}
				if(row["类型"]!=null)
				{
					model.UserType=row["类型"].ToString();
				}
				if(row["学号"]!=null)
				{
					model.StudentNo=row["学号"].ToString();
				}
				if(row["姓名"]!=null)
				{
					model.Xming=row["姓名"].ToString();
				}
				if(row["专业"]!=null)
				{
					model.Major=row["专业"].ToString();
				}
				if(row["宿舍号"]!=null)
				{
					model.Sshao=row["宿舍号"].ToString();
				}
				if(row["手机号"]!=null)
				{
					model.PhoneNumber=row["手机号"].ToString();
				}
			}
			// The returned model is never null, even when row was null.
			return model;
		}
	}
}
