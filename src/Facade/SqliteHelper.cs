/*
 * Opens a new SQLite connection for every call, and creates the database from Schema.sql in the
 * program directory when the configured file does not exist yet. Each call then runs one
 * parameterised statement. Parameters arrive as a flat array of name and value pairs; nulls become
 * DBNull and floats are widened so they keep their short decimal form. Each public method disposes
 * the command and connection before returning, so no connection outlives a call.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace CalmeVik.BRIMETEC.Facade
{
    /// <summary>
    /// SQLite数据库访问（数据库文件由App.config的DataBase指定，位于程序目录）
    /// </summary>
    public static class SqliteHelper
    {
        /// <summary>
        /// 打开数据库，文件不存在时按Schema.sql创建
        /// </summary>
        private static SqliteConnection Open()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            // A missing DataBase setting makes Path.Combine throw; an absolute path in the setting
            // replaces the program directory.
            string file = Path.Combine(baseDir, ConfigurationManager.AppSettings["DataBase"]);
            // Existence is checked before Open because opening a missing SQLite file creates an
            // empty one, which would hide the need to run the schema.
            bool isNew = !File.Exists(file);
            SqliteConnection conn = new SqliteConnection("Data Source=" + file);
            conn.Open();
            if (isNew)
            {
                // The whole schema script runs as one command, and only for a newly created file.
                using (SqliteCommand cmd = new SqliteCommand(File.ReadAllText(Path.Combine(baseDir, "Schema.sql")), conn))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            return conn;
        }

        /// <summary>
        /// 创建带参数的命令
        /// </summary>
        /// <param name="parameters">参数名与值交替排列，如 "@BarCode", barCode</param>
        private static SqliteCommand Command(SqliteConnection conn, string sql, object[] parameters)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            // Walks the array in name and value steps; an odd-length array throws when reading the
            // missing value at i + 1.
            for (int i = 0; i < parameters.Length; i += 2)
            {
                // Null becomes DBNull so the statement binds SQL NULL.
                object value = parameters[i + 1] ?? DBNull.Value;
                // 单精度数按其显示的有效位数保存，0.2f存为0.2而不是0.200000002980232
                if (value is float)
                {
                    // The float to decimal cast keeps at most seven significant digits, which
                    // removes the binary tail before the value becomes a double.
                    value = (double)(decimal)(float)value;
                }
                cmd.Parameters.AddWithValue((string)parameters[i], value);
            }
            return cmd;
        }

        /// <summary>
        /// 查询，返回数据表
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(cmd))
            {
                DataTable table = new DataTable();
                // The filled DataTable is disconnected, so it stays usable after the connection is
                // disposed.
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            {
                // Gives null when the query returns no row and DBNull when the value is NULL,
                // which the callers' null and type checks rely on.
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// 执行不返回结果的语句
        /// </summary>
        public static void ExecuteNonQuery(string sql, params object[] parameters)
        {
            using (SqliteConnection conn = Open())
            using (SqliteCommand cmd = Command(conn, sql, parameters))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
