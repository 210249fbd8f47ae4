using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 本地数据库表结构仓储
    /// </summary>
    public class ClientDBRepository : IClientDBRepository
    {
        /// <summary>
        /// 创建表（已存在则不变）
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">列定义</param>
        /// <returns></returns>
        public bool CreateTableInfo(string tableName, List<ColumnItem> listItem)
        {
            try
            {
                var sql = string.Format("CREATE TABLE IF NOT EXISTS {0} ({1})",
                    ClientDb.QuoteName(tableName), string.Join(", ", listItem.Select(ColumnDefinition)));
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(string.Format("创建表失败:{0}", tableName), ex);
                return false;
            }
        }

        /// <summary>
        /// 增加列；表中已有的列不变
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">列定义</param>
        /// <returns></returns>
        public bool AddColumnInfo(string tableName, List<ColumnItem> listItem)
        {
            try
            {
                using (var connection = ClientDb.Open())
                using (var transaction = connection.BeginTransaction())
                {
                    var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = string.Format("PRAGMA table_info({0})", ClientDb.QuoteName(tableName));
                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                existing.Add(Convert.ToString(reader["name"]));
                            }
                        }
                    }

                    foreach (var column in listItem)
                    {
                        if (!existing.Add(column.Name))
                        {
                            continue;
                        }
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = string.Format("ALTER TABLE {0} ADD COLUMN {1}",
                                ClientDb.QuoteName(tableName), ColumnDefinition(column));
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(string.Format("增加列失败:{0}", tableName), ex);
                return false;
            }
        }

        /// <summary>
        /// 清空表数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public bool ClearTableData(string tableName)
        {
            try
            {
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "DELETE FROM " + ClientDb.QuoteName(tableName);
                    command.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(string.Format("清空表失败:{0}", tableName), ex);
                return false;
            }
        }

        /// <summary>
        /// 列定义：名称 类型 [PRIMARY KEY [AUTOINCREMENT]] NULL/NOT NULL [DEFAULT 值]
        /// </summary>
        private static string ColumnDefinition(ColumnItem column)
        {
            var definition = ClientDb.QuoteName(column.Name) + " ";
            if (column.AutoIncrement)
            {
                // SQLite 的自增列必须是 INTEGER PRIMARY KEY
                definition += "INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            else
            {
                definition += TypeName(column);
                if (column.IsPrimaryKey)
                {
                    definition += " PRIMARY KEY";
                }
            }
            definition += column.IsNull ? " NULL" : " NOT NULL";
            if (!string.IsNullOrEmpty(column.DefValue))
            {
                definition += " DEFAULT " + Literal(column);
            }
            return definition;
        }

        private static string TypeName(ColumnItem column)
        {
            switch (column.Type)
            {
                case SqlDbTypeEnum.Int:
                case SqlDbTypeEnum.Integer:
                    return "INTEGER";
                case SqlDbTypeEnum.NvarChar:
                    return column.Len > 0 ? string.Format("NVARCHAR({0})", column.Len) : "NVARCHAR";
                case SqlDbTypeEnum.Decimal:
                    return "DECIMAL";
                default:
                    return "TEXT";
            }
        }

        /// <summary>
        /// 默认值字面量：数值列的数字原样写出，其余按字符串（' 写两次）
        /// </summary>
        private static string Literal(ColumnItem column)
        {
            decimal number;
            var isNumberColumn = column.Type == SqlDbTypeEnum.Int || column.Type == SqlDbTypeEnum.Integer || column.Type == SqlDbTypeEnum.Decimal;
            if (isNumberColumn && decimal.TryParse(column.DefValue, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return "'" + column.DefValue.Replace("'", "''") + "'";
        }
    }
}
