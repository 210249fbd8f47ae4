/*
 * Describes one local table column, used when creating tables or adding columns.
 */
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 本地数据库表的列定义
    /// </summary>
    public class ColumnItem
    {
        public bool AutoIncrement { get; set; }

        public string DefValue { get; set; }

        public bool IsPrimaryKey { get; set; }

        public bool IsNull { get; set; }

        /// <summary>
        /// Zero when unset; nothing here ties the length to the column Type.
        /// </summary>
        public int Len { get; set; }

        public string Name { get; set; }

        public SqlDbTypeEnum Type { get; set; }
    }
}
