/*
 * Shows online orders by type. A menu lists the types both enabled for the shop and chosen in
 * settings, each with an unviewed-count badge, above a paged, searchable list read from the local
 * store. Selecting a menu resets its count and loads page one; double-clicking a row opens a
 * detail window that refreshes the list when done. A 30-second timer runs monitoring rounds on a
 * background task, one at a time. Each round syncs orders, auto-prints new and paid orders
 * starting from the last printed IDs and polls customer calls, then hands counts and calls back to
 * the UI thread for badges, sound and the call banner.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Media;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;
using MelreRo.FenneVex.Plugin.OnlineOrder.Interface;
using MelreRo.FenneVex.PluginApi;
using Utils = MelreRo.FenneVex.Plugin.OnlineOrder.Common.Utils;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    /// <summary>
    /// 线上订单列表：订单类型菜单（带新订单数）、本地订单列表（搜索、分页）、详情、设置；
    /// 监测时定时同步订单、自动打印新订单与已付款订单、客户呼叫提醒与新订单声音提醒
    /// </summary>
    public partial class OnlineOrderListFrm : BaseForm
    {
        /// <summary>
        /// Fifteen rows per page; this is also the divisor for PageCount.
        /// </summary>
        private const int PageSize = 15;

        /// <summary>
        /// 菜单顺序与名称
        /// </summary>
        private static readonly Dictionary<OnlineOrderTypeEnum, string> TypeNames = new Dictionary<OnlineOrderTypeEnum, string>
        {
            { OnlineOrderTypeEnum.Food, "在线点餐" }, { OnlineOrderTypeEnum.Waimai, "外卖订单" }, { OnlineOrderTypeEnum.Book, "在线订座" },
            { OnlineOrderTypeEnum.Hotel, "酒店订单" }, { OnlineOrderTypeEnum.Shop, "商城订单" }, { OnlineOrderTypeEnum.Retail, "零售代购" },
            { OnlineOrderTypeEnum.StorePro, "分销商城" }, { OnlineOrderTypeEnum.Groupon, "团购订单" }
        };

        private readonly IAppContext _appContext;
        private readonly IOnlineOrderService _onlineOrderService;
        private readonly IOnlineOrderClientService _onlineOrderClientService;
        private readonly IOtherService _otherService;
        /// <summary>
        /// ShowMenus rebuilds this on each menu load; ShowTips and SelectType iterate it to restyle
        /// the buttons.
        /// </summary>
        private readonly Dictionary<OnlineOrderTypeEnum, UCMenuControl> _menus = new Dictionary<OnlineOrderTypeEnum, UCMenuControl>();
        /// <summary>
        /// 各类型未查看的新订单数（点击菜单后清零）
        /// </summary>
        private readonly Dictionary<OnlineOrderTypeEnum, int> _newCounts = new Dictionary<OnlineOrderTypeEnum, int>();
        /// <summary>
        /// Passed to the list queries. Its DataCount is read back for PageCount and the page label,
        /// and refresh calls reload its CurrentPage.
        /// </summary>
        private readonly Page _page = new Page { CurrentPage = 1, PageSize = PageSize };
        /// <summary>
        /// Null when no type is available, which makes LoadList and OpenDetail do nothing.
        /// </summary>
        private OnlineOrderTypeEnum? _currentType;
        /// <summary>
        /// Holds 0 or 1 and is swapped with Interlocked, so only one monitoring round runs at a
        /// time.
        /// </summary>
        private int _isMonitorRunning;
        /// <summary>
        /// MinValue lets the first interval check pass at once.
        /// </summary>
        private DateTime _lastSongTime = DateTime.MinValue;
        /// <summary>
        /// 上次自动打印到的订单编号（团购单单独记录），作为下次取单的起点
        /// </summary>
        private string _lastPrintNewOrderId = string.Empty;
        private string _lastPrintNewGrouponId = string.Empty;
        private string _lastPrintSuccessOrderId = string.Empty;
        private string _lastPrintSuccessGrouponId = string.Empty;

        public OnlineOrderListFrm(IAppContext appContext, IOnlineOrderService onlineOrderService, IOnlineOrderClientService onlineOrderClientService, IOtherService otherService)
        {
            // Controls must exist before InitEvent attaches handlers to them.
            InitializeComponent();
            _appContext = appContext;
            _onlineOrderService = onlineOrderService;
            _onlineOrderClientService = onlineOrderClientService;
            _otherService = otherService;
            InitEvent();
        }

        private void InitEvent()
        {
            foreach (var button in new[] { lblMonitor, lblSetting, lblSearch, lblPrev, lblNext })
            {
                button.MouseEnter += Utils.BtnMouseEnter;
                button.MouseLeave += Utils.BtnMouseLeave;
                button.MouseDown += Utils.BtnMouseDown;
                button.MouseUp += Utils.BtnMouseUp;
            }
            // Toggles from the timer's own state, so the button text and the timer stay in step.
            lblMonitor.Click += (sender, e) => SetMonitor(!tmMonitor.Enabled);
            lblSetting.Click += (sender, e) => new SettingFrm(_appContext, new FrmDataObject { Frm = this }, _onlineOrderService) { TopMost = true }.Show();
            // A new search always starts at page 1.
            lblSearch.Click += (sender, e) => LoadList(1);
            txtSearch.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) LoadList(1); };
            // LoadList clamps the index, so Prev on page 1 and Next on the last page reload the
            // same page.
            lblPrev.Click += (sender, e) => LoadList(_page.CurrentPage - 1);
            lblNext.Click += (sender, e) => LoadList(_page.CurrentPage + 1);
            lvOrderList.DoubleClick += (sender, e) => OpenDetail();
            lblCallMsg.Click += CloseCall;
            tmMonitor.Tick += (sender, e) => Monitor();
            Load += OnlineOrderListFrm_Load;
            // Mirrors the Online call made on load, and is sent off the UI thread once the form is
            // disposed.
            Disposed += (sender, e) => Task.Factory.StartNew(() => _otherService.Outonline("in"));
        }

        private void OnlineOrderListFrm_Load(object sender, EventArgs e)
        {
            // -1 stands for all and is selected by default. LoadList only searches when this
            // differs or search text is entered.
            Utils.BindOrderStatusCtr(pnlPayStatus, new[]
            {
                new OnlineOrderStatus { Key = -1, Val = "全部" }, new OnlineOrderStatus { Key = 0, Val = "未付款" }, new OnlineOrderStatus { Key = 1, Val = "已付款" }
            }, "-1");
            Task.Factory.StartNew(() => _otherService.Online("in"));
            LoadMenus();
            // Monitoring starts at once when the saved config asks for it.
            if (GlobalCacheService.Instance.OnlineOrderPrintConfig.IsAutoCheckCode)
            {
                SetMonitor(true);
            }
        }

        #region 菜单

        /// <summary>
        /// 菜单为门店开通且设置中选择同步的订单类型
        /// </summary>
        private void LoadMenus()
        {
            Task.Factory.StartNew(() =>
            {
                var shopType = _onlineOrderService.GetShopOrderType();
                var json = GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson;
                // Empty or missing JSON gives an empty selection, so no menus appear.
                var selected = string.IsNullOrEmpty(json) ? new Dictionary<string, int>() : JsonHelper.Deserialize<Dictionary<string, int>>(json);
                // A type is kept only if three things hold: the shop call succeeded, the
                // ShopOrderType property named like the enum member is 1, and the selection maps
                // the lowercased name to 1. Waimai, for instance, needs property Waimai equal to 1
                // and key "waimai" mapped to 1.
                var types = TypeNames.Keys.Where(type => shopType.Result == ResultCode.Success && shopType.Data.ShopType != null
                    && (int?)typeof(ShopOrderType).GetProperty(type.ToString()).GetValue(shopType.Data.ShopType) == 1
                    && selected.ContainsKey(type.ToString().ToLower()) && selected[type.ToString().ToLower()] == 1).ToList();
                // The list is built on a worker thread and shown on the UI thread, along with the
                // service's message when the shop call failed.
                BeginInvoke((Action)(() => ShowMenus(types, shopType.Result == ResultCode.Success ? "" : shopType.Message)));
            });
        }

        private void ShowMenus(List<OnlineOrderTypeEnum> types, string message)
        {
            flpMenu.Controls.Clear();
            _menus.Clear();
            foreach (var type in types)
            {
                var menu = new UCMenuControl { Margin = new Padding(0, 0, 6, 0) };
                menu.SetTitleValue(TypeNames[type]);
                // A local copy is captured, so each click handler selects its own type.
                var menuType = type;
                menu.Click += (sender, e) => SelectType(menuType);
                _menus[type] = menu;
                flpMenu.Controls.Add(menu);
            }
            // Counts survive a rebuild and are reapplied to the new buttons.
            ShowTips();
            lblMsg.Text = types.Count > 0 ? message : "提示：请在设置中选择需同步的订单类型 " + message;
            if (types.Count == 0)
            {
                _currentType = null;
                lvOrderList.Items.Clear();
                return;
            }
            // The current type is kept if it is still offered, otherwise the first type is used;
            // this also loads the list.
            SelectType(_currentType.HasValue && types.Contains(_currentType.Value) ? _currentType.Value : types[0]);
        }

        private void SelectType(OnlineOrderTypeEnum type)
        {
            _currentType = type;
            // Opening a type marks its new orders as viewed.
            _newCounts[type] = 0;
            foreach (var menu in _menus)
            {
                menu.Value.SetBackColor(menu.Key == type ? System.Drawing.Color.FromArgb(42, 134, 22) : System.Drawing.Color.FromArgb(100, 100, 100));
            }
            ShowTips();
            LoadList(1);
        }

        private void ShowTips()
        {
            foreach (var menu in _menus)
            {
                int count;
                // A type never counted leaves count at 0, which hides its badge.
                _newCounts.TryGetValue(menu.Key, out count);
                menu.Value.SetTipValue(count.ToString());
                if (count > 0)
                {
                    menu.Value.ShowTip();
                }
                else
                {
                    menu.Value.HideTip();
                }
            }
        }

        #endregion

        #region 列表

        /// <summary>
        /// 从本地库读取当前类型的一页订单（有搜索内容或付款状态时按条件搜索）
        /// </summary>
        private void LoadList(int pageIndex)
        {
            if (!_currentType.HasValue)
            {
                return;
            }
            // Clamped to 1..PageCount, where PageCount uses the DataCount of the last load. With
            // 31 rows, a request for page 4 becomes 3 and page 0 becomes 1.
            _page.CurrentPage = Math.Max(1, Math.Min(pageIndex, PageCount));
            var type = _currentType.Value;
            var content = txtSearch.Text.Trim();
            // Read on the UI thread before the query delegate runs; that delegate sends its result
            // back with Invoke.
            var payStatus = Utils.GetRdobtnCtrVal(pnlPayStatus);
            Utils.TaskDataList(pnlMask, () =>
            {
                // The plain list is used only with no text and status -1; anything else goes
                // through SearchOrderList.
                var list = content.Length == 0 && payStatus == -1
                    ? _onlineOrderClientService.GetClientOrderList(type, _page)
                    : _onlineOrderClientService.SearchOrderList(type, content, payStatus, -1, _page);
                Invoke((Action)(() => ShowList(type, list)));
            });
        }

        private void ShowList(OnlineOrderTypeEnum type, List<OnlineOrderItem> list)
        {
            lvOrderList.BeginUpdate();
            lvOrderList.Items.Clear();
            // A null result simply clears the list.
            foreach (var item in list ?? new List<OnlineOrderItem>())
            {
                // The order item is kept in Tag for OpenDetail to read.
                var row = new ListViewItem(item.OrderId) { Tag = item };
                row.SubItems.Add(Utils.ConvertDateTime(item.Time));
                row.SubItems.Add(item.TrueName);
                row.SubItems.Add(item.Tel);
                row.SubItems.Add(Utils.ConvertToType<decimal>(item.TotalPrice).ToString("0.00"));
                row.SubItems.Add(Utils.GetPayStatus(item.PaId));
                // Shop and distribution orders show shipping status, hotel orders show hotel
                // status, and every other type shows the general order status.
                row.SubItems.Add(type == OnlineOrderTypeEnum.Shop || type == OnlineOrderTypeEnum.StorePro ? Utils.GetSentStatus(item.Sent)
                    : type == OnlineOrderTypeEnum.Hotel ? Utils.GetHotelOrderStatus(item.Din_Status) : Utils.GetOrderStatus(item.Din_Status));
                lvOrderList.Items.Add(row);
            }
            lvOrderList.EndUpdate();
            lblPageInfo.Text = string.Format("第{0}/{1}页 共{2}条", _page.CurrentPage, PageCount, _page.DataCount);
        }

        /// <summary>
        /// 总页数（至少 1 页）
        /// </summary>
        private int PageCount
        {
            // Ceiling division: 0 rows give 1 page, 15 give 1, and 16 give 2.
            get { return Math.Max(1, (_page.DataCount + PageSize - 1) / PageSize); }
        }

        /// <summary>
        /// 商城、零售、分销订单打开商城订单详情，团购订单打开团购详情，关闭后刷新列表（弹窗置顶，在主窗体遮罩之上）
        /// </summary>
        private void OpenDetail()
        {
            // Needs exactly one selected row and a current type.
            if (lvOrderList.SelectedItems.Count != 1 || !_currentType.HasValue)
            {
                return;
            }
            var type = _currentType.Value;
            var orderId = ((OnlineOrderItem)lvOrderList.SelectedItems[0].Tag).OrderId;
            if (type == OnlineOrderTypeEnum.Groupon)
            {
                var frm = new GrouponOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderClientService, type, orderId) { TopMost = true };
                // 团购详情只在 ResultAction 不为空时于核销后关闭，列表在其关闭后刷新
                frm.ResultAction = (result, sent, totalPrice, actualPrice) => { };
                // The list reloads the same page when the groupon window is disposed.
                frm.Disposed += (sender, e) => LoadList(_page.CurrentPage);
                frm.Show();
            }
            else if (type == OnlineOrderTypeEnum.Shop || type == OnlineOrderTypeEnum.Retail || type == OnlineOrderTypeEnum.StorePro)
            {
                var frm = new ShopOrderDetailFrm(_appContext, _onlineOrderService, _onlineOrderClientService, type, orderId) { TopMost = true };
                // Shop, retail and distribution details reload the list through ResultAction; the
                // other types open nothing.
                frm.ResultAction = (result, sent, totalPrice, actualPrice) => LoadList(_page.CurrentPage);
                frm.Show();
            }
        }

        #endregion

        #region 监测：同步、自动打印、提醒

        private void SetMonitor(bool isOn)
        {
            tmMonitor.Enabled = isOn;
            lblMonitor.Text = isOn ? "停止监测" : "开始监测";
            if (isOn)
            {
                // Runs a round at once instead of waiting 30 seconds for the first tick.
                Monitor();
            }
            else
            {
                // A visible call banner is hidden when monitoring stops.
                lblCallMsg.Visible = false;
            }
        }

        /// <summary>
        /// 一轮监测（后台线程，上一轮未完成时跳过）
        /// </summary>
        private void Monitor()
        {
            // Exchange returns the old flag. A 1 means a round is still running, so this tick is
            // dropped.
            if (Interlocked.Exchange(ref _isMonitorRunning, 1) == 1)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var config = GlobalCacheService.Instance.OnlineOrderPrintConfig;
                    // Returns new-order info per type, which is later merged into the badge
                    // counts.
                    var newOrders = _onlineOrderService.SyncOrderData();
                    if (config.IsAutoNewOrderPrint)
                    {
                        // The configured start time and the last printed IDs, kept separately for
                        // groupon orders, are passed as the starting point.
                        PrintOrders(_onlineOrderService.SyncPrintNewOrder(config.AutoPrintNewOrderStartTime.ToString(), _lastPrintNewOrderId, _lastPrintNewGrouponId), true);
                    }
                    if (config.IsAutoPrint)
                    {
                        PrintOrders(_onlineOrderService.SyncPrintSuccessOrder(config.AutoPrintSuccessOrderStartTime.ToString(), _lastPrintSuccessOrderId, _lastPrintSuccessGrouponId), false);
                    }
                    // Calls are polled only when call reminders are on. Otherwise the value is
                    // null, which hides the banner.
                    var calls = config.IsOpenCallOrder ? _onlineOrderService.PollCall() : null;
                    // Results reach the controls only through BeginInvoke, as in PrintOrders.
                    BeginInvoke((Action)(() => ShowMonitorResult(newOrders, calls)));
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("线上订单监测异常", ex);
                }
                finally
                {
                    // Reset in finally, so a round that throws still lets the next tick run.
                    Interlocked.Exchange(ref _isMonitorRunning, 0);
                }
            });
        }

        /// <summary>
        /// 打印本地已同步的订单（详情取自服务器），记下打印到的订单编号
        /// </summary>
        private void PrintOrders(List<string> orderIds, bool isNewOrder)
        {
            if (orderIds.Count == 0)
            {
                return;
            }
            // One local lookup covers the whole batch; IDs not found locally are skipped below.
            var localOrders = _onlineOrderClientService.GetOrderList(orderIds);
            foreach (var orderId in orderIds)
            {
                var local = localOrders.FirstOrDefault(t => t.OrderId == orderId);
                OnlineOrderTypeEnum type;
                // The stored type string is parsed case-insensitively; unknown types are skipped
                // without updating the last ID.
                if (local == null || !Enum.TryParse(local.Order_type, true, out type))
                {
                    continue;
                }
                var detail = _onlineOrderService.GetOrderDetail(type, orderId);
                if (detail.Result != ResultCode.Success)
                {
                    // An order whose server detail fails is skipped and not recorded.
                    continue;
                }
                var result = _onlineOrderService.PrintVoucher(detail.Data, type);
                if (result.Result != ResultCode.Success)
                {
                    // Sent to the UI thread, because this runs on the monitoring task.
                    BeginInvoke((Action)(() => lblMsg.Text = "提示：" + result.Message));
                }
                // The ID is recorded after every fetched detail, whether or not printing
                // succeeded. The last ID is therefore the latest one in list order that got this
                // far.
                if (type == OnlineOrderTypeEnum.Groupon)
                {
                    if (isNewOrder) _lastPrintNewGrouponId = orderId; else _lastPrintSuccessGrouponId = orderId;
                }
                else
                {
                    if (isNewOrder) _lastPrintNewOrderId = orderId; else _lastPrintSuccessOrderId = orderId;
                }
            }
        }

        private void ShowMonitorResult(ConcurrentDictionary<OnlineOrderTypeEnum, OnlineOrderInfo> newOrders, ResultModel<OnlineOrderInfo> calls)
        {
            var arrived = 0;
            foreach (var pair in newOrders.Where(t => t.Value.Count > 0))
            {
                int count;
                _newCounts.TryGetValue(pair.Key, out count);
                // Counts add up across rounds, including for the open type, until its menu is
                // selected again.
                _newCounts[pair.Key] = count + pair.Value.Count;
                arrived += pair.Value.Count;
                // The open type reloads its current page so the new rows appear.
                if (pair.Key == _currentType)
                {
                    LoadList(_page.CurrentPage);
                }
            }
            ShowTips();

            var config = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            // Sound plays when enabled and some count is unviewed, and either orders arrived this
            // round or PlayTimeInterval minutes have passed. With an interval of 5 and the last
            // sound at 10:00, the first round at 10:05 or later plays it again.
            if (config.IsPlaySong && _newCounts.Values.Sum() > 0
                && (arrived > 0 || DateTime.Now - _lastSongTime >= TimeSpan.FromMinutes(config.PlayTimeInterval)))
            {
                _lastSongTime = DateTime.Now;
                SystemSounds.Asterisk.Play();
            }

            // Only the first call is shown; a failed or empty poll hides the banner.
            var call = calls != null && calls.Result == ResultCode.Success && calls.Data.List != null ? calls.Data.List.FirstOrDefault() : null;
            lblCallMsg.Visible = call != null;
            if (call != null)
            {
                // CloseCall reports the order ID kept in Tag.
                lblCallMsg.Tag = call.OrderId;
                lblCallMsg.Text = string.Format("{0} 顾客呼叫（{1}）点击关闭", call.TableNo, call.OrderId);
            }
        }

        private void CloseCall(object sender, EventArgs e)
        {
            var orderId = lblCallMsg.Tag as string;
            // The banner hides at once. The service call runs in the background, and only when an
            // ID was stored.
            lblCallMsg.Visible = false;
            if (!string.IsNullOrEmpty(orderId))
            {
                Task.Factory.StartNew(() => _onlineOrderService.CloseCall(orderId));
            }
        }

        /// <summary>
        /// 清除上次自动打印到的新订单编号（重新开启自动打印新订单时）
        /// </summary>
        public void ClearLastPrintNewOrderId()
        {
            // The cleared IDs are passed as empty strings on the next round, leaving the start
            // time as the only starting point sent.
            _lastPrintNewOrderId = string.Empty;
            _lastPrintNewGrouponId = string.Empty;
        }

        /// <summary>
        /// 清除上次自动打印到的已付款订单编号（重新开启自动打印已付款订单时）
        /// </summary>
        public void ClearLastPrintSuccessOrderId()
        {
            _lastPrintSuccessOrderId = string.Empty;
            _lastPrintSuccessGrouponId = string.Empty;
        }

        /// <summary>
        /// SettingFrm 保存后投递的消息：100（wParam 为各项开关）、200（设置已保存，重建菜单）
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 100)
            {
                switch (m.WParam.ToInt32())
                {
                    // Values 100, 200, 300 and 500 all start monitoring if it is off; any other
                    // value is ignored.
                    case 100:
                    case 200:
                    case 300:
                    case 500:
                        // 自动打印、声音提醒、呼叫提醒都在监测中进行
                        if (!tmMonitor.Enabled)
                        {
                            SetMonitor(true);
                        }
                        break;
                    case 501:
                        // 501 hides the call banner.
                        lblCallMsg.Visible = false;
                        break;
                }
            }
            else if (m.Msg == 200)
            {
                // Rebuilds the menus; ShowMenus keeps the current type when it is still present.
                LoadMenus();
            }
            // Base handling runs for every message, including the two handled here.
            base.WndProc(ref m);
        }

        #endregion
    }
}
