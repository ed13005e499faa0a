// SQL Server 的替身（stub）：这里没有 SQL Server，也装不上。
// 本程序集冒名 System.Data.SqlClient，只给出 DataAccess 用到的成员，
// 把每条语句交给 SQLite（NuGet 包 Microsoft.Data.Sqlite）去执行。
// 只改写 SQLite 没有的两处 T-SQL：开头的 select top N 与 int identity(1,1)。
using System.Data.Common;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
	/// <summary>
	/// 数据库连接：连接字符串按 SQLite 的写法，如 Data Source=library.db
	/// </summary>
	public class SqlConnection : SqliteConnection
	{
		public SqlConnection(string connectionString) : base(connectionString)
		{}
	}

	/// <summary>
	/// 命令：改写 T-SQL 后交给 SQLite，数据库报的错以 SqlException 抛出
	/// </summary>
	public class SqlCommand : SqliteCommand
	{
		public override string CommandText
		{
			get { return base.CommandText; }
			set
			{
				string sql = Regex.Replace(value, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
				base.CommandText = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*1\s*,\s*1\s*\)", "integer", RegexOptions.IgnoreCase);
			}
		}

		public override int ExecuteNonQuery()
		{
			return Run(base.ExecuteNonQuery);
		}

		public override SqliteDataReader ExecuteReader(CommandBehavior behavior)
		{
			return Run(() => base.ExecuteReader(behavior));
		}

		private static T Run<T>(Func<T> execute)
		{
			try
			{
				return execute();
			}
			catch (SqliteException e)
			{
				throw new SqlException(e.Message, e);
			}
		}
	}

	/// <summary>
	/// 参数：SQLite 按值定类型，SqlDbType 不必换算
	/// </summary>
	public class SqlParameter : SqliteParameter
	{
		public SqlParameter(string parameterName, SqlDbType dbType) : base(parameterName, null)
		{}

		public SqlParameter(string parameterName, SqlDbType dbType, int size) : this(parameterName, dbType)
		{
			Size = size;
		}
	}

	/// <summary>
	/// 数据适配器：执行 SelectCommand，把结果填进 DataSet
	/// </summary>
	public class SqlDataAdapter : DbDataAdapter
	{
		public SqlDataAdapter(SqlCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}
	}

	/// <summary>
	/// 事务：DbHelperSQL 只把它交给命令（它传的总是 null），这里只包着 SQLite 的事务
	/// </summary>
	public class SqlTransaction
	{
		private readonly SqliteTransaction transaction;

		internal SqlTransaction(SqliteTransaction transaction)
		{
			this.transaction = transaction;
		}

		public static implicit operator SqliteTransaction(SqlTransaction trans)
		{
			return trans == null ? null : trans.transaction;
		}
	}

	/// <summary>
	/// 读取器：DbHelperSQL.ExecuteReader 只把它交出去，这里只包着 SQLite 的读取器
	/// </summary>
	public class SqlDataReader
	{
		private readonly SqliteDataReader reader;

		private SqlDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public static implicit operator SqlDataReader(SqliteDataReader reader)
		{
			return new SqlDataReader(reader);
		}
	}

	/// <summary>
	/// 数据库报的错
	/// </summary>
	public class SqlException : DbException
	{
		public SqlException(string message, Exception inner) : base(message, inner)
		{}
	}
}
