/*
 * Stores and reads configuration rows in the glzd table, whose five columns map to the
 * SystemConfig properties OpeningHours, Wifimma, Dyduang, Deduang and Dsduang. Writes go through
 * DbHelperSQL.ExecuteSql with parameters and return true when any row changed. Reads use
 * DbHelperSQL.Query, and GetModel passes the first match to DataRowToModel. Delete and GetModel
 * select rows by 营业时间, while Update has no condition and rewrites the whole table.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Model;
namespace DataAccess
{
	/// <summary>
	/// 数据访问类:WifiSettingsDal
	/// </summary>
	public class WifiSettingsDal
	{
		public WifiSettingsDal()
		{}

        public bool Add(Model.SystemConfig model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into glzd(");
            strSql.Append("营业时间,WiFi密码,第一段,第二段,第三段)");
            strSql.Append(" values(");
            strSql.Append("@Yysjiang,@Wifimma,@Dyduang,@Deduang,@Dsduang)");
            SqlParameter[] parameters =
			{

                new SqlParameter("@Yysjiang", SqlDbType.NVarChar,50),
                new SqlParameter("@Wifimma", SqlDbType.NVarChar,50),
                new SqlParameter("@Dyduang", SqlDbType.NVarChar,50),
                new SqlParameter("@Deduang", SqlDbType.NVarChar,50),
                new SqlParameter("@Dsduang", SqlDbType.NVarChar,20)};
            parameters[0].Value = model.OpeningHours;
            parameters[1].Value = model.Wifimma;
            parameters[2].Value = model.Dyduang;
            parameters[3].Value = model.Deduang;
            parameters[4].Value = model.Dsduang;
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
        /// With no where clause every row in glzd gets the same five values, so rows equals the
        /// table's row count and false means the table is empty; with three rows, all three are
        /// overwritten and rows is 3.
        /// </summary>
        public bool Update(Model.SystemConfig model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update glzd set ");
            strSql.Append("营业时间=@Yysjiang,WiFi密码=@Wifimma,第一段=@Dyduang,第二段=@Deduang,第三段=@Dsduang");
            // These sizes are larger than those in Add, so Update passes longer strings than Add
            // does for the same property.
            SqlParameter[] parameters =
			{

                new SqlParameter("@Yysjiang", SqlDbType.NVarChar,200),
                new SqlParameter("@Wifimma", SqlDbType.NVarChar,500),
                new SqlParameter("@Dyduang", SqlDbType.NVarChar,500),
                new SqlParameter("@Deduang", SqlDbType.NVarChar,500),
                new SqlParameter("@Dsduang", SqlDbType.NVarChar,200)};
            parameters[0].Value = model.OpeningHours;
            parameters[1].Value = model.Wifimma;
            parameters[2].Value = model.Dyduang;
            parameters[3].Value = model.Deduang;
            parameters[4].Value = model.Dsduang;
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
        /// Deletes every row whose 营业时间 equals the argument; returns false when none matched.
        /// </summary>
        public bool Delete(string Yysjiang)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from glzd ");
            strSql.Append(" where 营业时间=@Yysjiang ");
            SqlParameter[] parameters =
			{
				new SqlParameter("@Yysjiang", SqlDbType.NVarChar,50)	};
            parameters[0].Value = Yysjiang;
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
        /// Looks a row up by 营业时间; returns null when none matches, and with several matches the row
        /// chosen by top 1 is not fixed, since there is no order by.
        /// </summary>
        public Model.SystemConfig GetModel(string Yysjiang)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select top 1 营业时间,WiFi密码,第一段,第二段,第三段 from glzd");
            strSql.Append(" where 营业时间=@Yysjiang");
            SqlParameter[] parameters =
			{
                new SqlParameter("@Yysjiang", SqlDbType.NVarChar,50),
                };
            parameters[0].Value = Yysjiang;
            DataSet ds = DbHelperSQL.Query(strSql.ToString(), parameters);
            // Only the first table of the DataSet is checked.
            if (ds.Tables[0].Rows.Count > 0)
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
			strSql.Append("select 营业时间,WiFi密码,第一段,第二段,第三段 from glzd");
			// strWhere is pasted in as raw SQL after where; blank text returns all rows and null
			// throws on Trim.
			if(strWhere.Trim()!="")
			{
				// The leading space is needed because the select text ends at glzd with no
				// trailing space.
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
        /// <summary>
        /// Unfiltered list with the same columns, so each row can be passed to DataRowToModel.
        /// </summary>
        public DataSet GetList()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select 营业时间,WiFi密码,第一段,第二段,第三段 from glzd");
            return DbHelperSQL.Query(strSql.ToString());
        }

       /// <summary>
       /// A null row gives a SystemConfig with default properties. Each lookup throws if its column
       /// is absent, and a database NULL is DBNull.Value rather than null, so it passes the check
       /// and becomes an empty string.
       /// </summary>
       public Model.SystemConfig DataRowToModel(DataRow row)
		{
           Model.SystemConfig model = new Model.SystemConfig();
			if (row != null)
			{
				if(row["营业时间"]!=null)
				{
					model.OpeningHours=row["营业时间"].ToString();
				}
				if(row["WiFi密码"]!=null)
				{
					model.Wifimma=row["WiFi密码"].ToString();
				}
				if(row["第一段"]!=null)
				{
					model.Dyduang=row["第一段"].ToString();
				}
				if(row["第二段"]!=null)
				{
					model.Deduang=row["第二段"].ToString();
				}
				if(row["第三段"]!=null)
				{
					model.Dsduang=row["第三段"].ToString();
				}
			}
			return model;
		}
	}
}
