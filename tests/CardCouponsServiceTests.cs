/*
 * Exercises CardCouponsService against the data prepared by TestEnvironment. It covers coupon and
 * pass-log listing, code verification, storing verify-code rows and printing a voucher slip. The
 * assertions pin exact codes, titles and counts from that data, so any change to it changes these
 * expectations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class CardCouponsServiceTests
    {
        private readonly CardCouponsService _service;

        public CardCouponsServiceTests()
        {
            TestEnvironment.Init();
            var repository = new CardCouponsRepository(new CommonResultRepository());
            // The same CardCouponsRepository object is passed for both repository parameters the
            // service takes.
            _service = new CardCouponsService(repository, repository);
        }

        [Fact]
        public void GetCardCouponsList_FirstPageByCreateTimeAscending()
        {
            // The call fills Page in. With PageSize 2 and three matching coupons, DataCount
            // becomes 3 while only two codes come back.
            var page = new Page { CurrentPage = 1, PageSize = 2 };

            var result = _service.GetCardCouponsList(page, "1", "CreateTime");

            Assert.Equal(ResultCode.Success, result.Result);
            Assert.Equal(3, page.DataCount);
            Assert.Equal(new[] { "100002", "100001" }, result.Data.List.Select(c => c.VCode));
        }

        [Fact]
        public void GetAliPassLogList_NewestFirst()
        {
            var result = _service.GetAliPassLogList(new Page { CurrentPage = 1, PageSize = 10 });

            Assert.Equal(ResultCode.Success, result.Result);
            Assert.Equal(new[] { "200002", "200001" }, result.Data.List.Select(c => c.VCode));
            Assert.Equal("支付宝会员券", result.Data.List[0].Grant_Title);
        }

        [Fact]
        public void GetWxPassLogList_GivesThePasses()
        {
            var result = _service.GetWxPassLogList(new Page { CurrentPage = 1, PageSize = 10 });

            Assert.Equal(ResultCode.Success, result.Result);
            Assert.Equal(1, result.Data.Count);
            Assert.Equal("微信代金券", result.Data.List[0].Card_Title);
        }

        [Fact]
        public void VerifyCardCoupons_CodeIsUsedOnce_UnknownCodeIsRefused()
        {
            // Order matters here. The first call consumes code 100001, so the repeated call fails
            // with the already-used message, and 999999 fails as unknown.
            var first = _service.VerifyCardCoupons(CardCouponsTypeEnum.Ticket, "100001");
            var again = _service.VerifyCardCoupons(CardCouponsTypeEnum.Ticket, "100001");
            var unknown = _service.VerifyCardCoupons(CardCouponsTypeEnum.Ticket, "999999");

            Assert.Equal(ResultCode.Success, first.Result);
            Assert.Equal("满100减20优惠券", first.Data.Title);
            Assert.Equal("已使用", first.Data.Status);
            Assert.Equal(ResultCode.Fail, again.Result);
            Assert.Equal("该卡券已核销", again.Message);
            Assert.Equal(ResultCode.Fail, unknown.Result);
            Assert.Equal("核销码不存在", unknown.Message);
        }

        [Fact]
        public void VerifyCodeStore_AddGetUpdateList()
        {
            // The table is recreated and emptied first, so rows from earlier runs cannot change
            // the counts below.
            CreateVerifyCodeTable();
            // AddVerifyCodeItem returns the new row's id, which is used below to read the row
            // back.
            var id = _service.AddVerifyCodeItem(new VerifyCode { Vcode = "100001", Status = 0, Passtype = "Ticket", Usetime = 1000 });
            _service.AddVerifyCodeItem(new VerifyCode { Vcode = "200001", Status = 1, Passtype = "ALI_CARD", Usetime = 2000 });

            var item = _service.GetVerifyCodeDetailById(id);
            item.Status = 1;
            // The update is expected to report 1 for the single changed row.
            Assert.Equal(1, _service.UpdateVerifyCodeItem(item));

            var page = new Page { CurrentPage = 1, PageSize = 10 };
            // Filtering by Ticket keeps only the 100001 row, so DataCount is 1 and its Status
            // shows the update to 1.
            var tickets = _service.GetOnlineOrderItemList(CardCouponsTypeEnum.Ticket, page);
            Assert.Equal(1, page.DataCount);
            Assert.Equal("100001", tickets[0].Vcode);
            Assert.Equal(1, tickets[0].Status);
            // The range "0" to "3000" covers both Usetime values, 1000 and 2000, so both rows are
            // listed.
            Assert.Equal(2, _service.GetVerifyCodeListForAccount("0", "3000").Count);
            // Only the ALI_CARD row has Usetime 2000, so that is the last order time in the range.
            Assert.Equal(2000, _service.GetLastOrderTime(CardCouponsTypeEnum.ALI_CARD, "0", "3000"));
        }

        [Fact]
        public void PrintVoucher_WritesTheSlipToTheLptFile()
        {
            var lptFile = TestEnvironment.NewLptFile();
            // TrueName and CardNum are empty, and the slip is then expected to leave out the
            // member-card line.
            var coupon = new CouponInfo { Title = "满100减20优惠券", VCode = "100001", Card_Type = "优惠券", Status = "已使用", TrueName = "", CardNum = "" };

            var result = _service.PrintVoucher(coupon, "2025-01-01 10:00");

            Assert.Equal(ResultCode.Success, result.Result);
            // Printed turns the LPT file's contents back into text for the checks below.
            var text = TestEnvironment.Printed(lptFile);
            Assert.Contains("核销码:100001", text);
            Assert.DoesNotContain("会员卡号", text);
        }

        /// <summary>
        /// The VerifyCode table as WelcomFrm.UpdateLocalDbInfo creates it, emptied.
        /// </summary>
        private static void CreateVerifyCodeTable()
        {
            var clientDbService = new ClientDBService(new ClientDBRepository());
            // There are eight columns, with Id as the auto-increment primary key and the rest
            // nullable.
            var columns = new List<ColumnItem>
            {
                new ColumnItem {AutoIncrement = true, DefValue = string.Empty, IsPrimaryKey = true, IsNull = false, Len = 10, Name = "Id", Type = SqlDbTypeEnum.Int},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name= "Vcode", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Status", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Passtype", Type = SqlDbTypeEnum.Text},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Usetime", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "SNum", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "FNum", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Num", Type = SqlDbTypeEnum.Integer}
            };
            // Both table creation and clearing are asserted, so a failed setup stops the test at
            // once instead of skewing later counts.
            Assert.True(clientDbService.CreateTableInfo("VerifyCode", columns));
            Assert.True(clientDbService.ClearTableData("VerifyCode"));
        }
    }
}
