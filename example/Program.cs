/*
 * Builds a fresh database from schema.sql using the ConnectionString entry of the app config, then
 * drives each of the six BLL classes in turn and prints every result to the console. The database
 * step must come first, since every BLL call below works on the tables it creates. Within each
 * block the calls depend on one another: updates, fetches and deletes target keys that the Add
 * calls just above inserted, so each printed list shows the state after the whole block. Two Print
 * overloads format scalar results and DataSet results.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Example
{
	/// <summary>
	/// 示例宿主：按 App.config 的连接字符串建一个新数据库，再把 BLL 的六个类各用一遍
	/// </summary>
	class Program
	{
		static void Main()
		{
			using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
			{
				// DataSource is the database file path here, for example library.db. Deleting it
				// before Open makes every run start from an empty file, which Open then creates;
				// File.Delete does nothing when the file is absent.
				File.Delete(connection.DataSource);
				connection.Open();
				// The whole script runs through one command. The SqlCommand CommandText setter
				// first rewrites select top N and int identity(1,1) into forms SQLite accepts.
				new SqlCommand { Connection = connection, CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")) }.ExecuteNonQuery();
			}

			//图书
			BLL.Tip tip = new BLL.Tip();
			Print("Tip.Add", tip.Add(new Model.Book { Shao = "S001", Sming = "三国演义", Author = "罗贯中", Price = "45", Rksjiang = new DateTime(2024, 3, 1), Status = "在馆" }));
			Print("Tip.Add", tip.Add(new Model.Book { Shao = "S002", Sming = "水浒传", Author = "施耐庵", Price = "39", Rksjiang = new DateTime(2024, 3, 2), Status = "在馆" }));
			// Same key S002, now with price 42 and status 借出, so the filter below matches this
			// row.
			Print("Tip.Update", tip.Update(new Model.Book { Shao = "S002", Sming = "水浒传", Author = "施耐庵", Price = "42", Rksjiang = new DateTime(2024, 3, 2), Status = "借出" }));
			Model.Book book = tip.GetModel("S001");
			Print("Tip.GetModel", book.Sming + " " + book.Author + " " + book.Rksjiang.ToString("yyyy-MM-dd"));
			// The argument is a raw where clause over the Chinese column names. After the update
			// only S002 has 状态='借出'.
			Print("Tip.GetList(状态='借出')", tip.GetList("状态='借出'"));
			Print("Tip.Delete", tip.Delete("S001"));
			Print("Tip.GetList", tip.GetList());

			//借阅记录
			BLL.Notice notice = new BLL.Notice();
			Print("Notice.Add", notice.Add(new Model.BorrowRecord { Xming = "王五", StudentNo = "2024001", Shao = "S002", Sming = "水浒传", BorrowDate = new DateTime(2024, 4, 1) }));
			Print("Notice.Add", notice.Add(new Model.BorrowRecord { Xming = "赵六", StudentNo = "2024002", Shao = "S003", Sming = "红楼梦", BorrowDate = new DateTime(2024, 4, 2) }));
			Print("Notice.Update", notice.Update(new Model.BorrowRecord { Xming = "赵六", StudentNo = "2024002", Shao = "S003", Sming = "红楼梦", BorrowDate = new DateTime(2024, 4, 2), Hssjiang = new DateTime(2024, 4, 20) }));
			// Per the tests, Notice fetches by borrower name rather than book number. This returns
			// the S003 record updated above, whose Hssjiang is now 2024-04-20.
			Model.BorrowRecord record = notice.GetModel("赵六");
			Print("Notice.GetModel", record.Sming + " " + record.BorrowDate.ToString("yyyy-MM-dd") + " " + record.Hssjiang.ToString("yyyy-MM-dd"));
			// Per the tests, Notice deletes by book number, so S002 removes the first borrow
			// record and the list below shows only the S003 one.
			Print("Notice.Delete", notice.Delete("S002"));
			Print("Notice.GetList", notice.GetList());

			//读者
			BLL.LoginUserDetail detail = new BLL.LoginUserDetail();
			Print("LoginUserDetail.Add", detail.Add(new Model.UserAccount { Yhming = "wangwu", Password = "123", UserType = "读者", StudentNo = "2024001", Xming = "王五", Major = "计算机" }));
			Print("LoginUserDetail.Add", detail.Add(new Model.UserAccount { Yhming = "zhaoliu", Password = "456", UserType = "读者", StudentNo = "2024002", Xming = "赵六", Major = "数学" }));
			Print("LoginUserDetail.Update", detail.Update(new Model.UserAccount { Yhming = "zhaoliu", Password = "456", UserType = "读者", StudentNo = "2024002", Xming = "赵六", Major = "物理" }));
			Print("LoginUserDetail.GetModel", detail.GetModel("zhaoliu").Major);
			Print("LoginUserDetail.Delete", detail.Delete("wangwu"));
			Print("LoginUserDetail.GetList", detail.GetList());

			//登录账号
			BLL.LoginRecord login = new BLL.LoginRecord();
			Print("LoginRecord.Add", login.Add(new Model.UserAccount { Yhming = "admin", Password = "admin", UserType = "管理员" }));
			Print("LoginRecord.Update", login.Update(new Model.UserAccount { Yhming = "admin", Password = "secret", UserType = "管理员" }));
			Print("LoginRecord.GetList(登录 admin/secret)", login.GetList("用户名='admin' and 密码='secret'"));
			Print("LoginRecord.Delete", login.Delete("zhaoliu"));
			Print("LoginRecord.GetList", login.GetList());

			//上次登录名
			BLL.UserManager manager = new BLL.UserManager();
			// Per the tests, only the newest remembered name is kept, so GetList below prints a
			// single row, admin.
			Print("UserManager.Add", manager.Add(new Model.UserLogin { LoginName = "wangwu" }));
			Print("UserManager.Add", manager.Add(new Model.UserLogin { LoginName = "admin" }));
			Print("UserManager.GetList", manager.GetList());

			//图书馆设置
			BLL.FieldSetting setting = new BLL.FieldSetting();
			Print("FieldSetting.Add", setting.Add(new Model.SystemConfig { OpeningHours = "8:00-22:00", Wifimma = "library", Dyduang = "100", Deduang = "50", Dsduang = "20" }));
			Print("FieldSetting.Add", setting.Add(new Model.SystemConfig { OpeningHours = "9:00-17:00", Wifimma = "weekend", Dyduang = "80", Deduang = "40", Dsduang = "10" }));
			// Deleting the 9:00-17:00 row leaves one row. Update then rewrites that row even
			// though its opening hours differ, so the list shows 8:00-21:00.
			Print("FieldSetting.Delete", setting.Delete("9:00-17:00"));
			Print("FieldSetting.Update", setting.Update(new Model.SystemConfig { OpeningHours = "8:00-21:00", Wifimma = "library2", Dyduang = "100", Deduang = "50", Dsduang = "20" }));
			Print("FieldSetting.GetList", setting.GetList());
		}

		/// <summary>
		/// Handles every result that is not a DataSet. A bool prints as True or False and a string
		/// prints as it is.
		/// </summary>
		static void Print(string title, object result)
		{
			Console.WriteLine(title + ": " + result);
		}

		/// <summary>
		/// Chosen over the object overload for DataSet arguments. Prints only the first table, one
		/// line per row.
		/// </summary>
		static void Print(string title, DataSet ds)
		{
			Console.WriteLine(title + ":");
			foreach (DataRow row in ds.Tables[0].Rows)
			{
				// DBNull cells become empty text in the join, so a null column shows as nothing
				// between two separators.
				Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
			}
		}
	}
}
