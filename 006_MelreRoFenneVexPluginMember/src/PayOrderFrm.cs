/*
 * Collects a member's payment for an order: the due amount is split into a part taken from the
 * member balance, typed in the text box, and a remainder paid in cash. Each text change validates
 * the balance part and recomputes the cash label. Confirming validates again, runs the payment on
 * a background task, then returns to the UI thread to close with OK or show a failure. The
 * _isPayLock flag, read and written on the UI thread, blocks a second confirm and any cancel while
 * a payment is in flight.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 会员支付：应付金额先从余额扣，余额不够的部分收现金；支付成功返回 OK
    /// </summary>
    public class PayOrderFrm : Form
    {
        private readonly IMemberService _memberService;
        private readonly MemberInfo _memberInfo;
        private readonly TempPayOrder _tempPayOrder;

        /// <summary>
        /// 支付中
        /// </summary>
        private bool _isPayLock;

        private Label lblMember;
        private Label lblDueAmount;
        private Label lblMoney;
        private TextBox tbBalancePay;
        private Label lblCashPay;
        private Label lblMsg;
        private Label lblOK;
        private Label lblCancel;

        /// <summary>
        /// 会员支付
        /// </summary>
        public PayOrderFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo, TempPayOrder tempPayOrder)
        {
            _memberService = memberService;
            _memberInfo = memberInfo;
            _tempPayOrder = tempPayOrder;
            // Controls must exist before events and data touch them. Events are wired before
            // InitData, so setting the default amount fires TextChanged and fills the cash label
            // at once.
            InitializeComponent();
            InitEvent();
            InitData();
        }

        private void InitEvent()
        {
            tbBalancePay.TextChanged += (sender, args) => ComputeCashPay();
            tbBalancePay.KeyPress += (sender, args) => Utils.CheckInputKeyChar(sender, null, args);
            lblOK.Click += lblOK_Click;
            lblCancel.Click += (sender, args) => CloseForm();
        }

        private void InitData()
        {
            lblMember.Text = string.Format("会员：{0}（{1}）", _memberInfo.Truename, _memberInfo.CardNum);
            lblDueAmount.Text = string.Format("应付金额：{0:f2}", _tempPayOrder.DiscAmount);
            lblMoney.Text = string.Format("会员余额：{0:f2}", _memberInfo.Money);
            // 默认余额能付多少付多少
            tbBalancePay.Text = Math.Max(0, Math.Min(_memberInfo.Money, _tempPayOrder.DiscAmount)).ToString("f2");
        }

        /// <summary>
        /// 余额支付金额；格式不对或超出余额、应付金额时为 null，并显示原因
        /// </summary>
        private decimal? GetBalancePay()
        {
            var text = tbBalancePay.Text.Trim();
            // Format is checked before decimal.Parse, so the parse only sees text that
            // RegexUtil.IsMoney2 accepted.
            if (!RegexUtil.IsMoney2(text))
            {
                lblMsg.Text = "提示：余额支付金额格式不正确！";
                return null;
            }
            var balancePay = decimal.Parse(text);
            // Balance is checked before the due amount, so with balance 30, due 50 and input 40
            // the balance message is the one shown.
            if (balancePay > _memberInfo.Money)
            {
                lblMsg.Text = "提示：会员余额不足！";
                return null;
            }
            if (balancePay > _tempPayOrder.DiscAmount)
            {
                lblMsg.Text = "提示：余额支付不能超过应付金额！";
                return null;
            }
            lblMsg.Text = string.Empty;
            return balancePay;
        }

        private void ComputeCashPay()
        {
            var balancePay = GetBalancePay();
            // With due 50.00 and a valid balance part of 30, cash shows 20.00; an invalid entry
            // blanks it.
            lblCashPay.Text = balancePay == null ? "" : (_tempPayOrder.DiscAmount - balancePay.Value).ToString("f2");
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            if (_isPayLock) return;
            var balancePay = GetBalancePay();
            if (balancePay == null) return;
            // The lock is set only after validation, so a rejected amount leaves the dialog
            // usable.
            _isPayLock = true;
            // Computed on the UI thread before the task starts, so later edits to the box cannot
            // change the amount sent.
            var cashPay = _tempPayOrder.DiscAmount - balancePay.Value;
            lblMsg.Text = "提示：正在支付……";
            Task.Factory.StartNew(() =>
            {
                var result = Utils.PayOrder(_memberService, _memberInfo, _tempPayOrder, cashPay, 0, "", 0);
                BeginInvoke(new Action(() =>
                {
                    // The lock is released on the UI thread; a failed payment keeps the dialog
                    // open so it can be tried again.
                    _isPayLock = false;
                    if (result)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    lblMsg.Text = "提示：支付失败！";
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void CloseForm()
        {
            if (_isPayLock) return;
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Enter 确认支付，Esc 取消
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.Return:
                    // Enter reaches the confirm handler even while the text box has focus; the
                    // handler does not use the null arguments. Returning true stops further
                    // handling of the key.
                    lblOK_Click(null, null);
                    return true;
                case Keys.Escape:
                    CloseForm();
                    return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            var green = Color.FromArgb(50, 150, 28);
            var font = new Font("Microsoft YaHei", 12F);
            lblMember = new Label { AutoSize = true, Location = new Point(40, 56), Font = font, ForeColor = green };
            lblDueAmount = new Label { AutoSize = true, Location = new Point(40, 90), Font = font };
            lblMoney = new Label { AutoSize = true, Location = new Point(40, 124), Font = font };
            var lblBalance = new Label { Text = "余额支付：", AutoSize = true, Location = new Point(40, 160), Font = font };
            tbBalancePay = new TextBox { Location = new Point(130, 157), Width = 120, Font = font };
            var lblCash = new Label { Text = "现金支付：", AutoSize = true, Location = new Point(40, 196), Font = font };
            lblCashPay = new Label { AutoSize = true, Location = new Point(130, 196), Font = font, ForeColor = green };
            lblMsg = new Label { AutoSize = true, Location = new Point(40, 228), ForeColor = Color.Red };
            lblOK = Utils.CreateButton("确认支付", 90, 254, 90, 30);
            lblCancel = Utils.CreateButton("取消", 210, 254, 90, 30);
            Controls.AddRange(new Control[] { lblMember, lblDueAmount, lblMoney, lblBalance, tbBalancePay, lblCash, lblCashPay, lblMsg, lblOK, lblCancel });
            ClientSize = new Size(390, 300);
            Utils.InitDialog(this, "会员支付", CloseForm);
        }
    }
}
