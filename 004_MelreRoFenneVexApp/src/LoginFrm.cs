/*
 * Runs a borderless login dialog. The constructor builds the designer controls, styles them, wires
 * their events and creates the user and other services. On Load, InitData starts a background
 * heartbeat and restores the remembered name, password and check boxes from a comma-separated log
 * file under the Config folder. A ten-second timer may then sign in automatically unless the user
 * types first. Clicking the login label, pressing Enter and the timer all call lblBtnLogin_Click.
 * A successful login rewrites the log file and sets DialogResult to Yes, and closing the form sets
 * Cancel. Passwords in the file are protected with Windows DPAPI for the current user.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    public partial class LoginFrm : Form
    {
        #region private Data Member
        /// <summary>
        /// Controls created and laid out by InitializeComponent; InitStyle and InitEvent use them,
        /// so they must be assigned before either runs.
        /// </summary>
        Panel plTop;
        Panel plTitle;
        PictureBox pbLogo;
        PictureBox pbMin;
        PictureBox pbClose;
        Label lblApplicationName;
        Panel plButtom;
        Label lblMsg;
        Panel plPwd;
        TextBox tbPwd;
        Panel plName;
        TextBox tbName;
        Label lblBtnLogin;
        CheckBox ckbAutoLogin;
        CheckBox ckbRememberPwd;
        Label lblPwd;
        Label lblName;
        ContextMenuStrip CMSSystemSet;
        ToolStripMenuItem TSMIResetKey;
        ToolStripMenuItem TSMIExit;
        /// <summary>
        /// Cursor offset inside the title panel, recorded on mouse down and used while dragging;
        /// being static, the offset is shared by every LoginFrm instance.
        /// </summary>
        private static int _formX = 0;
        private static int _formY = 0;
        /// <summary>
        /// Performs the staff login that decides whether the dialog ends with Yes.
        /// </summary>
        private readonly IUserService _userService;

        /// <summary>
        /// Used only for the heartbeat call that CheckUserHeartBeat sends with the machine's MAC
        /// address.
        /// </summary>
        private readonly IOtherService _otherService;
        private string _macAddress = string.Empty;

        /// <summary>
        /// Remembered-login file, read on Load and rewritten after each successful login. Its four
        /// comma-separated fields are: remember flag, auto flag, user name and protected password.
        /// </summary>
        private readonly string _filePath = string.Format("{0}\\Config\\{1}", System.Windows.Forms.Application.StartupPath, "loginlog.txt");
        /// <summary>
        /// Stays true until a key is pressed in either text box; the delayed auto-login checks it
        /// before and after its ten-second wait.
        /// </summary>
        private bool _isWaitAutoLogin = true;
        #endregion

        #region override Method

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the Win32 CS_DROPSHADOW class style bit, so the borderless window still
                // gets a drop shadow.
                cp.ClassStyle |= 0x00020000;
                return cp;
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginFrm"/> class.
        /// </summary>
        public LoginFrm()
        {
            // InitializeComponent must come first, because InitStyle and InitEvent dereference the
            // controls it creates. The services are created afterwards but still before Load,
            // which is the first place they are used.
            InitializeComponent();
            InitStyle();
            InitEvent();
            _userService = new UserService(new UserRepository(new CommonResultRepository()));
            _otherService = new OtherService(new OtherRespository(new CommonResultRepository()));
        }
        #endregion

        #region method
        /// <summary>
        /// Inits the style.
        /// </summary>
        private void InitStyle()
        {
            pbMin.BackgroundImage = ImagesContainer.GetImage("icon_minimize_normal.png");
            pbClose.BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png");
            plTop.BackgroundImage = ImagesContainer.GetImage("login_bg.png");
            pbLogo.BackgroundImage = ImagesContainer.GetImage("login_ico.png");
            lblBtnLogin.ForeColor = Color.White;
            lblBtnLogin.BackColor = Color.FromArgb(50, 150, 28);
            plName.BorderStyle = plPwd.BorderStyle = BorderStyle.None;
            // Builds the window icon from a bitmap handle, because the image container returns an
            // Image rather than an Icon.
            Icon = Icon.FromHandle(new Bitmap(ImagesContainer.GetImage("48x48.ico")).GetHicon());
        }
        /// <summary>
        /// Inits the event.
        /// </summary>
        private void InitEvent()
        {
            // Dragging the title panel moves the whole form, since the form has no system border
            // or caption.
            plTitle.MouseDown += DragFormDown;
            plTitle.MouseMove += DragFormMove;
            ckbAutoLogin.Click += ckbAutoLogin_Click;
            Load += LoginFrm_Load;
            // KeyPreview is set in the designer, so this handler sees Enter (key value 13)
            // whatever control has focus. It checks only for empty text; placeholder text is
            // rejected later in lblBtnLogin_Click.
            KeyUp += (sender, e) =>
            {
                if (e.KeyValue == 13)
                {
                    if (string.IsNullOrEmpty(tbName.Text))
                    {
                        lblMsg.Text = $"提示：用户名不能为空!";
                        tbName.Focus();
                        return;
                    }
                    if (string.IsNullOrEmpty(tbPwd.Text))
                    {
                        lblMsg.Text = $"提示：用户密码不能为空!";
                        tbPwd.Focus();
                        return;
                    }
                    lblBtnLogin_Click(new object(), new EventArgs());
                }
            };
            pbMin.Click += pbMin_Click;
            pbMin.MouseEnter += NavigateStyleTool.MouseEnter;
            pbMin.MouseLeave += NavigateStyleTool.MouseLeave;
            pbMin.MouseDown += NavigateStyleTool.MouseDown;
            pbMin.MouseUp += NavigateStyleTool.MouseUp;
            pbClose.Click += pbClose_Click;
            pbClose.MouseEnter += NavigateStyleTool.MouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.MouseLeave;
            pbClose.MouseDown += NavigateStyleTool.MouseDown;
            pbClose.MouseUp += NavigateStyleTool.MouseUp;
            lblBtnLogin.Click += lblBtnLogin_Click;
            lblBtnLogin.MouseEnter += lblBtnLogin_MouseEnter;
            lblBtnLogin.MouseLeave += lblBtnLogin_MouseLeave;
            lblBtnLogin.MouseDown += lblBtnLogin_MouseDown;
            lblBtnLogin.MouseUp += lblBtnLogin_MouseUp;
            plName.Paint += PlControlPaint;
            // Both text boxes share the same Enter and Leave handlers, which tell them apart by
            // their Tag values "name" and "pwd".
            tbName.Enter += tbName_Enter;
            tbName.Leave += tbName_Leave;
            // Any typing cancels the pending auto-login, so the timer never submits while the user
            // is editing.
            tbName.KeyPress += (sender, e) =>
            {
                _isWaitAutoLogin = false;
            };
            tbPwd.Enter += tbName_Enter;
            plPwd.Paint += PlControlPaint;
            tbPwd.Leave += tbName_Leave;
            tbPwd.KeyPress += (sender, e) =>
            {
                _isWaitAutoLogin = false;
            };
            pbLogo.Click += pbLogo_Click;
            TSMIResetKey.Click += TSMIItemClick;
            TSMIExit.Click += TSMIItemClick;
        }

        /// <summary>
        /// Shared by both context-menu items and dispatched on the Tag set in the designer: "reset"
        /// clears the stored keys and "exit" closes the dialog. Other tags do nothing.
        /// </summary>
        private void TSMIItemClick(object sender, EventArgs e)
        {
            ToolStripMenuItem TSMIItem = sender as ToolStripMenuItem;
            if (TSMIItem == null)
                return;
            switch (TSMIItem.Tag.ToString().Trim())
            {
                case "reset":
                    SetKeyData();
                    break;
                case "exit":
                    CloseForm();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置key
        /// </summary>
        private void SetKeyData()
        {
            // Nothing changes unless the user confirms with OK.
            if (MessageBox.Show(this, "确定要初始化软件中配置的key？", "初始化key", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                // Clears the four key fields on the cached program config object and saves them
                // through GlobalCacheService. Any exception during the save is caught here and no
                // message is shown.
                var model = GlobalCacheService.Instance.ProgramConfig;

                model.Key = string.Empty;
                model.LfKey = string.Empty;
                model.LfSecretKey = string.Empty;
                model.SecretKey = string.Empty;
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.ProgramSave);
            }
            catch (Exception)
            {
            }
        }

        private void pbLogo_Click(object sender, EventArgs e)
        {
            try
            {
                var locatin = Location;
                // Converts the logo's position into a screen point just below it by adding the
                // form location, so the menu opens under the icon. Example: form at (200,100) and
                // logo at (17,11) with height 23 gives (217,134).
                Point point = new Point(locatin.X + pbLogo.Location.X, Location.Y + pbLogo.Location.Y + pbLogo.Height);
                CMSSystemSet.Show(point);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 自动登录相关
        /// </summary>
        private void InitData()
        {
            // The MAC address must be read before CheckUserHeartBeat starts, because the
            // background task sends this field.
            _macAddress = ComputerUtil.Instance.GetMacAddress();
            CheckUserHeartBeat();
            // A missing file, blank text, a string without commas or anything other than exactly
            // four fields leaves the form at its defaults.
            var strlog = File.Exists(_filePath) ? File.ReadAllText(_filePath, Encoding.UTF8) : string.Empty;
            if (string.IsNullOrWhiteSpace(strlog))
                return;
            if (!strlog.Contains(","))
                return;
            var arrlog = strlog.Split(',');
            if (arrlog.Length != 4)
                return;
            var strauto = arrlog[1];
            var strname = arrlog[2];
            // Field order matches the writer in lblBtnLogin_Click. The line "1,0,user,<protected>"
            // restores a remembered name and password without auto-login.
            var strpwd = UnprotectPassword(arrlog[3]);
            var strrpwd = arrlog[0];
            SetFormCtrDefaultText(int.Parse(strauto) > 0, int.Parse(strrpwd) > 0, strname, strpwd);
        }

        /// <summary>
        /// Encrypts with DPAPI in CurrentUser scope, so only the same Windows account can decrypt
        /// it. The result is Base64 so it fits in the comma-separated line.
        /// </summary>
        private static string ProtectPassword(string pwd)
        {
            var data = ProtectedData.Protect(Encoding.UTF8.GetBytes(pwd), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Returns the stored text unchanged when it is not Base64 or cannot be decrypted under the
        /// current user. For the "0" written when nothing is remembered, FromBase64String fails and
        /// "0" comes back.
        /// </summary>
        private static string UnprotectPassword(string stored)
        {
            try
            {
                var data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        /// <summary>
        /// Set Default Value 
        /// </summary>
        private void SetFormCtrDefaultText(bool isAuto = false, bool isRpwd = false, string name = "", string pwd = "")
        {
            // Name and password are filled only when remember-password is set. The "0"
            // placeholders written for a cleared entry are skipped, so the placeholder text stays
            // in place.
            if (isRpwd)
            {
                if (!string.IsNullOrWhiteSpace(name) && !name.Equals("0"))
                {
                    tbName.Text = name;
                }
                if (!string.IsNullOrWhiteSpace(pwd)  && !pwd.Equals("0"))
                {
                    // Masking is turned on here because Enter only masks the box when it starts
                    // out holding the placeholder.
                    tbPwd.PasswordChar = '*';
                    tbPwd.Text = pwd;
                }
            }
            ckbAutoLogin.Checked = isAuto;
            ckbRememberPwd.Checked = isRpwd;
        }

        /// <summary>
        /// Pls the control paint.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void PlControlPaint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel border of the same colour on all four sides. This replaces the
            // panel border that InitStyle sets to None.
            ControlPaint.DrawBorder(e.Graphics, (sender as Panel).ClientRectangle, Color.FromArgb(141, 149, 171), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(141, 149, 171), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(141, 149, 171), 1, ButtonBorderStyle.Solid,
                Color.FromArgb(141, 149, 171), 1, ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// Handles the Click event of the pbMin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        /// <summary>
        /// Handles the Click event of the pbClose control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void pbClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }
        /// <summary>
        /// Closes the form.
        /// </summary>
        private void CloseForm()
        {
            // When the form is shown with ShowDialog, assigning DialogResult ends the dialog and
            // returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// Handles the Leave event of the tbName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tbName_Leave(object sender, EventArgs e)
        {
            string defText = "请输入用户名";
            var tb = sender as Control;
            if (tb == null)
                return;
            // Runs only when the box was left empty, in which case the matching placeholder text
            // is put back.
            if (!string.IsNullOrWhiteSpace(tb.Text.Trim()))
                return;
            if (tb.Tag.ToString().Equals("name"))
                defText = "请输入用户名";
            else
            {
                defText = "请输入密码";
                TextBox ctr = tb as TextBox;
                if (ctr != null)
                {
                    // Turns masking off so the password placeholder reads as plain text instead of
                    // asterisks.
                    ctr.PasswordChar = (char)0;
                }
            }
            tb.Text = defText;

        }
        /// <summary>
        /// Handles the Enter event of the tbName control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void tbName_Enter(object sender, EventArgs e)
        {
            var tb = sender as Control;
            if (tb == null)
                return;
            if (string.IsNullOrWhiteSpace(tb.Text.Trim()))
                return;
            // Clears the box only while it holds either placeholder, so real text the user entered
            // is kept.
            if (!tb.Text.Trim().Equals("请输入用户名") && !tb.Text.Trim().Equals("请输入密码"))
                return;
            tb.Text = string.Empty;
            // Only the password box switches to masked input once its placeholder is cleared.
            if (!tb.Tag.ToString().Equals("pwd"))
                return;
            TextBox ctr = tb as TextBox;
            if (ctr != null)
            {
                ctr.PasswordChar = '*';
            }
        }
        /// <summary>
        /// Handles the Click event of the lblBtnLogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lblBtnLogin_Click(object sender, EventArgs e)
        {
            var txtName = tbName.Text.Trim();
            var txtPwd = tbPwd.Text.Trim();
            // Placeholder text counts as empty, because the Enter-key path only rejects truly
            // empty boxes.
            if (txtName.Length == 0 || txtName.Equals("请输入用户名"))
            {
                lblMsg.Text = $"提示：用户名不能为空!";
                return;
            }
            if (txtPwd.Length == 0 || txtPwd.Equals("请输入密码"))
            {
                lblMsg.Text = $"提示：用户密码不能为空!";
                return;
            }
            // Called synchronously on the UI thread, so the form does not respond until the login
            // returns.
            var result = _userService.StaffLogin(txtName, txtPwd);
            if (result.Result == ResultCode.Success)
            {
                var isAuto = ckbAutoLogin.Checked ? 1 : 0;
                var isRpwd = ckbRememberPwd.Checked ? 1 : 0;
                var strLog = string.Empty;
                // Cases written to the file: auto on writes "r,1,name,pwd"; remember only writes
                // "1,0,name,pwd"; otherwise "0,0,0,0", which InitData reads back as nothing
                // remembered. The password is always passed through ProtectPassword first.
                if (isAuto == 1)
                {
                    strLog = string.Format("{0},{1},{2},{3}", isRpwd, isAuto, txtName, ProtectPassword(txtPwd));
                }
                else
                {
                    if (isAuto != 1 && isRpwd == 1)
                    {
                        strLog = string.Format("{0},{1},{2},{3}", isRpwd, 0, txtName, ProtectPassword(txtPwd));
                    }
                    else
                    {
                        strLog = string.Format("{0},{1},{2},{3}", 0, 0, 0, 0);
                    }
                }
                File.WriteAllText(_filePath, strLog, Encoding.UTF8);
            }
            else
            {
                // On failure the service's message is shown and the dialog stays open.
                lblMsg.Text = "提示：" + result.Message.ToString();
            }
            if (result.Result == ResultCode.Success)
            {
                this.DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// 心跳
        /// </summary>
        private void CheckUserHeartBeat()
        {
            //Task心跳
            Task.Factory.StartNew(() =>
            {
                // Runs on the thread pool so that Load is not held up by the network call.
                _otherService.SetupNum(_macAddress, "PC");
            })
            .ContinueWith(t =>
            {
                // Runs only on a fault; reading Exception marks it as observed, so the failure is
                // not reported as an unobserved task exception.
                var task = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted)
            .ContinueWith(t =>
            {
                // Runs whether the fault continuation ran or was canceled, and disposes that
                // continuation task.
                t.Dispose();
            });
        }
        #endregion

        #region Event
        /// <summary>
        /// 登录按钮-鼠标进入
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lblBtnLogin_MouseEnter(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                // The hover colour is the same green that InitStyle sets as the label's starting
                // background.
                btn.BackColor = Color.FromArgb(50, 150, 28);
            }
        }
        /// <summary>
        /// 登录按钮-鼠标离开
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lblBtnLogin_MouseLeave(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                // Leaving switches to a lighter green, which then becomes the resting colour until
                // the next hover.
                btn.BackColor = Color.FromArgb(52, 162, 32);
            }
        }

        /// <summary>
        /// 登录按钮-鼠标按下
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void lblBtnLogin_MouseDown(object sender, MouseEventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                // A darker green gives pressed feedback while the button is held down.
                btn.BackColor = Color.FromArgb(42, 134, 22);
            }
        }

        /// <summary>
        /// 登录按钮-鼠标松开
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lblBtnLogin_MouseUp(object sender, EventArgs e)
        {
            var btn = sender as Control;
            if (btn != null)
            {
                // Restores the hover colour, since the cursor is still over the label when the
                // button is released.
                btn.BackColor = Color.FromArgb(50, 150, 28);
            }
        }

        /// <summary>
        /// Handles the Click event of the ckbAutoLogin control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ckbAutoLogin_Click(object sender, EventArgs e)
        {
            var ckbx = sender as CheckBox;
            // Checking auto-login by click also checks remember-password, because auto-login needs
            // the password saved. Unchecking leaves remember-password as it is.
            if (ckbx.Checked)
            {
                ckbRememberPwd.Checked = true;
            }
        }
        /// <summary>
        /// Handles the Load event of the LoginFrm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LoginFrm_Load(object sender, EventArgs e)
        {
            // InitData must run first, because the auto-login test below reads the check boxes it
            // restores.
            InitData();
            if (ckbRememberPwd.Checked)
            {
                // Remember-password alone arms the delayed login; the auto-login box is not
                // tested.
                Task.Factory.StartNew(() =>
                {
                    if (_isWaitAutoLogin)
                    {
                        System.Threading.Thread.Sleep(10000);
                        // The state is checked again after the ten-second sleep: typing, unticking
                        // remember-password or closing the form during the wait cancels the login.
                        // Invoke then moves the click onto the UI thread.
                        if (_isWaitAutoLogin && ckbRememberPwd.Checked && !this.IsDisposed)
                        {
                            this.Invoke(new Action(() =>
                            {
                                lblBtnLogin_Click(new object(), new EventArgs());
                            }));

                        }
                    }
                }).ContinueWith(t =>
                {
                    // Reading Exception marks a fault in the delayed login as observed. The last
                    // continuation then disposes this continuation task.
                    var task = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t =>
                {
                    t.Dispose();
                });
            }
        }
        /// <summary>
        /// Drags the form down.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // The title panel sits at the form's origin, so these client coordinates are also the
            // cursor's offset from the form's top-left corner, less one pixel.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }
        /// <summary>
        /// Drags the form move.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Keeps the grabbed point under the cursor. Example: pressing at (100,20) stores
                // (99,19), and a cursor at screen (500,300) then places the form at (401,281).
                this.Left = Cursor.Position.X - _formX;
                this.Top = Cursor.Position.Y - _formY;
            }
        }
        #endregion
    }
}
