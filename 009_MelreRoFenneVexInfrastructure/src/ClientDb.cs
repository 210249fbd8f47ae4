using System;
using System.Collections.Generic;
using System.IO;

using MelreRo.FenneVex.Common;

using Mono.Data.Sqlite;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 本地数据库：程序目录下 Data\FenneVex.db（SQLite）
    /// </summary>
    internal static class ClientDb
    {
        /// <summary>
        /// 数据库文件路径
        /// </summary>
        internal static string DbPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "FenneVex.db"); }
        }

        /// <summary>
        /// 打开本地数据库连接（调用方负责释放）；文件不存在时创建，并建好只有 Id 列的 OrderItem 表
        /// </summary>
        internal static SqliteConnection Open()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(DbPath));
            var builder = new SqliteConnectionStringBuilder { DataSource = DbPath, Version = 3 };
            var connection = new SqliteConnection(builder.ConnectionString);
            try
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // OrderItem 的其余列由 WelcomFrm.UpdateLocalDbInfo 逐列增加
                    command.CommandText = "CREATE TABLE IF NOT EXISTS \"OrderItem\" (\"Id\" INTEGER PRIMARY KEY AUTOINCREMENT)";
                    command.ExecuteNonQuery();
                }
                return connection;
            }
            catch
            {
                connection.Dispose();
                throw;
            }
        }

        /// <summary>
        /// 表名、列名按标识符加引号（"name"，内部的 " 写两次）
        /// </summary>
        internal static string QuoteName(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// 查询并逐行转换；出错时记录日志（errorText）并返回已读到的行
        /// </summary>
        internal static List<T> Query<T>(string sql, Action<SqliteCommand> addParameters, Func<SqliteDataReader, T> read, string errorText)
        {
            var list = new List<T>();
            try
            {
                using (var connection = Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    addParameters(command);
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            list.Add(read(reader));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(errorText, ex);
            }
            return list;
        }
    }
}
