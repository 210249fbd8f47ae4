/*
 * Shows one member found by card number and runs member operations on them. When the control
 * loads, LoadMember and a second task fetch the member, the recharge rules and the score reasons
 * off the UI thread, and then post the results back to the controls with BeginInvoke. Recharge,
 * score and payment-password actions check _memberInfo and _isBusy, read their inputs on the UI
 * thread and pass a service call to RunAction, which shows the returned message and reloads the
 * member. Consume and coupon open non-modal forms that reload the member when they are disposed,
 * and Back or Esc calls ResultAction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>
    /// 会员详情：会员信息，以及消费、发券、充值、积分、支付密码
    /// </summary>
    public class UCMemberDetail : UserControl
    {
        private readonly IAppContext _appContext;
        private readonly IMemberService _memberService;
        /// <summary>
        /// Card number fixed at construction; every LoadMember fetches the member by it.
        /// </summary>
        private readonly string _cardNum;

        /// <summary>
        /// 返回会员列表
        /// </summary>
        public Action ResultAction;

        /// <summary>
        /// 当前会员
        /// </summary>
        private MemberInfo _memberInfo;

        /// <summary>
        /// 操作中
        /// </summary>
        private bool _isBusy;

        private Label lblBackBtn;
        private Label lblInfo;
        private Label lblPay;
        private Label lblSendCoupon;
        private ComboBox cbRule;
        private Label lblRecharge;
        private ComboBox cbReason;
        private TextBox tbScore;
        private Label lblSendScore;
        private Label lblDelScore;
        private TextBox tbPayPwd;
        private Label lblSetPayPwd;
        private Label lblMsg;

        /// <summary>
        /// 会员详情
        /// </summary>
        public UCMemberDetail(IAppContext appContext, IMemberService memberService, string cardNum)
        {
            _appContext = appContext;
            _memberService = memberService;
            _cardNum = cardNum;
            InitializeComponent();
            // Data loads on Load, once the handle exists, because the background tasks post back
            // with BeginInvoke.
            Load += (sender, args) => InitData();
            lblBackBtn.Click += (sender, args) => { if (ResultAction != null) ResultAction(); };
            lblPay.Click += lblPay_Click;
            lblSendCoupon.Click += lblSendCoupon_Click;
            lblRecharge.Click += lblRecharge_Click;
            lblSendScore.Click += (sender, args) => ChangeScore(true);
            lblDelScore.Click += (sender, args) => ChangeScore(false);
            lblSetPayPwd.Click += lblSetPayPwd_Click;
            // Typing is limited to digits and backspace; ChangeScore still parses the text and
            // rejects empty or non-positive values.
            tbScore.KeyPress += (sender, args) => args.Handled = !char.IsDigit(args.KeyChar) && args.KeyChar != '\b';
        }

        /// <summary>
        /// 会员信息、充值规则、积分理由
        /// </summary>
        private void InitData()
        {
            LoadMember();
            // Rules and reasons are fetched one after the other in one task; each combo box is
            // filled only when its own call returns Success, and the OnlyOnFaulted continuation
            // reads the task's exception.
            Task.Factory.StartNew(() =>
            {
                var rules = _memberService.GetRuleList();
                var reasons = _memberService.GetScoreReason();
                BeginInvoke(new Action(() =>
                {
                    if (rules.Result == ResultCode.Success)
                    {
                        cbRule.DataSource = rules.Data;
                    }
                    if (reasons.Result == ResultCode.Success)
                    {
                        cbReason.DataSource = reasons.Data;
                    }
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 读取会员详情
        /// </summary>
        private void LoadMember()
        {
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.GetMemberDetail(_cardNum);
                BeginInvoke(new Action(() =>
                {
                    // A failed load clears _memberInfo, so every action handler returns early
                    // until a later load succeeds.
                    if (rspModel.Result != ResultCode.Success)
                    {
                        _memberInfo = null;
                        lblInfo.Text = string.Empty;
                        ShowMessage(rspModel.Message);
                        return;
                    }
                    _memberInfo = rspModel.Data;
                    var m = _memberInfo;
                    // {5:f2} shows the balance with two decimals, e.g. 12.5 as 12.50; the status
                    // text comes from Utils.GetMemberStatus.
                    lblInfo.Text = string.Format("会员卡号：{0}\r\n姓　　名：{1}\r\n卡 类 型：{2}\r\n等　　级：{3}\r\n手 机 号：{4}\r\n账户余额：{5:f2}\r\n可用积分：{6}\r\n状　　态：{7}",
                        m.CardNum, m.Truename, m.Cardname, m.Level, m.Tel, m.Money, m.Avail_score, Utils.GetMemberStatus(m.Status));
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 权限：规则列表为空时不限制，否则该 key 的值为 0 表示无权限
        /// </summary>
        private static bool HasPower(int key)
        {
            var ruleList = GlobalCacheService.Instance.Session.Rule_list;
            if (ruleList == null || ruleList.Count == 0)
            {
                return true;
            }
            var rule = ruleList.FirstOrDefault(t => t.Key == key);
            // A missing key also grants access: with {11:0} key 11 is denied, while {11:1}, or a
            // list without key 11, allows it.
            return rule == null || rule.Value != 0;
        }

        /// <summary>
        /// 消费（权限 11）
        /// </summary>
        private void lblPay_Click(object sender, EventArgs e)
        {
            if (_memberInfo == null) return;
            if (!HasPower(11))
            {
                ShowMessage("您还未拥有该权限功能！");
                return;
            }
            // In this control only consume checks HasPower; sending coupons does not.
            ShowOwnedForm(new PayOrderPreFrm(_appContext, _memberService, _memberInfo));
        }

        /// <summary>
        /// 发放卡券
        /// </summary>
        private void lblSendCoupon_Click(object sender, EventArgs e)
        {
            if (_memberInfo == null) return;
            ShowOwnedForm(new SendCouponsFrm(_appContext, _memberService, _memberInfo));
        }

        /// <summary>
        /// 弹出窗体（非模态，窗体关闭时自行释放），关闭后刷新会员信息
        /// </summary>
        private void ShowOwnedForm(Form frm)
        {
            ShowMessage("");
            // Reloads only while this control is alive, because the form can outlive it and
            // LoadMember posts back through this control's BeginInvoke.
            frm.Disposed += (sender, args) => { if (!IsDisposed) LoadMember(); };
            // Shown non-modally and owned by the parent form, so it stays above that form while
            // this control remains usable.
            frm.Show(FindForm());
            frm.BringToFront();
            frm.TopMost = true;
        }

        /// <summary>
        /// 按规则充值
        /// </summary>
        private void lblRecharge_Click(object sender, EventArgs e)
        {
            var rule = cbRule.SelectedItem as RuleInfo;
            if (_memberInfo == null || _isBusy) return;
            if (rule == null)
            {
                ShowMessage("请选择充值规则");
                return;
            }
            // The id is copied to a local so the background call doesn't read _memberInfo, which
            // LoadMember may replace meanwhile.
            var memberId = _memberInfo.Id;
            // The rule's Money is passed in two places, with empty strings and zeros for the
            // remaining arguments; a false return shows the recharge-failed message.
            RunAction(() => _memberService.Recharge(memberId, rule.Id, rule.Money, "", 0, 0, "", rule.Money)
                ? string.Format("充值成功：{0}", rule.Title) : "充值失败");
        }

        /// <summary>
        /// 赠送或扣减积分
        /// </summary>
        private void ChangeScore(bool isSend)
        {
            var reason = cbReason.SelectedItem as ScoreInfo;
            int score;
            if (_memberInfo == null || _isBusy) return;
            // Example: "  30 " trims and parses to 30; "", "0" or a number too large for int are
            // rejected with the prompt.
            if (!int.TryParse(tbScore.Text.Trim(), out score) || score <= 0)
            {
                ShowMessage("请输入积分");
                return;
            }
            var memberId = _memberInfo.Id;
            // With no reason selected, the call is sent with an empty reason.
            var reasonText = reason == null ? "" : reason.Reason;
            if (isSend)
            {
                RunAction(() => _memberService.SendScore(memberId, score, reasonText, "")
                    ? string.Format("已赠送{0}积分", score) : "赠送积分失败");
                return;
            }
            // Only the deduction passes the logged-in staff id from the session; the gift call
            // does not.
            var staffId = GlobalCacheService.Instance.Session.Id;
            RunAction(() =>
            {
                var rspModel = _memberService.MemberDelscore(score, reasonText, memberId, staffId);
                // On failure the service's own message is shown rather than a fixed text.
                return rspModel.Result == ResultCode.Success ? string.Format("已扣减{0}积分", score) : rspModel.Message;
            });
        }

        /// <summary>
        /// 设置支付密码
        /// </summary>
        private void lblSetPayPwd_Click(object sender, EventArgs e)
        {
            // The password is not trimmed, so leading or trailing spaces are part of it.
            var password = tbPayPwd.Text;
            if (_memberInfo == null || _isBusy) return;
            if (string.IsNullOrEmpty(password))
            {
                ShowMessage("请输入支付密码");
                return;
            }
            var memberId = _memberInfo.Id;
            RunAction(() =>
            {
                var rspModel = _memberService.MemberPaypwd(memberId, password);
                return rspModel.Result == ResultCode.Success ? "支付密码设置成功" : rspModel.Message;
            });
        }

        /// <summary>
        /// 后台执行操作，显示结果并刷新会员信息
        /// </summary>
        private void RunAction(Func<string> action)
        {
            // Set on the UI thread before the task starts, so a second click in the meantime
            // returns early.
            _isBusy = true;
            ShowMessage("正在处理……");
            Task.Factory.StartNew(() =>
            {
                string message;
                try
                {
                    message = action();
                }
                finally
                {
                    // The finally clears the flag even if the action throws; the exception then
                    // skips the BeginInvoke and faults the task, leaving "正在处理……" on screen.
                    _isBusy = false;
                }
                BeginInvoke(new Action(() =>
                {
                    // Both input boxes are cleared after every action, whether it succeeded or
                    // failed.
                    tbScore.Text = tbPayPwd.Text = string.Empty;
                    ShowMessage(message);
                    // Reloading refreshes the balance and score after the change.
                    LoadMember();
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void ShowMessage(string message)
        {
            // An empty message clears the label; any other message gets the prompt prefix.
            lblMsg.Text = string.IsNullOrEmpty(message) ? "" : "提示：" + message;
        }

        /// <summary>
        /// Esc 返回
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey runs before the focused child handles the key, so Esc goes back even
            // from a text box or combo box; returning true ends further handling.
            if (keyData == Keys.Escape)
            {
                if (ResultAction != null) ResultAction();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Builds every control in code at fixed pixel positions; cbRule and cbReason show the
        /// Title and Reason of their bound items.
        /// </summary>
        private void InitializeComponent()
        {
            var font = new Font("Microsoft YaHei", 11F);
            lblBackBtn = new Label { Text = "返回", Size = new Size(70, 30), Location = new Point(20, 14), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(40, 45, 29), ForeColor = Color.White, Cursor = Cursors.Hand };
            var lblTitle = new Label { Text = "会员详情", AutoSize = true, Location = new Point(100, 16), Font = new Font("Microsoft YaHei", 12F) };
            lblInfo = new Label { Location = new Point(40, 64), Size = new Size(300, 240), Font = font, BackColor = Color.White, Padding = new Padding(10) };
            lblPay = Utils.CreateButton("会员消费", 40, 320, 140, 30);
            lblSendCoupon = Utils.CreateButton("发放卡券", 200, 320, 140, 30);
            var controls = new List<Control> { lblBackBtn, lblTitle, lblInfo, lblPay, lblSendCoupon };

            controls.Add(new Label { Text = "会员充值", AutoSize = true, Location = new Point(380, 64), Font = font });
            cbRule = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Title", Location = new Point(380, 94), Width = 170, Font = font };
            lblRecharge = Utils.CreateButton("充值", 560, 94, 80, 30);

            controls.Add(new Label { Text = "积分管理", AutoSize = true, Location = new Point(380, 150), Font = font });
            cbReason = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Reason", Location = new Point(380, 180), Width = 170, Font = font };
            tbScore = new TextBox { Location = new Point(560, 180), Width = 80, Font = font };
            lblSendScore = Utils.CreateButton("赠送", 380, 220, 80, 30);
            lblDelScore = Utils.CreateButton("扣减", 470, 220, 80, 30);

            controls.Add(new Label { Text = "支付密码", AutoSize = true, Location = new Point(380, 276), Font = font });
            tbPayPwd = new TextBox { Location = new Point(380, 306), Width = 170, Font = font, PasswordChar = '*', MaxLength = 20 };
            lblSetPayPwd = Utils.CreateButton("设置", 560, 306, 80, 30);

            lblMsg = new Label { AutoSize = true, Location = new Point(40, 380), ForeColor = Color.Red, Font = font };
            controls.AddRange(new Control[] { cbRule, lblRecharge, cbReason, tbScore, lblSendScore, lblDelScore, tbPayPwd, lblSetPayPwd, lblMsg });
            Controls.AddRange(controls.ToArray());
            BackColor = Color.FromArgb(248, 248, 248);
            Font = new Font("Microsoft YaHei", 9F);
            Size = new Size(688, 560);
        }
    }
}
