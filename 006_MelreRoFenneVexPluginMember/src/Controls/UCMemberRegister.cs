/*
 * Registers a new member. When the control loads, one task fetches the card types and a generated
 * card number, and the generate button fetches another number. The photo button opens a CameraFrm
 * whose result becomes the portrait. Register checks the inputs on the UI thread; then a task
 * saves any portrait to a temporary JPEG, uploads it, deletes the file and registers with the
 * returned portrait URL. Finish shows the outcome and, after a success, waits half a second before
 * calling ResultAction, while _isRegisterLock blocks repeat clicks until Finish clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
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
    /// 会员注册：卡类型、生成卡号、拍照上传头像、注册
    /// </summary>
    public class UCMemberRegister : UserControl
    {
        private readonly IAppContext _appContext;
        private readonly IMemberService _memberService;

        /// <summary>
        /// 返回会员列表
        /// </summary>
        public Action ResultAction;

        /// <summary>
        /// 拍下的头像
        /// </summary>
        private Image _portrait;

        /// <summary>
        /// 注册中
        /// </summary>
        private bool _isRegisterLock;

        private Label lblBackBtn;
        private ComboBox cbCardType;
        private TextBox tbCardNum;
        private Label lblGenerate;
        private TextBox tbName;
        private RadioButton rbBoy;
        private RadioButton rbGirl;
        private TextBox tbTel;
        private TextBox tbPassword;
        private TextBox tbNotes;
        private PictureBox picPortrait;
        private Label lblPhoto;
        private Label lblRegister;
        private Label lblMsg;

        /// <summary>
        /// 会员注册
        /// </summary>
        public UCMemberRegister(IAppContext appContext, IMemberService memberService)
        {
            _appContext = appContext;
            _memberService = memberService;
            InitializeComponent();
            // Loads on Load, once the handle exists, because the task posts back with BeginInvoke.
            Load += (sender, args) => InitData();
            lblBackBtn.Click += (sender, args) => { if (ResultAction != null) ResultAction(); };
            lblGenerate.Click += (sender, args) => GenerateCardNum();
            lblPhoto.Click += lblPhoto_Click;
            lblRegister.Click += lblRegister_Click;
        }

        /// <summary>
        /// 卡类型和新卡号
        /// </summary>
        private void InitData()
        {
            Task.Factory.StartNew(() =>
            {
                // Both calls run in one task; the new card number is shown even when the card list
                // fails.
                var cards = _memberService.GetCardList();
                var cardNum = _memberService.GenerateCardNum();
                BeginInvoke(new Action(() =>
                {
                    if (cards.Result != ResultCode.Success)
                    {
                        ShowMessage(cards.Message);
                    }
                    else
                    {
                        // The bound items are MemberInfo; lblRegister_Click casts SelectedItem
                        // back to MemberInfo and sends its CardId.
                        cbCardType.DataSource = cards.Data;
                    }
                    tbCardNum.Text = cardNum;
                    tbName.Focus();
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void GenerateCardNum()
        {
            Task.Factory.StartNew(() =>
            {
                var cardNum = _memberService.GenerateCardNum();
                BeginInvoke(new Action(() =>
                {
                    tbCardNum.Text = cardNum;
                    // An empty number clears the box and asks for a retry; a non-empty number
                    // clears the message.
                    ShowMessage(string.IsNullOrEmpty(cardNum) ? "生成卡号失败，请重试" : "");
                }));
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 拍照：CameraFrm 快照的缩略图作为头像
        /// </summary>
        private void lblPhoto_Click(object sender, EventArgs e)
        {
            var frm = new CameraFrm(_appContext);
            // Each snapshot replaces _portrait and the preview, and the latest one is uploaded at
            // registration.
            frm.ResultHandler += image =>
            {
                _portrait = image;
                picPortrait.Image = image;
            };
            // 非模态：CameraFrm 关闭时自行释放
            frm.Show(FindForm());
        }

        private void lblRegister_Click(object sender, EventArgs e)
        {
            // The lock is set only after validation, so a failed check leaves it clear.
            if (_isRegisterLock) return;
            var card = cbCardType.SelectedItem as MemberInfo;
            var cardNum = tbCardNum.Text.Trim();
            var name = tbName.Text.Trim();
            if (card == null)
            {
                ShowMessage("请选择会员卡类型");
                return;
            }
            if (string.IsNullOrEmpty(cardNum) || string.IsNullOrEmpty(name))
            {
                ShowMessage("会员卡号、姓名不能为空");
                return;
            }
            _isRegisterLock = true;
            ShowMessage("正在注册……");
            // Gender is Boy unless rbGirl is checked.
            var gender = rbGirl.Checked ? GenderEnum.Girl : GenderEnum.Boy;
            var tel = tbTel.Text.Trim();
            var password = tbPassword.Text;
            var notes = tbNotes.Text.Trim();
            // Inputs are copied to locals so the task uses the values from the moment of the
            // click.
            var portrait = _portrait;
            Task.Factory.StartNew(() =>
            {
                var portraitUrl = string.Empty;
                if (portrait != null)
                {
                    // The temporary file is named after the card number, e.g. member_123.jpg in
                    // the temp folder.
                    var fileName = Path.Combine(Path.GetTempPath(), string.Format("member_{0}.jpg", cardNum));
                    portrait.Save(fileName, ImageFormat.Jpeg);
                    var upload = _memberService.UploadFile(fileName);
                    // The file is deleted after the upload call returns, whether the upload
                    // succeeded or not.
                    File.Delete(fileName);
                    if (upload.Result != ResultCode.Success)
                    {
                        // A failed upload stops the task before Register is called.
                        Finish(false, "头像上传失败：" + upload.Message);
                        return;
                    }
                    portraitUrl = upload.Data.Portrait;
                }
                // Unlike the other fields, the password is sent untrimmed.
                var result = _memberService.Register(cardNum, card.CardId, name, gender, tel, portraitUrl, notes, password);
                Finish(result.Result == ResultCode.Success, result.Message);
            }).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// 显示注册结果；成功后稍等片刻回到会员列表
        /// </summary>
        private void Finish(bool success, string message)
        {
            // Finish runs on the worker thread, so the message is posted to the UI thread.
            BeginInvoke(new Action(() => ShowMessage(message)));
            if (!success)
            {
                // After a failure the lock is cleared at once, so the user can correct the input
                // and retry.
                _isRegisterLock = false;
                return;
            }
            // The sleep runs on the worker thread, so the message stays visible for half a second
            // while the UI keeps responding.
            Thread.Sleep(500);
            BeginInvoke(new Action(() =>
            {
                // After a success the lock is cleared on the UI thread together with the return to
                // the list.
                _isRegisterLock = false;
                if (ResultAction != null) ResultAction();
            }));
        }

        private void ShowMessage(string message)
        {
            lblMsg.Text = string.IsNullOrEmpty(message) ? "" : "提示：" + message;
        }

        /// <summary>
        /// Esc 返回
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // ProcessCmdKey sees Esc before the focused child, so Esc returns from any field;
            // returning true ends further handling.
            if (keyData == Keys.Escape)
            {
                if (ResultAction != null) ResultAction();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Caption rows are 46 px apart from y = 78 (78, 124, 170 …), and each input sits about 4
        /// px above its caption on the same row.
        /// </summary>
        private void InitializeComponent()
        {
            var font = new Font("Microsoft YaHei", 11F);
            lblBackBtn = new Label { Text = "返回", Size = new Size(70, 30), Location = new Point(20, 14), TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.FromArgb(40, 45, 29), ForeColor = Color.White, Cursor = Cursors.Hand };
            var lblTitle = new Label { Text = "会员注册", AutoSize = true, Location = new Point(100, 16), Font = new Font("Microsoft YaHei", 12F) };
            var controls = new List<Control> { lblBackBtn, lblTitle };
            var captions = new[] { "卡类型：", "会员卡号：", "姓名：", "性别：", "手机号：", "支付密码：", "备注：" };
            for (var i = 0; i < captions.Length; i++)
            {
                controls.Add(new Label { Text = captions[i], AutoSize = true, Location = new Point(60, 78 + i * 46), Font = font });
            }
            cbCardType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Cardname", Location = new Point(150, 74), Width = 200, Font = font };
            tbCardNum = new TextBox { Location = new Point(150, 120), Width = 200, Font = font };
            lblGenerate = Utils.CreateButton("生成卡号", 360, 120, 80, 28);
            tbName = new TextBox { Location = new Point(150, 166), Width = 200, Font = font, MaxLength = 20 };
            rbBoy = new RadioButton { Text = "男", Checked = true, Width = 60, Location = new Point(150, 212), Font = font };
            rbGirl = new RadioButton { Text = "女", Width = 60, Location = new Point(220, 212), Font = font };
            tbTel = new TextBox { Location = new Point(150, 258), Width = 200, Font = font, MaxLength = 11 };
            tbPassword = new TextBox { Location = new Point(150, 304), Width = 200, Font = font, PasswordChar = '*' };
            tbNotes = new TextBox { Location = new Point(150, 350), Size = new Size(290, 60), Font = font, Multiline = true };
            picPortrait = new PictureBox { Location = new Point(480, 74), Size = new Size(160, 160), BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            lblPhoto = Utils.CreateButton("拍照", 520, 244, 80, 28);
            lblRegister = Utils.CreateButton("注册", 150, 440, 120, 34);
            lblRegister.Font = font;
            lblMsg = new Label { AutoSize = true, Location = new Point(150, 486), ForeColor = Color.Red, Font = font };
            controls.AddRange(new Control[] { cbCardType, tbCardNum, lblGenerate, tbName, rbBoy, rbGirl, tbTel, tbPassword, tbNotes, picPortrait, lblPhoto, lblRegister, lblMsg });
            Controls.AddRange(controls.ToArray());
            BackColor = Color.FromArgb(248, 248, 248);
            Font = new Font("Microsoft YaHei", 9F);
            Size = new Size(688, 560);
        }
    }
}
