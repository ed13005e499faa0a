/*
 * Reads and writes user rows in the dl table through DbHelperSQL. Each write builds a
 * parameterised statement and reports success as more than zero affected rows. Reads return
 * DataSets, and GetModel turns the first match into a UserAccount through DataRowToModel, which
 * expects the 用户名, 密码 and 类型 columns that every select here names.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model;
namespace DataAccess
{
	public class UserLoginDal
	{
		public UserLoginDal()
		{}
        /// <summary>
        /// Inserts one row with the three values sent as NVarChar(50) parameters; true means at
        /// least one row was written.
        /// </summary>
        public bool Add(Model.UserAccount model)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into dl(");
            strSql.Append("用户名,密码,类型 )");
            strSql.Append(" values( ");
            strSql.Append("@Yhming,@Mma,@Yhlxing) ");
            SqlParameter[] parameters =
			{

				new SqlParameter("@Yhming", SqlDbType.NVarChar,50),
				new SqlParameter("@Mma", SqlDbType.NVarChar,50),
				new SqlParameter("@Yhlxing", SqlDbType.NVarChar,50)};

            parameters[0].Value = model.Yhming;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.UserType;

            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public bool Update(Model.UserAccount  model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update dl set ");
            strSql.Append(" 用户名=@Yhming,密码=@Mma,类型=@Yhlxing");
            strSql.Append(" where 用户名=@Yhming");

            // The array order differs from the statement text, which works because SqlClient binds
            // parameters by name; each index below must still match the name declared at that
            // position.
            SqlParameter[] parameters =
			{
				new SqlParameter("@Yhlxing", SqlDbType.NVarChar,50),
                new SqlParameter("@Mma", SqlDbType.NVarChar,50),
                new SqlParameter("@Yhming", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.UserType;
            parameters[1].Value = model.Password;
            parameters[2].Value = model.Yhming;
  
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Removes every row whose 用户名 equals UserName; false when none matched.
        /// </summary>
        public bool Delete(string  UserName)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from dl ");
            strSql.Append("where 用户名=@Yhming ");
            SqlParameter[] parameters =
			{
				new SqlParameter("@Yhming", SqlDbType.NVarChar,50)	};
            parameters[0].Value = UserName;
            int rows = DbHelperSQL.ExecuteSql(strSql.ToString(), parameters);
            if (rows > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null when nothing matches; with duplicate names, top 1 without order by does not
        /// fix which row comes back.
        /// </summary>
        public Model.UserAccount GetModel(string UserName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 用户名,密码,类型  from dl ");
            strSql.Append("where 用户名=@Yhming ");
            SqlParameter[] parameters =
			{
				new SqlParameter("@Yhming", SqlDbType.NVarChar,50)			};
            parameters[0].Value = UserName;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the returned DataSet is examined.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return DataRowToModel(ds.Tables[0].Rows[0]);
            }
            else
            {
                return null;
            }
        }
      
		
		/// <summary>
		/// A null row yields a UserAccount with default properties. A database NULL arrives as
		/// DBNull.Value, not null, so it passes each check and becomes an empty string; a missing
		/// column makes the indexer throw.
		/// </summary>
		public Model.UserAccount DataRowToModel(DataRow row)
		{
			Model.UserAccount model=new Model.UserAccount();
			if (row != null)
			{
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
			}
			return model;
		}
		
        /// <summary>
        /// 获得数据列表
        /// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select 用户名,密码,类型  ");
			strSql.Append("FROM dl ");
			// strWhere is appended verbatim after where, so it must be a complete SQL condition;
			// blank or whitespace text returns all rows, and null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append("where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        public DataSet GetList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 用户名,密码,类型  ");
            strSql.Append("FROM dl");
            return DbHelperSQL.Query(strSql.ToString());
        }

	}
}
