using System;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 平台券发放备注：填写备注后发放，发放成功返回 OK
    /// </summary>
    public class PlatpassRemarksFrm : Form
    {
        private readonly IAppContext _appContext;
        private readonly IMemberService _memberService;
        private readonly MemberInfo _memberInfo;
        private readonly int _couponTypeId;

        /// <summary>
        /// 发放中
        /// </summary>
        private bool _isSendLock;

        private Panel pnlHeader;
        private PictureBox pbClose;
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
            _appContext = appContext;
            _memberService = memberService;
            _memberInfo = memberInfo;
            _couponTypeId = couponTypeId;
            InitializeComponent();
            lblMember.Text = string.Format("当前操作会员：{0}（{1}）", memberInfo.Truename, memberInfo.CardNum);
            lblOK.Click += lblOK_Click;
            lblCancel.Click += (sender, args) => CloseForm();
            pbClose.Click += (sender, args) => CloseForm();
            foreach (var button in new[] { lblOK, lblCancel })
            {
                button.MouseEnter += Utils.BtnMouseEnter;
                button.MouseLeave += Utils.BtnMouseLeave;
                button.MouseDown += Utils.BtnMouseDown;
                button.MouseUp += Utils.BtnMouseUp;
            }
            pbClose.MouseEnter += NavigateStyleTool.MouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.MouseLeave;
        }

        private void lblOK_Click(object sender, EventArgs e)
        {
            if (_isSendLock) return;
            _isSendLock = true;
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
                    lblMsg.Text = string.Format("提示：{0}", rspModel.Message);
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void CloseForm()
        {
            if (_isSendLock) return;
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            var green = Color.FromArgb(50, 150, 28);
            var font = new Font("Microsoft YaHei", 12F);
            pnlHeader = new Panel { Dock = DockStyle.Top, Height = 38, BackgroundImage = ImagesContainer.GetImage("box_tbg.png") };
            var lblFormTitle = new Label { Text = "卡劵备注", AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.White, Location = new Point(12, 9), Font = font };
            pbClose = new PictureBox { Dock = DockStyle.Right, Width = 30, Cursor = Cursors.Hand, BackColor = Color.Transparent, Tag = "icon_close_{0}.png", BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png") };
            pnlHeader.Controls.Add(pbClose);
            pnlHeader.Controls.Add(lblFormTitle);
            lblMember = new Label { AutoSize = true, Location = new Point(30, 52), Font = font, ForeColor = green };
            var lblRemarks = new Label { Text = "备注：", AutoSize = true, Location = new Point(30, 88), Font = font };
            tbRemarks = new TextBox { Location = new Point(90, 86), Size = new Size(240, 70), Multiline = true, MaxLength = 100 };
            lblMsg = new Label { AutoSize = true, Location = new Point(90, 162), ForeColor = Color.Red };
            lblOK = new Label { Text = "确定", Size = new Size(83, 30), Location = new Point(90, 188), TextAlign = ContentAlignment.MiddleCenter, BackColor = green, ForeColor = Color.White, Cursor = Cursors.Hand };
            lblCancel = new Label { Text = "取消", Size = new Size(83, 30), Location = new Point(210, 188), TextAlign = ContentAlignment.MiddleCenter, BackColor = green, ForeColor = Color.White, Cursor = Cursors.Hand };
            Controls.AddRange(new Control[] { lblMember, lblRemarks, tbRemarks, lblMsg, lblOK, lblCancel, pnlHeader });
            BackColor = Color.FromArgb(248, 248, 248);
            ClientSize = new Size(380, 236);
            Font = new Font("Microsoft YaHei", 9F);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "卡劵备注";
        }
    }
}
