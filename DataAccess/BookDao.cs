/*
 * Maps rows of the ts table to and from Model.Book objects through the static DbHelperSQL helper.
 * Add, Update and Delete each build a parameterized statement, fill a SqlParameter array and
 * report success as whether at least one row was affected. GetModel and both GetList overloads
 * select the same ten columns. GetModel turns its first row into a model with DataRowToModel,
 * while GetList returns the raw DataSet. Each call opens and closes its own connection inside
 * DbHelperSQL, so no state is kept between calls.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DataAccess
{
	/// <summary>
	/// The class holds no fields, so one instance can serve any number of calls.
	/// </summary>
	public class BookDao
	{
		public bool Add(Model.Book model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ts(");
			strSql.Append("书号,书名,作者,出版社,ISBN,价格,入库时间,馆内位置,主题,状态)");
			strSql.Append(" values(");
			// Parameters bind by name, so the order here need not follow the array. The indexes
			// used below must still match the order in which the array declares them.
			strSql.Append("@Shao,@Sming,@Zzhi,@Cbshi,@Isbn,@Jge,@Rksjiang,@Gnwzhi,@Zti,@Ztai)");
			SqlParameter[] parameters = {
					new SqlParameter("@Shao", SqlDbType.NVarChar,50),
					new SqlParameter("@Sming", SqlDbType.NVarChar,50),
					new SqlParameter("@Zzhi", SqlDbType.NVarChar,50),
					new SqlParameter("@Cbshi", SqlDbType.NVarChar,50),
					new SqlParameter("@Isbn", SqlDbType.NVarChar,20),
					new SqlParameter("@Jge", SqlDbType.NVarChar,50),
					new SqlParameter("@Rksjiang", SqlDbType.DateTime),
					new SqlParameter("@Gnwzhi", SqlDbType.NVarChar,50),
					new SqlParameter("@Zti", SqlDbType.NVarChar,20),
					new SqlParameter("@Ztai", SqlDbType.NVarChar,50)};
			// A null property is turned into DBNull by DbHelperSQL.PrepareCommand, so it is stored
			// as SQL NULL instead of failing the insert.
			parameters[0].Value = model.Shao;
			parameters[1].Value = model.Sming;
			parameters[2].Value = model.Author;
			parameters[3].Value = model.Cbshi;
			parameters[4].Value = model.Isbn;
			parameters[5].Value = model.Price;
			parameters[6].Value = model.Rksjiang;
			parameters[7].Value = model.Location;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Status;

			// ExecuteSql returns the affected row count, so a one-row insert gives 1 and true. A
			// SqlException propagates to the caller rather than producing false.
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
		public bool Update(Model.Book model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update ts set ");
			strSql.Append("书号=@Shao,");
			strSql.Append("书名=@Sming,");
			strSql.Append("作者=@Zzhi,");
			strSql.Append("出版社=@Cbshi,");
			strSql.Append("ISBN=@Isbn,");
			strSql.Append("价格=@Jge,");
			strSql.Append("入库时间=@Rksjiang,");
			strSql.Append("馆内位置=@Gnwzhi,");
			strSql.Append("主题=@Zti,");
			strSql.Append("状态=@Ztai");
			// One @Shao value both sets and matches the key column, so Update never changes a
			// book's 书号. It rewrites the row whose 书号 equals model.Shao and returns false when no
			// such row exists.
			strSql.Append(" where 书号=@Shao ");
			SqlParameter[] parameters = {
					new SqlParameter("@Shao", SqlDbType.NVarChar,50),
					new SqlParameter("@Sming", SqlDbType.NVarChar,50),
					new SqlParameter("@Zzhi", SqlDbType.NVarChar,50),
					new SqlParameter("@Cbshi", SqlDbType.NVarChar,50),
					new SqlParameter("@Isbn", SqlDbType.NVarChar,20),
					new SqlParameter("@Jge", SqlDbType.NVarChar,50),
					new SqlParameter("@Rksjiang", SqlDbType.DateTime),
					new SqlParameter("@Gnwzhi", SqlDbType.NVarChar,50),
					new SqlParameter("@Zti", SqlDbType.NVarChar,20),
					new SqlParameter("@Ztai", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.Shao;
			parameters[1].Value = model.Sming;
			parameters[2].Value = model.Author;
			parameters[3].Value = model.Cbshi;
			parameters[4].Value = model.Isbn;
			parameters[5].Value = model.Price;
			parameters[6].Value = model.Rksjiang;
			parameters[7].Value = model.Location;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Status;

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
		public bool Delete(string Shao)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ts ");
			// Every row with a matching 书号 is removed. A number with no row gives 0 affected rows
			// and false.
			strSql.Append(" where 书号=@Shao ");
			SqlParameter[] parameters = {
					new SqlParameter("@Shao", SqlDbType.NVarChar,50)			};
			parameters[0].Value = Shao;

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
		public Model.Book GetModel(string Shao)
		{
			
			StringBuilder strSql=new StringBuilder();
			// top 1 keeps at most one row even if several rows share the same 书号.
			strSql.Append("select top 1 书号,书名,作者,出版社,ISBN,价格,入库时间,馆内位置,主题,状态 from ts");
			strSql.Append(" where 书号=@Shao");
			SqlParameter[] parameters = {
					new SqlParameter("@Shao", SqlDbType.NVarChar,50)			};
			parameters[0].Value = Shao;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// Query names its single table "ds", so Tables[0] exists even when nothing matched. An
			// empty table is reported as null.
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
			strSql.Append("select 书号,书名,作者,出版社,ISBN,价格,入库时间,馆内位置,主题,状态 from ts");
			// strWhere is appended verbatim after where, so it must be a complete SQL condition
			// over the ts columns. A blank or all-space string such as "  " trims to "" and
			// returns the whole table, and a null strWhere throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetList()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select 书号,书名,作者,出版社,ISBN,价格,入库时间,馆内位置,主题,状态 from ts");
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// Expects a row holding the columns selected above. A null row gives an empty model, never
		/// null.
		/// </summary>
		public Model.Book DataRowToModel(DataRow row)
		{
			Model.Book model=new Model.Book();
			if (row != null)
			{
				// A database NULL arrives as DBNull rather than null, so these checks pass and the
				// field becomes the empty string from DBNull.ToString.
				if(row["书号"]!=null)
				{
					model.Shao=row["书号"].ToString();
				}
				if(row["书名"]!=null)
				{
					model.Sming=row["书名"].ToString();
				}
				if(row["作者"]!=null)
				{
					model.Author=row["作者"].ToString();
				}
				if(row["出版社"]!=null)
				{
					model.Cbshi=row["出版社"].ToString();
				}
				if(row["ISBN"]!=null)
				{
					model.Isbn=row["ISBN"].ToString();
				}
				if(row["价格"]!=null)
				{
					model.Price=row["价格"].ToString();
				}
				// The empty-string test is what skips NULL dates, since DateTime.Parse would throw
				// on empty text. A skipped date keeps whatever value the new model starts with.
				if(row["入库时间"]!=null && row["入库时间"].ToString()!="")
				{
					model.Rksjiang=DateTime.Parse(row["入库时间"].ToString());
				}
				if(row["馆内位置"]!=null)
				{
					model.Location=row["馆内位置"].ToString();
				}
				if(row["主题"]!=null)
				{
					model.Subject=row["主题"].ToString();
				}
				if(row["状态"]!=null)
				{
					model.Status=row["状态"].ToString();
				}
			}
			return model;
		}
	}
}
