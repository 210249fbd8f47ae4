/*
 * Serves card coupons from two sources. Server calls build a parameter dictionary from key and
 * secretKey and pass it to CommonResultRepository.Request; the paged calls share
 * GetPageParameters. Local access to the VerifyCode table goes through Execute, which opens a
 * connection for each command, lets one callback bind parameters and another run the command, and
 * turns any exception into a logged 0. Reads go through Query, which hands ClientDb.Query the
 * ReadItem mapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using Mono.Data.Sqlite;

namespace MelreRo.FenneVex.Infrastructure.Repository
{
    /// <summary>
    /// 卡券仓储：服务器接口（/api/cardcoupons/...）与本地表 VerifyCode
    /// </summary>
    public class CardCouponsRepository : ICardCouponsRepository, ICardCouponsClientRepository
    {
        /// <summary>
        /// 本地表中由记录写入的列（表由 WelcomFrm.UpdateLocalDbInfo 建立；Id 自增）
        /// </summary>
        private static readonly string[] Columns = { "Vcode", "Status", "Passtype", "Usetime", "SNum", "FNum", "Num" };

        /// <summary>
        /// Supplies the base parameters and performs every server request in this class.
        /// </summary>
        private readonly CommonResultRepository _commonResultRepository;

        public CardCouponsRepository(CommonResultRepository commonResultRepository)
        {
            _commonResultRepository = commonResultRepository;
        }

        #region 服务器

        /// <summary>
        /// 卡券发放记录：status 为状态值（0 全部），sort、field 为排序方式与字段
        /// </summary>
        public ResponseModel GetCouponSendLog(string key, string secretKey, CouponStatusEnum couponStatusEnum, Page page, string sort, string field)
        {
            // The status enum is sent as its int value, and sort and field are added after the
            // paging keys.
            var parameters = GetPageParameters(key, secretKey, (int)couponStatusEnum, page);
            parameters.Add("sort", sort);
            parameters.Add("field", field);
            return _commonResultRepository.Request(ServerUrlConfig.CouponSendLogUrl, parameters);
        }

        public ResponseModel GetAliPassLog(string key, string secretKey, AliPassCouponStatusEnum couponStatusEnum, Page page)
        {
            // Uses the same paging parameters as GetCouponSendLog, without sort or field.
            return _commonResultRepository.Request(ServerUrlConfig.AliPassLogUrl, GetPageParameters(key, secretKey, (int)couponStatusEnum, page));
        }

        public ResponseModel GetWxPassLog(string key, string secretKey, WxPassCouponStatusEnum couponStatusEnum, Page page)
        {
            return _commonResultRepository.Request(ServerUrlConfig.WxPassLogUrl, GetPageParameters(key, secretKey, (int)couponStatusEnum, page));
        }

        /// <summary>
        /// 核销：type 为卡券类型名称的小写
        /// </summary>
        public ResponseModel VerifyCardCoupons(string key, string secretKey, CardCouponsTypeEnum cardCouponsTypeEnum, string vcode)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            // ToLower() follows the current culture rather than the invariant culture.
            parameters.Add("type", cardCouponsTypeEnum.ToString().ToLower());
            parameters.Add("vcode", vcode);
            return _commonResultRepository.Request(ServerUrlConfig.VerifyCardCouponsUrl, parameters);
        }

        private IDictionary<string, string> GetPageParameters(string key, string secretKey, int status, Page page)
        {
            var parameters = _commonResultRepository.GetParameters(key, secretKey);
            parameters.Add("status", status.ToString());
            // CurrentPage and PageSize are sent unchanged; unlike the local paging below, no clamp
            // to page 1 is applied.
            parameters.Add("page", page.CurrentPage.ToString());
            parameters.Add("pagesize", page.PageSize.ToString());
            return parameters;
        }

        #endregion

        #region 本地表 VerifyCode

        /// <summary>
        /// 添加一条核销记录，返回新记录的 Id（失败为 0）
        /// </summary>
        public int AddVerifyCodeItem(VerifyCode model)
        {
            // Names and placeholders both come from Columns, so they stay in step; Vcode yields
            // its quoted name and @Vcode. The trailing SELECT last_insert_rowid() runs on the same
            // command, so ExecuteScalar returns the new Id.
            var sql = "INSERT INTO \"VerifyCode\" (" + string.Join(", ", Columns.Select(ClientDb.QuoteName))
                + ") VALUES (" + string.Join(", ", Columns.Select(c => "@" + c)) + "); SELECT last_insert_rowid()";
            // A result of 0 means the insert or the scalar read threw and was logged by Execute.
            return Execute(sql, command => AddItemParameters(command, model), command => Convert.ToInt32(command.ExecuteScalar()));
        }

        public VerifyCode GetVerifyCodeDetailById(int id)
        {
            // FirstOrDefault returns null when the result is empty.
            return Query("SELECT * FROM \"VerifyCode\" WHERE \"Id\" = @id", command => command.Parameters.AddWithValue("@id", id)).FirstOrDefault();
        }

        /// <summary>
        /// 按 Id 更新记录，返回更新的行数
        /// </summary>
        public int UpdateVerifyCodeItem(VerifyCode model)
        {
            // The SET list covers every entry in Columns, so each update overwrites all of them,
            // including a null Vcode or Passtype.
            var sql = "UPDATE \"VerifyCode\" SET " + string.Join(", ", Columns.Select(c => ClientDb.QuoteName(c) + " = @" + c)) + " WHERE \"Id\" = @Id";
            return Execute(sql, command =>
            {
                AddItemParameters(command, model);
                // @Id is bound separately because Id is not in Columns and is never written.
                command.Parameters.AddWithValue("@Id", model.Id);
            }, command => command.ExecuteNonQuery());
        }

        /// <summary>
        /// 该类型核销记录一页（核销时间倒序），page.DataCount 为总数
        /// </summary>
        public List<VerifyCode> GetOnlineOrderItemList(CardCouponsTypeEnum cardType, Page page)
        {
            // The count query and the page query share this clause, so both see the same rows.
            // COLLATE NOCASE lets a lowercased stored Passtype still match cardType.ToString().
            const string where = " FROM \"VerifyCode\" WHERE \"Passtype\" = @type COLLATE NOCASE";
            // One binder is passed to both commands, so each receives @type, @size and @offset.
            Action<SqliteCommand> addParameters = command =>
            {
                command.Parameters.AddWithValue("@type", cardType.ToString());
                command.Parameters.AddWithValue("@size", page.PageSize);
                // Pages are 1-based, and a CurrentPage below 1 is treated as 1. CurrentPage 3 with
                // PageSize 20 gives offset 40; CurrentPage 0 gives offset 0.
                command.Parameters.AddWithValue("@offset", (Math.Max(page.CurrentPage, 1) - 1) * page.PageSize);
            };
            // The total is stored on page before the rows are read, and a failed count leaves
            // DataCount at 0.
            page.DataCount = Execute("SELECT COUNT(*)" + where, addParameters, command => Convert.ToInt32(command.ExecuteScalar()));
            // Id DESC orders records that share the same Usetime, so paging stays stable.
            return Query("SELECT *" + where + " ORDER BY \"Usetime\" DESC, \"Id\" DESC LIMIT @size OFFSET @offset", addParameters);
        }

        /// <summary>
        /// 时间段内（Unix 秒，含两端）的全部核销记录
        /// </summary>
        public List<VerifyCode> GetVerifyCodeListForAccount(string starttime, string endtime)
        {
            // Both bounds are inclusive, rows come oldest first, and Id orders ties.
            return Query("SELECT * FROM \"VerifyCode\" WHERE \"Usetime\" >= @start AND \"Usetime\" <= @end ORDER BY \"Usetime\", \"Id\"",
                command =>
                {
                    // The times arrive as text, and long.Parse throws on empty or non-numeric
                    // input inside this binder.
                    command.Parameters.AddWithValue("@start", long.Parse(starttime));
                    command.Parameters.AddWithValue("@end", long.Parse(endtime));
                });
        }

        /// <summary>
        /// 时间段内该类型最近一次核销的时间（Unix 秒），没有为 0
        /// </summary>
        public int GetLastOrderTime(CardCouponsTypeEnum cardType, string starttime, string endtime)
        {
            // MAX over no matching rows yields NULL, which the reader below turns into 0.
            return Execute("SELECT MAX(\"Usetime\") FROM \"VerifyCode\" WHERE \"Passtype\" = @type COLLATE NOCASE AND \"Usetime\" >= @start AND \"Usetime\" <= @end",
                command =>
                {
                    command.Parameters.AddWithValue("@type", cardType.ToString());
                    // long.Parse runs inside Execute's try, so bad starttime or endtime text is
                    // logged and yields 0.
                    command.Parameters.AddWithValue("@start", long.Parse(starttime));
                    command.Parameters.AddWithValue("@end", long.Parse(endtime));
                },
                command =>
                {
                    var value = command.ExecuteScalar();
                    // Both null and DBNull become 0, so 0 stands for no record and for failure
                    // alike.
                    return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
                });
        }

        private static void AddItemParameters(SqliteCommand command, VerifyCode model)
        {
            // Null strings are bound as DBNull.Value so the column stores SQL NULL. The object
            // cast lets ?? choose between a string and DBNull.
            command.Parameters.AddWithValue("@Vcode", (object)model.Vcode ?? DBNull.Value);
            // Int fields cannot be null and are bound as they are.
            command.Parameters.AddWithValue("@Status", model.Status);
            command.Parameters.AddWithValue("@Passtype", (object)model.Passtype ?? DBNull.Value);
            command.Parameters.AddWithValue("@Usetime", model.Usetime);
            command.Parameters.AddWithValue("@SNum", model.SNum);
            command.Parameters.AddWithValue("@FNum", model.FNum);
            command.Parameters.AddWithValue("@Num", model.Num);
        }

        /// <summary>
        /// 执行一条命令；出错时记录日志并返回 0
        /// </summary>
        private static int Execute(string sql, Action<SqliteCommand> addParameters, Func<SqliteCommand, int> run)
        {
            // The using blocks dispose the connection and command even when addParameters or run
            // throws.
            try
            {
                using (var connection = ClientDb.Open())
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    addParameters(command);
                    return run(command);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a parse error in addParameters, is reported as 0, so
                // callers cannot tell an error from zero rows.
                LogUtil.ErrorLog("读写核销记录失败", ex);
                return 0;
            }
        }

        private static List<VerifyCode> Query(string sql, Action<SqliteCommand> addParameters)
        {
            // ClientDb.Query receives the row mapper and the message to log on failure.
            return ClientDb.Query(sql, addParameters, ReadItem, "读取核销记录失败");
        }

        /// <summary>
        /// Columns are read by name, so column order in the table does not matter; NULL ints become
        /// 0 and NULL strings stay null.
        /// </summary>
        private static VerifyCode ReadItem(SqliteDataReader reader)
        {
            return new VerifyCode
            {
                Id = ReadInt(reader, "Id"),
                Vcode = reader["Vcode"] == DBNull.Value ? null : Convert.ToString(reader["Vcode"]),
                Status = ReadInt(reader, "Status"),
                Passtype = reader["Passtype"] == DBNull.Value ? null : Convert.ToString(reader["Passtype"]),
                Usetime = ReadInt(reader, "Usetime"),
                SNum = ReadInt(reader, "SNum"),
                FNum = ReadInt(reader, "FNum"),
                Num = ReadInt(reader, "Num")
            };
        }

        private static int ReadInt(SqliteDataReader reader, string column)
        {
            var value = reader[column];
            // Convert.ToInt32 throws if a stored value falls outside the int range.
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        #endregion
    }
}
