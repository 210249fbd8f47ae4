/*
 * Runs the cash desk plug-in end to end on the test thread. The constructor resets the global
 * cache, the local OrderItem and Settlement tables, any pending unsettled guid and the server's
 * order data. It then creates the plug-in form inside a Holder window registered under "Cash".
 * Tests drive the form by clicking controls, feeding keys through ProcessCmdKey and posting clicks
 * to modal dialogs, and they tell the server to mark orders paid. They then check the form's
 * labels and lists, the CashService records and the slips written to the LPT file. Dispose closes
 * every open form plus the holder, so no window outlives its test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.App.UControl;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Module.MobilePay;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Plugin.Cash.Tests
{
    /// <summary>
    /// The cash desk's jobs through its forms, CashService, OrderRepository and the stand-in server.
    /// The plug-in form sits in a holder window under the key "Cash", as the host keeps it.
    /// </summary>
    public class CashPlugInTests : IDisposable
    {
        /// <summary>
        /// The holder is both the plug-in's AppContext and its host window; ShowInTaskbar false
        /// keeps the test windows off the taskbar.
        /// </summary>
        private readonly Holder _holder = new Holder { ShowInTaskbar = false, Size = new System.Drawing.Size(1000, 660) };
        /// <summary>
        /// This field is not readonly because the market test swaps in the form the main window
        /// creates, so the shared helpers act on that form.
        /// </summary>
        private Form _form;
        private readonly CashService _service;
        private readonly string _lptFile;

        public CashPlugInTests()
        {
            TestEnvironment.Init();
            ImagesContainer.InitImageContainer();
            var cache = GlobalCacheService.Instance;
            cache.ShopConfig = new ShopConfig { ShopName = "演示店", NickName = "演示" };
            cache.PrintConfig.PrintName = "LPT1";
            // The merchant slip and QR code are on and the customer slip is off by default; the
            // first QR test turns the customer slip on.
            cache.PrintConfig.IsQrCode = cache.PrintConfig.IsShoper = true;
            cache.PrintConfig.IsCustomer = false;
            // The timeout test lowers this to "2" so the QR wait ends within WaitFor's limit.
            cache.ProgramConfig.TimeOut = "120";
            _lptFile = TestEnvironment.NewLptFile();
            // the local tables as the host creates them at start (WelcomFrm.UpdateLocalDbInfo)
            typeof(WelcomFrm).GetMethod("UpdateLocalDbInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(FormatterServices.GetUninitializedObject(typeof(WelcomFrm)), null);
            var db = new ClientDBService(new ClientDBRepository());
            // The tables are emptied after they are created, so no order or settlement rows from
            // earlier tests remain.
            db.ClearTableData("OrderItem");
            db.ClearTableData("Settlement");
            // This clears any unsettled settlement guid, so a failed print left by another test is
            // not picked up by the next settle.
            cache.UnSettlementInfo.RemoveGuidValue();
            Server("reset");
            var repository = new OrderRepository(new CommonResultRepository());
            // One OrderRepository fills both repository parameters, and a WinForms notify service
            // completes the service.
            _service = new CashService(repository, repository, new WinformNotifyService());

            // The plug-in builds its form with the holder as AppContext. Making the form a
            // non-top-level child docked in the holder lets it show inside the holder like a
            // hosted plug-in.
            _form = new CashPlugIn { AppContext = _holder }.CreatePlugInForm();
            _form.TopLevel = false;
            _form.Dock = DockStyle.Fill;
            _holder.Controls.Add(_form);
            // The form is registered under "Cash" so code that asks the IPluginFormHolder for its
            // plug-in forms finds it.
            _holder.Forms["Cash"] = _form;
            _holder.Show();
            _form.Show();
            // Pending messages are processed so the form's load and layout finish before a test
            // starts.
            System.Windows.Forms.Application.DoEvents();
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing changes Application.OpenForms
            // during enumeration. The holder is appended so it is disposed even if it is not
            // listed; disposing a form twice has no effect.
            foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Concat(new Form[] { _holder }).ToList())
            {
                form.Dispose();
            }
            // Undisposed fonts and images are finalized now, not while the test domain unloads after GDI+ has shut down
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [Fact]
        public void QrPay_MarkedPaid_ReachesSuccessAndTheWaterRow()
        {
            // With the customer slip on, the panel pauses after the merchant slip until Enter
            // prints the second one.
            GlobalCacheService.Instance.PrintConfig.IsCustomer = true;
            var orderId = Pay("12.5");
            // Pay uses the first channel, which reports its payment as alipay.
            Assert.Equal("alipay", PayChannel.GetResult().Payment);
            // The QR image is saved under the QrCode folder, named by the order id.
            Assert.True(File.Exists(Path.Combine(TestEnvironment.ProgramFolder, "QrCode", orderId + ".jpg")));
            Server("markpaid", "orderid=" + orderId);

            // the screen stays live between the two slips, and Enter prints the customer's at once
            WaitFor(() => QrText.StartsWith("商户联打印完成"));
            var enter = DateTime.Now;
            Key(Keys.Enter);
            WaitFor(() => Printed().Contains("顾客联"));
            // Three seconds bounds the Enter-to-print delay, showing that the key is handled at
            // once and not after the pay timeout.
            Assert.True(DateTime.Now - enter < TimeSpan.FromSeconds(3));
            WaitFor(() => !PayChannel.Visible);
            Assert.Equal(string.Format("单号 {0} 付款成功,小票已打印", orderId), Get<Label>(_form, "lblPayTip").Text);
            var water = _service.GetOrderItemByOrderId(orderId);
            // A paid order is recorded with PayStatus 2, one success (SuNum) of 12.5 and the buyer
            // account the server returned.
            Assert.Equal(new object[] { 2, 1, 12.5f, "buyer@example.com" }, new object[] { water.PayStatus, water.SuNum, water.SuMoney, water.Buyer_Account });
            Click(Get<Label>(_form, "lblNavWater"));
            var row = Get<ListView>(_form, "lvWater").Items.Cast<ListViewItem>().Single();
            // Subitems 1, 2, 6 and 7 hold the order id, the amount with two decimals, the status
            // text and the channel name.
            Assert.Equal(new[] { orderId, "12.50", "成功", "支付宝" }, new[] { row.SubItems[1].Text, row.SubItems[2].Text, row.SubItems[6].Text, row.SubItems[7].Text });
            Assert.Contains("商户联", Printed());
            Assert.Contains("单号：" + orderId, Printed());
        }

        [Fact]
        public void QrPay_NotPaid_TimesOut()
        {
            // With the timeout at "2", the QR panel gives up without the server ever marking the
            // order paid.
            GlobalCacheService.Instance.ProgramConfig.TimeOut = "2";
            // The keys 3 and Down select the amount 3 and the second channel, which pays as wxpay.
            var orderId = PayByKeys(Keys.D3, Keys.Down);
            Assert.Equal("wxpay", PayChannel.GetResult().Payment);

            WaitFor(() => QrText.StartsWith("付款超时"));
            WaitFor(() => !PayChannel.Visible);
            Assert.Equal(string.Format("单号 {0} 未付款", orderId), Get<Label>(_form, "lblPayTip").Text);
            // On a timeout, both the server status and the local water row stay at PayStatus 0.
            Assert.Equal(0, _service.GetOrderStatus(orderId).Data.PayStatus);
            Assert.Equal(0, _service.GetOrderItemByOrderId(orderId).PayStatus);
        }

        [Fact]
        public void QrPay_Esc_CancelsTheOrder()
        {
            // with the first channel off, Enter pays with the next one
            Get<uc_QrCode>(PayChannel, "qrCode").Init(Get<ICashService>(_form, "_cashService"), PayChannel.Enter,
                new Dictionary<string, bool> { { "alipay", false }, { "wx", true }, { "bd", true } }, null);
            // With alipay off, a plain Enter pays by wxpay. The form's own _cashService and the
            // panel's Enter were passed back in, so only the channel map changed.
            var orderId = PayByKeys(Keys.D8);
            Assert.Equal("wxpay", PayChannel.GetResult().Payment);
            // Escape while the QR code waits cancels the order on the server.
            Key(Keys.Escape);

            WaitFor(() => QrText.StartsWith("取消订单付款成功"));
            WaitFor(() => !PayChannel.Visible);
            Assert.Equal(1, _service.GetOrderStatus(orderId).Data.PayStatus);
            var water = _service.GetOrderItemByOrderId(orderId);
            // The cancelled 8 yuan order is recorded with PayStatus 1, one cancel of 8 and no
            // success.
            Assert.Equal(new object[] { 1, 1, 8f, 0 }, new object[] { water.PayStatus, water.CancelNum, water.CancelMoney, water.SuNum });
        }

        [Fact]
        public void Refund_WrongShopPasswordRefused_RightOneDone()
        {
            var orderId = Pay("12.5");
            // A refund needs a paid order, so the server marks it paid before its detail opens.
            Server("markpaid", "orderid=" + orderId);
            WaitFor(() => !PayChannel.Visible);
            var detail = OpenDetail(orderId);
            // The operation label reads as the refund action only once the detail has loaded the
            // paid status.
            WaitFor(() => Get<Label>(detail, "lblOperation").Visible && Get<Label>(detail, "lblOperation").Text == "退款");

            string message = null;
            // the refusal shows in a message box on the test thread: read it and close it from another thread
            var closer = new Thread(() =>
            {
                Form box = null;
                // The thread polls up to 1500 x 20 ms = 30 s for the box, reads its text, then
                // closes it through Invoke on the box's own thread.
                for (var i = 0; i < 1500 && (box = OpenForm(f => f.GetType().Name == "MessageBoxForm")) == null; i++)
                    Thread.Sleep(20);
                // If no box shows in time, message stays null and the WaitFor below fails the
                // test.
                if (box == null)
                    return;
                // msgbox_text is a private field of that box form, read by reflection.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Invoke(new Action(box.Close));
            });
            closer.Start();
            // Refund waits in Invoke until the OK click returns, and that click waits on the box,
            // so only the other thread can close it.
            Refund(detail, "000");
            WaitFor(() => message != null);
            Assert.Equal("超级账号或密码错误", message);
            // The refused refund changes nothing: Is_Refund stays 0 and the detail still shows
            // success.
            Assert.Equal(0, _service.GetOrderStatus(orderId).Data.Is_Refund);
            Assert.Equal("成功", Get<Label>(detail, "lblPayStatus").Text);

            Refund(detail, "123456");
            WaitFor(() => Get<Label>(detail, "lblPayStatus").Text == "已退款");
            var status = _service.GetOrderStatus(orderId).Data;
            // Refunding 5 of 12.5 leaves 7.5 actually paid, with Is_Refund set to 1.
            Assert.Equal(new object[] { 1, 5f, 7.5f }, new object[] { status.Is_Refund, status.RefundMoney, status.Pri_PayMoney });
            var water = _service.GetOrderItemByOrderId(orderId);
            // The water row counts one refund of 5 and keeps its one success and its channel.
            Assert.Equal(new object[] { 1, 1, 5f, "alipay", 1 }, new object[] { water.Is_Refund, water.RefundNum, water.RefundMoney, water.Payment, water.SuNum });
            WaitFor(() => Printed().Contains("退款联"));
            // printed again from the same detail, the slip still has the refund
            Click(Get<Label>(detail, "lblPrintOperation"));
            // The refund and the reprint each print one refund slip, so splitting on its title
            // gives three parts. The last part is the reprint, which must show 5.00 refunded and
            // 7.50 received.
            var reprint = Printed().Split(new[] { "退款联" }, StringSplitOptions.None);
            Assert.Equal(3, reprint.Length);
            Assert.Contains("退款金额：5.00", reprint[2]);
            Assert.Contains("实收金额：7.50", reprint[2]);
        }

        [Fact]
        public void Cancel_ClosesAnUnpaidOrder()
        {
            // An unpaid wxpay order for 3 is made through the service directly and copied into the
            // local water table, so its detail offers the cancel action.
            var order = _service.PayOrder("3", null, PayTypeEnum.WxPay).Data;
            _service.AddOrderWaterItem(_service.GetOrderDetailByOrderId(order.OrderId).Data);
            var detail = OpenDetail(order.OrderId);
            WaitFor(() => Get<Label>(detail, "lblOperation").Visible && Get<Label>(detail, "lblOperation").Text == "撤销(关闭)订单");

            // The click is posted rather than sent because it opens the modal CancelFrm, which
            // would otherwise block the test thread.
            TestEnvironment.PostClick(Get<Label>(detail, "lblOperation"));
            Form cancel = null;
            WaitFor(() => (cancel = OpenForm(f => f is CancelFrm)) != null);
            // The dialog's OK is pressed through Invoke on the dialog's thread.
            cancel.Invoke(new Action(() => Get<Button>(cancel, "btnOk").PerformClick()));
            WaitFor(() => Get<Label>(detail, "lblPayStatus").Text == "已撤销");
            Assert.Equal(1, _service.GetOrderStatus(order.OrderId).Data.PayStatus);
            var water = _service.GetOrderItemByOrderId(order.OrderId);
            Assert.Equal(new object[] { 1, 1, 3f, "wxpay" }, new object[] { water.PayStatus, water.CancelNum, water.CancelMoney, water.Payment });

            // Going back disposes the detail, and the list's first row must then show the new
            // status.
            Click(detail.lblBackBtn);
            Assert.True(detail.IsDisposed);
            Assert.Equal("已撤销", Get<ListView>(_form, "lvWater").Items[0].SubItems[6].Text);
        }

        [Fact]
        public void WaterList_NextShowsAndLightsTheCurrentPage()
        {
            Click(Get<Label>(_form, "lblNavWater"));
            var pager = Get<CashUCPage>(_form, "cashUCPage");
            // These are the pager's five page-number labels, in order.
            var numbers = Enumerable.Range(1, 5).Select(n => Get<Label>(pager, "lblNum" + n)).ToList();
            // no water: the numbers are blank, and a click on one does nothing
            Click(numbers[1]);
            var now = UnixTimeUtil.GetUnixTime(DateTime.Now);
            // There are 100 water rows, and the page numbers reaching 10 mean 10 rows per page.
            for (var i = 1; i <= 100; i++)
                _service.AddOrderWaterItem(new OrderItem { OrderId = "W" + i, AddTime = now, Payment = "alipay", PayMoney = i });
            Click(Get<Button>(_form, "btnSearch"));

            // These are the expected label texts after each Next, for pages 2 to 10. Up to page 5
            // the first two labels advance two pages at a time while the ellipsis and pages 9 and
            // 10 stay; from page 6 on the labels read 6 to 10 with no ellipsis. For example, page
            // 4 still shows "3 4 ... 9 10".
            var shown = new[] { "1 2 ... 9 10", "3 4 ... 9 10", "3 4 ... 9 10", "5 6 ... 9 10", "6 7 8 9 10", "6 7 8 9 10", "6 7 8 9 10", "6 7 8 9 10", "6 7 8 9 10" };
            for (var page = 2; page <= 10; page++)
            {
                Click(Get<Label>(pager, "lblNext"));
                Assert.Equal(shown[page - 2], string.Join(" ", numbers.Select(l => l.Text)));
                // Exactly one label carries the highlight colour 11,148,0, and it must be the
                // current page.
                Assert.Equal(page.ToString(), numbers.Single(l => l.BackColor == System.Drawing.Color.FromArgb(11, 148, 0)).Text);
            }
        }

        [Fact]
        public void WaterDetail_PrintsAnOrderOfAnotherChannel()
        {
            var now = UnixTimeUtil.GetUnixTime(DateTime.Now);
            // The order is inserted straight into the water table with channel jdpay, PayStatus 2
            // and its pay time set, so the detail offers shop printing.
            _service.AddOrderWaterItem(new OrderItem { OrderId = "J1", ShopName = "演示店", AddTime = now, PayTime = now, Payment = "jdpay", PayStatus = 2, PayMoney = 6, Pri_Paymoney = 6 });
            var detail = OpenDetail("J1");
            WaitFor(() => Get<Label>(detail, "lblPrintShop").Visible);
            Click(Get<Label>(detail, "lblPrintShop"));
            Assert.Contains("单号：J1", Printed());
        }

        [Fact]
        public void Settlement_TotalsTheSyncedWater_AndPrintsItsReceipt()
        {
            // Three server orders cover every settlement bucket: 12.5 by alipay paid and then
            // refunded 2, 8 by wxpay cancelled, and 3 by Baidu wallet left unpaid.
            var paid = _service.PayOrder("12.5", null, PayTypeEnum.AliPay).Data.OrderId;
            Server("markpaid", "orderid=" + paid);
            _service.Refund(paid, "2", "找零", "admin", "123456", PayTypeEnum.AliPay);
            _service.CancelOrder(_service.PayOrder("8", null, PayTypeEnum.WxPay).Data.OrderId, PayTypeEnum.WxPay);
            _service.PayOrder("3", null, PayTypeEnum.BaiduWallet);
            Click(Get<Label>(_form, "lblNavWater"));
            Click(Get<Button>(_form, "btnSync"));
            // Sync pulls the three server orders into the local water list.
            WaitFor(() => Get<Label>(_form, "lblWaterTip").Text == "同步完成,共3笔" && Get<ListView>(_form, "lvWater").Items.Count == 3);

            // the receipt can't print: the settlement stays recorded and marked unsettled
            GlobalCacheService.Instance.PrintConfig.PrintName = "关闭打印功能";
            Click(Get<Label>(_form, "lblNavSettle"));
            Click(Get<Button>(_form, "btnSettle"));
            Assert.StartsWith("结算单打印失败", Get<Label>(_form, "lblSettleTip").Text);
            // The failed settlement's guid stays in the cache and matches the single unsettled
            // row.
            var guid = GlobalCacheService.Instance.UnSettlementInfo.GetGuidValue();
            Assert.Equal(guid, _service.GetUnSettlementList().Single().GuidValue);

            // the next settlement prints that one
            GlobalCacheService.Instance.PrintConfig.PrintName = "LPT1";
            Click(Get<Button>(_form, "btnSettle"));
            // A successful print clears the cached guid, and the single settlement row carries the
            // earlier guid, so the unsettled one was printed instead of a new one being made.
            Assert.Equal(string.Empty, GlobalCacheService.Instance.UnSettlementInfo.GetGuidValue());
            var settlement = _service.GetSettlementItemList().Single();
            Assert.Equal(guid, settlement.GuidValue);
            // The totals are split by channel and outcome: one alipay payment of 12.5, one refund
            // of 2, one wxpay cancel of 8 and one Baidu order unpaid, with PrintStatus 1.
            Assert.Equal(new object[] { 1, 1, 12.5f, 1, 2f, 1, 8f, 1 }, new object[] { settlement.PrintStatus, settlement.alipay_paid_num, settlement.alipay_paid_money,
                settlement.alipay_refunded_num, settlement.alipay_refunded_money, settlement.wxpay_canceled_num, settlement.wxpay_canceled_money, settlement.bdpay_unpaid_num });
            var row = Get<ListView>(_form, "lvSettle").Items.Cast<ListViewItem>().Single();
            // From the third subitem on, the row holds the paid count and money, the refund count
            // and money, and the print state.
            Assert.Equal(new[] { "1", "12.50", "1", "2.00", "已打印" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
            var printed = Printed();
            foreach (var line in new[] { "交班结算单", "门店：演示店", "成功：1笔  12.50元", "已退：1笔  2.00元", "已撤：1笔  8.00元", "待付：1笔  0.00元" })
            {
                Assert.Contains(line, printed);
            }
        }

        [Fact]
        public void Receipts_FollowThePrintSettings()
        {
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            var order = new OrderItem { OrderId = "A1", NickName = "演示", ShopName = "演示店", Payment = "alipay", PayMoney = 22.5f, Pri_Paymoney = 22.5f };
            var images = new Dictionary<string, System.Drawing.Image> { { "logo", new System.Drawing.Bitmap(8, 8) } };
            // The first pass has the header, footer ad and blank lines on and the logo off; the
            // second pass flips all four.
            printConfig.IsPrintHeader = printConfig.IsFootAd = printConfig.IsPrintNullLine = true;
            printConfig.IsLogo = false;
            printConfig.PrintHeaderContent = "HEADER-X ";
            printConfig.AdContent = "欢迎再次光临";
            // The three blank lines print as lines of a single dot after the ad.
            printConfig.PrintNullNum = "3";
            _service.PrintVoucher(order, PrintTypeEnum.Service, images);
            var on = PrintedLines();
            // The byte length after the first slip marks where the second slip's output begins.
            var onBytes = File.ReadAllBytes(_lptFile).Length;

            printConfig.IsPrintHeader = printConfig.IsFootAd = printConfig.IsPrintNullLine = false;
            printConfig.IsLogo = true;
            _service.PrintVoucher(order, PrintTypeEnum.Service, images);
            // These are only the lines of the second slip, after those of the first.
            var off = PrintedLines().Skip(on.Count).ToList();

            // The header content loses its trailing space and gains the "-收银" suffix, and it comes
            // before the merchant slip title.
            Assert.Equal(new[] { "HEADER-X-收银", "商户联" }, on.Take(2));
            Assert.Equal(new[] { "欢迎再次光临", ".", ".", "." }, on.Skip(on.Count - 4));
            // With the header off, the second slip starts at its title; without the ad or blank
            // lines it ends at the print time.
            Assert.Equal("商户联", off[0]);
            Assert.StartsWith("打印时间：", off.Last());
            // ESC * 33: a picture, here the logo
            var pictures = Encoding.ASCII.GetString(File.ReadAllBytes(_lptFile)).Split(new[] { "\u001b*!" }, StringSplitOptions.None);
            // The text before the first picture covers the whole first slip, so nothing was
            // pictured while the logo was off, and at least one picture follows once it is on.
            Assert.True(pictures[0].Length >= onBytes && pictures.Length > 1);
        }

        [Fact]
        public void Settlement_First_StartsAtTheShopsSettlementTime()
        {
            // ValidateKey is private on WelcomFrm; it is invoked on a fresh welcome form to load
            // the shop's settings for these keys.
            GlobalCacheService.Instance.ProgramConfig.Key = "shopkey-002";
            GlobalCacheService.Instance.ProgramConfig.SecretKey = "shopsecret-002";
            using (var welcome = new WelcomFrm())
            {
                typeof(WelcomFrm).GetMethod("ValidateKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(welcome, null);
            }

            Click(Get<Label>(_form, "lblNavSettle"));
            Click(Get<Button>(_form, "btnSettle"));
            // The first settlement has no earlier one to start from, so it starts at 08:00 today.
            Assert.Equal(UnixTimeUtil.GetUnixTime(DateTime.Today.AddHours(8)), _service.GetSettlementItemList().Single().StartTime);
        }

        [Fact]
        public void Market_InstallsTheCashPlugIn_AndItsDeskTakesAPayment()
        {
            // The holder and its form are dropped because this test drives the cash desk that the
            // main window installs.
            _holder.Dispose();
            var folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "PlugIns", "Cash");
            // Removing the installed folder and the Cash navigate entry makes the install run from
            // scratch.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            GlobalCacheService.Instance.NavigateConfig.Navigates.RemoveAll(n => n.Name == "Cash");

            using (var main = new MainFrm())
            {
                main.Show();
                PlugInControl card = null;
                WaitFor(() => (card = main.Controls.Find("flpPlugIns", true)[0].Controls.OfType<PlugInControl>()
                    .FirstOrDefault(c => c.PlugInModel.Name == "Cash")) != null);
                Assert.True(card.PlugInModel.IsInstall);

                Click(Get<Label>(card, "lblInstall"));
                // The install completes once the main window holds a Cash plug-in form.
                WaitFor(() => main.GetPluginForms().ContainsKey("Cash"));
                Assert.True(File.Exists(Path.Combine(folder, "MelreRo.FenneVex.Plugin.Cash.dll")));
                Assert.Contains(GlobalCacheService.Instance.NavigateConfig.Navigates, n => n.Name == "Cash" && n.Path == "MelreRo.FenneVex.Plugin.Cash.dll");

                main.ShowPlugIn("Cash");
                // _form now points at the installed plug-in form, so Pay and PayChannel act on it.
                _form = main.GetPluginForms()["Cash"];
                Assert.Equal("MelreRo.FenneVex.Plugin.Cash.CashPlugInFrm", _form.GetType().FullName);
                Assert.True(_form.Visible);
                var orderId = Pay("6");
                Server("markpaid", "orderid=" + orderId);
                WaitFor(() => !PayChannel.Visible);
                Assert.Equal(string.Format("单号 {0} 付款成功,小票已打印", orderId), Get<Label>(_form, "lblPayTip").Text);
                Assert.Equal(2, _service.GetOrderItemByOrderId(orderId).PayStatus);
            }
            // This cleanup runs after the window closes, so later tests don't find Cash installed.
            GlobalCacheService.Instance.NavigateConfig.Navigates.RemoveAll(n => n.Name == "Cash");
            Directory.Delete(folder, true);
        }

        #region helpers

        /// <summary>
        /// 收银窗口的宿主：按插件名持有插件窗体，也是主窗体
        /// </summary>
        private class Holder : Form, IPluginFormHolder, IAppContext
        {
            /// <summary>
            /// Plug-in forms keyed by name, returned as-is by GetPluginForms.
            /// </summary>
            public readonly Dictionary<string, Form> Forms = new Dictionary<string, Form>();

            /// <summary>
            /// The holder's own window handle serves as the main handle.
            /// </summary>
            public IntPtr MainHandle { get { return Handle; } }

            public IDictionary<string, Form> GetPluginForms()
            {
                return Forms;
            }
        }

        /// <summary>
        /// The panel is looked up again on each use, since _form can change.
        /// </summary>
        private PayChannelControl PayChannel { get { return Get<PayChannelControl>(_form, "payChannel"); } }

        /// <summary>
        /// This is the QR panel's result text, which the tests poll to follow its progress.
        /// </summary>
        private string QrText { get { return Get<Label>(Get<uc_QrCode>(PayChannel, "qrCode"), "lblPayTypeResultDescription").Text; } }

        /// <summary>
        /// Keys the amount on the keypad, 收款, and pays with the first channel (Alipay); returns the order once its QR code shows
        /// </summary>
        private string Pay(string amount)
        {
            // Keypad buttons are found by their Tag: one per character of the amount, then the
            // collect key.
            var keypad = Get<Panel>(_form, "pnlCash").Controls.OfType<Button>().ToList();
            foreach (var key in amount.Select(c => c.ToString()).Concat(new[] { "收款" }))
            {
                Click(keypad.Single(b => (string)b.Tag == key));
            }
            // Enter on the channel panel pays with its first channel.
            PayChannel.Enter();
            return WaitForQrCode();
        }

        /// <summary>
        /// The same with the keyboard: the keys, Enter, then channel keys (Up/Down) and Enter
        /// </summary>
        private string PayByKeys(Keys amount, params Keys[] channel)
        {
            // For example, PayByKeys(Keys.D3, Keys.Down) sends 3, Enter, Down, Enter.
            foreach (var key in new[] { amount, Keys.Enter }.Concat(channel).Concat(new[] { Keys.Enter }))
            {
                Key(key);
            }
            return WaitForQrCode();
        }

        /// <summary>
        /// Waits until the QR code shows and the panel waits for the customer (Enter/Esc active); returns the order id
        /// </summary>
        private string WaitForQrCode()
        {
            // The tip text alone is not enough; the private wait flag shows that Enter and Esc are
            // now handled.
            WaitFor(() => Get<Label>(_form, "lblPayTip").Text.EndsWith("等待顾客付款") && Get<bool>(Get<uc_QrCode>(PayChannel, "qrCode"), "_isWaitKeyActionStatus"));
            return PayChannel.GetResult().OrderId;
        }

        private void Key(Keys key)
        {
            // An empty message is enough, since ProcessCmdKey is called by reflection with the key
            // data as if the key were pressed on the form.
            var msg = new Message();
            _form.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { msg, key });
        }

        /// <summary>
        /// Shows the water list and double-clicks the order's row; returns its detail panel
        /// </summary>
        private UCWaterDetail OpenDetail(string orderId)
        {
            Click(Get<Label>(_form, "lblNavWater"));
            var rows = Get<ListView>(_form, "lvWater");
            rows.Items.Cast<ListViewItem>().Single(r => r.SubItems[1].Text == orderId).Selected = true;
            // OnDoubleClick is protected, so it is invoked by reflection to raise the list's
            // double-click for the selected row.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { EventArgs.Empty });
            // The detail panel opens inside pnlWater, and Single requires exactly one to be open.
            return Get<Panel>(_form, "pnlWater").Controls.OfType<UCWaterDetail>().Single();
        }

        /// <summary>
        /// 退款 on the detail: 5 元 with the account admin and the given password
        /// </summary>
        private void Refund(UCWaterDetail detail, string password)
        {
            // The click is posted because the refund dialog is modal and would otherwise block the
            // test thread.
            TestEnvironment.PostClick(Get<Label>(detail, "lblOperation"));
            Form refund = null;
            WaitFor(() => (refund = OpenForm(f => f is RefundFrm)) != null);
            refund.Invoke(new Action(() =>
            {
                Get<TextBox>(refund, "txtMoney").Text = "5";
                Get<TextBox>(refund, "txtReason").Text = "退货";
                Get<TextBox>(refund, "txtAccount").Text = "admin";
                Get<TextBox>(refund, "txtPassword").Text = password;
                Get<Button>(refund, "btnOk").PerformClick();
            }));
        }

        /// <summary>
        /// An open form (dialogs open on other threads, so the list may change while it is read)
        /// </summary>
        private static Form OpenForm(Func<Form, bool> match)
        {
            try
            {
                // Only visible forms that are not disposed count, so closed dialogs are not
                // returned.
                return System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.IsDisposed && f.Visible && match(f));
            }
            catch (InvalidOperationException)
            {
                // A change to OpenForms during enumeration throws; returning null lets the
                // caller's wait try again.
                return null;
            }
        }

        /// <summary>
        /// The printed text lines (ESC 3 n, the line spacing, then the text; a picture's bands hold ESC *)
        /// </summary>
        private List<string> PrintedLines()
        {
            // Each text line loses its 3-byte ESC 3 n prefix, and picture bands are left out.
            return Printed().Split('\n').Where(line => line.StartsWith("\u001b3") && !line.Contains("\u001b*")).Select(line => line.Substring(3)).ToList();
        }

                private string Printed()
        {
            return TestEnvironment.Printed(_lptFile);
        }

        private static void Server(string action, string query = "")
        {
            // The server's test action must answer with status 1, or the test fails at once.
            Assert.Equal(1, (int)TestEnvironment.ServerTest("order", action, query)["status"]);
        }

        private static T Get<T>(object owner, string name)
        {
            return TestEnvironment.Private<T>(owner, name);
        }

        private static void Click(Control control)
        {
            TestEnvironment.Click(control);
        }
        /// <summary>
        /// Waits up to 30 s, pumping the test thread's messages (the forms live on it)
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            // The condition is checked once more after the loop, so a timeout fails the test
            // through its assertion.
            var end = DateTime.Now.AddSeconds(30);
            while (!condition() && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition());
        }

        #endregion
    }
}
