/*
 * Shows one cash-register transaction, taken from a list row, as a detail page with refund, cancel
 * and print actions. The constructor keeps the services and the ListViewItem, whose numbered
 * sub-items hold the order's fields. On Load, InitData copies the row into the labels and sets
 * which footer buttons show for the row's status text. Refund and cancel run on background tasks
 * and call the cash service. They then use Invoke to update the local record, the labels and the
 * buttons on the UI thread. Printing builds an OrderItem from the row or from the service reply
 * and passes it to PrintVoucher with a payment logo.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Plugin.Cash.DTO;
using MelreRo.FenneVex.Resources;


namespace MelreRo.FenneVex.Plugin.Cash.Controls
{
    public partial class UCWaterDetail : UserControl
    {
        private ICashService _cashService;
        private ICashWaterService _cashWaterService;
        private IAppContext _appContext;
        /// <summary>
        /// Row this page reads and writes. Sub-items used: 1 order id (Tag: store name), 2 order
        /// amount, 3 received amount, 4 buyer account, 5 add time (Tag: timestamp), 6 status text,
        /// 8 merchant name, 9 pay time, 10 payment code, 11 pay type, 13–15 refund money, time and
        /// reason, 16–17 coupon and store discount, 18 discount name, 19 total.
        /// </summary>
        private ListViewItem _item;
        /// <summary>
        /// The designer's controls exist only after InitializeComponent, so InitEvent and
        /// InitStyle, which touch them, must run after it.
        /// </summary>
        public UCWaterDetail(IAppContext appContext, ICashService cashService, ICashWaterService cashWaterService, ListViewItem item)
        {
            _cashService = cashService;
            _appContext = appContext;
            _cashWaterService = cashWaterService;
            _item = item;
            InitializeComponent();
            InitEvent();
            InitStyle();
        }
        private OrderInfoDTO _orderInfo;
        /// <summary>
        /// Run by the back button's click; while it is null the click does nothing.
        /// </summary>
        public Action ResultAction = null;
        /// <summary>
        /// The three footer labels are drawn as green buttons with white text, and the back label
        /// is dark. The starting green 50,150,28 is the same color that BtnMouseUp and
        /// BtnMouseEnter restore.
        /// </summary>
        private void InitStyle()
        {
            // Double-buffered user painting with ResizeRedraw repaints the whole control on
            // resize, so the hand-drawn panel borders stay whole without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            lblPrintShop.BackColor = lblPrintOperation.BackColor = lblOperation.BackColor = Color.FromArgb(50, 150, 28);
            lblPrintShop.ForeColor = lblPrintOperation.ForeColor = lblOperation.ForeColor = lblBackBtn.ForeColor = Color.White;
            lblBackBtn.BackColor = Color.FromArgb(40, 45, 29);
        }
        /// <summary>
        /// All three footer labels share the same four mouse handlers, which recolor whichever
        /// label raised the event.
        /// </summary>
        private void InitEvent()
        {
            this.Load += UCWaterDetail_Load;
            pnlDetailsContainer.Paint += pnlDetailsContainer_Paint;
            pnlHeaderContent.Paint += pnlHeaderContent_Paint;
            this.lblBackBtn.Click += lblBackBtn_Click;
            this.lblPrintShop.Click += lblPrintShop_Click;
            lblPrintShop.MouseEnter += BtnMouseEnter;
            lblPrintShop.MouseLeave += BtnMouseLeave;
            lblPrintShop.MouseDown += BtnMouseDown;
            lblPrintShop.MouseUp += BtnMouseUp;
            this.lblPrintOperation.Click += lblPrintOperation_Click;
            lblPrintOperation.MouseEnter += BtnMouseEnter;
            lblPrintOperation.MouseLeave += BtnMouseLeave;
            lblPrintOperation.MouseDown += BtnMouseDown;
            lblPrintOperation.MouseUp += BtnMouseUp;
            this.lblOperation.Click += lblOperation_Click;
            lblOperation.MouseEnter += BtnMouseEnter;
            lblOperation.MouseLeave += BtnMouseLeave;
            lblOperation.MouseDown += BtnMouseDown;
            lblOperation.MouseUp += BtnMouseUp;
        }
        /// <summary>
        /// Only the bottom edge gets a 1px gray line; the other three sides have width 0 and a
        /// transparent color, so the header shows just a divider.
        /// </summary>
        private void pnlHeaderContent_Paint(object sender, PaintEventArgs e)
        {
            Color borderColor = Color.FromArgb(220, 220, 220);
            Color foreColor = Color.Transparent;
            ControlPaint.DrawBorder(e.Graphics, pnlHeaderContent.ClientRectangle, foreColor, 0, ButtonBorderStyle.Solid, foreColor, 0, ButtonBorderStyle.Solid, foreColor, 0, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid);
        }
        /// <summary>
        /// Draws a 1px gray border on all four sides of the white detail panel.
        /// </summary>
        private void pnlDetailsContainer_Paint(object sender, PaintEventArgs e)
        {
            Color borderColor = Color.FromArgb(220, 220, 220);
            ControlPaint.DrawBorder(e.Graphics, pnlDetailsContainer.ClientRectangle, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid, borderColor, 1, ButtonBorderStyle.Solid);
        }
        private void UCWaterDetail_Load(object sender, EventArgs e)
        {
            // Mono raises Load while the handle is still being created, before the control records
            // its UI thread; a task whose Invoke came then would run on its own thread and make the
            // footer buttons' windows there (no message loop: no paint, no clicks). Started from the
            // message loop, the tasks always reach the UI thread.
            BeginInvoke(new Action(InitData));
        }
        /// <summary>
        /// Starts two independent tasks: one copies the row into the labels, and the other sets the
        /// footer buttons from the status text. Each one does its UI work through Invoke.
        /// </summary>
        private void InitData()
        {
            Task.Factory.StartNew(GetWaterDetail).ContinueWith(t =>
            {
                // Reading Exception marks the fault as observed, so it is not raised later as an
                // unobserved task exception; the error itself is dropped.
                var e = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
              .ContinueWith(t => t.Dispose());

            // Sub-item 6 holds the row's status text, such as 成功 or 待付款, which InitLabel maps to a
            // set of visible buttons.
            Task.Factory.StartNew(() => InitLabel(_item.SubItems[6].Text)).
                ContinueWith(t =>
            {
                var e = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).
                ContinueWith(t => t.Dispose());
        }
        /// <summary>
        /// The operation button's text, set by InitLabel, picks the action: 撤销(关闭)订单 for an unpaid
        /// order, or 退款 for a paid or partly refunded one. A row with a blank order id does
        /// nothing.
        /// </summary>
        private void lblOperation_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_item.SubItems[1].Text))
            {
                switch (lblOperation.Text)
                {
                    // The service call runs as a child task, so a fault in it reaches the message too.
                    case "撤销(关闭)订单":
                        Task.Factory.StartNew(CancelOrder).ContinueWith(t =>
                            this.Invoke(new Action(() => MessageBox.Show(this, t.Exception.GetBaseException().Message))), TaskContinuationOptions.OnlyOnFaulted);
                        break;
                    case "退款":
                        Task.Factory.StartNew(RefundOrder).ContinueWith(t =>
                            this.Invoke(new Action(() => MessageBox.Show(this, t.Exception.GetBaseException().Message))), TaskContinuationOptions.OnlyOnFaulted);
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Runs on a background task. It collects refund details in RefundFrm, then calls the
        /// service on a child task attached to this one. On success it prints a refund voucher. If
        /// the reply is for this row's order, it also updates the local record, the labels, row
        /// sub-items 3 and 13–15, and the buttons on the UI thread. On failure it shows the
        /// service's message.
        /// </summary>
        private void RefundOrder()
        {
            if (_item != null)
            {
                var item = this._item;
                RefundFrm frm = new RefundFrm(item, 9); //退款界面
                frm.TopMost = true;
                var res = frm.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The dialog's values are copied into locals because the child task reads them
                    // and may run after frm.Dispose below.
                    var money = frm.RefundMoney;
                    var reason = frm.Reason;
                    var shopAccount = frm.ShopAccount;
                    var shopPassword = frm.ShopPassword;
                    Task.Factory.StartNew(() =>
                    {
                        // Sub-item 10 holds the payment code, and GetPayTypeEnum maps an unknown
                        // code to alipay.
                        var result = _cashService.Refund(item.SubItems[1].Text, money, reason, shopAccount, shopPassword, GetPayTypeEnum(item.SubItems[10].Text.Trim()));
                        
                        if (result.Result == ResultCode.Success)
                        {
                            var orderStatus = result.Data;
                            // Built from the service reply rather than the row, so the voucher and
                            // the local record carry the amounts as they stand after the refund.
                            var orderItem = new OrderItem
                               {
                                   OrderId = orderStatus.OrderId,
                                   Is_Refund = orderStatus.Is_Refund, //退款标记
                                   Buyer_Account = orderStatus.Buyer_Account, //付款账户
                                   PayStatus = orderStatus.PayStatus, //支付状态
                                   RefundMoney = orderStatus.RefundMoney, //退款金额
                                   RefundTime = orderStatus.RefundTime, //退款时间戳
                                   ShopName = orderStatus.ShopName, //子门店
                                   NickName = orderStatus.Company, //主门店名
                                   AddTime = orderStatus.AddTime,
                                   PayMoney = orderStatus.PayMoney, //订单金额
                                   Payment = orderStatus.m_paytype, //支付方式
                                   PayType = orderStatus.payType, //支付类型
                                   PayTime = orderStatus.PayTime, //交易时间戳
                                   Reason = orderStatus.Reason, //退款原因
                                   Pri_Paymoney = orderStatus.Pri_PayMoney, //实收金额
                                   CouponDiscount = orderStatus.CouponDiscount,
                                   StoreDiscount = orderStatus.StoreDiscount,
                                   Dis_Name = orderStatus.Dis_Name,
                                   TotalMoney = orderStatus.TotalMoney
                               };
                            // Both arguments are 已退款, so PrintDataInfo picks the refund voucher
                            // type. This runs on the task's thread, before the order id check
                            // below.
                            PrintDataInfo(orderItem, "已退款", "已退款");
                            // The row and labels change only when the reply is for the same order
                            // id as this row.
                            if (orderStatus != null && item.SubItems[1].Text == orderStatus.OrderId)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    UpdateLocalDBDataInfo(orderItem);
                                    lblPayStatus.Text = "已退款";
                                    // A null received amount shows as 0. InitLabel's 已退款 case
                                    // shows the refund button again unless this text is exactly 0,
                                    // so a partial refund can be followed by another.
                                    lblPriMoney.Text = orderStatus.Pri_PayMoney.HasValue ? orderStatus.Pri_PayMoney.ToString() : "0";
                                    // The print button and a further refund read the row, so it
                                    // takes the refund too.
                                    item.SubItems[3].Text = lblPriMoney.Text;
                                    item.SubItems[13].Text = orderStatus.RefundMoney.ToString();
                                    item.SubItems[14].Text = orderStatus.RefundTime.ToString();
                                    item.SubItems[15].Text = orderStatus.Reason;
                                    // Applies the 已退款 layout: the merchant print button hides and
                                    // the print button becomes 打印退款联.
                                    InitLabel(lblPayStatus.Text);
                                }));
                            }
                        }
                        else
                        {
                            this.Invoke(new Action(() =>
                            {
                                MessageBox.Show(this, result.Message);
                            }));
                        }

                    }, TaskCreationOptions.AttachedToParent);
                }
                frm.Dispose();
            }
        }
        /// <summary>
        /// Follows the same pattern as RefundOrder: the user confirms in CancelFrm, then an
        /// attached child task calls CancelOrder on the service. On success it writes the local
        /// record, taking the fields the reply lacks from the row. The labels and buttons change
        /// only when the reply's order id matches.
        /// </summary>
        private void CancelOrder()
        {
            if (_item != null)
            {
                CancelFrm frm = new CancelFrm(_item);
                frm.TopMost = true;
                var res = frm.ShowDialog();
                // Only the DialogResult is needed after the dialog closes, so the form is disposed
                // at once.
                frm.Dispose();
                if (res == DialogResult.OK)
                {
                    Task.Factory.StartNew(() =>
                    {
                        var result = _cashService.CancelOrder(_item.SubItems[1].Text, GetPayTypeEnum(_item.SubItems[10].Text.Trim()));

                        if (result.Result == ResultCode.Success)
                        {
                            var orderStatus = result.Data;
                            OrderItem orderItem = new OrderItem
                            {
                                OrderId = orderStatus.OrderId,
                                Is_Refund = orderStatus.Is_Refund, //是否退款标识，1 表示订单发生过退款
                                PayStatus = 1,
                                RefundMoney = orderStatus.RefundMoney,
                            };
                            // The row's ListView sub-items are read on the UI thread through
                            // Invoke.
                            this.Invoke(new Action(() =>
                            {
                                orderItem.ShopName = !string.IsNullOrWhiteSpace(_item.SubItems[1].Tag.ToString()) ? _item.SubItems[1].Tag.ToString() : string.Empty;
                                // Sub-item 5's Tag holds the add time as an integer timestamp,
                                // while its Text is what lblAddTime shows.
                                orderItem.AddTime = !string.IsNullOrWhiteSpace(_item.SubItems[5].Tag.ToString()) ? int.Parse(_item.SubItems[5].Tag.ToString()) : 0;
                                // Amounts parse with float.Parse under the current culture; blank
                                // text becomes 0.
                                orderItem.PayMoney = !string.IsNullOrWhiteSpace(_item.SubItems[2].Text) ? float.Parse(_item.SubItems[2].Text) : 0;
                                orderItem.NickName = !string.IsNullOrWhiteSpace(_item.SubItems[8].Text) ? _item.SubItems[8].Text : string.Empty;
                                var payTime = !string.IsNullOrWhiteSpace(_item.SubItems[9].Text) ? Convert.ToInt32(_item.SubItems[9].Text) : 0;
                                orderItem.PayTime = payTime;
                                orderItem.Pri_Paymoney = !string.IsNullOrWhiteSpace(_item.SubItems[3].Text) ? float.Parse(_item.SubItems[3].Text) : 0;
                                orderItem.Buyer_Account = !string.IsNullOrWhiteSpace(_item.SubItems[4].Text) ? _item.SubItems[4].Text : string.Empty;
                                UpdateLocalDBDataInfo(orderItem);
                            }));
                            // Labels and buttons switch to 已撤销 only when the reply's order id is
                            // this row's.
                            if (orderStatus != null && _item.SubItems[1].Text == orderStatus.OrderId)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    lblPayStatus.Text = "已撤销";
                                    lblPriMoney.Text = orderStatus.Pri_PayMoney.HasValue ? orderStatus.Pri_PayMoney.ToString() : "0";
                                    InitLabel(lblPayStatus.Text);
                                }));
                            }
                        }
                    }, TaskCreationOptions.AttachedToParent);
                }
            }
        }
        /// <summary>
        /// Prints a voucher for a status. For 成功, payType 商户联 picks the merchant copy and anything
        /// else the customer copy. For 已退款 or 已撤销, payType 已退款 picks Refund and anything else
        /// Revoke; for example, ("已撤销", "已撤销") gives Revoke. A null item, a blank status or the
        /// printer name 关闭打印功能 prints nothing.
        /// </summary>
        private void PrintDataInfo(OrderItem orderItem = null, string payStatus = "", string payType = "")
        {
            if (orderItem == null || string.IsNullOrWhiteSpace(payStatus)) return;
            // Print settings come from the shared GlobalCacheService instance, so every page sees
            // the same printer name.
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            if (printConfig.PrintName != "关闭打印功能")
            {
                Dictionary<string, Image> dic = new Dictionary<string, Image>();
                // The logo is chosen by payment code and is null for an unknown code.
                dic["logo"] = GetPayTypeLogo(orderItem.Payment, printConfig);
                switch (payStatus)
                {
                    case "成功":
                        _cashService.PrintVoucher(orderItem, payType.Equals("商户联") ? PrintTypeEnum.Service : PrintTypeEnum.Customer, dic);
                        break;
                    case "已退款":
                    case "已撤销":
                        _cashService.PrintVoucher(orderItem, payType.Equals("已退款") ? PrintTypeEnum.Refund : PrintTypeEnum.Revoke, dic);
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// Picks a logo file by the lowercased payment code. A printer name containing lpt, in any
        /// case, gets the .bmp file and any other name the .jpg. For example, wxpay with printer
        /// LPT1 gives logo_wxpay_b.bmp. Unknown codes return null.
        /// </summary>
        private Image GetPayTypeLogo(string payType, PrintConfig printConfig)
        {
            switch (payType.ToLower())
            {
                case "alipay":
                    string aliLogoImageName = printConfig.PrintName.ToLower().Contains("lpt") ? "logo_alipay_b.bmp" : "logo_alipay.jpg";
                    return ImagesContainer.GetImage(aliLogoImageName);
                case "bdpay":
                    string bdLogoImageName = printConfig.PrintName.ToLower().Contains("lpt") ? "logo_baidu_b.bmp" : "logo_baidu.jpg";
                    return ImagesContainer.GetImage(bdLogoImageName);
                case "wxpay":
                    string wxLogoImageName = printConfig.PrintName.ToLower().Contains("lpt") ? "logo_wxpay_b.bmp" : "logo_wxpay.jpg";
                    return ImagesContainer.GetImage(wxLogoImageName);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Writes the item into the local water records through the water service; null writes
        /// nothing.
        /// </summary>
        private void UpdateLocalDBDataInfo(OrderItem orderItem = null)
        {
            if (orderItem != null)
            {
                _cashWaterService.UpdateOrderWaterItem(orderItem);
            }
        }

        /// <summary>
        /// Rebuilds an OrderItem from the row rather than from the service, then prints the copy
        /// the button's text names. RefundOrder writes the refund into sub-items 3 and 13–15, so a
        /// refund voucher printed here carries those values.
        /// </summary>
        private void lblPrintOperation_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(_item.SubItems[1].Text))
            {
                if (_item != null)
                {
                    var viewItem = this._item;
                    var printConfig = GlobalCacheService.Instance.PrintConfig;
                    if (printConfig.PrintName != "关闭打印功能")
                    {
                        // Blank money fields become 0; non-blank ones are parsed with float.Parse
                        // under the current culture.
                        float payMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[2].Text) ? float.Parse(viewItem.SubItems[2].Text) : 0;
                        float payPriMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[3].Text) ? float.Parse(viewItem.SubItems[3].Text) : 0;
                        float refundMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[13].Text) ? float.Parse(viewItem.SubItems[13].Text) : 0;
                        int refundTime = !string.IsNullOrWhiteSpace(viewItem.SubItems[14].Text) ? Convert.ToInt32(viewItem.SubItems[14].Text) : 0;
                        // The discounts and the total go through ConvertToType, which also turns
                        // blank text into 0.
                        float couponDiscount = !string.IsNullOrWhiteSpace(viewItem.SubItems[16].Text) ? ConvertToType<float>(viewItem.SubItems[16].Text) : 0;
                        float storeDiscount = !string.IsNullOrWhiteSpace(viewItem.SubItems[17].Text) ? ConvertToType<float>(viewItem.SubItems[17].Text) : 0;
                        string disName = !string.IsNullOrWhiteSpace(viewItem.SubItems[18].Text) ? viewItem.SubItems[18].Text : string.Empty;
                        float totalMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[19].Text) ? ConvertToType<float>(viewItem.SubItems[19].Text) : 0;
                        // AddTime is taken from the sub-item 5 Tag. PayTime and PayType are
                        // converted from the text of sub-items 9 and 11 with no blank check.
                        var orderItem = new OrderItem
                        {
                            ShopName = viewItem.SubItems[1].Tag.ToString(),
                            OrderId = viewItem.SubItems[1].Text,
                            PayMoney = payMoney,
                            Buyer_Account = viewItem.SubItems[4].Text,
                            AddTime = Convert.ToInt32(viewItem.SubItems[5].Tag),
                            NickName = viewItem.SubItems[8].Text,
                            PayTime = Convert.ToInt32(viewItem.SubItems[9].Text),
                            Payment = viewItem.SubItems[10].Text,
                            PayType = Convert.ToInt32(viewItem.SubItems[11].Text),
                            RefundMoney = refundMoney,
                            RefundTime = refundTime,
                            Reason = viewItem.SubItems[15].Text,
                            Pri_Paymoney = payPriMoney,
                            CouponDiscount = couponDiscount,
                            StoreDiscount = storeDiscount,
                            Dis_Name = disName,
                            TotalMoney = totalMoney
                        };
                        Dictionary<string, Image> dic = new Dictionary<string, Image>();
                        dic["logo"] = GetPayTypeLogo(orderItem.Payment, printConfig);
                        // The text InitLabel set (打印顾客联, 打印退款联 or 打印撤销联) picks the voucher type;
                        // any other text prints nothing.
                        switch (lblPrintOperation.Text)
                        {
                            case "打印顾客联":
                                _cashService.PrintVoucher(orderItem, PrintTypeEnum.Customer, dic);
                                break;
                            case "打印退款联":
                                _cashService.PrintVoucher(orderItem, PrintTypeEnum.Refund, dic);
                                break;
                            case "打印撤销联":
                                _cashService.PrintVoucher(orderItem, PrintTypeEnum.Revoke, dic);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prints the merchant copy from the same row fields that lblPrintOperation_Click uses.
        /// InitLabel shows this button only for the 成功 status.
        /// </summary>
        private void lblPrintShop_Click(object sender, EventArgs e)
        {
            if (_item != null)
            {
                var viewItem = this._item;
                var printConfig = GlobalCacheService.Instance.PrintConfig;
                if (printConfig.PrintName != "关闭打印功能")
                {
                    float payMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[2].Text) ? float.Parse(viewItem.SubItems[2].Text) : 0;
                    float payPriMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[3].Text) ? float.Parse(viewItem.SubItems[3].Text) : 0;
                    float refundMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[13].Text) ? float.Parse(viewItem.SubItems[13].Text) : 0;
                    int refundTime = !string.IsNullOrWhiteSpace(viewItem.SubItems[14].Text) ? Convert.ToInt32(viewItem.SubItems[14].Text) : 0;
                    float couponDiscount = !string.IsNullOrWhiteSpace(viewItem.SubItems[16].Text) ? this.ConvertToType<float>(viewItem.SubItems[16].Text) : 0;
                    float storeDiscount = !string.IsNullOrWhiteSpace(viewItem.SubItems[17].Text) ? this.ConvertToType<float>(viewItem.SubItems[17].Text) : 0;
                    string disName = !string.IsNullOrWhiteSpace(viewItem.SubItems[18].Text) ? viewItem.SubItems[18].Text : string.Empty;
                    float totalMoney = !string.IsNullOrWhiteSpace(viewItem.SubItems[19].Text) ? this.ConvertToType<float>(viewItem.SubItems[19].Text) : 0;
                    var orderItem = new OrderItem
                    {
                        ShopName = viewItem.SubItems[1].Tag.ToString(),
                        OrderId = viewItem.SubItems[1].Text,
                        PayMoney = payMoney,
                        Buyer_Account = viewItem.SubItems[4].Text,
                        AddTime = Convert.ToInt32(viewItem.SubItems[5].Tag),
                        NickName = viewItem.SubItems[8].Text,
                        PayTime = Convert.ToInt32(viewItem.SubItems[9].Text),
                        Payment = viewItem.SubItems[10].Text,
                        PayType = Convert.ToInt32(viewItem.SubItems[11].Text),
                        RefundMoney = refundMoney,
                        RefundTime = refundTime,
                        Reason = viewItem.SubItems[15].Text,
                        Pri_Paymoney = payPriMoney,
                        CouponDiscount = couponDiscount,
                        StoreDiscount = storeDiscount,
                        Dis_Name = disName,
                        TotalMoney = totalMoney
                    };
                    Dictionary<string, Image> dic = new Dictionary<string, Image>();
                    dic["logo"] = GetPayTypeLogo(orderItem.Payment, printConfig);
                    _cashService.PrintVoucher(orderItem, PrintTypeEnum.Service, dic);
                }
            }
        }
        /// <summary>
        /// Runs on a task and copies the row into the labels inside one Invoke. Sub-item 11 equal
        /// to 1 adds 条码支付 to the payment name, and any other value adds 二维码支付. For example, wxpay
        /// with 1 shows 微信条码支付.
        /// </summary>
        private void GetWaterDetail()
        {
            if (_item != null)
            {
                var viewItem = this._item;
                InvokeAction(() =>
                {
                    lblShop.Text = viewItem.SubItems[8].Text;
                    lblNickName.Text = viewItem.SubItems[1].Tag.ToString();
                    lblOrderId.Text = viewItem.SubItems[1].Text;
                    lblMoney.Text = viewItem.SubItems[2].Text;
                    // A blank received amount shows as 0; InitLabel later compares this text
                    // against 0.
                    lblPriMoney.Text = !string.IsNullOrWhiteSpace(viewItem.SubItems[3].Text.Trim()) ? viewItem.SubItems[3].Text.Trim() : "0";
                    lblAddTime.Text = viewItem.SubItems[5].Text;
                    string suffix = viewItem.SubItems[11].Text == "1" ? "条码支付" : "二维码支付";
                    lblPayType.Text = GetPayTypeName(viewItem.SubItems[10].Text.Trim()) + suffix;
                    // The discount panel shows only when the row has a discount name in sub-item
                    // 18.
                    if (!string.IsNullOrWhiteSpace(viewItem.SubItems[18].Text))
                    {
                        pnlDisc.Visible = true;
                        // Shows the coupon discount, or the store discount when the coupon is
                        // blank or 0. For example, coupon 0 and store 2.5 shows 2.5, while coupon
                        // 3 shows 3.
                        string discountmoney = (string.IsNullOrWhiteSpace(viewItem.SubItems[16].Text)) || (ConvertToType<float>(viewItem.SubItems[16].Text.Trim()) == 0) ? (viewItem.SubItems[17].Text) : viewItem.SubItems[16].Text;
                        this.lblDiscMoney.Text = discountmoney;
                        this.lblActiviName.Text = viewItem.SubItems[18].Text;
                    }
                    // The total falls back to the order amount in sub-item 2 when sub-item 19 is
                    // empty.
                    string totalmoney = !string.IsNullOrEmpty(viewItem.SubItems[19].Text.ToString(System.Globalization.CultureInfo.InvariantCulture)) ? viewItem.SubItems[19].Text : viewItem.SubItems[2].Text;
                    lblTotalmoney.Text = totalmoney;
                    lblPayStatus.Text = viewItem.SubItems[6].Text;
                });
            }
        }
        /// <summary>
        /// Maps status text to the footer buttons. 待付款 shows only the cancel button, and 成功 shows
        /// both print buttons and refund. 已退款 shows the refund print, plus refund while lblPriMoney
        /// is not 0. 已撤销 shows the revoke print, and 失败 hides all three. Any other text leaves the
        /// buttons as they are.
        /// </summary>
        private void InitLabel(string orderStatus)
        {
            if (string.IsNullOrWhiteSpace(orderStatus.Trim())) return;
            // Runs on the UI thread through Invoke, so it can be called from a task, as InitData
            // does, or from inside another Invoke.
            InvokeAction(() =>
            {
                switch (orderStatus)
                {
                    case "待付款":
                        lblPrintShop.Visible = false;
                        lblPrintOperation.Visible = false;
                        lblOperation.Visible = true;
                        lblOperation.Text = "撤销(关闭)订单";
                        break;
                    case "成功":
                        lblPrintShop.Visible = true;
                        lblPrintOperation.Visible = true;
                        lblOperation.Visible = true;
                        lblOperation.Text = "退款";
                        break;
                    case "已退款":
                        lblPrintShop.Visible = false;
                        lblPrintOperation.Visible = true;
                        lblPrintOperation.Text = "打印退款联";
                        if (lblPriMoney.Text != "0")
                        {
                            lblOperation.Visible = true;
                            lblOperation.Text = "退款";
                        }
                        else
                        {
                            lblOperation.Visible = false;
                        }
                        break;
                    case "已撤销":
                        lblPrintShop.Visible = false;
                        lblPrintOperation.Visible = true;
                        lblPrintOperation.Text = "打印撤销联";
                        lblOperation.Visible = false;
                        break;
                    case "失败":
                        lblPrintShop.Visible = false;
                        lblPrintOperation.Visible = false;
                        lblOperation.Visible = false;
                        break;
                    default: break;
                }
            });
        }

        private void lblBackBtn_Click(object sender, EventArgs e)
        {
            if (ResultAction != null)
            {
                ResultAction();
            }
        }

        /// <summary>
        /// 转换成指定类型
        /// </summary>
        /// <typeparam name="T">指定类型</typeparam>
        /// <param name="sender">源值</param>
        /// <returns>指定类型的对象</returns>
        private T ConvertToType<T>(object sender)
        {
            // Null or blank input yields default(T), which is 0 for float. Other input goes
            // through Convert.ChangeType under the current culture.
            if (sender == null || string.IsNullOrWhiteSpace(sender.ToString()))
                return default(T);
            return (T)Convert.ChangeType(sender, typeof(T));
        }
        /// <summary>
        /// The match is case-sensitive, unlike GetPayTypeLogo's. Blank or unknown codes fall back
        /// to PayTypeEnum.alipay.
        /// </summary>
        private PayTypeEnum GetPayTypeEnum(string payType)
        {
            switch (payType)
            {
                case "alipay":
                    return PayTypeEnum.alipay;
                case "bdpay":
                    return PayTypeEnum.bdpay;
                case "wxpay":
                    return PayTypeEnum.wxpay;
                default:
                    return PayTypeEnum.alipay;
            }
        }
        /// <summary>
        /// An unknown code returns an empty string, so lblPayType then shows only the barcode or QR
        /// suffix.
        /// </summary>
        private string GetPayTypeName(string payType)
        {
            switch (payType)
            {
                case "alipay":
                    return "支付宝";
                case "bdpay":
                    return "百度钱包";
                case "wxpay":
                    return "微信";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Control.Invoke blocks the calling task until the action has run on the UI thread.
        /// </summary>
        private void InvokeAction(Action action)
        {
            this.Invoke(action);
        }

        /// <summary>
        /// Releasing the mouse restores the normal green, the same color as hover.
        /// </summary>
        private void BtnMouseUp(object sender, MouseEventArgs e)
        {
            var control = (sender as Control);
            if (control != null)
                control.BackColor = Color.FromArgb(50, 150, 28);
        }

        /// <summary>
        /// A darker green while the mouse is held down gives press feedback.
        /// </summary>
        private void BtnMouseDown(object sender, MouseEventArgs e)
        {
            var control = (sender as Control);
            if (control != null)
                control.BackColor = Color.FromArgb(42, 134, 22);
        }

        /// <summary>
        /// Leaving sets 52,162,32, a slightly lighter green than the 50,150,28 that InitStyle
        /// starts with.
        /// </summary>
        private void BtnMouseLeave(object sender, EventArgs e)
        {
            var control = (sender as Control);
            if (control != null)
                control.BackColor = Color.FromArgb(52, 162, 32);
        }

        private void BtnMouseEnter(object sender, EventArgs e)
        {
            var control = (sender as Control);
            if (control != null)
                control.BackColor = Color.FromArgb(50, 150, 28);
        }
    }
}
