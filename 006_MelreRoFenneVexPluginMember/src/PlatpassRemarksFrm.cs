/*
 * Sends a platform coupon of one type to a member, with an optional remark. Confirm reads the
 * trimmed remark and calls SendPlatPass on a background task. Back on the UI thread it closes with
 * OK on success or shows the service's message. _isSendLock blocks repeat sends and cancelling
 * meanwhile.
 */
using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 平台券发放备注：填写备注后发放，发放成功返回 OK
    /// </summary>
    public class PlatpassRemarksFrm : Form
    {
        private readonly IMemberService _memberService;
        private readonly MemberInfo _memberInfo;
        private readonly int _couponTypeId;

        /// <summary>
        /// 发放中
        /// </summary>
        private bool _isSendLock;

        private Label lblMember;
        private TextBox tbRemarks;
        private Label lblMsg;
        private Label lblOK;
        private Label lblCancel;

        /// <summary>
        /// 平台券发放备注
        /// </summary>
        public PlatpassRemarksFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo, int couponTypeId)
        {
            _memberService = memberService;
            _memberInfo = memberInfo;
            _couponTypeId = couponTypeId;
            InitializeComponent();
            lblMember.Text = string.Format("当前操作会员：{0}（{1}）", memberInfo.Truename, memberInfo.CardNum);
            lblOK.Click += lblOK_Click;
            lblCancel.Click += (sender, args) => CloseForm();
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            if (_isSendLock) return;
            // No validation comes before the lock, so an empty remark is sent as an empty string.
            _isSendLock = true;
            // Read on the UI thread before the task starts, since the task must not touch the
            // control.
            var remarks = tbRemarks.Text.Trim();
            lblMsg.Text = "提示：正在发放……";
            Task.Factory.StartNew(() =>
            {
                var rspModel = _memberService.SendPlatPass(_memberInfo.Id, _couponTypeId, remarks);
                BeginInvoke(new Action(() =>
                {
                    _isSendLock = false;
                    if (rspModel.Result == ResultCode.Success)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    // On failure the service's own message is shown and the dialog stays open for
                    // another try.
                    lblMsg.Text = string.Format("提示：{0}", rspModel.Message);
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void CloseForm()
        {
            // Ignored while sending, so the dialog cannot close before the result arrives.
            if (_isSendLock) return;
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            var green = Color.FromArgb(50, 150, 28);
            var font = new Font("Microsoft YaHei", 12F);
            lblMember = new Label { AutoSize = true, Location = new Point(30, 52), Font = font, ForeColor = green };
            var lblRemarks = new Label { Text = "备注：", AutoSize = true, Location = new Point(30, 88), Font = font };
            tbRemarks = new TextBox { Location = new Point(90, 86), Size = new Size(240, 70), Multiline = true, MaxLength = 100 };
            lblMsg = new Label { AutoSize = true, Location = new Point(90, 162), ForeColor = Color.Red };
            lblOK = Utils.CreateButton("确定", 90, 188, 83, 30);
            lblCancel = Utils.CreateButton("取消", 210, 188, 83, 30);
            Controls.AddRange(new Control[] { lblMember, lblRemarks, tbRemarks, lblMsg, lblOK, lblCancel });
            ClientSize = new Size(380, 236);
            Utils.InitDialog(this, "卡劵备注", CloseForm);
        }
    }
}
