/*
 * Hosts the QR payment page in a fixed panel, with the amount above it and two clickable labels
 * for Enter and Esc below it. Init must run before Active or any key method. It stores the host
 * callback and hands the inner page the cash service, the main window handle, the channel flags,
 * the style callbacks and a completion callback that goes through Enter. Key presses are forwarded
 * to the page, and the host callback fires only when the page's Enter or Esc returns 2.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Module.MobilePay
{
    /// <summary>
    /// 移动支付面板：承载扫码支付页（uc_QrCode），转发 Up/Down/Enter/Esc 键，付款页结束时回调宿主
    /// </summary>
    public partial class PayChannelControl : UserControl
    {
        /// <summary>
        /// 付款页结束（付款完成、失败、超时、取消或 Esc 返回）
        /// </summary>
        public delegate void ResultEnter();

        /// <summary>
        /// uc_QrCode 的 Enter/Esc 返回值：付款页结束
        /// </summary>
        private const int EnterResult = 2;

        private ResultEnter _resultEnter;

        public PayChannelControl()
        {
            InitializeComponent();
            // Label clicks take the same path as the keyboard keys, so the host callback fires the
            // same way for both.
            lblEnter.Click += (sender, e) => Enter();
            lblEsc.Click += (sender, e) => Esc();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="cashService">收银服务</param>
        /// <param name="mainHandle">主窗体句柄（顾客窗口通知经它转发）</param>
        /// <param name="resultEnter">付款页结束时的回调</param>
        public void Init(ICashService cashService, IntPtr mainHandle, ResultEnter resultEnter)
        {
            _resultEnter = resultEnter;
            qrCode.MainHandle = mainHandle;
            // The page's own completion is routed through Enter, so it reaches the host only when
            // qrCode.Enter returns 2. Each of the three keyed channels is passed as true. The four
            // named actions turn the Enter and Esc labels grey (170,170,170) or back to green.
            qrCode.Init(cashService, () => Enter(),
                new Dictionary<string, bool> { { "alipay", true }, { "wx", true }, { "bd", true } },
                new Dictionary<string, Action>
                {
                    { "lockEnterStyle", () => SetKeyStyle(lblEnter, false) },
                    { "unLockEnterStyle", () => SetKeyStyle(lblEnter, true) },
                    { "lockEscStyle", () => SetKeyStyle(lblEsc, false) },
                    { "unLockEscStyle", () => SetKeyStyle(lblEsc, true) }
                });
        }

        /// <summary>
        /// 打开付款页
        /// </summary>
        /// <param name="money">收款金额</param>
        public void Active(string money)
        {
            lblMoney.Text = string.Format("收款金额：{0}元", money);
            qrCode.Active(money);
        }

        public void Up()
        {
            qrCode.Up();
        }

        public void Down()
        {
            qrCode.Down();
        }

        public void Enter()
        {
            // Any return value other than 2 leaves the host callback untouched.
            if (qrCode.Enter() == EnterResult)
                _resultEnter();
        }

        public void Esc()
        {
            if (qrCode.Esc() == EnterResult)
                _resultEnter();
        }

        /// <summary>
        /// 最近一次付款的订单
        /// </summary>
        public OrderItem GetResult()
        {
            return qrCode.GetResult();
        }

        /// <summary>
        /// Only the background colour changes; the label keeps receiving clicks.
        /// </summary>
        private static void SetKeyStyle(Label label, bool enabled)
        {
            label.BackColor = enabled ? Color.FromArgb(52, 162, 32) : Color.FromArgb(170, 170, 170);
        }
    }
}
