/*
 * Reads and writes borrowing records in the jts table as Model.BorrowRecord objects. Each write
 * builds a parameterized statement and reports whether any row was affected. Each read selects the
 * same ten columns and either returns the DataSet or maps its first row with DataRowToModel. The
 * key for changes differs from the key for lookup: Update and Delete match on 书号, while GetModel
 * matches on 姓名. All database work goes through DbHelperSQL, with a fresh connection per call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace DataAccess
{
	/// <summary>
	/// The class holds no fields, so it keeps no state between calls.
	/// </summary>
	public class BorrowRecordDao
	{
		public bool Add(Model.BorrowRecord model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into jts(");
			strSql.Append("姓名,学号,用户名,手机,书号,书名,借阅时间,还书时间,宿舍号,专业)");
			strSql.Append(" values(");
			strSql.Append("@Xming,@Xhao,@Yhming,@Sji,@Shao,@Sming,@Jysjian,@Hssjiang,@Sshao,@Zyi)");
			SqlParameter[] parameters = {
					new SqlParameter("@Xming", SqlDbType.NVarChar,50),
					new SqlParameter("@Xhao", SqlDbType.NVarChar,50),
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50),
					new SqlParameter("@Sji", SqlDbType.NVarChar,50),
					new SqlParameter("@Shao", SqlDbType.NVarChar,20),
					new SqlParameter("@Sming", SqlDbType.NVarChar,50),
					new SqlParameter("@Jysjian", SqlDbType.DateTime),
					new SqlParameter("@Hssjiang", SqlDbType.DateTime),
					new SqlParameter("@Sshao", SqlDbType.NVarChar,20),
					new SqlParameter("@Zyi", SqlDbType.NVarChar,50)};
			// Values are assigned by index, so each index must match the parameter declared at
			// that position above; index 1, @Xhao, takes StudentNo. A null property is stored as
			// SQL NULL because PrepareCommand replaces null with DBNull.
			parameters[0].Value = model.Xming;
			parameters[1].Value = model.StudentNo;
			parameters[2].Value = model.Yhming;
			parameters[3].Value = model.PhoneNumber;
			parameters[4].Value = model.Shao;
			parameters[5].Value = model.Sming;
			parameters[6].Value = model.BorrowDate;
			parameters[7].Value = model.Hssjiang;
			parameters[8].Value = model.Sshao;
			parameters[9].Value = model.Major;

			// ExecuteSql gives the affected row count, and true means at least one record was
			// inserted.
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
		public bool Update(Model.BorrowRecord model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update jts set ");
			strSql.Append("姓名=@Xming,");
			strSql.Append("学号=@Xhao,");
			strSql.Append("用户名=@Yhming,");
			strSql.Append("手机=@Sji,");
			strSql.Append("书号=@Shao,");
			strSql.Append("书名=@Sming,");
			strSql.Append("借阅时间=@Jysjian,");
			strSql.Append("还书时间=@Hssjiang,");
			strSql.Append("宿舍号=@Sshao,");
			strSql.Append("专业=@Zyi");
			// The filter is only the book number, so every borrowing record of that book is
			// rewritten with this model's values. For example, two records sharing one 书号 both
			// take this name and these dates, giving 2 affected rows and true.
			strSql.Append(" where  书号=@Shao ");
			SqlParameter[] parameters = {
					new SqlParameter("@Xming", SqlDbType.NVarChar,50),
					new SqlParameter("@Xhao", SqlDbType.NVarChar,50),
					new SqlParameter("@Yhming", SqlDbType.NVarChar,50),
					new SqlParameter("@Sji", SqlDbType.NVarChar,50),
					new SqlParameter("@Shao", SqlDbType.NVarChar,20),
					new SqlParameter("@Sming", SqlDbType.NVarChar,50),
					new SqlParameter("@Jysjian", SqlDbType.DateTime),
					new SqlParameter("@Hssjiang", SqlDbType.DateTime),
					new SqlParameter("@Sshao", SqlDbType.NVarChar,20),
					new SqlParameter("@Zyi", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.Xming;
			parameters[1].Value = model.StudentNo;
			parameters[2].Value = model.Yhming;
			parameters[3].Value = model.PhoneNumber;
			parameters[4].Value = model.Shao;
			parameters[5].Value = model.Sming;
			parameters[6].Value = model.BorrowDate;
			parameters[7].Value = model.Hssjiang;
			parameters[8].Value = model.Sshao;
			parameters[9].Value = model.Major;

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
			strSql.Append("delete from jts ");
			// Removes all records for the given book number at once, not one borrower's record.
			// Returns false if none existed.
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
		public Model.BorrowRecord GetModel(string Xming)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select top 1 姓名,学号,用户名,手机,书号,书名,借阅时间,还书时间,宿舍号,专业 from jts");
			// The lookup key is 姓名. top 1 returns a single record even when that name has borrowed
			// several books.
			strSql.Append(" where 姓名=@Xming");
			SqlParameter[] parameters = {
					new SqlParameter("@Xming", SqlDbType.NVarChar,50)			};
			parameters[0].Value = Xming;

			DataSet ds=DbHelperSQL.Query(strSql.ToString(),parameters);
			// When no record matches, the method returns null rather than an empty model.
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
			strSql.Append("select 姓名,学号,用户名,手机,书号,书名,借阅时间,还书时间,宿舍号,专业 from jts");
			// strWhere is appended verbatim as the condition. A blank string returns every record,
			// and null throws on Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperSQL.Query(strSql.ToString());
		}
		public DataSet GetList()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select 姓名,学号,用户名,手机,书号,书名,借阅时间,还书时间,宿舍号,专业 from jts");
			return DbHelperSQL.Query(strSql.ToString());
		}
		/// <summary>
		/// Maps a row of the selected columns onto a new model. A null row yields an unfilled
		/// model, never null.
		/// </summary>
		public Model.BorrowRecord DataRowToModel(DataRow row)
		{
			Model.BorrowRecord model=new Model.BorrowRecord();
			if (row != null)
			{
				// A NULL column arrives as DBNull, which passes these checks and becomes an empty
				// string.
				if(row["姓名"]!=null)
				{
					model.Xming=row["姓名"].ToString();
				}
				if(row["学号"]!=null)
				{
					model.StudentNo=row["学号"].ToString();
				}
				if(row["用户名"]!=null)
				{
					model.Yhming=row["用户名"].ToString();
				}
				if(row["手机"]!=null)
				{
					model.PhoneNumber=row["手机"].ToString();
				}
				if(row["书号"]!=null)
				{
					model.Shao=row["书号"].ToString();
				}
				if(row["书名"]!=null)
				{
					model.Sming=row["书名"].ToString();
				}
				// Both dates are converted through their text form. The empty-text check skips
				// NULL times, so a record with no return time leaves Hssjiang at the new model's
				// initial value.
				if(row["借阅时间"]!=null && row["借阅时间"].ToString()!="")
				{
					model.BorrowDate=DateTime.Parse(row["借阅时间"].ToString());
				}
				if(row["还书时间"]!=null && row["还书时间"].ToString()!="")
				{
					model.Hssjiang=DateTime.Parse(row["还书时间"].ToString());
				}
				if(row["宿舍号"]!=null)
				{
					model.Sshao=row["宿舍号"].ToString();
				}
				if(row["专业"]!=null)
				{
					model.Major=row["专业"].ToString();
				}
			}
			return model;
		}
	}
}
