/*
 * Application-layer service that passes table creation, column addition and table clearing
 * straight to the repository given to its constructor, and returns the repository's boolean. It
 * keeps no state apart from that repository reference.
 */
using MelreRo.FenneVex.Domain.Model;
using System.Collections.Generic;

namespace MelreRo.FenneVex.Application
{
    public class ClientDBService : IClientDBService
    {
        IClientDBRepository _clientDBRepository;
        public ClientDBService(IClientDBRepository clientDBRepository)
        {
            _clientDBRepository = clientDBRepository;
        }
        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">表元素</param>
        /// <returns></returns>
        public bool CreateTableInfo(string tableName,List<ColumnItem> listItem)
        {
            // The result comes straight from the repository. This layer does not check tableName
            // or listItem, so empty or null input is left to the repository.
            return _clientDBRepository.CreateTableInfo(tableName, listItem);
        }
        /// <summary>
        /// 增加列元素
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="listItem">列元素</param>
        /// <returns></returns>
        public bool AddColumnInfo(string tableName, List<ColumnItem> listItem)
        {
            return _clientDBRepository.AddColumnInfo(tableName, listItem);
        }
        /// <summary>
        /// 清空表
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <returns></returns>
        public bool ClearTableData(string tableName)
        {
            return _clientDBRepository.ClearTableData(tableName);
        }
    }
}
