/*
 * Runs a QR-code payment on a WinForms user control. The cashier picks one of three enabled
 * channels with Up, Down, Enter or a click; the control asks ICashService to create the order,
 * shows the returned QR code, and waits for an outcome that arrives through WndProc as one of
 * three window message numbers. _paySetup works as a state machine: 0 while choosing, 1 while an
 * order is created or its QR code is shown, and 2 once an outcome or error is on screen. Enter and
 * Esc act on that state and on the two lock flags. Order creation, printing and the 5-second
 * result pauses run on thread-pool tasks, which reach the controls only through Invoke. Init must
 * run before Active or any key handling, because it creates the dictionaries that the lock setters
 * and click handlers use; Active is then called once per payment.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common.QrCodeHelper;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Module.MobilePay
{
    /// <summary>
    /// 二维码和网络支付
    /// </summary>
    public partial class uc_QrCode : UserControl
    {
        /// <summary>
        /// 付款超时消息
        /// </summary>
        private const int PAY_TIMEOUT = 1124;
        /// <summary>
        /// 用户取消付款消息
        /// </summary>
        private const int PAY_CANCEL = 1125;
        /// <summary>
        /// 付款成功消息
        /// </summary>
        private const int PAY_SUCCESS = 1126;
        /// <summary>
        /// 按键未产生结果
        /// </summary>
        private const int ENTER_NOTHING = 0;
        /// <summary>
        /// 按键返回结果
        /// </summary>
        private const int ENTER_RESULT = 2;

        /// <summary>
        /// 主功能界面窗体句柄
        /// </summary>
        private IntPtr _mainHandle;
        /// <summary>
        /// 顾客界面句柄
        /// </summary>
        private IntPtr _masterHandle;

        /// <summary>
        /// 当前付款金额
        /// </summary>
        private string _money;

        /// <summary>
        /// 0:未产生任何操作
        /// </summary>
        private int _paySetup;

        /// <summary>
        /// 页面选中设置(支付方式)
        /// </summary>
        private int _activeSetup;

        /// <summary>
        /// 返回的处理动作
        /// </summary>
        private PayChannelControl.ResultEnter _resultEnter;


        #region 回车键动作委托
        /// <summary>
        /// 是否锁定回车键
        /// </summary>
        private bool _isLockEnter;
        /// <summary>
        /// 设置回车键按钮样式委托
        /// </summary>
        private Dictionary<string, Action> _enterStyleAction;
        #endregion

        #region Esc键动作委托
        /// <summary>
        /// 是否锁定Esc键
        /// </summary>
        private bool _isLockEsc;
        /// <summary>
        /// 设置Esc键按钮样式委托
        /// </summary>
        private Dictionary<string, Action> _escStyleAction;
        #endregion



        /// <summary>
        /// 正在执行延时等待锁定
        /// </summary>
        private bool _isSleepWaitLock;

        /// <summary>
        /// 正在等待用户按键操作
        /// </summary>
        private bool _isWaitKeyActionStatus;


        /// <summary>
        /// 收银服务对象
        /// </summary>
        private ICashService _cashService;



        /// <summary>
        /// 支付通道信息
        /// </summary>
        private Dictionary<string, bool> _payChannel;

        /// <summary>
        /// 等待用户操作的响应委托
        /// </summary>
        private Dictionary<int, Action> _qrCodeWaitKeyAction;

        /// <summary>
        /// 当前付款结果
        /// </summary>
        private OrderItem _resultOrderItem;


        /// <summary>
        /// 二维码及网络支付页面
        /// </summary>
        public uc_QrCode()
        {
            this.InitializeComponent();
            // An empty channel map lets the ContainsKey calls in InitChannelStyle and
            // GetSetupControl run before Init swaps in the caller's dictionary.
            this._payChannel = new Dictionary<string, bool>();
        }

        /// <summary>
        /// 重写消息处理过程
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // Only the three payment-outcome message numbers are taken here; every other message
            // goes to the base handler unchanged.
            switch (m.Msg)
            {
                case PAY_SUCCESS:
                case PAY_TIMEOUT:
                case PAY_CANCEL:
                    // A ref parameter cannot be captured by a lambda, so the message number is
                    // copied into a local first.
                    int message = m.Msg;
                    // QrCodePayResult runs on the thread pool so the message loop stays free
                    // during its printing and 5-second pauses; it reaches the controls only
                    // through Invoke.
                    Task.Factory.StartNew(() => this.QrCodePayResult(message));
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        #region 属性

        /// <summary>
        /// 主界面句柄
        /// </summary>
        public IntPtr MainHandle
        {
            // This handle is passed to NotifyCustomerFormAction, both after the QR code is shown
            // and in every outcome action.
            set { this._mainHandle = value; }
        }

        /// <summary>
        /// 客户界面句柄
        /// </summary>
        public IntPtr MasterHandle
        {
            // When this is nonzero, NotifyCashResult goes straight to it; when it is zero, the
            // control searches the open forms for a "cash" plugin form instead.
            set { this._masterHandle = value; }
        }

        /// <summary>
        /// 回车键动作样式标识
        /// </summary>
        public bool IsLockEnter
        {
            set
            {
                this._isLockEnter = value;
                // The host's style callback runs on every set. The dictionaries exist only after
                // Init, and worker code always sets this property through Invoke, so the callback
                // runs on the UI thread.
                if (value)
                    this._enterStyleAction["lock"]();
                else
                    this._enterStyleAction["unlock"]();
            }
        }

        /// <summary>
        /// Esc键动作样式标识
        /// </summary>
        public bool IsLockEsc
        {
            set
            {
                this._isLockEsc = value;
                // Same pattern as IsLockEnter, using the Esc style callbacks.
                if (value)
                    this._escStyleAction["lock"]();
                else
                    this._escStyleAction["unlock"]();
            }
        }

        /// <summary>
        /// 获取付款结果
        /// </summary>
        /// <returns></returns>
        public OrderItem GetResult()
        {
            // Null after Active until an order is created. It is filled from the order reply in
            // SubmitQrCodePay, even when the QR image then fails, and the success action updates
            // it with the paid status.
            return this._resultOrderItem;
        }

        #endregion

        /// <summary>
        /// 显示样式初始化
        /// </summary>
        private void InitStyle()
        {
            // Both panels share one background; only their visibility decides which screen shows.
            this.plPayTypeContainer.BackgroundImage = ImagesContainer.GetImage("result_bg.jpg");
            this.plPayTypeResultContainer.BackgroundImage = ImagesContainer.GetImage("result_bg.jpg");
            // Restyles the channel buttons so no "active" image is left over from an earlier
            // payment.
            this.InitChannelStyle();
        }

        /// <summary>
        /// 初始化通道信息
        /// </summary>
        private void InitChannelStyle()
        {
            // Each Tag holds a format such as "btn_alipay_{0}.jpg", so an enabled channel gets
            // btn_alipay_normal.jpg and a disabled one gets btn_alipay_nolink.jpg. A channel
            // missing from the map keeps its current image.
            if (this._payChannel.ContainsKey("alipay"))
                this.pbAlipay.Image = ImagesContainer.GetImage(string.Format(this.pbAlipay.Tag.ToString(), this._payChannel["alipay"] ? "normal" : "nolink"));
            if (this._payChannel.ContainsKey("wx"))
                this.pbWX.Image = ImagesContainer.GetImage(string.Format(this.pbWX.Tag.ToString(), this._payChannel["wx"] ? "normal" : "nolink"));
            if (this._payChannel.ContainsKey("bd"))
                this.pbBD.Image = ImagesContainer.GetImage(string.Format(this.pbBD.Tag.ToString(), this._payChannel["bd"] ? "normal" : "nolink"));
        }

        /// <summary>
        /// 页面事件初始化
        /// 采用图片按钮事件
        /// </summary>
        private void InitEvent()
        {
            // The no-op defaults keep IsLockEnter and IsLockEsc working when the host passes no
            // style actions; Init overwrites them right after this call.
            this._enterStyleAction = new Dictionary<string, Action>
            {
                {"lock", () => { }},
                {"unlock", () => { }}
            };
            this._escStyleAction = new Dictionary<string, Action>
            {
                {"lock", () => { }},
                {"unlock", () => { }}
            };

            #region 支付宝

            // Only enabled channels get handlers, so a disabled button ignores hover and clicks.
            // Handlers are added with +=, so every call to InitEvent adds one more set.
            if (this._payChannel.ContainsKey("alipay") && this._payChannel["alipay"])
            {
                pbAlipay.MouseEnter += (sender, e) =>
                {
                    // Hover styling skips the selected button so that its active image is not
                    // replaced.
                    if (this._activeSetup != 0)
                        NavigateStyleTool.ImageMouseEnter(sender, e);
                };
                pbAlipay.MouseLeave += (sender, e) =>
                {
                    if (this._activeSetup != 0)
                        NavigateStyleTool.ImageMouseLeave(sender, e);
                };
                // The press style is applied whatever the selection is.
                pbAlipay.MouseDown += NavigateStyleTool.ImageMouseDown;
                pbAlipay.Click += (sender, e) =>
                {
                    if (this._activeSetup != 0)
                    {
                        // When a different button was active, it is passed to
                        // NavigateStyleTool.ImageMouseUp with a synthetic left-button event before
                        // the selection moves.
                        PictureBox setupControl = this.GetSetupControl(this._activeSetup);
                        if (setupControl != null)
                            NavigateStyleTool.ImageMouseUp(setupControl, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    }
                    this._activeSetup = 0;
                    // A click both selects and confirms: Enter starts the payment at once if
                    // _paySetup is 0 and Enter is not locked.
                    this.Enter();
                };
            }
            #endregion

            #region 微信
            // Same handler pattern as the first channel, for index 1.
            if (this._payChannel.ContainsKey("wx") && this._payChannel["wx"])
            {
                pbWX.MouseEnter += (sender, e) =>
                {
                    if (this._activeSetup != 1)
                        NavigateStyleTool.ImageMouseEnter(sender, e);
                };
                pbWX.MouseLeave += (sender, e) =>
                {
                    if (this._activeSetup != 1)
                        NavigateStyleTool.ImageMouseLeave(sender, e);
                };
                pbWX.MouseDown += NavigateStyleTool.ImageMouseDown;
                pbWX.Click += (sender, e) =>
                {
                    if (this._activeSetup != 1)
                    {
                        PictureBox setupControl = this.GetSetupControl(this._activeSetup);
                        if (setupControl != null)
                            NavigateStyleTool.ImageMouseUp(setupControl, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    }
                    this._activeSetup = 1;
                    this.Enter();
                };
            }
            #endregion

            #region 百度钱包
            // Same handler pattern, for index 2.
            if (this._payChannel.ContainsKey("bd") && this._payChannel["bd"])
            {
                pbBD.MouseEnter += (sender, e) =>
                {
                    if (this._activeSetup != 2)
                        NavigateStyleTool.ImageMouseEnter(sender, e);
                };
                pbBD.MouseLeave += (sender, e) =>
                {
                    if (this._activeSetup != 2)
                        NavigateStyleTool.ImageMouseLeave(sender, e);
                };
                pbBD.MouseDown += NavigateStyleTool.ImageMouseDown;
                pbBD.Click += (sender, e) =>
                {
                    if (this._activeSetup != 2)
                    {
                        PictureBox setupControl = this.GetSetupControl(this._activeSetup);
                        if (setupControl != null)
                            NavigateStyleTool.ImageMouseUp(setupControl, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
                    }
                    this._activeSetup = 2;
                    this.Enter();
                };
            }
            #endregion
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        /// <param name="cashService">收银服务对象</param>
        /// <param name="resultEnter">返回时的动作</param>
        /// <param name="payChannel">支付服务通道</param>
        /// <param name="styleAction">页面交互按钮操作委托</param>
        public void Init(ICashService cashService, PayChannelControl.ResultEnter resultEnter, Dictionary<string, bool> payChannel,
            Dictionary<string, Action> styleAction)
        {
            // Selection starts at index 0; ActiveControl moves it on to the first enabled channel.
            this._activeSetup = 0;
            this._resultEnter = resultEnter;
            // The caller's dictionary reference is kept, so later changes to it change which
            // channels GetSetupControl accepts.
            this._payChannel = payChannel;
            this._cashService = cashService;
            // InitStyle and InitEvent must run before the overrides below, because InitEvent
            // recreates both style dictionaries with no-ops.
            this.InitStyle();
            this.InitEvent();
            // Any key missing from styleAction leaves the matching no-op default in place.
            if (styleAction != null)
            {
                if (styleAction.ContainsKey("lockEnterStyle"))
                    this._enterStyleAction["lock"] = styleAction["lockEnterStyle"];
                if (styleAction.ContainsKey("unLockEnterStyle"))
                    this._enterStyleAction["unlock"] = styleAction["unLockEnterStyle"];
                if (styleAction.ContainsKey("lockEscStyle"))
                    this._escStyleAction["lock"] = styleAction["lockEscStyle"];
                if (styleAction.ContainsKey("unLockEscStyle"))
                    this._escStyleAction["unlock"] = styleAction["unLockEscStyle"];
            }
        }

        /// <summary>
        /// 获取按钮控件对应的值
        /// </summary>
        /// <param name="activeSetup"></param>
        /// <returns></returns>
        private PictureBox GetSetupControl(int activeSetup)
        {
            // An unavailable index passes on to the next one. For example, with alipay off and wx
            // on, GetSetupControl(0) calls GetSetupControl(1) and returns pbWX. An unavailable
            // index 2, or any index outside 0 to 2, gives null.
            PictureBox pictrueBox = null;
            switch (activeSetup)
            {
                //支付宝
                case 0:
                    //判断当前选中的支付渠道是否可用
                    if (this._payChannel.ContainsKey("alipay") && this._payChannel["alipay"])
                        pictrueBox = this.pbAlipay;
                    else
                    {
                        //不可用则去查找下一个可用的支付渠道
                        return this.GetSetupControl(++activeSetup);
                    }
                    break;
                //微信支付
                case 1:
                    //判断当前选中的支付渠道是否可用
                    if (this._payChannel.ContainsKey("wx") && this._payChannel["wx"])
                        pictrueBox = this.pbWX;
                    else
                    {
                        //不可用则去查找下一个可用的支付渠道
                        return this.GetSetupControl(++activeSetup);
                    }
                    break;
                //百度钱包
                case 2:
                    if (this._payChannel.ContainsKey("bd") && this._payChannel["bd"])
                        pictrueBox = this.pbBD;
                    break;
            }
            return pictrueBox;
        }

        /// <summary>
        /// 按钮上下翻转操作
        /// </summary>
        /// <param name="activeSetup"></param>
        private void ActiveControl(int activeSetup)
        {
            // With no channel enabled, _activeSetup becomes -1, which makes Enter in state 0 do
            // nothing.
            var isOpenChannel = this._payChannel.Any(b => b.Value);
            if (!isOpenChannel)
            {
               
                this._activeSetup = -1;
                return;
            }
            // Up from 0 gives -1 and Down from 2 gives 3; both fall outside this range and leave
            // the selection unchanged.
            if (activeSetup >= 0 && activeSetup <= 2)
            {
                PictureBox activeControl = this.GetSetupControl(activeSetup);
                if (activeControl != null)
                {
                    // All buttons are reset to normal or nolink before the chosen one is marked
                    // active. The selection follows that button, since a disabled channel passes
                    // the lookup on to the next one.
                    this.InitChannelStyle();
                    activeControl.Image = ImagesContainer.GetImage(string.Format(activeControl.Tag.ToString(), "active"));
                    // Example: with alipay off and wx selected, Up asks for 0, GetSetupControl
                    // returns pbWX, and _activeSetup stays 1, so Up never goes above the first
                    // enabled channel.
                    this._activeSetup = activeControl == this.pbAlipay ? 0 : activeControl == this.pbWX ? 1 : 2;
                }
            }
        }




        /// <summary>
        /// 页面当前激活方法
        /// </summary>
        /// <param name="money">付款金额</param>
        public void Active(string money)
        {
            // The amount is kept as the caller's string and passed to PayOrder unchanged.
            this._money = money;
            this._resultOrderItem = null;
            // A fresh action map is made for each payment. Enter in state 1 and Esc only read it
            // while _isWaitKeyActionStatus is set, which happens after StartQrCodeWaitKeyAction
            // has filled keys 13 and 27.
            this._qrCodeWaitKeyAction = new Dictionary<int, Action>();
            this.InitStyle();
            this.plPayTypeContainer.Visible = true;
            this.plPayTypeResultContainer.Visible = false;
            // Highlights the current selection. After a finished payment, Enter in state 2 has
            // reset it to 0.
            this.ActiveControl(this._activeSetup);
        }

        /// <summary>
        /// 向上移动选择操作
        /// </summary>
        public void Up()
        {
            // Selection only moves in state 0; once a payment has started, Up does nothing.
            if (this._paySetup == 0)
                this.ActiveControl(this._activeSetup - 1);
        }

        /// <summary>
        /// 向下移动选择操作
        /// </summary>
        public void Down()
        {
            // Same rule as Up, moving one index down.
            if (this._paySetup == 0)
                this.ActiveControl(this._activeSetup + 1);
        }

        /// <summary>
        /// 回车按键操作
        /// </summary>
        public int Enter()
        {
            // A locked Enter returns ENTER_NOTHING before any state logic runs, which includes a
            // click that calls Enter.
            if (this._isLockEnter)
                return ENTER_NOTHING;
            int result = ENTER_NOTHING;
            switch (this._paySetup)
            {
                //未产生任何操作
                case 0:
                    // No enabled channel, so there is nothing to pay with.
                    if (this._activeSetup == -1)
                        return ENTER_NOTHING;
                    // These defaults match case 0 and are only used as-is when the index is 0.
                    var typeName = "支付宝";
                    var payType = PayTypeEnum.Aplipay;
                    switch (this._activeSetup)
                    {
                        //支付宝
                        case 0:
                            typeName = @"支付宝";
                            payType = PayTypeEnum.Aplipay;
                            break;
                        //微信
                        case 1:
                            payType = PayTypeEnum.WxPay;
                            typeName = @"微信";
                            break;
                        //百度钱包
                        case 2:
                            payType = PayTypeEnum.BaiduWallet;
                            typeName = @"百度钱包";
                            break;
                    }

                    // Clears any image from an earlier payment before the result panel replaces
                    // the channel list.
                    this.pbPayTypeResult.Image = null;
                    this.lblPayTypeResultDescription.Text = string.Format(@"正在获取{0}支付二维码...", typeName);
                    this.plPayTypeContainer.Visible = false;
                    this.plPayTypeResultContainer.Visible = true;
                    // Moves to state 1 and locks both keys before the worker starts. The keys stay
                    // locked until StartQrCodeWaitKeyAction or StartSleepWait unlocks Enter.
                    this._paySetup++;
                    this.IsLockEnter = true;
                    this.IsLockEsc = true;
                    this.SubmitQrCodePay(this._money, payType);
                    break;
                //正在等待用户操作二维码支付
                case 1:
                    // In state 1, Enter acts only while the QR code is waiting. Key 13 then prints
                    // the QR slip, or does nothing when QR printing is off or after a cancel.
                    if (this._isWaitKeyActionStatus)
                    {
                        this._qrCodeWaitKeyAction[13]();
                    }
                    break;
                //正在执行延时锁定
                case 2:
                    // During a StartSleepWait pause, Enter only ends the pause early; the worker
                    // then calls resultEnter itself. Only a later Enter reaches the reset below.
                    if (this._isSleepWaitLock)
                    {
                        this._isSleepWaitLock = false;
                        return ENTER_NOTHING;
                    }
                    // Resets for the next payment: selection back to the first index, state 0,
                    // both keys unlocked, and ENTER_RESULT returned to the caller.
                    this._activeSetup = 0;
                    this._paySetup = 0;
                    this.IsLockEnter = false;
                    this.IsLockEsc = false;
                    result = ENTER_RESULT;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Esc按键操作
        /// </summary>
        public int Esc()
        {
            // A locked Esc does nothing. It is locked from order submission until the QR code is
            // shown, and again once cancelling or an outcome begins.
            if (this._isLockEsc)
                return ENTER_NOTHING;
            //在等待操作则取消操作
            if (this._isWaitKeyActionStatus)
            {
                // Esc while waiting runs the cancel action (key 27). Otherwise, for example on the
                // channel list, ENTER_RESULT goes back to the caller.
                this._qrCodeWaitKeyAction[27]();
                return ENTER_NOTHING;
            }
            return ENTER_RESULT;
        }


        /// <summary>
        /// 生成付款二维码
        /// </summary>
        /// <param name="money"></param>
        /// <param name="payType"></param>
        private void SubmitQrCodePay(string money, PayTypeEnum payType)
        {
            // The handle is read on the calling UI thread, since WinForms checks cross-thread
            // access to Handle. It is later given to ValidateOrderStatus, making this control's
            // WndProc the window for the outcome messages.
            var mainHandle = this.Handle;
            Task.Factory.StartNew(() =>
            {
                // PayOrder blocks this worker thread; the UI stays responsive meanwhile.
                var payResult = this._cashService.PayOrder(money, null, payType);
                if (payResult.Result == ResultCode.Ok)
                {
                    var printConfig = GlobalCacheService.Instance.PrintConfig;
                    //生成订单支付二维码
                    SimplyOrderInfo payOrderInfo = payResult.Data;
                    // Set from the worker thread, so GetResult returns null until this line has
                    // run.
                    this._resultOrderItem = new OrderItem
                    {
                        NickName = payOrderInfo.NickName,
                        ShopName = payOrderInfo.ShopName,
                        OrderId = payOrderInfo.OrderId,
                        PayMoney = payOrderInfo.PayMoney,
                        Buyer_Account = payOrderInfo.Buyer_Account,
                        AddTime = payOrderInfo.AddTime,
                        PayTime = payOrderInfo.PayTime,
                        PayStatus = payOrderInfo.PayStatus,
                        IsPrint = false,
                        Payment = payOrderInfo.Payment,
                        PayType = payOrderInfo.PayType,
                        Is_Refund = payOrderInfo.Is_Fefund,
                        RefundMoney = payOrderInfo.RefundMoney,
                        RefundTime = payOrderInfo.RefundTime,
                        Reason = payOrderInfo.Reason,
                        CouponDiscount = payOrderInfo.CouponDiscount,
                        StoreDiscount = payOrderInfo.StoreDiscount,
                        Dis_Name = payOrderInfo.Dis_Name,
                        TotalMoney = payOrderInfo.TotalMoney
                    };
                    // The file path is built from QrCodeSavePath and the order id: for order 1001
                    // it is QrCodeSavePath followed by \1001.jpg. The same path is reused in
                    // TemporaryObject below.
                    Image qrImage = QrCodeImageUtil.CreateQrImage(payOrderInfo.Qr_Code, this.GetQrCodeBackgroupImage(payType),
                        string.Format("{0}\\{1}.jpg", GlobalCacheService.Instance.QrCodeSavePath, this._resultOrderItem.OrderId));

                    #region 生成二维码

                    if (qrImage != null)
                    {
                        #region 更新显示

                        // Invoke blocks the worker until the label and image are updated. A 231 by
                        // 231 thumbnail fills the picture box width.
                        this.Invoke(new Action(() =>
                        {
                            pbPayTypeResult.Image = qrImage.GetThumbnailImage(231, 231, null, IntPtr.Zero);
                            lblPayTypeResultDescription.Text = printConfig.IsQrCode
                            ? "请扫描二维码付款\r\n[Enter]打印付款扫码单,[Esc]取消付款"
                            : @"请扫描二维码付款,[Esc]取消付款";
                        }));

                        #endregion

                        // The water record is added only when the cash service also implements
                        // ICashWaterService.
                        var payWater = this._cashService as ICashWaterService;
                        payWater?.AddOrderWaterItem(this._resultOrderItem);

                        #region 发送通知界面获取结果

                        // With no master handle, the cash form has to be found among the open
                        // forms, on the UI thread.
                        if (this._masterHandle == IntPtr.Zero)
                        {
                            this.Invoke(new Action(() =>
                            {
                                var cashFormHandle = IntPtr.Zero;
                                // Only the first IPluginFormHolder is checked; the outer break
                                // ends the search whether or not it held a form whose key is
                                // "cash" in any letter case.
                                foreach (Form form in System.Windows.Forms.Application.OpenForms)
                                {
                                    if (form is IPluginFormHolder)
                                    {
                                        var entity = (form as IPluginFormHolder).GetPluginForms();
                                        if (entity != null && entity.Count > 0)
                                        {
                                            foreach (string key in entity.Keys)
                                            {
                                                if (key.ToLower() == "cash")
                                                {
                                                    var pluginForm = entity[key];
                                                    cashFormHandle = pluginForm.Handle;
                                                    break;
                                                }
                                            }
                                        }
                                        break;
                                    }
                                }
                                if (cashFormHandle != IntPtr.Zero)
                                {
                                    // The order id is copied into an unmanaged ANSI string, and
                                    // its pointer is sent as an int with code 0. The master-handle
                                    // branch sends 0 with no pointer.
                                    var outTradenoBuffer = Marshal.StringToHGlobalAnsi(this._resultOrderItem.OrderId);
                                    this._cashService.NotifyCashResult(cashFormHandle, 0, outTradenoBuffer.ToInt32());
                                }
                            }));
                        }
                        else
                        {
                            this._cashService.NotifyCashResult(this._masterHandle, 0, 0);
                        }

                        #endregion

                        // Holds "money,path", for example "12.50,<QrCodeSavePath>\1001.jpg". The
                        // success action later casts TemporaryObject to OrderStatus, so by then it
                        // must hold one.
                        GlobalCacheService.Instance.TemporaryObject = string.Format("{0},{1}", this._money,
                            string.Format("{0}\\{1}.jpg", GlobalCacheService.Instance.QrCodeSavePath, this._resultOrderItem.OrderId));
                        // Customer form action 1 follows the QR display; the outcome actions send
                        // 2, 3 or 4, then 0.
                        this._cashService.NotifyCustomerFormAction(this._mainHandle, 1);
                        //验证二维码付款状态
                        this._cashService.ValidateOrderStatus(payOrderInfo.OrderId, mainHandle, payType);
                        //开启延时操作
                        this.StartQrCodeWaitKeyAction(this._resultOrderItem, qrImage, this._mainHandle, payType);
                    }

                    #endregion

                    else
                    {
                        #region 生成二维码失败

                        // The order exists, but no QR image was made.
                        this.Invoke(new Action(() =>
                        {
                            this.lblPayTypeResultDescription.Text = string.Format("付款失败:无法生成付款二维码.\r\n5秒后自动关闭,按[Enter]直接关闭");
                            this.pbPayTypeResult.Image = ImagesContainer.GetImage("icon_tiperror.png");
                        }));
                        // Moves from state 1 to 2 so Enter can cut the pause. StartSleepWait
                        // unlocks Enter, while Esc stays locked.
                        this._paySetup++;
                        this.StartSleepWait(5);
                        // resultEnter runs on the UI thread once the pause ends or Enter
                        // interrupts it.
                        this.Invoke(new Action(() => { this._resultEnter(); }));
                        #endregion

                    }

                }
                else
                {
                    #region 生成订单失败
                    // The failure text shows the service message from PayOrder.
                    this.Invoke(new Action(() =>
                    {
                        this.lblPayTypeResultDescription.Text = string.Format("付款失败:{0}.\r\n5秒后自动关闭,按[Enter]直接关闭",
                            payResult.Message);
                        this.pbPayTypeResult.Image = ImagesContainer.GetImage("icon_tiperror.png");
                    }));
                    // Same state step and pause as the QR-image failure.
                    this._paySetup++;
                    this.StartSleepWait(5);
                    this.Invoke(new Action(() => { this._resultEnter(); }));
                    #endregion
                }
            });
        }



        /// <summary>
        /// 获取支付二维码背景图
        /// </summary>
        /// <param name="payType">支付方式</param>
        /// <returns></returns>
        private Image GetQrCodeBackgroupImage(PayTypeEnum payType)
        {
            // A pay type outside the three cases gives a null background.
            Image qrBackgroupImage = null;
            switch (payType)
            {
                case PayTypeEnum.Aplipay:
                    qrBackgroupImage = ImagesContainer.GetImage("qr_alipay.png");
                    break;
                case PayTypeEnum.WxPay:
                    qrBackgroupImage = ImagesContainer.GetImage("qr_weixin.png");
                    break;
                case PayTypeEnum.BaiduWallet:
                    qrBackgroupImage = ImagesContainer.GetImage("qr_baidu.png");
                    break;
            }
            return qrBackgroupImage;
        }


        #region 延时操作
        /// <summary>
        /// 启动延时等待操作
        /// 等待时在等待期间不允许执行任何操作
        /// </summary>
        /// <param name="second"></param>
        private void StartSleepWait(int second)
        {
            // The flag is set before Enter is unlocked, so an Enter in state 2 always finds it set
            // and ends the pause.
            this._isSleepWaitLock = true;
            this.Invoke(new Action(() => { this.IsLockEnter = false; }));
            // Polls in 200 ms steps: 5 seconds gives 25 steps. Clearing the flag ends the loop
            // within one step.
            var times = second * 5;
            while (times > 0)
            {
                times--;
                if (!this._isSleepWaitLock)
                    break; //等待被中断则终止循环
                Thread.Sleep(200);
            }
            // Cleared so a later Enter in state 2 takes the reset path instead of ending a pause.
            this._isSleepWaitLock = false;
        }

        /// <summary>
        /// 开启二维码支付等待
        /// </summary>
        /// <param name="orderItem">订单对象</param>
        /// <param name="qrCodeImage">二维码图片</param>
        /// <param name="mainHandle">主程序功能界面句柄</param>
        /// <param name="payType">付款方式</param>
        private void StartQrCodeWaitKeyAction(OrderItem orderItem, Image qrCodeImage, IntPtr mainHandle, PayTypeEnum payType)
        {
            // The waiting flag is set before the keys are unlocked, so Enter and Esc find keys 13
            // and 27 already filled.
            this._isWaitKeyActionStatus = true;
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            this.Invoke(new Action(() =>
            {
                // Enter is unlocked only when QR slip printing is on; Esc is always unlocked so
                // the payment can be cancelled.
                this.IsLockEnter = !printConfig.IsQrCode;
                this.IsLockEsc = false;
            }));
            // Key 13 prints the QR slip with a logo matched to the printer type (names containing
            // "lpt") and a 180 by 180 QR thumbnail.
            if (printConfig.IsQrCode)
                this._qrCodeWaitKeyAction[13] = () =>
                {
                    var logo = new Dictionary<string, Image>();
                    logo["logo"] = this.GetPrintLogoByPayType(printConfig.PrintName.ToLower().Contains("lpt"), payType);
                    logo["qrcode"] = qrCodeImage.GetThumbnailImage(180, 180, null, IntPtr.Zero);
                    this._cashService.PrintVoucher(orderItem, PrintTypeEnum.QrCode, logo);
                };
            else
                this._qrCodeWaitKeyAction[13] = () => { };
            // Cancel asks the service to stop checking the order, ends waiting, locks both keys
            // and blanks 13 and 27, so repeated presses do nothing while the outcome message is
            // pending.
            this._qrCodeWaitKeyAction[27] = () =>
            {
                this._cashService.CancelOrderStatus();
                this._isWaitKeyActionStatus = false;
                this.Invoke(new Action(() =>
                {
                    this.lblPayTypeResultDescription.Text = @"正在取消付款中...";
                    this.IsLockEnter = true;
                    this.IsLockEsc = true;
                }));
                this._qrCodeWaitKeyAction[13] = () => { };
                this._qrCodeWaitKeyAction[27] = () => { };
            };
            // Index 14 is the success action that QrCodePayResult picks for PAY_SUCCESS; 15 and 16
            // below are timeout and cancel.
            this._qrCodeWaitKeyAction[14] = () =>
            {
                // Moves from state 1 to 2, so Enter can now cut the pauses in printing and
                // afterwards.
                this._paySetup++;
                //付款成功
                #region 付款成功后操作
                //更新付款结果
                this.Invoke(new Action(() =>
                {
                    // When printing is switched off, the text says at once that the screen will
                    // close, since PrintDoubleVoucher will print nothing.
                    this.lblPayTypeResultDescription.Text = printConfig.PrintName == "关闭打印功能" ? @"5秒后自动关闭,按[Enter]直接关闭" : @"付款成功,正在打印..";
                    this.pbPayTypeResult.Image = ImagesContainer.GetImage("icon_tipsuccess.png");
                }));
                // This cast requires TemporaryObject to hold an OrderStatus by the time the
                // success message arrives.
                var payStatus = (OrderStatus)GlobalCacheService.Instance.TemporaryObject;
                orderItem.Buyer_Account = payStatus.Buyer_Account;
                orderItem.PayStatus = payStatus.PayStatus;
                orderItem.PayTime = payStatus.PayTime;
                orderItem.OrderId = payStatus.OrderId;
                orderItem.Pri_Paymoney = payStatus.Pri_PayMoney;
                //退款状态
                orderItem.Is_Refund = payStatus.Is_Refund;
                //平台优惠及店铺优惠
                orderItem.CouponDiscount = payStatus.CouponDiscount;
                orderItem.StoreDiscount = payStatus.StoreDiscount;
                orderItem.Dis_Name = payStatus.Dis_Name;
                orderItem.TotalMoney = payStatus.TotalMoney;
                var payWater = this._cashService as ICashWaterService;
                if (payWater != null)
                {
                    // Sets one order and the paid amount as its money before the water record is
                    // updated.
                    orderItem.SuNum = 1;
                    orderItem.SuMoney = orderItem.PayMoney;

                    payWater.UpdateOrderWaterItem(orderItem);
                }

                if (this._masterHandle == IntPtr.Zero)
                {
                    var cashFormHandle = IntPtr.Zero;
                    var outTradenoBuffer = IntPtr.Zero;
                    // Invoke is synchronous, so cashFormHandle and outTradenoBuffer set inside it
                    // are visible to the code after it. Code 2 is sent here; code 1 follows only
                    // if printing succeeds.
                    this.Invoke(new Action(() =>
                    {
                        foreach (Form form in System.Windows.Forms.Application.OpenForms)
                        {
                            if (form is IPluginFormHolder)
                            {
                                var entity = (form as IPluginFormHolder).GetPluginForms();
                                if (entity != null && entity.Count > 0)
                                {
                                    foreach (string key in entity.Keys)
                                    {
                                        if (key.ToLower() == "cash")
                                        {
                                            var pluginForm = entity[key];
                                            cashFormHandle = pluginForm.Handle;
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        if (cashFormHandle != IntPtr.Zero)
                        {
                            outTradenoBuffer = Marshal.StringToHGlobalAnsi(orderItem.OrderId);
                            this._cashService.NotifyCashResult(cashFormHandle, 2, outTradenoBuffer.ToInt32());
                        }
                    }));
                    // Printing runs on this worker, as in the other branch, so the screen stays
                    // live and Enter can cut the wait between the slips.
                    if (cashFormHandle != IntPtr.Zero)
                    {
                        // IsPrint is true when at least one slip printed; only then is code 1
                        // sent, reusing the same order-id pointer.
                        orderItem.IsPrint = this.PrintDoubleVoucher(printConfig, orderItem, payType);
                        if (orderItem.IsPrint)
                            this._cashService.NotifyCashResult(cashFormHandle, 1, outTradenoBuffer.ToInt32());
                    }
                }
                else
                {
                    // The master-handle path sends the same codes, 2 and then 1 if printed, with
                    // no order-id pointer.
                    this._cashService.NotifyCashResult(this._masterHandle, 2, 0);

                    orderItem.IsPrint = this.PrintDoubleVoucher(printConfig, orderItem, payType);
                    if (orderItem.IsPrint)
                        this._cashService.NotifyCashResult(this._masterHandle, 1, 0);
                }
                // Action 2 marks success for the customer form; action 0 after the pause closes
                // out the outcome.
                this._cashService.NotifyCustomerFormAction(mainHandle, 2);
                //延时操作
                this.StartSleepWait(5);
                // Runs after the pause ends or Enter interrupts it, then the customer form is sent
                // action 0.
                this.Invoke(new Action(() => { this._resultEnter(); }));
                this._cashService.NotifyCustomerFormAction(mainHandle, 0);
                #endregion

            };
            // Timeout: same state step and pause as success, with customer form action 3 and no
            // printing.
            this._qrCodeWaitKeyAction[15] = () =>
            {
                this._paySetup++;
                //付款超时
                #region 付款超时后操作
                this.Invoke(new Action(() =>
                {
                    this.lblPayTypeResultDescription.Text = @"付款超时,5秒后自动关闭,按[Enter]直接关闭";
                    this.pbPayTypeResult.Image = ImagesContainer.GetImage("icon_tiperror.png");
                }));
                this._cashService.NotifyCustomerFormAction(mainHandle, 3);
                this.StartSleepWait(5);
                this.Invoke(new Action(() => { this._resultEnter(); }));
                this._cashService.NotifyCustomerFormAction(mainHandle, 0);
                #endregion
            };
            // Cancel confirmed: same sequence, with customer form action 4.
            this._qrCodeWaitKeyAction[16] = () =>
            {
                this._paySetup++;
                //用户取消操作
                #region 用户取消操作
                this.Invoke(new Action(() =>
                {
                    this.lblPayTypeResultDescription.Text = @"取消订单付款成功,5秒后自动关闭,按[Enter]直接关闭";
                    this.pbPayTypeResult.Image = ImagesContainer.GetImage("icon_tipcancel.png");
                }));
                this._cashService.NotifyCustomerFormAction(mainHandle, 4);
                this.StartSleepWait(5);
                this.Invoke(new Action(() => { this._resultEnter(); }));
                this._cashService.NotifyCustomerFormAction(mainHandle, 0);
                #endregion

            };
        }
        #endregion
        /// <summary>
        /// 二维码支付结果响应处理
        /// </summary>
        /// <param name="message"></param>
        private void QrCodePayResult(int message)
        {
            // Waiting ends so Esc no longer cancels. Enter is unlocked so it can cut the coming
            // pause, Esc is locked, and 13 and 27 are blanked so a late key cannot print or
            // cancel. The map must already hold keys 14 to 16 from StartQrCodeWaitKeyAction.
            this._isWaitKeyActionStatus = false;
            this.Invoke(new Action(() =>
            {
                this.IsLockEnter = false;
                this.IsLockEsc = true;
            }));
            this._qrCodeWaitKeyAction[13] = () => { };
            this._qrCodeWaitKeyAction[27] = () => { };
            // Any other message number falls through and runs no action.
            switch (message)
            {
                //支付成功
                case PAY_SUCCESS:
                    this._qrCodeWaitKeyAction[14]();
                    break;
                //支付超时
                case PAY_TIMEOUT:
                    this._qrCodeWaitKeyAction[15]();
                    break;
                //用户取消支付
                case PAY_CANCEL:
                    this._qrCodeWaitKeyAction[16]();
                    break;
            }
        }


        /// <summary>
        /// 打印双联
        /// </summary>
        /// <param name="printConfig"></param>
        /// <param name="orderItem"></param>
        /// <param name="payType"></param>
        private bool PrintDoubleVoucher(PrintConfig printConfig, OrderItem orderItem, PayTypeEnum payType)
        {
            // Returns true when at least one slip printed. With printing switched off, it returns
            // false and leaves the label alone.
            bool isPrintValidate = false;
            if (printConfig.PrintName != "关闭打印功能")
            {
                //打印
                var logo = new Dictionary<string, Image>();
                logo["logo"] = this.GetPrintLogoByPayType(printConfig.PrintName.ToLower().Contains("lpt"), payType);
                #region 打印商户联
                // The merchant slip prints first when enabled; a failure only changes the label.
                if (printConfig.IsShoper)
                {
                    var printResult = this._cashService.PrintVoucher(orderItem, PrintTypeEnum.NormalShoper, logo);
                    if (printResult.Result != ResultCode.Ok)
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.lblPayTypeResultDescription.Text = string.Format(@"商户联打印失败:{0}", printResult.Message);
                        }));
                    }
                    else
                    {
                        this.Invoke(new Action(() =>
                        {
                            this.lblPayTypeResultDescription.Text = printConfig.IsCustomer ? @"商户联打印完成,5秒后打印顾客联(按[Enter]直接打印)"
                   : @"打印完成,5秒后自动关闭,按[Enter]直接关闭";
                        }));
                        isPrintValidate = true;
                    }
                }
                #endregion

                #region 打印顾客联
                if (printConfig.IsCustomer)
                {
                    // The 5-second pause between slips happens only after a successful merchant
                    // slip. For example, if the merchant slip fails, the customer slip prints at
                    // once.
                    if (isPrintValidate)
                        this.StartSleepWait(5);
                    var printResult = this._cashService.PrintVoucher(orderItem, PrintTypeEnum.NormalCustomer, logo);
                    // isPrintValidate is set inside Invoke, which finishes before the method
                    // returns, so the return value includes the customer result.
                    this.Invoke(new Action(() =>
                    {
                        if (printResult.Result != ResultCode.Ok)
                        {
                            this.lblPayTypeResultDescription.Text = string.Format("顾客联打印失败:{0}\r\n5秒后自动关闭,按[Enter]直接关闭",
                               printResult.Message);
                        }
                        else
                        {
                            this.lblPayTypeResultDescription.Text = @"打印完成,5秒后自动关闭,按[Enter]直接关闭";
                            isPrintValidate = true;
                        }
                    }));
                }
                #endregion
                //补打
                if (!isPrintValidate)
                {
                    // Neither slip printed, or neither was enabled.
                    this.Invoke(new Action(() =>
                    {
                        this.lblPayTypeResultDescription.Text = "打印失败,请\"检查打印机\"或\"打印设置\"\r\n5秒后自动关闭,按[Enter]直接关闭";
                    }));
                }
            }
            return isPrintValidate;
        }

        /// <summary>
        /// 配置打印对应的logo图片
        /// </summary>
        /// <param name="isLpt">是否是串口类打印机</param>
        /// <param name="payType">付款方式</param>
        /// <returns></returns>
        private Image GetPrintLogoByPayType(bool isLpt, PayTypeEnum payType)
        {
            // Printers named with "lpt" get the .bmp logos, others the .jpg ones; an unknown pay
            // type gives null.
            Image logo = null;
            switch (payType)
            {
                case PayTypeEnum.Aplipay:
                    logo = ImagesContainer.GetImage(isLpt ? "logo_alipay_b.bmp" : "logo_alipay.jpg");
                    break;
                case PayTypeEnum.WxPay:
                    logo = ImagesContainer.GetImage(isLpt ? "logo_wxpay_b.bmp" : "logo_wxpay.jpg");
                    break;
                case PayTypeEnum.BaiduWallet:
                    logo = ImagesContainer.GetImage(isLpt ? "logo_baidu_b.bmp" : "logo_baidu.jpg");
                    break;
            }
            return logo;
        }
    }
}
