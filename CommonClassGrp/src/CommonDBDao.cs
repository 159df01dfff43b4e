using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace CommonDB
{
    /// <summary>
    /// Read-only access to the series database DALRIVIKAxNzConfig.db beside the program.
    /// Holds no state: every call opens and closes its own connection, so worker threads may share it.
    /// </summary>
    public class CommonDBDao
    {
        /// <summary>
        /// 数据库的文件名
        /// </summary>
        public const string DBFileName = "DALRIVIKAxNzConfig.db";

        /// <summary>
        /// Opens nothing, so it never throws, even when the database is missing.
        /// </summary>
        public CommonDBDao()
        {
        }

        /// <summary>
        /// Runs a query and returns all its rows and columns (NULL as DBNull). Throws on failure, also
        /// when the file is missing (a read-only open creates nothing); never returns null.
        /// </summary>
        public DataTable GetDataTable(string sql)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DBFileName);
            DataTable dt = new DataTable();
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + path + ";Version=3;Read Only=True;"))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(sql, conn))
            {
                adapter.Fill(dt);
            }
            return dt;
        }
    }
}
