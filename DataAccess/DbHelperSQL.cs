/*
 * Runs SQL text against the database named by the "ConnectionString" entry of the application
 * configuration. That entry is read once, when the class is first used, and must exist or the
 * class fails to initialize. PrepareCommand opens the connection and attaches the text, an
 * optional transaction and the parameters. The public methods then execute the command: ExecuteSql
 * returns a row count, ExecuteReader an open reader, GetSingle one value and Query a filled
 * DataSet. Each public method creates its own connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace DataAccess
{
	/// <summary>
	/// 数据访问类:DbHelperSQL
	/// </summary>
	class DbHelperSQL
	{
		//数据库连接字符串
		public static string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ToString();

		
		/// <summary>
		/// 给命令SqlCommand对象赋值
		/// </summary> 
		/// <param name="cmd">SqlCommand</param>
		/// <param name="comm">SqlConnection</param>
		/// <param name="trans">SqlTransaction</param>
		/// <param name="cmdText">命令文本</param>
		/// <param name="cmdParms">命令参数</param>
		private static void PrepareCommand(SqlCommand cmd, SqlConnection comm, SqlTransaction trans, string cmdText, SqlParameter[] cmdParms)
		{
            // Opens the connection only when needed, so callers may pass one that is already open.
            if (comm.State != ConnectionState.Open)
                comm.Open();
            cmd.Connection = comm;


			cmd.CommandText = cmdText;
            

			if (trans != null)
				cmd.Transaction = trans;
           
			cmd.CommandType = CommandType.Text;
           

			if (cmdParms != null)
			{
				foreach (SqlParameter parameter in cmdParms)
				{
					// Null input values become DBNull, which SqlClient needs in order to send SQL
					// NULL. Output parameters are left untouched.
					if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
						(parameter.Value == null))
					{
						parameter.Value = DBNull.Value;
					}
					cmd.Parameters.Add(parameter);
				}
			}
		}

		#region ExecuteSql方法
		/// <summary>
		/// 执行Sql语句
		/// </summary>
		/// <param name="SQLString">Sql语句</param>
		/// <returns>执行Sql语句所影响的行数</returns>
		public static int ExecuteSql(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand cmd = new SqlCommand())
				{
					try
					{
						PrepareCommand(cmd, connection, null, SQLString, cmdParms);
						int rows = cmd.ExecuteNonQuery();
        				// Clearing detaches the caller's SqlParameter objects from this command. A
        				// parameter can belong to only one collection, so this lets the same
        				// objects be added to another command.
        				cmd.Parameters.Clear();
						return rows;
					}
					catch (SqlException e)
					{
						throw e;
					}
				}
			}
		}
		#endregion
		
		#region ExecuteReader
		/// <summary>
		/// 返回带参数的SqlDataReader
		/// </summary>
		/// <param name="SQLString">Sql语句</param>
		/// <param name="cmdParms">SqlParameter集合</param>
		/// <returns>返回SqlDataReader</returns>
		public static SqlDataReader ExecuteReader(string SQLString, params SqlParameter[] cmdParms)
		{
            SqlConnection conn = new SqlConnection(connectionString);
			SqlCommand cmd = new SqlCommand();
			try
			{
				PrepareCommand(cmd, conn, null, SQLString, cmdParms);
				// CloseConnection ties the connection's life to the reader. Closing or disposing
				// the returned reader is the only thing that closes the connection on success.
				SqlDataReader myReader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				cmd.Parameters.Clear();
				return myReader;
			}
			catch (SqlException e)
			{
				// On failure no reader exists to close the connection, so it is closed here before
				// rethrowing.
				conn.Close();
				throw e;
			}
		}
		#endregion
		
		#region ExecuteScalar
		/// <summary>
		/// 查询第一行第一列
		/// </summary>
		/// <param name="SQLString">Sql语句</param>
		/// <param name="cmdParms">SqlParameter集合</param>
		/// <returns>返回第一行第一列</returns>
		public static object GetSingle(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				using (SqlCommand cmd = new SqlCommand())
				{
					try
					{
						PrepareCommand(cmd, connection, null, SQLString, cmdParms);
						object obj = cmd.ExecuteScalar();
						cmd.Parameters.Clear();
						// An empty result and a NULL value both come back as null.
						if(object.Equals(obj,null) || object.Equals(obj, System.DBNull.Value))
						{
							return null;
						}
						else
						{
							return obj;
						}
					}
					catch (SqlException e)
					{
						throw e;
					}
				}
			}
		}
		#endregion


		#region Query


		public static DataSet Query(string SQLString, params SqlParameter[] cmdParms)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				SqlCommand cmd = new SqlCommand();
				PrepareCommand(cmd, connection, null, SQLString, cmdParms);
				using(SqlDataAdapter da = new SqlDataAdapter(cmd))
				{
					DataSet ds = new DataSet();
					try
					{
						// Fill leaves the connection open because PrepareCommand opened it, and
						// the using block then closes it.
						da.Fill(ds,"ds");
						cmd.Parameters.Clear();
					}
					catch(System.Data.SqlClient.SqlException ex)
					{
						// The SqlException is replaced by a plain Exception carrying only its
						// message, so callers cannot catch it as SqlException.
						throw new Exception(ex.Message);
					}
					return ds;
				}
			}
		}
		#endregion


	}
}
