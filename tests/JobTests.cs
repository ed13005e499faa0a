/*
 * xUnit tests that run each BLL class against a real database rebuilt from schema.sql before every
 * test. They check that every field survives the round trip, which key each class updates, fetches
 * and deletes by, and how where-clause filters select rows. The later tests cover absent keys,
 * null fields and a filter that names an unknown column. Each test counts only rows it inserted
 * itself, which holds because the constructor wipes the file first.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace Tests
{
	/// <summary>
	/// 每个测试都在按 schema.sql 新建的数据库上，像调用方那样经 BLL 执行
	/// </summary>
	public class JobTests
	{
		/// <summary>
		/// xUnit builds a new JobTests instance for every test, so this runs before each Fact and
		/// no rows carry over between tests.
		/// </summary>
		public JobTests()
		{
			using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
			{
				// Deletes the database file named by DataSource so the schema script below
				// recreates every table empty.
				File.Delete(connection.DataSource);
				connection.Open();
				new SqlCommand { Connection = connection, CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")) }.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Row count of the first table, which is where GetList puts its result rows.
		/// </summary>
		private static int Count(DataSet ds)
		{
			return ds.Tables[0].Rows.Count;
		}

		[Fact]
		public void Tip_AddsListsFetchesUpdatesAndDeletesBooks()
		{
			BLL.Tip tip = new BLL.Tip();
			// Fills every field, including a time of day in Rksjiang, so the fetch below can check
			// that each one survives the round trip.
			Assert.True(tip.Add(new Model.Book { Shao = "S1", Sming = "三国演义", Author = "罗贯中", Cbshi = "人民", Isbn = "978-1", Price = "45", Rksjiang = new DateTime(2024, 3, 1, 9, 30, 0), Location = "A区", Subject = "小说", Status = "在馆" }));
			// Sets only key, title, author and status; the other fields stay null.
			Assert.True(tip.Add(new Model.Book { Shao = "S2", Sming = "水浒传", Author = "施耐庵", Status = "在馆" }));
			Assert.Equal(2, Count(tip.GetList()));
			// Filters take a raw where clause over the Chinese column names. Only the second book
			// has 作者='施耐庵'.
			Assert.Equal(1, Count(tip.GetList("作者='施耐庵'")));

			Model.Book book = tip.GetModel("S1");
			Assert.Equal(new[] { "S1", "三国演义", "罗贯中", "人民", "978-1", "45", "A区", "小说", "在馆" },
				new[] { book.Shao, book.Sming, book.Author, book.Cbshi, book.Isbn, book.Price, book.Location, book.Subject, book.Status });
			// Checks that the time 9:30 is kept, not just the date.
			Assert.Equal(new DateTime(2024, 3, 1, 9, 30, 0), book.Rksjiang);

			// Changes a fetched model and writes it back, so Update must find the row by its Shao,
			// S1.
			book.Status = "借出";
			Assert.True(tip.Update(book));
			Assert.Equal("借出", tip.GetModel("S1").Status);
			Assert.True(tip.Delete("S1"));
			// GetModel returns null, not an empty model, once the key is gone.
			Assert.Null(tip.GetModel("S1"));
			Assert.Equal(1, Count(tip.GetList()));
		}

		[Fact]
		public void Notice_UpdatesAndDeletesByBookNumberAndFetchesByName()
		{
			BLL.Notice notice = new BLL.Notice();
			Assert.True(notice.Add(new Model.BorrowRecord { Xming = "王五", StudentNo = "2024001", Yhming = "wangwu", PhoneNumber = "139", Shao = "S1", Sming = "三国演义", BorrowDate = new DateTime(2024, 4, 1), Sshao = "3-101", Major = "计算机" }));
			// The second record shares the title but has book number S2 and few other fields.
			Assert.True(notice.Add(new Model.BorrowRecord { Xming = "赵六", Shao = "S2", Sming = "三国演义", BorrowDate = new DateTime(2024, 4, 2) }));
			Assert.Equal(2, Count(notice.GetList()));
			Assert.Equal(1, Count(notice.GetList("书号='S2'")));

			// Fetched by borrower name, not by book number.
			Model.BorrowRecord record = notice.GetModel("王五");
			Assert.Equal(new[] { "王五", "2024001", "wangwu", "139", "S1", "三国演义", "3-101", "计算机" },
				new[] { record.Xming, record.StudentNo, record.Yhming, record.PhoneNumber, record.Shao, record.Sming, record.Sshao, record.Major });
			Assert.Equal(new DateTime(2024, 4, 1), record.BorrowDate);

			record.Hssjiang = new DateTime(2024, 4, 20);
			Assert.True(notice.Update(record));
			Assert.Equal(new DateTime(2024, 4, 20), notice.GetModel("王五").Hssjiang);
			// The update keyed on S1 must leave the S2 record as it was.
			Assert.Equal(1, Count(notice.GetList("姓名='赵六' and 书号='S2'")));
			// Delete keys on book number, so removing S1 also removes the record that GetModel
			// found by name.
			Assert.True(notice.Delete("S1"));
			Assert.Null(notice.GetModel("王五"));
			Assert.Equal(1, Count(notice.GetList()));
		}

		[Fact]
		public void LoginUserDetail_AddsListsFetchesUpdatesAndDeletesReaders()
		{
			BLL.LoginUserDetail detail = new BLL.LoginUserDetail();
			Assert.True(detail.Add(new Model.UserAccount { Yhming = "wangwu", Password = "123", UserType = "读者", StudentNo = "2024001", Xming = "王五", Major = "计算机", Sshao = "3-101", PhoneNumber = "0139" }));
			Assert.True(detail.Add(new Model.UserAccount { Yhming = "zhaoliu", Password = "456", UserType = "读者" }));
			Assert.Equal(2, Count(detail.GetList()));
			Assert.Equal(1, Count(detail.GetList("专业='计算机'")));

			Model.UserAccount account = detail.GetModel("wangwu");
			// PhoneNumber 0139 comes back with its leading zero, so the value is kept as text.
			Assert.Equal(new[] { "wangwu", "123", "读者", "2024001", "王五", "计算机", "3-101", "0139" },
				new[] { account.Yhming, account.Password, account.UserType, account.StudentNo, account.Xming, account.Major, account.Sshao, account.PhoneNumber });

			account.Major = "物理";
			Assert.True(detail.Update(account));
			Assert.Equal("物理", detail.GetModel("wangwu").Major);
			Assert.True(detail.Delete("wangwu"));
			Assert.Null(detail.GetModel("wangwu"));
			Assert.Equal(1, Count(detail.GetList()));
		}

		[Fact]
		public void LoginRecord_AddedAccountIsListedCheckedUpdatedAndDeleted()
		{
			BLL.LoginRecord login = new BLL.LoginRecord();
			Assert.True(login.Add(new Model.UserAccount { Yhming = "admin", Password = "admin", UserType = "管理员" }));
			Assert.True(login.Add(new Model.UserAccount { Yhming = "wangwu", Password = "123", UserType = "读者" }));
			Assert.Equal(2, Count(login.GetList()));
			// A name-and-password filter is how a login is checked here; it matches only admin.
			Assert.Equal(1, Count(login.GetList("用户名='admin' and 密码='admin'")));

			// Update keys on Yhming and replaces both the password and the type.
			Assert.True(login.Update(new Model.UserAccount { Yhming = "admin", Password = "secret", UserType = "超级管理员" }));
			// The old password no longer matches after the update.
			Assert.Equal(0, Count(login.GetList("用户名='admin' and 密码='admin'")));
			DataRow row = login.GetList("用户名='admin' and 密码='secret'").Tables[0].Rows[0];
			// Read by the column name 类型, not through a model property.
			Assert.Equal("超级管理员", row["类型"]);

			Assert.True(login.Delete("admin"));
			Assert.Equal(1, Count(login.GetList()));
		}

		[Fact]
		public void UserManager_NewestRememberedNameWins()
		{
			BLL.UserManager manager = new BLL.UserManager();
			Assert.True(manager.Add(new Model.UserLogin { LoginName = "wangwu" }));
			// The second Add replaces the first name rather than adding a row.
			Assert.True(manager.Add(new Model.UserLogin { LoginName = "admin" }));
			DataSet ds = manager.GetList();
			Assert.Equal(1, Count(ds));
			// Column yhm holds the remembered name.
			Assert.Equal("admin", ds.Tables[0].Rows[0]["yhm"]);
		}

		[Fact]
		public void FieldSetting_DeletesByOpeningHoursAndUpdatesTheRowThereIs()
		{
			BLL.FieldSetting setting = new BLL.FieldSetting();
			Assert.True(setting.Add(new Model.SystemConfig { OpeningHours = "8:00-22:00", Wifimma = "library", Dyduang = "100", Deduang = "50", Dsduang = "20" }));
			// Sets only two fields; the remaining three stay null.
			Assert.True(setting.Add(new Model.SystemConfig { OpeningHours = "9:00-17:00", Wifimma = "weekend" }));
			Assert.Equal(2, Count(setting.GetList()));
			Assert.Equal(1, Count(setting.GetList("WiFi密码='weekend'")));

			Assert.True(setting.Delete("9:00-17:00"));
			// The new opening hours 8:00-21:00 match no row, yet Update must return true and
			// overwrite the single remaining row.
			Assert.True(setting.Update(new Model.SystemConfig { OpeningHours = "8:00-21:00", Wifimma = "library2", Dyduang = "90", Deduang = "45", Dsduang = "15" }));
			DataSet ds = setting.GetList();
			Assert.Equal(1, Count(ds));
			// Column order is opening hours, WiFi password, then the three values in Dyduang,
			// Deduang, Dsduang order.
			Assert.Equal(new object[] { "8:00-21:00", "library2", "90", "45", "15" }, ds.Tables[0].Rows[0].ItemArray);
		}

		[Fact]
		public void AbsentKeyFetchesNullAndUpdatesOrDeletesNothing()
		{
			// The tables are empty here, so no key matches. GetModel gives null and each Update or
			// Delete reports false.
			Assert.Null(new BLL.Tip().GetModel("none"));
			Assert.False(new BLL.Tip().Update(new Model.Book { Shao = "none" }));
			Assert.False(new BLL.Tip().Delete("none"));
			Assert.Null(new BLL.Notice().GetModel("none"));
			Assert.False(new BLL.Notice().Update(new Model.BorrowRecord { Shao = "none" }));
			Assert.False(new BLL.Notice().Delete("none"));
			Assert.Null(new BLL.LoginUserDetail().GetModel("none"));
			Assert.False(new BLL.LoginUserDetail().Update(new Model.UserAccount { Yhming = "none" }));
			Assert.False(new BLL.LoginUserDetail().Delete("none"));
			Assert.False(new BLL.LoginRecord().Update(new Model.UserAccount { Yhming = "none" }));
			Assert.False(new BLL.LoginRecord().Delete("none"));
			Assert.False(new BLL.FieldSetting().Update(new Model.SystemConfig { OpeningHours = "none" }));
			Assert.False(new BLL.FieldSetting().Delete("none"));
		}

		[Fact]
		public void NullFieldIsStoredAsNullAndReadBackEmpty()
		{
			BLL.Tip tip = new BLL.Tip();
			// Author is left null, not empty.
			Assert.True(tip.Add(new Model.Book { Shao = "S1", Sming = "无名", Author = null }));
			// Stored as SQL NULL, which is why the is null filter matches.
			Assert.Equal(1, Count(tip.GetList("作者 is null")));
			// Read back as an empty string rather than null.
			Assert.Equal("", tip.GetModel("S1").Author);
		}

		[Fact]
		public void FilterOnMissingColumnThrowsTheDatabaseMessage()
		{
			// Assert.Throws requires exactly System.Exception, so a SqlException or any other
			// subclass thrown by GetList would fail the test. The message must still carry the
			// database's text naming the column.
			Exception ex = Assert.Throws<Exception>(() => new BLL.Tip().GetList("不存在的列='x'"));
			Assert.Contains("不存在的列", ex.Message);
		}
	}
}
