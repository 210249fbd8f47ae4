/*
 * Defines local schema maintenance: creating a table or adding columns from ColumnItem lists, and
 * clearing a table's rows; each returns a bool.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 本地数据库表结构仓储
    /// </summary>
    public interface IClientDBRepository
    {
        bool CreateTableInfo(string tableName, List<ColumnItem> listItem);

        bool AddColumnInfo(string tableName, List<ColumnItem> listItem);

        bool ClearTableData(string tableName);
    }
}
