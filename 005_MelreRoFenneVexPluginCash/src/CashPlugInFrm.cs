/*
 * Runs a cash register screen with three panels, switched by the navigation labels. On the cash
 * panel, keypad buttons and keystrokes build an amount string through ICashService.ComputeAmount,
 * and a positive amount opens payChannel. Progress from payChannel comes back two ways: window
 * message 1126 updates the tip, and the PayClosed callback resets the amount. The transaction
 * panel shows one page at a time from ICashWaterService for the picked date range; the shared
 * _page object keeps the current page for the pager, the search button, sync and the detail view.
 * The settlement panel lists past shifts, and Settle creates a new one, prints it or reprints one
 * still pending.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Cash.Common;
using MelreRo.FenneVex.Plugin.Cash.Controls;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 收银台：金额键盘与扫码收款（PayChannelControl），交易流水（分页、详情、同步），交班结算
    /// </summary>
    public partial class CashPlugInFrm : BaseForm
    {
        /// <summary>
        /// 收款结果消息（ICashService.NotifyCashResult）：wParam 0 已出二维码，2 已付款，1 已打印
        /// </summary>
        private const int CashResultMessage = 1126;

        private readonly IAppContext _appContext;
        private readonly ICashService _cashService;
        private readonly ICashWaterService _cashWaterService;
        /// <summary>
        /// Shared by LoadWater, the pager callback and the detail view's close action, so that
        /// closing a detail reloads the same page.
        /// </summary>
        private readonly Page _page = new Page { CurrentPage = 1, PageSize = 10 };

        /// <summary>
        /// InitKeypad runs after InitializeComponent, because it adds its buttons to pnlCash. The
        /// pager gets LoadWater as its page-change callback; the rest of the setup is event wiring,
        /// and the payment control is set up later in Load.
        /// </summary>
        public CashPlugInFrm(IAppContext appContext, ICashService cashService, ICashWaterService cashWaterService)
        {
            _appContext = appContext;
            _cashService = cashService;
            _cashWaterService = cashWaterService;
            InitializeComponent();
            InitKeypad();
            lvWater.ListViewItemSorter = new ListViewItemComparer();
            cashUCPage.InitEvent(LoadWater);
            lblNavCash.Click += (sender, e) => ShowPage(pnlCash);
            lblNavWater.Click += (sender, e) => ShowPage(pnlWater);
            lblNavSettle.Click += (sender, e) => ShowPage(pnlSettle);
            btnSearch.Click += (sender, e) => LoadWater();
            btnSync.Click += btnSync_Click;
            lvWater.DoubleClick += lvWater_DoubleClick;
            btnSettle.Click += (sender, e) => Settle();
            btnReprint.Click += btnReprint_Click;
            Load += CashPlugInFrm_Load;
        }

        private void CashPlugInFrm_Load(object sender, EventArgs e)
        {
            // The default range is the whole of today, from 00:00:00 to 23:59:59: midnight of
            // tomorrow minus one second.
            dtpStart.Value = DateTime.Today;
            dtpEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            // With no app context, payChannel gets IntPtr.Zero as its main-window handle.
            // PayClosed is handed in here as the callback for when the payment view ends.
            payChannel.Init(_cashService, _appContext != null ? _appContext.MainHandle : IntPtr.Zero, PayClosed);
            // Runs after payChannel.Init, so the first page shown is the cash panel with focus in
            // txtAmount.
            ShowPage(pnlCash);
        }

        private void ShowPage(Panel page)
        {
            // Only the panel passed in stays visible; its nav label turns green and the other two
            // turn grey.
            foreach (var pair in new[] { Tuple.Create(pnlCash, lblNavCash), Tuple.Create(pnlWater, lblNavWater), Tuple.Create(pnlSettle, lblNavSettle) })
            {
                pair.Item1.Visible = pair.Item1 == page;
                pair.Item2.BackColor = pair.Item1 == page ? System.Drawing.Color.FromArgb(52, 162, 32) : System.Drawing.Color.FromArgb(85, 85, 85);
            }
            // Opening the transaction or settlement panel reloads it from the service every time.
            // The transaction list restarts at page 1.
            if (page == pnlCash)
                txtAmount.Focus();
            else if (page == pnlWater)
                LoadWater();
            else if (page == pnlSettle)
                LoadSettlement();
        }

        /// <summary>
        /// 收银页的键：未付款时为金额键盘（数字、小数点、退格、Enter 收款），付款页打开时 Up/Down/Enter/Esc 交给付款页
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (pnlCash.Visible)
            {
                // While the payment view is open, only Up, Down, Enter and Esc are taken over;
                // every other key goes to the base handler.
                if (payChannel.Visible)
                {
                    switch (keyData)
                    {
                        case Keys.Up: payChannel.Up(); return true;
                        case Keys.Down: payChannel.Down(); return true;
                        case Keys.Enter: payChannel.Enter(); return true;
                        case Keys.Escape: payChannel.Esc(); return true;
                    }
                }
                else
                {
                    // Digit keys from the top row and the numpad give the same text, e.g. Keys.D7
                    // - Keys.D0 = 7 gives "7". A key pressed with a modifier is outside both
                    // ranges and falls through to the base handler.
                    if (keyData >= Keys.D0 && keyData <= Keys.D9)
                        return KeyInput(((int)(keyData - Keys.D0)).ToString());
                    if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9)
                        return KeyInput(((int)(keyData - Keys.NumPad0)).ToString());
                    switch (keyData)
                    {
                        case Keys.Decimal:
                        case Keys.OemPeriod: return KeyInput(".");
                        case Keys.Back: return KeyInput("←");
                        // Returning KeyInput's true marks the key as handled, so the focused
                        // TextBox does not also type it.
                        case Keys.Enter: return KeyInput("收款");
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            // The message is handled here and then still passed on to base.WndProc.
            if (m.Msg == CashResultMessage)
            {
                var order = payChannel.GetResult();
                // With no order result, the tip shows an empty order number.
                var orderId = order != null ? order.OrderId : string.Empty;
                // Any wParam other than 0, 1 or 2 leaves the tip unchanged.
                switch (m.WParam.ToInt32())
                {
                    case 0: lblPayTip.Text = string.Format("单号 {0} 等待顾客付款", orderId); break;
                    case 2: lblPayTip.Text = string.Format("单号 {0} 付款成功", orderId); break;
                    case 1: lblPayTip.Text = string.Format("单号 {0} 付款成功,小票已打印", orderId); break;
                }
            }
            base.WndProc(ref m);
        }

        #region 收银

        private void InitKeypad()
        {
            // The 15 keys are laid out four per row. For example, "收款" at i = 11 sits in column 3,
            // row 2, at x = 20 + 3*85 = 275 and y = 110 + 2*65 = 240. Its height of 125 covers row
            // 3 as well, where column 3 is empty because i runs out at 14.
            var keys = new[] { "7", "8", "9", "←", "4", "5", "6", "C", "1", "2", "3", "收款", "0", "00", "." };
            for (var i = 0; i < keys.Length; i++)
            {
                var button = new Button
                {
                    Name = "btnKey" + i,
                    Text = keys[i],
                    Tag = keys[i],
                    Font = new System.Drawing.Font("Microsoft YaHei", 14F),
                    Location = new System.Drawing.Point(20 + i % 4 * 85, 110 + i / 4 * 65),
                    Size = new System.Drawing.Size(80, keys[i] == "收款" ? 125 : 60),
                    TabStop = false
                };
                // The key text stored in Tag is what KeyInput switches on, the same strings that
                // ProcessCmdKey passes in.
                button.Click += (sender, e) => KeyInput((string)((Control)sender).Tag);
                pnlCash.Controls.Add(button);
            }
        }

        /// <summary>
        /// Always returns true, so a key routed here from ProcessCmdKey counts as handled. "C"
        /// resets the amount to "0", while backspace and digit keys leave the string to
        /// ComputeAmount.
        /// </summary>
        private bool KeyInput(string key)
        {
            switch (key)
            {
                case "C":
                    txtAmount.Text = "0";
                    break;
                case "←":
                    txtAmount.Text = _cashService.ComputeAmount(txtAmount.Text, ComputeSignEnum.Minus, string.Empty);
                    break;
                case "收款":
                    float amount;
                    // The amount is parsed with the invariant culture and must be above zero. The
                    // payment view then gets it with two decimals, e.g. "12.5" becomes "12.50".
                    if (float.TryParse(txtAmount.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out amount) && amount > 0)
                    {
                        lblPayTip.Text = string.Empty;
                        payChannel.Visible = true;
                        payChannel.Active(amount.ToString("0.00", CultureInfo.InvariantCulture));
                    }
                    else
                        lblPayTip.Text = "请输入收款金额";
                    break;
                default:
                    txtAmount.Text = _cashService.ComputeAmount(txtAmount.Text, ComputeSignEnum.Plus, key);
                    break;
            }
            return true;
        }

        /// <summary>
        /// 付款页结束：关闭付款页，金额清零；超时或取消的单提示未付款
        /// </summary>
        private void PayClosed()
        {
            // Called when payChannel ends. An order that exists and is not paid gets an "unpaid"
            // tip; a paid order keeps the tip set by WndProc.
            var order = payChannel.GetResult();
            if (order != null && order.PayStatus != CashService.PayStatusPaid)
                lblPayTip.Text = string.Format("单号 {0} 未付款", order.OrderId);
            payChannel.Visible = false;
            txtAmount.Text = "0";
            txtAmount.Focus();
        }

        #endregion

        #region 流水

        private static int GetUnixTime(DateTimePicker picker)
        {
            return UnixTimeUtil.GetUnixTime(picker.Value);
        }

        /// <summary>
        /// 载入一页流水（CashUCPage 翻页时回调）
        /// </summary>
        private void LoadWater(int currentPage = 1, bool isResetCtr = false)
        {
            // Page 1 is the default, so Search and sync restart the list. The pager and the detail
            // view's close action pass the page to show.
            _page.CurrentPage = currentPage;
            var list = _cashWaterService.GetOrderList(payStatus: null, startTime: GetUnixTime(dtpStart), endTime: GetUnixTime(dtpEnd), page: _page);
            lvWater.BeginUpdate();
            lvWater.Items.Clear();
            // Row numbers continue across pages: page 3 with page size 10 starts at 21.
            var index = (_page.CurrentPage - 1) * _page.PageSize;
            foreach (var order in list)
                lvWater.Items.Add(CreateWaterRow(++index, order));
            lvWater.EndUpdate();
            // The pager is redrawn from _page after the query.
            cashUCPage.ShowControl(_page);
        }

        /// <summary>
        /// 流水行，列的顺序即 UCWaterDetail 读取的顺序：0 序号，1 单号（Tag 门店），2 订单金额，3 实收金额，4 付款账户，
        /// 5 下单时间（Tag 时间戳），6 状态，7 支付方式，8 商户，9 交易时间戳，10 支付方式代码，11 支付类型，12 退款标记，
        /// 13 退款金额，14 退款时间戳，15 退款原因，16 平台优惠，17 店铺优惠，18 活动名称，19 总金额
        /// </summary>
        private static ListViewItem CreateWaterRow(int index, OrderItem order)
        {
            var row = new ListViewItem(index.ToString());
            // Column 1 carries the shop name in its Tag, for readers of the row such as the detail
            // view.
            row.SubItems.Add(new ListViewItem.ListViewSubItem(row, order.OrderId) { Tag = order.ShopName ?? string.Empty });
            row.SubItems.Add(Money(order.PayMoney));
            row.SubItems.Add(Money(order.Pri_Paymoney));
            row.SubItems.Add(order.Buyer_Account ?? string.Empty);
            // Column 5 shows the formatted time and keeps the raw Unix timestamp in its Tag.
            row.SubItems.Add(new ListViewItem.ListViewSubItem(row, UnixTimeUtil.UnixTimeToDateTime(order.AddTime)) { Tag = order.AddTime });
            row.SubItems.Add(GetStatusText(order));
            row.SubItems.Add(CashService.GetPaymentName(order.Payment));
            row.SubItems.Add(order.NickName ?? string.Empty);
            // Columns 9 and 14 hold raw timestamps as text, not formatted dates.
            row.SubItems.Add(order.PayTime.ToString());
            row.SubItems.Add(order.Payment ?? string.Empty);
            row.SubItems.Add(order.PayType.ToString());
            row.SubItems.Add(order.Is_Refund.ToString());
            row.SubItems.Add(Money(order.RefundMoney));
            row.SubItems.Add(order.RefundTime.ToString());
            row.SubItems.Add(order.Reason ?? string.Empty);
            row.SubItems.Add(Money(order.CouponDiscount));
            row.SubItems.Add(Money(order.StoreDiscount));
            row.SubItems.Add(order.Dis_Name ?? string.Empty);
            row.SubItems.Add(Money(order.TotalMoney));
            return row;
        }

        private static string Money(float? money)
        {
            // Null gives an empty cell; any other value gets two decimals with the invariant
            // culture, e.g. 3.456 becomes "3.46".
            return money.HasValue ? money.Value.ToString("0.00", CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// 状态文字（UCWaterDetail 按它显示按钮）
        /// </summary>
        private static string GetStatusText(OrderItem order)
        {
            // The refund flag is checked before the pay status, so a refunded order shows as
            // refunded whatever its PayStatus is. A status that is not unpaid, closed or paid
            // shows as failed.
            if (order.Is_Refund == 1)
                return "已退款";
            switch (order.PayStatus)
            {
                case CashService.PayStatusUnpaid: return "待付款";
                case CashService.PayStatusClosed: return "已撤销";
                case CashService.PayStatusPaid: return "成功";
                default: return "失败";
            }
        }

        private void lvWater_DoubleClick(object sender, EventArgs e)
        {
            if (lvWater.SelectedItems.Count == 0)
                return;
            // The detail view fills pnlWater and is brought to the front, over the list, instead
            // of opening a new window.
            var detail = new UCWaterDetail(_appContext, _cashService, _cashWaterService, lvWater.SelectedItems[0]) { Dock = DockStyle.Fill };
            // When the detail view is done, it is removed and disposed, and the page that was
            // showing is reloaded so changes appear without going back to page 1.
            detail.ResultAction = () =>
            {
                pnlWater.Controls.Remove(detail);
                detail.Dispose();
                LoadWater(_page.CurrentPage);
            };
            pnlWater.Controls.Add(detail);
            detail.BringToFront();
        }

        /// <summary>
        /// 把服务器上所选时间内的订单同步到本地流水
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the background sync reports back, so two syncs
            // cannot overlap.
            btnSync.Enabled = false;
            lblWaterTip.Text = "正在同步...";
            // The range is read on the UI thread before the task starts, because the date pickers
            // must not be touched from the worker thread.
            var start = GetUnixTime(dtpStart).ToString();
            var end = GetUnixTime(dtpEnd).ToString();
            Task.Factory.StartNew(() =>
            {
                string resultMsg;
                _cashWaterService.SyncData(out resultMsg, 0, 0, start, end);
                // BeginInvoke moves the result back to the UI thread, where the tip, the button
                // and the list (reset to page 1) are updated.
                BeginInvoke(new Action(() =>
                {
                    lblWaterTip.Text = resultMsg;
                    btnSync.Enabled = true;
                    LoadWater();
                }));
            });
        }

        #endregion

        #region 结算

        private void LoadSettlement()
        {
            lvSettle.Items.Clear();
            foreach (var item in _cashWaterService.GetSettlementItemList())
            {
                // The row Tag holds the SettlementItem, which btnReprint_Click prints again.
                var row = new ListViewItem(UnixTimeUtil.UnixTimeToDateTime(item.StartTime)) { Tag = item };
                row.SubItems.Add(UnixTimeUtil.UnixTimeToDateTime(item.EndTime));
                // Counts and amounts are totals of the three channels alipay, wxpay and bdpay.
                row.SubItems.Add((item.alipay_paid_num + item.wxpay_paid_num + item.bdpay_paid_num).ToString());
                row.SubItems.Add(Money(item.alipay_paid_money + item.wxpay_paid_money + item.bdpay_paid_money));
                row.SubItems.Add((item.alipay_refunded_num + item.wxpay_refunded_num + item.bdpay_refunded_num).ToString());
                row.SubItems.Add(Money(item.alipay_refunded_money + item.wxpay_refunded_money + item.bdpay_refunded_money));
                row.SubItems.Add(item.PrintStatus == 1 ? "已打印" : "未打印");
                lvSettle.Items.Add(row);
            }
        }

        /// <summary>
        /// 交班结算：汇总上次结算之后的流水，记下结算（其 guid 存入 UnSettlementInfo）再打印，打印成功后清除该标记。
        /// 上次记下却未打印成功的结算先补打
        /// </summary>
        private void Settle()
        {
            var unSettlementInfo = GlobalCacheService.Instance.UnSettlementInfo;
            // A new settlement is built when no guid is pending, or when the pending guid no
            // longer finds a stored settlement.
            var settlement = string.IsNullOrEmpty(unSettlementInfo.GetGuidValue()) ? null : _cashWaterService.GetSettlement(unSettlementInfo.GetGuidValue());
            if (settlement == null)
            {
                // The previous settlement is taken as the first item of a page of size one.
                var last = _cashWaterService.GetSettlementItemList(new Page { CurrentPage = 1, PageSize = 1 }).FirstOrDefault();
                // The new shift starts one second after the previous one ended, so no second is
                // counted twice. With no previous settlement, it starts at today's midnight plus
                // the offset from GetSettlementTime.
                var startTime = last != null ? last.EndTime + 1 : UnixTimeUtil.GetUnixTime(DateTime.Today) + _cashWaterService.GetSettlementTime();
                var endTime = UnixTimeUtil.GetUnixTime(DateTime.Now);
                settlement = new SettlementItem { GuidValue = Guid.NewGuid().ToString(), StartTime = startTime, EndTime = endTime };
                var orders = _cashWaterService.GetOrderList(payStatus: null, startTime: startTime, endTime: endTime);
                // Each channel's i-th row fills the properties named channel + "_" +
                // SettlementRows[i] + "_num" and "_money", set by reflection.
                foreach (var pair in Utils.GetPrintData(orders))
                {
                    // 只有 alipay、wxpay、bdpay 有行，其余支付方式的行为空
                    for (var i = 0; i < pair.Value.Count; i++)
                    {
                        typeof(SettlementItem).GetProperty(pair.Key + "_" + CashService.SettlementRows[i] + "_num").SetValue(settlement, pair.Value[i].TotalAmount);
                        typeof(SettlementItem).GetProperty(pair.Key + "_" + CashService.SettlementRows[i] + "_money").SetValue(settlement, pair.Value[i].TotalMoney);
                    }
                }
                // The settlement is saved and its guid recorded before printing, so a failed print
                // leaves it pending and the next Settle prints it again instead of creating a new
                // one.
                _cashWaterService.AddSettlement(settlement);
                unSettlementInfo.AddGuidValue(settlement.GuidValue);
            }
            // The pending guid is cleared only after a successful print.
            if (PrintSettlement(settlement))
                unSettlementInfo.RemoveGuidValue();
            LoadSettlement();
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            if (lvSettle.SelectedItems.Count == 0)
                return;
            // A reprint does not touch the pending guid; success or failure only shows in the tip
            // and the printed state.
            PrintSettlement((SettlementItem)lvSettle.SelectedItems[0].Tag);
            LoadSettlement();
        }

        private bool PrintSettlement(SettlementItem settlement)
        {
            // On failure the tip shows the service message and PrintStatus is left unchanged. On
            // success PrintStatus becomes 1 and is saved, which LoadSettlement shows as printed.
            var result = _cashWaterService.PrintSettlementVoucher(settlement);
            if (result.Result != ResultCode.Ok)
            {
                lblSettleTip.Text = "结算单打印失败:" + result.Message;
                return false;
            }
            settlement.PrintStatus = 1;
            _cashWaterService.UpdateSettlement(settlement);
            lblSettleTip.Text = "结算单已打印";
            return true;
        }

        #endregion
    }
}
