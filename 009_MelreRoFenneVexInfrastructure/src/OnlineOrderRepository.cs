using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using Mono.Data.Sqlite;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 在线订单仓储：服务器接口（/api/onlineorder/...）与本地表 OnlineOrderItem
    /// </summary>
    public class OnlineOrderRepository : IOnlineOrderRepository, IOnlineOrderClientRepository
    {
        /// <summary>
        /// 本地表中由订单写入的列（表由 WelcomFrm.UpdateLocalDbInfo 建立；Id 自增）
        /// </summary>
        private static readonly string[] Columns =
        {
            "OrderId", "TotalPrice", "ActualPrice", "Tel", "Time", "Odate", "Otime", "Num", "PaId", "Din_Status", "TrueName",
            "Sent", "Address", "Des", "Logistics", "Logisticsid", "Order_Type", "AddTime", "TableId", "RoomName", "Totalqty",
            "Dc_adr_type", "TableNo"
        };

        private readonly CommonResultRepository _commonResultRepository;

        public OnlineOrderRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        #region 服务器

        public ResponseModel GetOrderList(string key, string secretKey, OnlineOrderTypeEnum orderType, string startTime, string endTime, Page page)
        {
            var parameters = GetTypeParameters(key, secretKey, orderType);
            AddTimeAndPage(parameters, startTime, endTime, page);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderListUrl, parameters);
        }

        public ResponseModel GetOrderDetail(string key, string secretKey, OnlineOrderTypeEnum orderType, string orderId)
        {
            var parameters = GetTypeParameters(key, secretKey, orderType);
            parameters.Add("orderid", orderId);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderDetailUrl, parameters);
        }

        /// <summary>
        /// 更新订单状态：dinstatus、paid、sent 为 -1 表示不变
        /// </summary>
        public ResponseModel UpdateOrderStatus(string key, string secretKey, OnlineOrderTypeEnum orderType, string orderId, int tableId, int dinStatus, int paid, int sent, string logistics, string logisticsId, int shipcompany, string trackno)
        {
            var parameters = GetTypeParameters(key, secretKey, orderType);
            parameters.Add("orderid", orderId);
            parameters.Add("tableid", tableId.ToString());
            parameters.Add("dinstatus", dinStatus.ToString());
            parameters.Add("paid", paid.ToString());
            parameters.Add("sent", sent.ToString());
            parameters.Add("logistics", logistics);
            parameters.Add("logisticsid", logisticsId);
            parameters.Add("shipcompany", shipcompany.ToString());
            parameters.Add("trackno", trackno);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderUpdateStatusUrl, parameters);
        }

        public ResponseModel AddDeliver(string key, string secretKey, OnlineOrderTypeEnum orderType, string dname, string dtel)
        {
            var parameters = GetTypeParameters(key, secretKey, orderType);
            parameters.Add("dname", dname);
            parameters.Add("dtel", dtel);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderAddDeliverUrl, parameters);
        }

        public ResponseModel SyncOrderAll(string key, string secretKey, string addTime, string startTime, string endTime, Page page)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("addtime", addTime);
            AddTimeAndPage(parameters, startTime, endTime, page);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderSyncAllUrl, parameters);
        }

        /// <summary>
        /// 同步：下单时间不早于 addTime（空为不限）的订单
        /// </summary>
        public ResponseModel SyncOrder(string key, string secretKey, OnlineOrderTypeEnum orderType, string addTime, string startTime, string endTime, Page page)
        {
            var parameters = GetTypeParameters(key, secretKey, orderType);
            parameters.Add("addtime", addTime);
            AddTimeAndPage(parameters, startTime, endTime, page);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderSyncUrl, parameters);
        }

        /// <summary>
        /// 自 addTime 起、在 orderId 之后的新订单编号
        /// </summary>
        public ResponseModel SyncPrintNewOrder(string key, string secretKey, string addTime, string orderId)
        {
            return RequestPrintOrders(ServerUrlConfig.OnlineOrderPrintNewUrl, key, secretKey, addTime, orderId);
        }

        /// <summary>
        /// 自 addTime 起、在 orderId 之后付款的订单编号
        /// </summary>
        public ResponseModel SyncPrintSuccessOrder(string key, string secretKey, string addTime, string orderId)
        {
            return RequestPrintOrders(ServerUrlConfig.OnlineOrderPrintSuccessUrl, key, secretKey, addTime, orderId);
        }

        public ResponseModel GetShopType(string key, string secretKey)
        {
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderShopTypeUrl, _commonResultRepository.GetParameters(key, secretKey));
        }

        public ResponseModel PollCall(string key, string secretKey)
        {
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderPollCallUrl, _commonResultRepository.GetParameters(key, secretKey));
        }

        public ResponseModel CloseCall(string key, string secretKey, string orderId)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("orderid", orderId);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderCloseCallUrl, parameters);
        }

        public ResponseModel VerifyCode(string key, string secretKey, string code)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("code", code);
            return _commonResultRepository.Request(ServerUrlConfig.OnlineOrderVerifyCodeUrl, parameters);
        }

        private IDictionary<string, string> GetTypeParameters(string key, string secretKey, OnlineOrderTypeEnum orderType)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("type", orderType.ToString().ToLower());
            return parameters;
        }

        private static void AddTimeAndPage(IDictionary<string, string> parameters, string startTime, string endTime, Page page)
        {
            parameters.Add("starttime", startTime);
            parameters.Add("endtime", endTime);
            parameters.Add("page", page.CurrentPage.ToString());
            parameters.Add("pagesize", page.PageSize.ToString());
        }

        private ResponseModel RequestPrintOrders(string url, string key, string secretKey, string addTime, string orderId)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("addtime", addTime);
            parameters.Add("orderid", orderId);
            return _commonResultRepository.Request(url, parameters);
        }

        #endregion

        #region 本地表 OnlineOrderItem

        public List<OnlineOrderItem> GetOrderList(List<string> listOrderIds)
        {
            if (listOrderIds == null || listOrderIds.Count == 0)
            {
                return new List<OnlineOrderItem>();
            }
            var names = listOrderIds.Select((id, i) => "@id" + i).ToList();
            return Query("SELECT * FROM \"OnlineOrderItem\" WHERE \"OrderId\" IN (" + string.Join(",", names) + ")",
                command =>
                {
                    for (var i = 0; i < names.Count; i++)
                    {
                        command.Parameters.AddWithValue(names[i], listOrderIds[i]);
                    }
                });
        }

        /// <summary>
        /// 按订单编号与类型更新已有行，没有则插入（AddTime 为写入时间）
        /// </summary>
        public bool AddOrUpdateOnlineOrderItemBatch(OnlineOrderTypeEnum orderType, List<OnlineOrderItem> listItem)
        {
            try
            {
                var type = orderType.ToString().ToLower();
                var addTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                var updateColumns = Columns.Where(c => c != "OrderId" && c != "Order_Type" && c != "AddTime").ToList();
                var updateSql = "UPDATE \"OnlineOrderItem\" SET " + string.Join(", ", updateColumns.Select(c => ClientDb.QuoteName(c) + " = @" + c))
                    + " WHERE \"OrderId\" = @OrderId AND \"Order_Type\" = @Order_Type";
                var insertSql = "INSERT INTO \"OnlineOrderItem\" (" + string.Join(", ", Columns.Select(ClientDb.QuoteName))
                    + ") VALUES (" + string.Join(", ", Columns.Select(c => "@" + c)) + ")";
                using (var connection = ClientDb.Open())
                using (var transaction = connection.BeginTransaction())
                {
                    foreach (var item in listItem)
                    {
                        item.Order_type = type;
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = updateSql;
                            AddItemParameters(command, item, addTime);
                            if (command.ExecuteNonQuery() > 0)
                            {
                                continue;
                            }
                            command.CommandText = insertSql;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
                return true;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("保存在线订单失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 时间段内该类型最近订单的下单时间（Unix 秒），没有为 0
        /// </summary>
        public int GetLastOrderTime(OnlineOrderTypeEnum orderType, string startTime, string endTime)
        {
            try
            {
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT MAX(\"Time\") FROM \"OnlineOrderItem\" WHERE \"Order_Type\" = @type AND \"Time\" >= @start AND \"Time\" <= @end";
                    command.Parameters.AddWithValue("@type", orderType.ToString().ToLower());
                    command.Parameters.AddWithValue("@start", long.Parse(startTime));
                    command.Parameters.AddWithValue("@end", long.Parse(endTime));
                    var value = command.ExecuteScalar();
                    return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("读取在线订单时间失败", ex);
                return 0;
            }
        }

        /// <summary>
        /// 该类型订单一页（下单时间倒序），page.DataCount 为总数
        /// </summary>
        public List<OnlineOrderItem> GetOnlineOrderItemList(OnlineOrderTypeEnum orderType, Page page)
        {
            return SearchOrderList(orderType, string.Empty, -1, -1, page);
        }

        /// <summary>
        /// 按订单号、姓名或电话搜索；payStatus、orderStatus 为 -1 表示不限
        /// </summary>
        public List<OnlineOrderItem> SearchOrderList(OnlineOrderTypeEnum orderType, string content, int payStatus, int orderStatus, Page page)
        {
            const string where = " FROM \"OnlineOrderItem\" WHERE \"Order_Type\" = @type"
                + " AND (@content = '' OR \"OrderId\" LIKE @like OR \"TrueName\" LIKE @like OR \"Tel\" LIKE @like)"
                + " AND (@pay = -1 OR \"PaId\" = @pay) AND (@status = -1 OR \"Din_Status\" = @status)";
            Action<SqliteCommand> addParameters = command =>
            {
                command.Parameters.AddWithValue("@type", orderType.ToString().ToLower());
                command.Parameters.AddWithValue("@content", (content ?? string.Empty).Trim());
                command.Parameters.AddWithValue("@like", "%" + (content ?? string.Empty).Trim() + "%");
                command.Parameters.AddWithValue("@pay", payStatus);
                command.Parameters.AddWithValue("@status", orderStatus);
                command.Parameters.AddWithValue("@size", page.PageSize);
                command.Parameters.AddWithValue("@offset", (Math.Max(page.CurrentPage, 1) - 1) * page.PageSize);
            };
            var count = Query("SELECT COUNT(*) AS \"Count\"" + where, addParameters, reader => Convert.ToInt32(reader["Count"]));
            page.DataCount = count.FirstOrDefault();
            return Query("SELECT *" + where + " ORDER BY \"Time\" DESC, \"Id\" DESC LIMIT @size OFFSET @offset", addParameters);
        }

        public OnlineOrderItem GetLastOrder()
        {
            return Query("SELECT * FROM \"OnlineOrderItem\" ORDER BY \"Time\" DESC, \"Id\" DESC LIMIT 1", command => { }).FirstOrDefault();
        }

        /// <summary>
        /// 更新本地订单状态；值为 null（状态、付款、发货为负数）的列不变
        /// </summary>
        public int UpdateOnlineOrderItem(OnlineOrderItem item)
        {
            try
            {
                var values = new Dictionary<string, object>
                {
                    { "Din_Status", item.Din_Status < 0 ? null : item.Din_Status },
                    { "TableId", item.TableId },
                    { "TableNo", item.TableNo },
                    { "PaId", item.PaId < 0 ? null : item.PaId },
                    { "Sent", item.Sent < 0 ? null : item.Sent },
                    { "Logistics", item.Logistics },
                    { "Logisticsid", item.Logisticsid },
                    { "TotalPrice", item.TotalPrice },
                    { "ActualPrice", item.ActualPrice }
                };
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "UPDATE \"OnlineOrderItem\" SET "
                        + string.Join(", ", values.Keys.Select(c => string.Format("{0} = COALESCE(@{1}, {0})", ClientDb.QuoteName(c), c)))
                        + " WHERE \"OrderId\" = @OrderId AND \"Order_Type\" = @Order_Type";
                    foreach (var value in values)
                    {
                        command.Parameters.AddWithValue("@" + value.Key, value.Value ?? DBNull.Value);
                    }
                    command.Parameters.AddWithValue("@OrderId", item.OrderId);
                    command.Parameters.AddWithValue("@Order_Type", item.Order_type);
                    return command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("更新在线订单失败", ex);
                return 0;
            }
        }

        private static void AddItemParameters(SqliteCommand command, OnlineOrderItem item, int addTime)
        {
            foreach (var column in Columns)
            {
                var value = column == "AddTime" ? addTime : Property(column).GetValue(item);
                command.Parameters.AddWithValue("@" + column, value ?? DBNull.Value);
            }
        }

        private static PropertyInfo Property(string column)
        {
            return typeof(OnlineOrderItem).GetProperty(column, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        private static List<OnlineOrderItem> Query(string sql, Action<SqliteCommand> addParameters)
        {
            return Query(sql, addParameters, ReadItem);
        }

        private static List<T> Query<T>(string sql, Action<SqliteCommand> addParameters, Func<SqliteDataReader, T> read)
        {
            return ClientDb.Query(sql, addParameters, read, "读取在线订单失败");
        }

        /// <summary>
        /// 一行转为订单：列名与属性名（不分大小写）相同的赋值
        /// </summary>
        private static OnlineOrderItem ReadItem(SqliteDataReader reader)
        {
            var item = new OnlineOrderItem();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                var property = Property(reader.GetName(i));
                var value = reader.GetValue(i);
                if (property == null || value == null || value == DBNull.Value)
                {
                    continue;
                }
                var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                property.SetValue(item, Convert.ChangeType(value, type));
            }
            return item;
        }

        #endregion
    }
}
