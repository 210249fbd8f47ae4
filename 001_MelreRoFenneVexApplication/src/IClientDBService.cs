using System.Collections.Generic;

using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 收银端本地数据服务接口
    /// </summary>
    public interface IClientDBService
    {
        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">字段条件</param>
        /// <returns></returns>
        bool CreateTableInfo(string tableName, List<ColumnItem> listItem);

        /// <summary>
        /// 新增表字段
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">字段条目</param>
        /// <returns></returns>
        bool AddColumnInfo(string tableName, List<ColumnItem> listItem);

        /// <summary>
        /// 清理表数据
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        bool ClearTableData(string tableName);
    }
}
