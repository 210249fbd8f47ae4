/*
 * Drives the online-order plug-in through its WinForms forms. It reads private fields and raises
 * protected click handlers by reflection, then checks the results through OnlineOrderService and
 * the back-office server. Each test starts fresh: the constructor resets the shared
 * GlobalCacheService print settings, recreates and empties the local order table and resets the
 * server, and Dispose disposes every form. Most tests begin with SyncedListForm, which runs one
 * monitoring round so the server's seeded orders are stored locally; after a test adds an order
 * with Server, Monitor runs another round. WaitFor pumps the message loop because the forms finish
 * their work only as later messages run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.App.UControl;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.Plugin.OnlineOrder.Interface;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Tests.Support;
using static MelreRo.FenneVex.Tests.Support.TestEnvironment;
using Xunit;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Tests
{
    /// <summary>
    /// The plug-in's jobs through its forms, OnlineOrderService, OnlineOrderRepository and the stand-in server.
    /// </summary>
    public class OnlineOrderPlugInTests : IAppContext, IDisposable
    {
        /// <summary>
        /// This form is never shown; the fixture uses only its window handle, which it offers as
        /// MainHandle to the plug-in through IAppContext.
        /// </summary>
        private readonly Form _main = new Form { ShowInTaskbar = false };
        private readonly OnlineOrderService _service;
        /// <summary>
        /// Holds every form shown through Show, so Dispose can wait for them and dispose them.
        /// </summary>
        private readonly List<Form> _forms = new List<Form>();

        public IntPtr MainHandle { get { return _main.Handle; } }

        public OnlineOrderPlugInTests()
        {
            // The first call in the run starts the server and the program folder; every call
            // resets the program config's server URL and keys.
            TestEnvironment.Init();
            ImagesContainer.InitImageContainer();
            GlobalCacheService.Instance.ShopConfig = new ShopConfig { ShopName = "演示店" };
            GlobalCacheService.Instance.PrintConfig.PrintName = "LPT1";
            // These print settings live in the shared GlobalCacheService and outlast a test, so
            // each test sets them again. All eight types are switched on, matching the eight menus
            // the helpers wait for, and every automatic action is switched off; the receipt and
            // settings tests turn some back on.
            var config = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            config.OrderTypeJson = "{\"food\":1,\"waimai\":1,\"book\":1,\"retail\":1,\"hotel\":1,\"shop\":1,\"storepro\":1,\"groupon\":1}";
            config.IsAutoCheckCode = config.IsAutoNewOrderPrint = config.IsAutoPrint = config.IsOpenCallOrder = config.IsPlaySong = false;
            // the local table as the host creates it at start (WelcomFrm.UpdateLocalDbInfo)
            typeof(WelcomFrm).GetMethod("UpdateLocalDbInfo", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(FormatterServices.GetUninitializedObject(typeof(WelcomFrm)), null);
            // The table is emptied after it is ensured, so orders synced by an earlier test cannot
            // show up in this test's counts and lists.
            new ClientDBService(new ClientDBRepository()).ClearTableData("OnlineOrderItem");
            // Puts the server's orders back to its seed, which the asserted counts depend on: two
            // shop orders and two groupon orders.
            Server("reset");
            var repository = new OnlineOrderRepository(new CommonResultRepository());
            // The same repository object fills both constructor parameters.
            _service = new OnlineOrderService(repository, repository);
        }

        public void Dispose()
        {
            // Before any form is disposed, each list form's monitoring round is waited out until
            // its _isMonitorRunning flag is back at 0.
            foreach (var form in _forms.Where(f => f is OnlineOrderListFrm && !f.IsDisposed))
            {
                WaitFor(() => Private<int>(form, "_isMonitorRunning") == 0);
            }
            // ToList copies the forms first, because disposing forms changes Application.OpenForms
            // while it is being enumerated.
            foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Concat(_forms).Concat(new[] { _main }).ToList())
            {
                form.Dispose();
            }
        }

        [Fact]
        public void Sync_StoresNewOrdersLocally_AndCountsThem()
        {
            var list = SyncedListForm();
            // After the first round, the groupon menu tip reads 2 and the two seeded shop orders
            // are stored locally.
            Assert.Equal("2", Tip(list, OnlineOrderTypeEnum.Groupon));
            Assert.Equal(2, _service.GetClientOrderList(OnlineOrderTypeEnum.Shop, new Page { CurrentPage = 1, PageSize = 20 }).Count);

            // The server returns the new order's id in its data field.
            var orderId = Server("add", "type=shop");
            Monitor(list);

            // The shop tip goes from 2 to 3 once the new round stores the order.
            WaitFor(() => Tip(list, OnlineOrderTypeEnum.Shop) == "3");
            // The newest order is expected first on page one of the local list.
            Assert.Equal(orderId, _service.GetClientOrderList(OnlineOrderTypeEnum.Shop, new Page { CurrentPage = 1, PageSize = 20 })[0].OrderId);
        }

        [Fact]
        public void List_ShowsTheChosenType_AndSearches()
        {
            var list = SyncedListForm();
            var rows = Private<ListView>(list, "lvOrderList");
            // Viewing a type lists its two stored orders, whose ids start with RT, and hides that
            // type's new-order tip, so Tip returns null.
            Click(Menus(list)[OnlineOrderTypeEnum.Retail]);
            WaitFor(() => rows.Items.Count == 2 && rows.Items.Cast<ListViewItem>().All(r => r.Text.StartsWith("RT")));
            Assert.Null(Tip(list, OnlineOrderTypeEnum.Retail));

            // Using row 1's id as the search text narrows the list to that one order.
            var orderId = rows.Items[1].Text;
            Private<TextBox>(list, "txtSearch").Text = orderId;
            Click(Private<Label>(list, "lblSearch"));
            WaitFor(() => rows.Items.Count == 1 && rows.Items[0].Text == orderId);

            Private<TextBox>(list, "txtSearch").Text = "";
            // With the search text cleared and the pay-status radio tagged 1 chosen, exactly one
            // retail order matches, and its sixth column shows the paid text.
            Private<FlowLayoutPanel>(list, "pnlPayStatus").Controls.Cast<RadioButton>().Single(r => r.Tag.ToString() == "1").Checked = true;
            Click(Private<Label>(list, "lblSearch"));
            WaitFor(() => rows.Items.Count == 1 && rows.Items[0].SubItems[5].Text == "已付款");
        }

        [Fact]
        public void ShopOrder_StatusAndCourier_SavedRemotelyAndLocally()
        {
            var list = SyncedListForm();
            // Opens the first shop order; its courier was never stored, so the combo shows the
            // placeholder item.
            var detail = OpenDetail<ShopOrderDetailFrm>(list, OnlineOrderTypeEnum.Shop);
            var orderId = Private<Label>(detail, "lblOrderNum").Text;
            Assert.Equal("请选择...", Private<ComboBox>(detail, "cbSendStatus").SelectedItem.ToString());

            Private<RadioButton>(detail, "rbtnStatusYes").Checked = true;
            // Courier index 3 is saved as the number 3 on the server and as the string "3" in the
            // local Logistics column, as the two asserts below compare.
            Private<ComboBox>(detail, "cbSendStatus").SelectedIndex = 3;
            Private<TextBox>(detail, "tbDeliverNumbers").Text = "YT10001";
            Click(Private<Label>(detail, "lblSave"));
            // Saving closes the detail form, so its disposal marks the save as done.
            WaitFor(() => detail.IsDisposed);

            var remote = _service.GetOrderDetail(OnlineOrderTypeEnum.Shop, orderId).Data;
            Assert.Equal(new object[] { 1, 3, "YT10001" }, new object[] { remote.Sent, remote.ShipCompany, remote.TrackNo });
            var local = _service.GetOrderList(new List<string> { orderId }).Single();
            Assert.Equal(new object[] { 1, "3", "YT10001" }, new object[] { local.Sent, local.Logistics, local.Logisticsid });
            var rows = Private<ListView>(list, "lvOrderList");
            // Once the list refreshes, the order's row shows the shipped text in its seventh
            // column.
            WaitFor(() => rows.Items.Cast<ListViewItem>().Any(r => r.Text == orderId && r.SubItems[6].Text == "已发货"));

            detail = OpenDetail<ShopOrderDetailFrm>(list, OnlineOrderTypeEnum.Shop, orderId);
            // When the form is reopened, the stored code selects the courier name at index 3
            // again.
            Assert.Equal("圆通", Private<ComboBox>(detail, "cbSendStatus").SelectedItem.ToString());

            // a stored courier code the list lacks shows the placeholder, and the order still saves
            Click(Private<PictureBox>(detail, "pbClose"));
            // Another shop order is used, so the state just saved on the first order plays no part
            // in this case.
            var other = rows.Items.Cast<ListViewItem>().First(r => r.Text != orderId).Text;
            // Stores courier code 14 directly through the service, with no form involved.
            _service.UpdateOrderStatus(OnlineOrderTypeEnum.Shop, other, 0, -1, -1, -1, "", "", 14, "ZJS0001");
            detail = OpenDetail<ShopOrderDetailFrm>(list, OnlineOrderTypeEnum.Shop, other);
            // SelectedItem may be null here, hence the ?. operator; the assert passes only if the
            // placeholder is actually selected.
            Assert.Equal("请选择...", Private<ComboBox>(detail, "cbSendStatus").SelectedItem?.ToString());
            Private<RadioButton>(detail, "rbtnStatusYes").Checked = true;
            Click(Private<Label>(detail, "lblSave"));
            WaitFor(() => detail.IsDisposed);
            // Saving with the unlisted courier still marks the order as sent on the server.
            Assert.Equal(1, _service.GetOrderDetail(OnlineOrderTypeEnum.Shop, other).Data.Sent);
        }

        [Fact]
        public void GrouponVoucher_IsCheckedOnce()
        {
            var list = SyncedListForm();
            // Opens the first groupon order; its voucher list has two entries, as the check below
            // shows.
            var detail = OpenDetail<GrouponOrderDetailFrm>(list, OnlineOrderTypeEnum.Groupon);
            var orderId = Private<Label>(detail, "lblOrderNum").Text;
            var vouchers = Private<ListView>(detail, "lvDataList");
            // The voucher code is taken from the third column of the first row.
            var code = vouchers.Items[0].SubItems[2].Text;
            vouchers.Items[0].Selected = true;
            Click(Private<Label>(detail, "lblSave"));
            WaitFor(() => detail.IsDisposed);

            var verified = _service.GetOrderDetail(OnlineOrderTypeEnum.Groupon, orderId).Data.Info;
            // Only the selected voucher is verified: 1 for the first voucher, 0 for the second.
            Assert.Equal(new int?[] { 1, 0 }, verified.Select(v => v.Verify));
            // Checking the same code again is refused with the already-verified message.
            var again = _service.VerifyCode(code);
            Assert.NotEqual(ResultCode.Success, again.Result);
            Assert.Equal("该券已核销", again.Message);
        }

        [Fact]
        public void Receipts_ReachTheLptFile_ByButtonAndByAutoPrint()
        {
            // Points FENNEVEX_LPT_DIR at a new folder, so the receipt file starts empty for this
            // test.
            var lptFile = TestEnvironment.NewLptFile();
            Func<string> printed = () => TestEnvironment.Printed(lptFile);
            var list = SyncedListForm();
            var detail = OpenDetail<ShopOrderDetailFrm>(list, OnlineOrderTypeEnum.Shop);
            // The file is read right after the click with no wait, so the print button must write
            // the receipt before the click returns.
            Click(Private<Label>(detail, "lblPrint"));
            // The receipt carries the order number, and the item with its spec.
            Assert.Contains("单号：" + Private<Label>(detail, "lblOrderNum").Text, printed());
            Assert.Contains("保温杯(500ml 白色)", printed());

            var config = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            config.IsAutoNewOrderPrint = true;
            // The start time is one second before now, so the order added next is newer than it.
            config.AutoPrintNewOrderStartTime = UnixTimeUtil.GetUnixTime(DateTime.Now) - 1;
            var orderId = Server("add", "type=groupon");
            Monitor(list);
            // Automatic printing prints the new groupon order during the round that the monitor
            // restart runs.
            WaitFor(() => printed().Contains("订单号：" + orderId));
        }

        [Fact]
        public void Settings_SavedToOnlineOrderPrintConfigXml()
        {
            // No monitoring round is run here; the test only waits for the eight menus.
            var list = Show(new OnlineOrderPlugIn { AppContext = this }.CreatePlugInForm());
            WaitFor(() => Menus(list).Count == 8);
            // SettingFrm is handed the list form inside its FrmDataObject.
            var settings = Show(new SettingFrm(this, new FrmDataObject { Frm = list }, _service));
            Private<CheckBox>(settings, "chbOrderBook").Checked = false;
            Private<CheckBox>(settings, "chbAutoPrintNewOrder").Checked = true;
            Click(Private<Label>(settings, "lblSave"));
            WaitFor(() => settings.IsDisposed);

            // The settings are read back from the Config folder inside the test program folder,
            // not from the cache.
            var saved = XmlHelper.XmlDeserializeFromFile<OnlineOrderPrintConfig>(Path.Combine(TestEnvironment.ProgramFolder, "Config", "OnlineOrderPrintConfig.xml"));
            Assert.True(saved.IsAutoNewOrderPrint);
            Assert.True(saved.AutoPrintNewOrderStartTime > 0);
            // Unchecking book writes a 0 for that key into the order-type JSON.
            Assert.Contains("\"book\":0", saved.OrderTypeJson);
            // the list form rebuilds its menus on SettingFrm's post (200)
            WaitFor(() => !Menus(list).ContainsKey(OnlineOrderTypeEnum.Book));
        }

        [Fact]
        public void Market_InstallsThePlugIn_AndTheHostLoadsIt()
        {
            // The install starts from scratch: the plug-in's folder and its navigate entry are
            // removed first.
            var folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "PlugIns", "OnlineOrder");
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            GlobalCacheService.Instance.NavigateConfig.Navigates.RemoveAll(n => n.Name == "OnlineOrder");
            var main = Show(new MainFrm());
            // The plug-in cards sit in flpPlugIns; the OnlineOrder card is waited for because it
            // appears only after MainFrm fills the panel.
            var cards = main.Controls.Find("flpPlugIns", true)[0].Controls;
            WaitFor(() => cards.OfType<PlugInControl>().Any(c => c.PlugInModel.Name == "OnlineOrder"));
            Click(Private<Label>(cards.OfType<PlugInControl>().Single(c => c.PlugInModel.Name == "OnlineOrder"), "lblInstall"));

            // The install ends with the host holding the plug-in's list form under the OnlineOrder
            // key.
            WaitFor(() => main.GetPluginForms().ContainsKey("OnlineOrder"));
            var list = main.GetPluginForms()["OnlineOrder"];
            Assert.Equal("MelreRo.FenneVex.Plugin.OnlineOrder.OnlineOrderListFrm", list.GetType().FullName);
            Assert.True(File.Exists(Path.Combine(folder, "MelreRo.FenneVex.Plugin.OnlineOrder.dll")));
            // Installing adds the OnlineOrder navigate entry with IsDeamon set.
            Assert.True(GlobalCacheService.Instance.NavigateConfig.Navigates.Single(n => n.Name == "OnlineOrder").IsDeamon);
            // The loaded form builds all eight menus, as it does in the other tests.
            WaitFor(() => Private<System.Collections.IDictionary>(list, "_menus").Count == 8);
        }

        #region helpers

        private T Show<T>(T form) where T : Form
        {
            // The form is recorded before it is shown, so Dispose still finds it if a later step
            // fails.
            _forms.Add(form);
            form.Show();
            // One pump lets the form's pending messages run before the test continues.
            System.Windows.Forms.Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The plug-in's list form after one monitoring round (every seeded order stored and counted as new)
        /// </summary>
        private Form SyncedListForm()
        {
            var list = Show(new OnlineOrderPlugIn { AppContext = this }.CreatePlugInForm());
            // The menus are filled only after the form shows, one per type enabled in the config's
            // JSON.
            WaitFor(() => Menus(list).Count == 8);
            Click(Private<Label>(list, "lblMonitor"));
            // A shop tip of 2 means the seeded shop orders were counted as new; a flag of 0 means
            // the round has ended.
            WaitFor(() => Tip(list, OnlineOrderTypeEnum.Shop) == "2" && Private<int>(list, "_isMonitorRunning") == 0);
            return list;
        }

        /// <summary>
        /// Stops and restarts monitoring, which runs a round at once
        /// </summary>
        private static void Monitor(Form list)
        {
            // Waits until no round is running, so the two clicks act on an idle monitor.
            WaitFor(() => Private<int>(list, "_isMonitorRunning") == 0);
            // The first click stops monitoring and the second starts it again.
            Click(Private<Label>(list, "lblMonitor"));
            Click(Private<Label>(list, "lblMonitor"));
        }

        /// <summary>
        /// Chooses the type's menu and double-clicks its order (the first row without orderId); waits for the detail
        /// </summary>
        private static T OpenDetail<T>(Form list, OnlineOrderTypeEnum type, string orderId = null) where T : Form
        {
            var rows = Private<ListView>(list, "lvOrderList");
            Click(Menus(list)[type]);
            // Only shop (SP) and groupon (GP) ids are recognised; once every row matches, the list
            // has switched to the chosen type. Any other type waits until the timeout fails the
            // test.
            WaitFor(() => rows.Items.Count > 0 && rows.Items.Cast<ListViewItem>().All(r => r.Text.StartsWith(type == OnlineOrderTypeEnum.Shop ? "SP" : "GP")));
            rows.Items.Cast<ListViewItem>().First(r => orderId == null || r.Text == orderId).Selected = true;
            // ListView has no public way to raise a double click, so the protected OnDoubleClick
            // is invoked directly.
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rows, new object[] { EventArgs.Empty });
            T detail = null;
            // Detail forms closed earlier are disposed and so are skipped; _isDataFinished shows
            // the form has finished loading its order.
            WaitFor(() => (detail = System.Windows.Forms.Application.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed)) != null && Private<bool>(detail, "_isDataFinished"));
            return detail;
        }

        private static Dictionary<OnlineOrderTypeEnum, UCMenuControl> Menus(Form list)
        {
            return Private<Dictionary<OnlineOrderTypeEnum, UCMenuControl>>(list, "_menus");
        }

        private static string Tip(Form list, OnlineOrderTypeEnum type)
        {
            var tip = Private<Label>(Menus(list)[type], "lblTip");
            // A hidden tip means no new orders, and is returned as null.
            return tip.Visible ? tip.Text : null;
        }

        private static string Server(string action, string query = "")
        {
            // Returns the data field of the server's reply as a string; for add, that is the new
            // order's id.
            return (string)TestEnvironment.ServerTest("onlineorder", action, query)["data"];
        }

        #endregion
    }
}
