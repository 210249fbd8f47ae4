/*
 * Gives cashier code one object for server-side scan-to-pay order calls and for the local SQLite
 * tables that hold order records and settlements. Server methods build a parameter set through the
 * shared CommonResultRepository and post it to a fixed URL from ServerUrlConfig. Local methods
 * turn their filters into a parameterised WHERE clause and go through the private Insert, Update
 * and Query helpers, which map rows to objects by matching column names to property names through
 * reflection. Every local access first calls AddBaseColumns, so the OrderItem table gains its
 * order columns once per process before the first read or write.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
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
    /// 收银订单仓储：服务器上的扫码支付订单，本地表 OrderItem（流水）与 Settlement（结算）
    /// </summary>
    /// <remarks>
    /// 本地两表的列名与 OrderItem、SettlementItem 的属性名相同。OrderItem 表在 ClientDb.Open 时只有 Id 列，
    /// 统计列与 Settlement 表由 WelcomFrm.UpdateLocalDbInfo 建立，订单的基本列在此首次使用时补上。
    /// </remarks>
    public class OrderRepository : IOrderRepository, IOrderClientRepository
    {
        /// <summary>
        /// Table names equal the model type names, so columns and properties line up by name.
        /// </summary>
        private const string OrderTable = "OrderItem";
        private const string SettlementTable = "Settlement";

        /// <summary>
        /// Static, so the base-column check is shared by all instances and runs once per process,
        /// not once per repository.
        /// </summary>
        private static readonly object BaseColumnsLock = new object();
        private static bool _baseColumnsReady;

        private readonly CommonResultRepository _commonResultRepository;

        public OrderRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        #region 服务器

        /// <summary>
        /// Null dynamicId is sent as an empty string, and paytype is sent as the enum's integer
        /// value, not its name.
        /// </summary>
        public ResponseModel PayOrder(string key, string secretKey, string money, string dynamicId, PayTypeEnum payType)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("money", money);
            parameters.Add("dynamicid", dynamicId ?? string.Empty);
            parameters.Add("paytype", ((int)payType).ToString());
            return _commonResultRepository.Request(ServerUrlConfig.PayOrderUrl, parameters);
        }

        public ResponseModel RepayOrder(string key, string secretKey, string orderId, PayTypeEnum payType)
        {
            return Request(ServerUrlConfig.RepayOrderUrl, key, secretKey, orderId, payType);
        }

        public ResponseModel GetOrderStatus(string key, string secretKey, string orderId, PayTypeEnum payType)
        {
            return Request(ServerUrlConfig.OrderStatusUrl, key, secretKey, orderId, payType);
        }

        public ResponseModel CancelOrder(string key, string secretKey, string orderId, PayTypeEnum payType)
        {
            return Request(ServerUrlConfig.CancelOrderUrl, key, secretKey, orderId, payType);
        }

        /// <summary>
        /// Optional text fields (reason, shop account, shop password) become empty strings when
        /// null, while orderId and money are passed through as given.
        /// </summary>
        public ResponseModel Refund(string key, string secretKey, string orderId, string money, string reason, string shopAccount, string shopPassword, PayTypeEnum payType)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("orderid", orderId);
            parameters.Add("money", money);
            parameters.Add("reason", reason ?? string.Empty);
            parameters.Add("shopaccount", shopAccount ?? string.Empty);
            parameters.Add("shoppassword", shopPassword ?? string.Empty);
            parameters.Add("paytype", ((int)payType).ToString());
            return _commonResultRepository.Request(ServerUrlConfig.RefundOrderUrl, parameters);
        }

        public ResponseModel GetOrderDetail(string key, string secretKey, string orderId)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("orderid", orderId);
            return _commonResultRepository.Request(ServerUrlConfig.OrderDetailUrl, parameters);
        }

        /// <summary>
        /// Page is dereferenced directly, so it must not be null; CurrentPage and PageSize go out
        /// as strings.
        /// </summary>
        public ResponseModel GetOrderList(string key, string secretKey, Page page, string startTime, string endTime, string orderIds)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("page", page.CurrentPage.ToString());
            parameters.Add("pagesize", page.PageSize.ToString());
            parameters.Add("starttime", startTime ?? string.Empty);
            parameters.Add("endtime", endTime ?? string.Empty);
            parameters.Add("orderids", orderIds ?? string.Empty);
            return _commonResultRepository.Request(ServerUrlConfig.OrderListUrl, parameters);
        }

        /// <summary>
        /// Shared body of RepayOrder, GetOrderStatus and CancelOrder, which differ only in the URL
        /// they post the same orderid and paytype pair to.
        /// </summary>
        private ResponseModel Request(string url, string key, string secretKey, string orderId, PayTypeEnum payType)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("orderid", orderId);
            parameters.Add("paytype", ((int)payType).ToString());
            return _commonResultRepository.Request(url, parameters);
        }

        #endregion

        #region 本地流水

        /// <summary>
        /// Each filter is added only when set, and all set filters are joined with AND; with none
        /// set the whole table is paged.
        /// </summary>
        public List<OrderItem> GetOrderList(string orderId, string payMent, int? payStatus, int startTime, int endTime, Page page)
        {
            var where = new List<string>();
            var values = new Dictionary<string, object>();
            if (!string.IsNullOrWhiteSpace(orderId))
            {
                where.Add("OrderId = @orderId");
                // Dictionary keys carry the @ prefix because AddValues binds them as parameter
                // names unchanged.
                values["@orderId"] = orderId.Trim();
            }
            if (!string.IsNullOrWhiteSpace(payMent))
            {
                var names = new List<string>();
                // A comma list such as "alipay, wechat" yields @payment0 and @payment1 and the
                // clause "Payment IN (@payment0, @payment1)"; each value is trimmed and empty
                // pieces are dropped.
                foreach (var payment in payMent.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    names.Add("@payment" + names.Count);
                    values[names.Last()] = payment.Trim();
                }
                where.Add("Payment IN (" + string.Join(", ", names) + ")");
            }
            // A null or negative status means no status filter, so negative values can serve as an
            // "any" choice.
            if (payStatus.HasValue && payStatus.Value >= 0)
            {
                where.Add("PayStatus = @payStatus");
                values["@payStatus"] = payStatus.Value;
            }
            // Times are integers; zero or below disables that bound, and both bounds are
            // inclusive.
            if (startTime > 0)
            {
                where.Add("AddTime >= @startTime");
                values["@startTime"] = startTime;
            }
            if (endTime > 0)
            {
                where.Add("AddTime <= @endTime");
                values["@endTime"] = endTime;
            }
            var condition = where.Count > 0 ? " WHERE " + string.Join(" AND ", where) : string.Empty;
            // Id DESC breaks ties between rows with the same AddTime so paging stays in a stable
            // order.
            return Query<OrderItem>(OrderTable, condition, "AddTime DESC, Id DESC", values, page);
        }

        public OrderItem GetOrderItem(string orderId)
        {
            // If several rows share the OrderId, ordering by Id makes FirstOrDefault return the
            // earliest inserted one.
            return Query<OrderItem>(OrderTable, " WHERE OrderId = @orderId", "Id", new Dictionary<string, object> { { "@orderId", orderId } }, null).FirstOrDefault();
        }

        public bool AddOrderItem(OrderItem orderItem)
        {
            return Insert(OrderTable, orderItem);
        }

        public bool UpdateOrderItem(OrderItem orderItem)
        {
            // Rows are matched on OrderId, not Id; returns false when no row has that OrderId or
            // when the write throws.
            return Update(OrderTable, orderItem, "OrderId", orderItem.OrderId);
        }

        #endregion

        #region 本地结算

        public List<SettlementItem> GetSettlementList(int startTime, int endTime)
        {
            // Filters on EndTime with both bounds inclusive; unlike the order query, zero bounds
            // are not skipped.
            return Query<SettlementItem>(SettlementTable, " WHERE EndTime >= @startTime AND EndTime <= @endTime", "EndTime DESC",
                new Dictionary<string, object> { { "@startTime", startTime }, { "@endTime", endTime } }, null);
        }

        public SettlementItem GetSettlement(string guidValue)
        {
            return Query<SettlementItem>(SettlementTable, " WHERE GuidValue = @guid", "Id",
                new Dictionary<string, object> { { "@guid", guidValue } }, null).FirstOrDefault();
        }

        public bool AddSettlement(SettlementItem settlementItem)
        {
            return Insert(SettlementTable, settlementItem);
        }

        public bool UpdateSettlement(SettlementItem settlementItem)
        {
            // GuidValue is the update key, so a settlement must carry the same GuidValue it was
            // inserted with.
            return Update(SettlementTable, settlementItem, "GuidValue", settlementItem.GuidValue);
        }

        public List<SettlementItem> GetSettlementItemList(Page page)
        {
            return Query<SettlementItem>(SettlementTable, string.Empty, "EndTime DESC, Id DESC", new Dictionary<string, object>(), page);
        }

        public List<SettlementItem> GetUnPrintSettlementList()
        {
            // IFNULL counts rows whose PrintStatus was never set as unprinted.
            return Query<SettlementItem>(SettlementTable, " WHERE IFNULL(PrintStatus, 0) = 0", "EndTime DESC", new Dictionary<string, object>(), null);
        }

        #endregion

        #region 行与对象的映射

        /// <summary>
        /// 与表列对应的属性（Id 由数据库生成，不写入）
        /// </summary>
        private static IEnumerable<PropertyInfo> Columns(Type type)
        {
            // Every public property except Id becomes a column, so each such property must have a
            // matching column in the table.
            return type.GetProperties().Where(p => p.Name != "Id");
        }

        private static bool Insert(string table, object item)
        {
            try
            {
                // Columns come from the runtime type of item, not a generic parameter, so a
                // subclass's extra properties are written too.
                var columns = Columns(item.GetType()).ToList();
                // Runs before the connection opens so the order columns exist by the time the
                // INSERT names them.
                AddBaseColumns(table);
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    // Column names are quoted through ClientDb.QuoteName, and values are bound as
                    // @PropertyName parameters rather than put into the SQL text.
                    command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", ClientDb.QuoteName(table),
                        string.Join(", ", columns.Select(c => ClientDb.QuoteName(c.Name))), string.Join(", ", columns.Select(c => "@" + c.Name)));
                    foreach (var column in columns)
                    {
                        command.Parameters.AddWithValue("@" + column.Name, ToDb(column.GetValue(item)));
                    }
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing column, is logged with the table name and
                // reported only as false.
                LogUtil.ErrorLog(string.Format("写入本地表失败:{0}", table), ex);
                return false;
            }
        }

        private static bool Update(string table, object item, string keyColumn, string keyValue)
        {
            try
            {
                // The key column is left out of SET and bound separately as @key, so the key
                // itself is never rewritten.
                var columns = Columns(item.GetType()).Where(c => c.Name != keyColumn).ToList();
                AddBaseColumns(table);
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2} = @key", ClientDb.QuoteName(table),
                        string.Join(", ", columns.Select(c => ClientDb.QuoteName(c.Name) + " = @" + c.Name)), ClientDb.QuoteName(keyColumn));
                    foreach (var column in columns)
                    {
                        command.Parameters.AddWithValue("@" + column.Name, ToDb(column.GetValue(item)));
                    }
                    command.Parameters.AddWithValue("@key", keyValue);
                    // True only if at least one row matched; several rows sharing the key would
                    // all be overwritten.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(string.Format("更新本地表失败:{0}", table), ex);
                return false;
            }
        }

        /// <summary>
        /// 查询；page 不为空时按 CurrentPage、PageSize 取一页并赋值 DataCount。出错时返回空列表
        /// </summary>
        private static List<T> Query<T>(string table, string condition, string orderBy, Dictionary<string, object> values, Page page) where T : new()
        {
            // Called here as well as in writes so a query never runs before the order columns have
            // been added.
            AddBaseColumns(table);
            var errorText = string.Format("查询本地表失败:{0}", table);
            var limit = string.Empty;
            if (page != null)
            {
                // The count uses the same condition and parameters as the page query, so DataCount
                // is the total number of filtered rows; if no row comes back, FirstOrDefault
                // leaves it at 0.
                page.DataCount = ClientDb.Query("SELECT COUNT(*) FROM " + ClientDb.QuoteName(table) + condition, command => AddValues(command, values),
                    reader => Convert.ToInt32(reader.GetValue(0)), errorText).FirstOrDefault();
                // CurrentPage is 1-based: page 3 with PageSize 20 gives LIMIT 20 OFFSET 40, while
                // page 0 or 1 both give OFFSET 0.
                limit = string.Format(" LIMIT {0} OFFSET {1}", page.PageSize, Math.Max(page.CurrentPage - 1, 0) * page.PageSize);
            }
            // orderBy is pasted into the SQL text and is not bound as a parameter; every caller
            // here passes a fixed string.
            return ClientDb.Query("SELECT * FROM " + ClientDb.QuoteName(table) + condition + " ORDER BY " + orderBy + limit,
                command => AddValues(command, values), ReadItem<T>, errorText);
        }

        private static T ReadItem<T>(SqliteDataReader reader) where T : new()
        {
            // Unlike Columns, this includes Id, so the database-generated Id is filled in on read.
            var properties = typeof(T).GetProperties();
            var item = new T();
            for (var i = 0; i < reader.FieldCount; i++)
            {
                // Column names match properties case-insensitively; columns without a matching
                // property are ignored.
                var property = properties.FirstOrDefault(p => string.Equals(p.Name, reader.GetName(i), StringComparison.OrdinalIgnoreCase));
                // NULL cells are skipped, so the property keeps whatever value the parameterless
                // constructor gave it.
                if (property != null && !reader.IsDBNull(i))
                {
                    property.SetValue(item, FromDb(reader.GetValue(i), property.PropertyType));
                }
            }
            return item;
        }

        private static void AddValues(SqliteCommand command, Dictionary<string, object> values)
        {
            foreach (var value in values)
            {
                command.Parameters.AddWithValue(value.Key, value.Value);
            }
        }

        /// <summary>
        /// Converts a property value to what is stored: null becomes DBNull and bool becomes 1 or
        /// 0, while other values pass through unchanged.
        /// </summary>
        private static object ToDb(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }
            if (value is bool)
            {
                return (bool)value ? 1 : 0;
            }
            return value;
        }

        private static object FromDb(object value, Type type)
        {
            // Nullable properties are converted to their underlying type, so a stored 5 fills an
            // int? with 5.
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target == typeof(bool))
            {
                // Booleans are stored as integers by ToDb, so any nonzero value reads back as
                // true: 1 gives true and 0 gives false.
                return Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0;
            }
            // Invariant culture keeps numeric conversion, for example a stored Int64 into an int
            // property, independent of the machine's locale.
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 首次用到 OrderItem 表时补上订单的基本列
        /// </summary>
        private static void AddBaseColumns(string table)
        {
            // Only the OrderItem table gets base columns; the first check avoids taking the lock
            // once they are ready.
            if (table == OrderTable && !_baseColumnsReady)
            {
                lock (BaseColumnsLock)
                {
                    // Checked again inside the lock so two threads that both saw false do not both
                    // add the columns.
                    if (!_baseColumnsReady)
                    {
                        // Every column is nullable, so rows written before a column existed stay
                        // valid.
                        var columns = new[]
                        {
                            new ColumnItem { Name = "OrderId", Type = SqlDbTypeEnum.NvarChar, Len = 50, IsNull = true },
                            new ColumnItem { Name = "NickName", Type = SqlDbTypeEnum.NvarChar, Len = 100, IsNull = true },
                            new ColumnItem { Name = "ShopName", Type = SqlDbTypeEnum.NvarChar, Len = 100, IsNull = true },
                            new ColumnItem { Name = "PayMoney", Type = SqlDbTypeEnum.Decimal, IsNull = true },
                            new ColumnItem { Name = "Buyer_Account", Type = SqlDbTypeEnum.NvarChar, Len = 100, IsNull = true },
                            new ColumnItem { Name = "AddTime", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "PayTime", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "PayStatus", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "IsPrint", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "Payment", Type = SqlDbTypeEnum.NvarChar, Len = 20, IsNull = true },
                            new ColumnItem { Name = "PayType", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "Is_Refund", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "RefundMoney", Type = SqlDbTypeEnum.Decimal, IsNull = true },
                            new ColumnItem { Name = "RefundTime", Type = SqlDbTypeEnum.Integer, IsNull = true },
                            new ColumnItem { Name = "Reason", Type = SqlDbTypeEnum.NvarChar, Len = 200, IsNull = true },
                            new ColumnItem { Name = "Pri_Paymoney", Type = SqlDbTypeEnum.Decimal, IsNull = true }
                        };
                        // The flag takes the call's result, so if adding the columns fails it
                        // stays false and the next local access tries again.
                        _baseColumnsReady = new ClientDBRepository().AddColumnInfo(OrderTable, columns.ToList());
                    }
                }
            }
        }

        #endregion
    }
}
