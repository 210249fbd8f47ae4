/*
 * Tests online-order printing and syncing against the test server. The constructor sets the shop,
 * printer and order-type config in the global cache, builds the local tables the way the host's
 * welcome form does, empties the local online-order table and resets the server's online orders.
 * It then passes one repository as both of the service's dependencies. Order asks the server to
 * add an order and returns its id, and Detail fetches that order through the service, so each
 * print test works on a freshly created server order.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class OnlineOrderServiceTests
    {
        private readonly OnlineOrderService _service;

        public OnlineOrderServiceTests()
        {
            TestEnvironment.Init();
            GlobalCacheService.Instance.ShopConfig = new ShopConfig { ShopName = "演示店" };
            // The print test reads its output back from the file returned by NewLptFile, with LPT1
            // as the configured printer.
            GlobalCacheService.Instance.PrintConfig.PrintName = "LPT1";
            GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson = "{\"retail\":1}";
            // the local table as the host creates it at start (WelcomFrm.UpdateLocalDbInfo)
            typeof(WelcomFrm).GetMethod("UpdateLocalDbInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(FormatterServices.GetUninitializedObject(typeof(WelcomFrm)), null);
            // The table is cleared after it is created, so each test starts with no local online
            // orders.
            new ClientDBService(new ClientDBRepository()).ClearTableData("OnlineOrderItem");
            // Resetting the server's online-order data keeps ids and lists from other tests out of
            // this one.
            TestEnvironment.ServerTest("onlineorder", "reset");
            var repository = new OnlineOrderRepository(new CommonResultRepository());
            // The same OnlineOrderRepository instance fills both constructor parameters.
            _service = new OnlineOrderService(repository, repository);
        }

        [Fact]
        public void PrintVoucher_RetailNameWrapsWhole_StoreProAmountCountsQuantity()
        {
            // Each test gets a new LPT file, so the printed text holds only this test's slips.
            var lptFile = TestEnvironment.NewLptFile();

            // 矿泉水550ml: 2 x 6; 保温杯 59 x 1 and 帆布袋 15 x 2, freight 10
            Assert.Equal(ResultCode.Success, _service.PrintVoucher(Detail(OnlineOrderTypeEnum.Retail), OnlineOrderTypeEnum.Retail).Result);
            Assert.Equal(ResultCode.Success, _service.PrintVoucher(Detail(OnlineOrderTypeEnum.StorePro), OnlineOrderTypeEnum.StorePro).Result);

            // each line starts with ESC 3 $ (line spacing)
            var lines = TestEnvironment.Printed(lptFile).Replace("\u001b3$", "").Split('\n');
            // The name 矿泉水550ml is cut after 矿泉水55 and padded with a full-width space, and its
            // tail 0ml gets a line of its own.
            Assert.Contains(lines, l => l.StartsWith("矿泉水55　"));
            Assert.Contains("0ml", lines);
            // 59 x 1 + 15 x 2 = 89 is the order amount, and adding the freight of 10 gives the
            // total of 99.
            Assert.Contains("订单金额：89", lines);
            Assert.Contains("总价：99", lines);
        }

        [Fact]
        public void SyncOrderData_FetchesTodaysOrdersOnly()
        {
            // The query passes the seconds elapsed since 23:00 yesterday (Today minus one hour),
            // so this order falls one hour before today begins.
            var beforeToday = Order(OnlineOrderTypeEnum.Retail, "&ago=" + (int)(DateTime.Now - DateTime.Today.AddHours(-1)).TotalSeconds);
            var today = Order(OnlineOrderTypeEnum.Retail);

            // SyncOrderData returns results keyed by order type, and only the retail list is
            // checked here.
            var synced = _service.SyncOrderData()[OnlineOrderTypeEnum.Retail].List.Select(o => o.OrderId).ToList();

            Assert.Contains(today, synced);
            Assert.DoesNotContain(beforeToday, synced);
        }

        private string Order(OnlineOrderTypeEnum type, string query = "")
        {
            // The server's add action answers with the new order id in its data field; the type
            // goes into the query in lowercase, for example type=retail.
            return (string)TestEnvironment.ServerTest("onlineorder", "add", "type=" + type.ToString().ToLower() + query)["data"];
        }

        private Domain.Model.OnlineOrderItem Detail(OnlineOrderTypeEnum type)
        {
            return _service.GetOrderDetail(type, Order(type)).Data;
        }
    }
}
