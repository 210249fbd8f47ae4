/*
 * Settings dialog that loads program and print options from GlobalCacheService into two tabbed
 * panels, lets the user edit them, and writes them back. The constructor builds the designer
 * controls, styles them and wires the handlers. On Load, FormLoad fills the controls from the
 * cached configs and disables key fields the session rules forbid; SettingFrm_Load then sends
 * message 1133 with 0,0 to the main window whose handle was passed in. Save copies the controls
 * back into the same cached config objects, re-registers changed hotkeys against that handle,
 * persists both config files, notifies the main window and updates the Run registry entry. Every
 * close path then sends message 1133 with 1,1 and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.App.Common;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.PrintHelper;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using Microsoft.Win32;
namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 系统参数设置
    /// </summary>
    public partial class SettingFrm : Form
    {
        /// <summary>
        /// Handle of the main window. It receives the 1133 messages and the notify calls, and it
        /// owns both hotkeys that Save unregisters and registers, so it must stay a live window
        /// handle for the form's whole life.
        /// </summary>
        private IntPtr _mainHandle;
        /// <summary>
        /// 悬浮窗通知服务
        /// </summary>
        private IWinformNotifyService _winformNotifyService;
        public SettingFrm(IntPtr mainHandle)
        {
            // Must run before InitStyle and InitEvent, which read Tag values and attach handlers
            // on controls that exist only after this call. It also attaches FormLoad to Load ahead
            // of the SettingFrm_Load handler added in InitEvent, so data is loaded before the main
            // window is messaged.
            InitializeComponent();
            //初始化样式
            InitStyle();
            //初始化事件
            InitEvent();
            //不会任务栏图标上显示窗体
            this.ShowInTaskbar = false;
            // The handle is stored after the handlers are wired, which works because none of them
            // can fire until the form is shown.
            _mainHandle = mainHandle;
            _winformNotifyService = new WinformNotifyService();
        }
        /// <summary>
        /// 绘制窗体阴影
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // ORs the extra class style bit into whatever the base form already requests
                // rather than replacing it, so the other style flags survive. CreateParams is read
                // when the window handle is created.
                createParams.ClassStyle |= 0x20000;
                return createParams;
            }
        }
        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitStyle()
        {
            plTitle.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");
            // The close icon's Tag holds a format pattern; with "normal" it yields
            // "btn_close_normal.png". The NavigateStyleTool hover and press handlers are attached
            // to the same PictureBox in InitEvent.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
            //修改面板Name
            plContent1.Name = "plContent";
            // Giving both content panels the same Name is what lets ContentPanelStatusChange find
            // them with one Controls.Find call; their Tag values "1" and "2" still tell them
            // apart.
            plContent2.Name = "plContent";
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            //窗口拖动事件
            plTitle.MouseDown += new MouseEventHandler(this.FormMouseDown);
            // Dragging works only from the title panel: MouseDown records the grab point and
            // MouseMove repositions the borderless form.
            plTitle.MouseMove += new MouseEventHandler(this.FormMouseMove);
            //关闭按钮-鼠标滑过
            pbClose.MouseEnter += new EventHandler(NavigateStyleTool.ImageMouseEnter);
            pbClose.MouseLeave += new EventHandler(NavigateStyleTool.ImageMouseLeave);
            pbClose.MouseDown += new MouseEventHandler(NavigateStyleTool.ImageMouseDown);
            pbClose.MouseUp += new MouseEventHandler(NavigateStyleTool.ImageMouseUp);
            //关闭按钮-单击
            pbClose.Click += new EventHandler(this.CloseForm);
            //取消按钮-鼠标滑过
            lblCancel.MouseEnter += new EventHandler(this.SaveOrCancelMouseEnter);
            lblCancel.MouseLeave += new EventHandler(this.SaveOrCancelMouseLeave);
            lblCancel.MouseDown += new MouseEventHandler(this.SaveOrCancelMouseDown);
            lblCancel.MouseUp += new MouseEventHandler(this.SaveOrCancelMouseUp);
            // Cancel and the close icon share CloseForm, so both send the same message to the main
            // window and dispose the form without saving anything.
            lblCancel.Click += new EventHandler(this.CloseForm);
            //保存按钮-鼠标滑过
            lblSave.MouseEnter += new EventHandler(this.SaveOrCancelMouseEnter);
            lblSave.MouseLeave += new EventHandler(this.SaveOrCancelMouseLeave);
            lblSave.MouseDown += new MouseEventHandler(this.SaveOrCancelMouseDown);
            lblSave.MouseUp += new MouseEventHandler(this.SaveOrCancelMouseUp);
            // Save closes the form itself only when every step succeeds; after a hotkey or
            // persistence failure the form stays open.
            lblSave.Click += new EventHandler(this.Save);
            //测试打印按钮-鼠标滑过
            lblPrintTest.MouseEnter += new EventHandler(this.SaveOrCancelMouseEnter);
            lblPrintTest.MouseLeave += new EventHandler(this.SaveOrCancelMouseLeave);
            lblPrintTest.MouseDown += new MouseEventHandler(this.SaveOrCancelMouseDown);
            lblPrintTest.MouseUp += new MouseEventHandler(this.SaveOrCancelMouseUp);
            // The test-print label reuses the save/cancel hover handlers; its Tag "save" gives it
            // the green color set.
            lblPrintTest.Click += new EventHandler(this.PrintTest);
            // Click fires only on user interaction, so InitData setting Checked in code does not
            // open the file dialog.
            cbNoticeImg.Click += new EventHandler(this.AdImageClick);
            //页签点击事件
            lblNav1.Click += new EventHandler(this.MenuClickEvent);
            lblNav2.Click += new EventHandler(this.MenuClickEvent);
            //快捷键设置事件
            txtQuickKey.KeyDown += new KeyEventHandler(this.QuickKeyKeyDown);
            // Both hotkey boxes share one pair of handlers. KeyDown builds a display string from
            // the pressed combination, and KeyUp clears it if it ends on a modifier only.
            txtQuickKey.KeyUp += new KeyEventHandler(this.QuickKeyKeyUp);
            txtScreenBossKey.KeyDown += new KeyEventHandler(this.QuickKeyKeyDown);
            txtScreenBossKey.KeyUp += new KeyEventHandler(this.QuickKeyKeyUp);
            lblEditPrintTemplet.Click += (sender, e) =>
            {
                // Opens the template editor modally and on top. The designer creates this label
                // hidden, so this handler runs only if the label is made visible.
                new PrintTempletFrm() { TopMost = true }.ShowDialog();
            };

            cbPrintLine.Click += new EventHandler(this.cbPrintLine_Click);
            // Second Load handler; it runs after the FormLoad handler attached inside
            // InitializeComponent.
            this.Load += SettingFrm_Load;
        }

        /// <summary>
        /// 显示窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingFrm_Load(object sender, EventArgs e)
        {
            // Sends the main window message 1133 with both parameters 0 each time the dialog
            // loads.
            SetOpaqueLayerFrmShow(_mainHandle);
        }

        /// <summary>
        /// 如果显示窗口，则让主窗口隐藏的方法
        /// </summary>
        /// <param name="handle"></param>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            // Message 1133 with 1 in both parameters. CloseForm calls this, so every close path
            // reaches it before the form is disposed.
            Win32Utils.SendMessage(handle, 1133, 1, 1);
        }

        /// <summary>
        /// 如果关闭显示窗口，则让主窗口显示的方法
        /// </summary>
        /// <param name="handle"></param>
        public static void SetOpaqueLayerFrmShow(IntPtr handle)
        {
            // Same message number with both parameters 0, called from SettingFrm_Load. Being
            // public and static, it can be used with any handle.
            Win32Utils.SendMessage(handle, 1133, 0, 0);
        }

        /// <summary>
        /// 保存或取消按钮鼠标滑过
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrCancelMouseEnter(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Tag "save" (Save and Test print) picks the green family and any other Tag (Cancel)
            // the grey family; hovering lightens to 58,178,36 or 133,133,133. Every control wired
            // to these four handlers needs a non-null Tag, since ToString is called on it.
            control.BackColor = control.Tag.ToString() == "save" ? Color.FromArgb(58, 178, 36) : Color.FromArgb(133, 133, 133);
        }

        /// <summary>
        /// 保存或取消按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrCancelMouseLeave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Leaving restores the designer's resting colors: 52,162,32 for save-tagged labels and
            // 106,106,106 for Cancel.
            control.BackColor = control.Tag.ToString() == "save" ? Color.FromArgb(52, 162, 32) : Color.FromArgb(106, 106, 106);
        }

        /// <summary>
        /// 保存或取消按钮鼠标按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrCancelMouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            // Pressing darkens the green to 45,134,29; Cancel's pressed color equals its resting
            // grey.
            control.BackColor = control.Tag.ToString() == "save" ? Color.FromArgb(45, 134, 29) : Color.FromArgb(106, 106, 106);
        }

        /// <summary>
        /// 保存或取消按钮鼠标弹起
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveOrCancelMouseUp(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            // Release returns green labels to their resting color. Cancel instead goes to 85,85,85
            // until MouseLeave restores 106,106,106.
            control.BackColor = control.Tag.ToString() == "save" ? Color.FromArgb(52, 162, 32) : Color.FromArgb(85, 85, 85);
        }

        /// <summary>
        /// Menu页签点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuClickEvent(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            // Tag "1" is the program-settings tab, and any other Tag is treated as the print tab.
            // The active tab's underline becomes 2 px green and the other 1 px silver.
            if (control.Tag.ToString().Equals("1")) //程序设置
            {
                lblProgameSet.BackColor = Color.FromArgb(57, 171, 35);
                lblPrintSet.BackColor = Color.Silver;
                lblPrintSet.Height = 1;
                lblProgameSet.Height = 2;
            }
            else //打印设置
            {
                lblProgameSet.Height = 1;
                lblPrintSet.Height = 2;
                lblProgameSet.BackColor = Color.Silver;
                lblPrintSet.BackColor = Color.FromArgb(57, 171, 35);
            }
            // Tags are 1-based while panel indices are 0-based: Tag "2" gives Convert.ToInt16("2")
            // - 1 = 1, which shows the second panel.
            ContentPanelStatusChange(Convert.ToInt16(control.Tag) - 1); //面板变更
        }

        /// <summary>
        /// 面板变更方法
        /// </summary>
        /// <param name="panelIndex"></param>
        private void ContentPanelStatusChange(int panelIndex)
        {
            // With searchAllChildren false, Find looks only at the container's direct children
            // named "plContent", which after InitStyle are the two content panels. Ordering by Tag
            // ("1" before "2") maps index 0 to plContent1 and 1 to plContent2. Without the
            // renaming the array would be empty and the indexing below would throw.
            Control[] controls = plContentContainer.Controls.Find("plContent", false).OrderBy(item => item.Tag).ToArray();
            foreach (Control item in controls)
            {
                item.Visible = false;
            }
            // Hiding all panels and then showing one keeps exactly one visible, since both are
            // docked Fill in the same container.
            controls[panelIndex].Visible = true;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormLoad(object sender, EventArgs e)
        {
            // Reached through the Load handler set in InitializeComponent.
            InitData();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Installed printers are appended after the two designer items, so "关闭打印功能" stays at
            // index 0 and "LPT1" at index 1. This has to happen before the saved PrintName is
            // selected below, or an installed printer's name would not be among the items.
            InitSystemPrinter(); //初始化打印机
            //初始化程序配置信息
            var programConfig = GlobalCacheService.Instance.ProgramConfig;
            if (programConfig != null)
            {
                txtKey.Text = programConfig.Key;
                txtSecKey.Text = programConfig.SecretKey;
                txtLfKey.Text = programConfig.LfKey;
                txtLfSecKey.Text = programConfig.LfSecretKey;
                // An empty saved timeout falls back to "30", the first item of cbTimeOut.
                cbTimeOut.SelectedItem = string.IsNullOrEmpty(programConfig.TimeOut) ? "30" : programConfig.TimeOut;
                cbIsTopMost.Checked = programConfig.IsTop;
                cbIsStartMin.Checked = programConfig.IsStartMin;
                cbIsSuperficialForm.Checked = programConfig.IsShowSuperficialForm;
                cbIsAnotherScreen.Checked = programConfig.IsAnotherScreen;
                txtQuickKey.Text = programConfig.BossKey;
                txtScreenBossKey.Text = programConfig.ScreenBossKey;
                txtXYWH.Text = programConfig.XYWH;
                cbIsAutoStart.Checked = programConfig.IsAutoStart;
                // OcrType is used directly as an index into the three recognition types, so it
                // must lie between 0 and 2, or be -1 for no selection.
                cbFontLibType.SelectedIndex = programConfig.OcrType;
            }
            //初始化打印配置信息
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            if (printConfig != null)
            {
                // Selecting by value works only if the saved name exactly matches an item, either
                // a designer entry or an installed printer added above.
                cbPrinter.SelectedItem = printConfig.PrintName;
                cbCustomer.Checked = printConfig.IsCustomer;
                cbShoper.Checked = printConfig.IsShoper;
                cbCode.Checked = printConfig.IsQrCode;
                cbLogo.Checked = printConfig.IsLogo;
                cbNotice.Checked = printConfig.IsFootAd;
                txtNotice.Text = printConfig.AdContent;
                cbPrintLine.Checked = printConfig.IsPrintNullLine;
                cbPrintLineNum.SelectedItem = string.IsNullOrEmpty(printConfig.PrintNullNum) ? "1" : printConfig.PrintNullNum;
                // The blank-line count and its two labels are shown only while the blank-line
                // option is checked, matching what cbPrintLine_Click does on later clicks.
                lblPrintLine1.Visible = lblPrintLine2.Visible = cbPrintLineNum.Visible = cbPrintLine.Checked;
                cbPrintHeader.Checked = printConfig.IsPrintHeader;
                txtPrintHeader.Text = printConfig.PrintHeaderContent;
                //商家广告图片
                if (!string.IsNullOrEmpty(printConfig.AdImage) && File.Exists(printConfig.AdImage))
                {
                    // The saved ad image is restored only if its file still exists. Otherwise the
                    // option is unchecked and the preview cleared, so a moved file drops the
                    // setting at the next save.
                    cbNoticeImg.Checked = true;
                    pbNoticeImg.ImageLocation = printConfig.AdImage;
                }
                else
                {
                    cbNoticeImg.Checked = false;
                    pbNoticeImg.ImageLocation = string.Empty;
                }
            }
            //控制授权配置
            List<UserPowerInfo> power = GlobalCacheService.Instance.Session.Rule_list;
            if (power != null && power.Count > 0)
            {
                // A key the rule list lacks locks nothing, as an empty list does. A value of 0 for
                // 18 or 17 locks the matching key fields.
                var Rule_payKey = power.FirstOrDefault(t => t.Key == 18);
                if (Rule_payKey != null && Rule_payKey.Value == 0)
                {
                    // Disabling is the only restriction applied here; Save still reads these
                    // boxes, which keep the values loaded above.
                    txtKey.Enabled = false;
                    txtSecKey.Enabled = false;
                }
                var Rule_lfKey = power.FirstOrDefault(t => t.Key == 17);
                if (Rule_lfKey != null && Rule_lfKey.Value == 0)
                {
                    txtLfKey.Enabled = false;
                    txtLfSecKey.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 初始化系统打印机
        /// </summary>
        private void InitSystemPrinter()
        {
            try
            {
                PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
                // Three printer names are excluded by exact, case-sensitive comparison; every
                // other installed printer is offered.
                var itemPrinters = printers.Cast<string>().Where(printer => printer != "Fax" && printer != "Microsoft XPS Document Writer" && printer != "PDF-XChange 3.0");
                foreach (var item in itemPrinters)
                {
                    cbPrinter.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // If enumeration fails, the error is logged and the combo keeps only its two
                // designer items.
                LogUtil.ErrorLog("加载打印机异常", ex);
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseForm(object sender, EventArgs e)
        {
            SetOpaqueLayerFrmHide(_mainHandle);
            // Disposing the form also closes it, so showing the settings again needs a new
            // SettingFrm, which loads its data afresh.
            Dispose();
        }

        private void plContentContainer_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// 保存系统配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save(object sender, EventArgs e)
        {
            var config = GlobalCacheService.Instance.ProgramConfig;
            // Changing either Lf key, compared against the trimmed text, empties OnlineOrderItem
            // and OrderItem in the local database. For example, a stored "abc" and a box holding "
            // abc " compare equal, so nothing is cleared. This runs before the hotkey checks, so
            // the tables are already emptied even if Save returns early below.
            if (!config.LfKey.Equals(txtLfKey.Text.Trim()) || !config.LfSecretKey.Equals(txtLfSecKey.Text.Trim()))
            {
                ClientDBService clientDBService = new ClientDBService(new ClientDBRepository());
                clientDBService.ClearTableData("OnlineOrderItem");
                clientDBService.ClearTableData("OrderItem");
            }

            // From here the cached ProgramConfig object is changed in place; nothing reaches disk
            // until SaveConfig below.
            config.Key = txtKey.Text.Trim();
            config.SecretKey = txtSecKey.Text.Trim();
            config.LfKey = txtLfKey.Text.Trim();
            config.LfSecretKey = txtLfSecKey.Text.Trim();
            // Relies on a selected timeout; InitData selects "30" when none is stored.
            config.TimeOut = cbTimeOut.SelectedItem.ToString().Trim();
            config.IsTop = cbIsTopMost.Checked;
            config.IsStartMin = cbIsStartMin.Checked;
            config.IsShowSuperficialForm = cbIsSuperficialForm.Checked;
            config.IsAnotherScreen = cbIsAnotherScreen.Checked;
            config.IsAutoStart = cbIsAutoStart.Checked;
            config.OcrType = cbFontLibType.SelectedIndex;
            //快捷键处理
            if (!string.IsNullOrEmpty(txtQuickKey.Text) && txtQuickKey.Text != config.BossKey)
            {
                //注销原来老的快捷键
                HotKeysUtil.UnregHotKey(_mainHandle, (int)HotKeysEnum.Boss);
                uint[] hotKeyValue = HotKeysUtil.StringToHotKey(txtQuickKey.Text);
                // The old Boss hotkey is unregistered before the new one is tried. On failure the
                // method returns with the previous key already released, the earlier fields
                // changed only in memory, and neither config file written.
                if (!HotKeysUtil.RegHotKey(_mainHandle, hotKeyValue[0], hotKeyValue[1], (int)HotKeysEnum.Boss))
                {
                    MessageBox.Show("新软件快捷键注册失败,请更换热键!");
                    return;
                }
                // BossKey changes only after the new key registers, so a failed attempt keeps the
                // old string in the config.
                config.BossKey = txtQuickKey.Text;
            }
            //屏幕快捷键处理
            if (!string.IsNullOrEmpty(txtScreenBossKey.Text) && txtScreenBossKey.Text != config.ScreenBossKey)
            {
                // Same unregister, convert and register sequence for the screen-capture hotkey,
                // under its own HotKeysEnum member.
                HotKeysUtil.UnregHotKey(_mainHandle, (int)HotKeysEnum.ScreenBoss);
                uint[] hotKeyValue = HotKeysUtil.StringToHotKey(txtScreenBossKey.Text);
                if (!HotKeysUtil.RegHotKey(_mainHandle, hotKeyValue[0], hotKeyValue[1], (int)HotKeysEnum.ScreenBoss))
                {
                    MessageBox.Show("新屏幕快捷键注册失败,请更换热键!");
                    return;
                }
                config.ScreenBossKey = txtScreenBossKey.Text;
            }
            // The capture rectangle text is stored trimmed, as typed; its format is not checked
            // here.
            config.XYWH = txtXYWH.Text.Trim();

            //打印设置参数保存
            var printConfig = GlobalCacheService.Instance.PrintConfig;
            // The chosen item text is stored as the printer name, including the "关闭打印功能" entry at
            // index 0.
            printConfig.PrintName = cbPrinter.SelectedItem.ToString();
            printConfig.IsCustomer = cbCustomer.Checked;
            printConfig.IsShoper = cbShoper.Checked;
            printConfig.IsQrCode = cbCode.Checked;
            printConfig.IsLogo = cbLogo.Checked;
            printConfig.IsFootAd = cbNotice.Checked;
            printConfig.AdContent = txtNotice.Text;
            // Unchecking the image option stores an empty path rather than keeping the old file
            // name.
            printConfig.AdImage = cbNoticeImg.Checked ? pbNoticeImg.ImageLocation : string.Empty;
            printConfig.IsPrintNullLine = cbPrintLine.Checked;
            // With blank lines off, the count is stored as "0" regardless of what the combo shows.
            printConfig.PrintNullNum = cbPrintLine.Checked ? cbPrintLineNum.SelectedItem.ToString().Trim() : "0";
            printConfig.IsPrintHeader = cbPrintHeader.Checked;
            printConfig.PrintHeaderContent = txtPrintHeader.Text.Trim();
            try
            {
                // Program config is written before print config. An exception here, in the
                // notifications or in closing lands in the catch, which logs it and keeps the form
                // open; SetAutoStart handles its own exceptions.
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.ConfigFile);
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.PrintConfigFile);
                //通知客显窗口显示状态
                _winformNotifyService.NotifyCustomerFrmStatus(_mainHandle, config.IsAnotherScreen ? 1 : 0);
                //通知小窗口显示状态
                _winformNotifyService.NotifyMiniFrmStatus(_mainHandle, config.IsShowSuperficialForm ? 1 : 0);
                //设置开机自布启动
                SetAutoStart(cbIsAutoStart.Checked);
                // Passing through CloseForm sends the close message to the main window and
                // disposes the form.
                CloseForm(sender, e);
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("保存配置异常", ex);
                MessageBox.Show("保存失败!");
            }
        }

        private void cbPrintLine_Click(object sender, EventArgs e)
        {
            CheckBox cbPrintLine = sender as CheckBox;
            if (cbPrintLine != null)
            {
                // Checking shows the count combo and its labels; unchecking hides them without
                // clearing the chosen count.
                lblPrintLine1.Visible = lblPrintLine2.Visible = cbPrintLineNum.Visible = cbPrintLine.Checked;
                if (cbPrintLine.Checked && string.IsNullOrEmpty(cbPrintLineNum.Text.Trim()))
                {
                    // If no count has been chosen yet, index 0 selects "1".
                    cbPrintLineNum.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 测试打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintTest(object sender, EventArgs e)
        {
            try
            {
                string printerName = cbPrinter.SelectedItem.ToString();
                // Index 0 of the printer list is the printing-off entry; testing it only updates
                // the tip text.
                if (printerName == "关闭打印功能")
                {
                    lblPrintTestTip.Text = "提示:请先选择对应打印机";
                    return;
                }
                //构造打印内容
                List<ContentProperty> printTestContents = new List<ContentProperty>()
                {
                    new ContentProperty(){ContentType=ContentTypeEnum.Text,
                    Content="打印机连接测试",
                    Font=new Font("Arial",12, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)
                    },
                    new ContentProperty(){ContentType=ContentTypeEnum.Text,
                    Content=string.Format("当前连接测试打印机：{0}",printerName),
                    Font=new Font("Arial",8, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)
                    },
                    new ContentProperty(){ContentType=ContentTypeEnum.LspLine,
                     Content="-",
                     Font=new Font("Arial",8, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)},
                     new ContentProperty(){ContentType=ContentTypeEnum.Text,
                    Content=string.Format("{0} 测试打印结束",printerName),
                    Font=new Font("Arial",8, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)
                    },
                     new ContentProperty(){ContentType=ContentTypeEnum.Text,
                    Content=string.Format("打印时间：{0}",DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    Font=new Font("Arial",8, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)
                    },
                      new ContentProperty(){ContentType=ContentTypeEnum.LspLine,
                     Content="-",
                     Font=new Font("Arial",8, FontStyle.Regular),
                    Brush=new SolidBrush(Color.Black)}
                };

                try
                {
                    // PrintUtil is built with 252 as given here. The six items print in list
                    // order: two text lines, a separator, two text lines, then a separator.
                    PrintUtil printUtil  = new PrintUtil(252);
                    printUtil.Print(printerName, printTestContents.ToArray());
                    lblPrintTestTip.Text = "提示:测试成功,可以正常使用";
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("测试打印功能异常", ex);
                    lblPrintTestTip.Text = "提示:打印机测试打印异常";
                }
                finally
                {
                    // Runs whether or not printing threw, disposing every Font and SolidBrush
                    // created for the list.
                    printTestContents.ForEach(item => { item.Font.Dispose(); item.Brush.Dispose(); });
                }

            }
            catch (Exception)
            {
                // Any exception outside the inner print try ends in this message.
                MessageBox.Show("提示：您还未安装打印机，你检测电脑配置！", "提示");
            }

        }

        /// <summary>
        /// 商家公告图片选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdImageClick(object sender, EventArgs e)
        {
            // WinForms toggles Checked before raising Click, so Checked already holds the new
            // state here; true means the user has just ticked the box.
            if (cbNoticeImg.Checked)
            {
                System.Windows.Forms.OpenFileDialog file = new OpenFileDialog();
                file.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                file.Filter = " (*.gif, *.jpg,*.jpge,*.png)|*.gif;*.jpg;*.jpge;*.png";
                // Cancelling the dialog reverts the tick and clears the preview, so the option is
                // not left checked without an image.
                if (file.ShowDialog() != DialogResult.OK)
                {
                    cbNoticeImg.Checked = false;
                    pbNoticeImg.ImageLocation = string.Empty;
                    return;
                }
                // The preview loads from the chosen path, and Save stores this ImageLocation as
                // AdImage.
                pbNoticeImg.ImageLocation = file.FileName;
            }
            else
            {
                cbNoticeImg.Checked = false;
                pbNoticeImg.ImageLocation = string.Empty;
            }

        }

        /// <summary>
        /// 快捷键设置按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickKeyKeyDown(object sender, KeyEventArgs e)
        {
            TextBox control = (TextBox)sender; //快捷键文本框控件
            string text = string.Empty;
            // Modifiers are added in a fixed order (Ctrl, Alt, Shift), each followed by " + ", so
            // Ctrl+Shift+K becomes "Ctrl + Shift + K".
            if (e.Modifiers != Keys.None)//带辅助键
            {
                if (e.Control)
                {
                    text += "Ctrl + ";
                }
                if (e.Alt)
                {
                    text += "Alt + ";
                }
                if (e.Shift)
                {
                    text += "Shift + ";
                }
            }
            // 65–90, 48–57 and 0x60–0x69 are the Keys values for A–Z, D0–D9 and NumPad0–NumPad9.
            // They are accepted only with at least one modifier, so a bare letter leaves the text
            // empty. Digits appear by enum name: Ctrl+5 gives "Ctrl + D5".
            if (((e.KeyValue >= 65 && e.KeyValue <= 90) || (e.KeyValue >= 48 && e.KeyValue <= 57) || (e.KeyValue >= 0x60 && e.KeyValue <= 0x69)) && !string.IsNullOrEmpty(text))
            {
                text = text + e.KeyCode;
            }
            // F1–F12 are accepted with or without modifiers: F5 alone gives "F5", and Alt+F5 gives
            // "Alt + F5".
            if (e.KeyValue >= (int)Keys.F1 && e.KeyValue <= (int)Keys.F12)
            {
                text = text + e.KeyCode;
            }
            // The box is overwritten on every key press, so holding Ctrl alone shows "Ctrl + "
            // until KeyUp checks it.
            control.Text = text;
        }

        /// <summary>
        /// 快捷键设置松开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuickKeyKeyUp(object sender, KeyEventArgs e)
        {
            TextBox control = (TextBox)sender; //快捷键文本框控件
            string text = control.Text;
            // Empty or single-character text is cleared.
            if (string.IsNullOrEmpty(text) || text.Length <= 1)
            {
                text = string.Empty;
            }
            else
            {
                // Text ending in " + " has "+" as its second-to-last character. "Ctrl + " (length
                // 7) gives Substring(5,1) = "+" and is cleared; "Ctrl + A" gives " " and is kept;
                // "F5" gives "F" and is kept.
                if (text.Substring(text.Length - 2, 1) == "+")
                {
                    text = string.Empty;
                }
            }
            control.Text = text;
        }

        /// <summary>
        /// 设置开机自动启动
        /// </summary>
        /// <param name="isAutoStart"></param>
        private void SetAutoStart(bool isAutoStart = false)
        {
            try
            {
                string path = System.Windows.Forms.Application.ExecutablePath;//获取启动路径
                string name = System.Windows.Forms.Application.ProductName;//获取程序名称
                // Uses the Run key under HKEY_LOCAL_MACHINE, with a value named after the product
                // name whose data is the executable path. Registry key names are case-insensitive,
                // so both spellings of the path below refer to the same key.
                if (!isAutoStart)
                {
                    //取消开机启动，则删除注册表项
                    RegistryKey r = Registry.LocalMachine;
                    // Removal deletes the value only when it exists. Any exception, such as from a
                    // missing key or insufficient rights, is caught below and ignored, and Save
                    // continues.
                    RegistryKey rw = r.OpenSubKey("Software\\microsoft\\windows\\currentversion\\run", true);
                    object o = rw.GetValue(name);
                    if (o != null)
                    {
                        rw.DeleteValue(name);
                    }
                    rw.Close();
                }
                else
                {
                    string SystemRunName = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run";//软件在注册表中开机启动的项
                    RegistryKey opened_Key = Registry.LocalMachine.OpenSubKey(SystemRunName, true);
                    if (opened_Key == null)
                    {
                        // When enabling, a missing Run key is created before the value is set.
                        opened_Key = Registry.LocalMachine.CreateSubKey(SystemRunName);//如果该项不存在就创建
                    }
                    if (opened_Key != null)
                    {
                        opened_Key.SetValue(name, path);
                    }
                    opened_Key?.Close();//关闭项
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Pointer position within the title panel when the button went down. The panel sits at the
        /// form's top-left, so this is also the offset inside the form.
        /// </summary>
        private Point _mPoint = new Point();

        private void FormMouseDown(object sender, MouseEventArgs e)
        {
            _mPoint.X = e.X;
            _mPoint.Y = e.Y;
        }

        private void FormMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Point mouseSet = Control.MousePosition;
                // Subtracting the grab offset from the screen position keeps the grabbed point
                // under the cursor: grabbed at (100,20) with the cursor at screen (600,300), the
                // form moves to (500,280). Only a held left button drags.
                mouseSet.Offset(-_mPoint.X, -_mPoint.Y);
                Location = mouseSet;
            }
        }
    }
}
