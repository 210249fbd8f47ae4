/*
 * Shows one plugin as a small card with its picture, name and version, and lets the user install,
 * update or uninstall it. InitData uses the model's IsInstall and IsUpdate flags to pick which of
 * the overlapping action panels to show. A click hides that panel, shows the busy mask and runs
 * Install or Uninstall on a background task. Those methods write files into, or delete, the
 * plugin's folder under the startup directory, edit and save the cached navigation list, and
 * notify the main window through its handle. Then they use Invoke to swap the panels back on the
 * UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.App.UControl
{
    public class PlugInControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Must be assigned before InitData is called or any link is clicked, because the handlers
        /// and the background work read the model directly.
        /// </summary>
        public Domain.Model.PlugInModel PlugInModel
        {
            get { return _plugInModel; }
            set { _plugInModel = value; }
        }

        /// <summary>
        /// Root for plugin folders: each plugin is stored in PlugIns\&lt;Name&gt; under this
        /// startup directory.
        /// </summary>
        private readonly string _plugInPath = System.Windows.Forms.Application.StartupPath;

        private PlugInModel _plugInModel;

        public PlugInControl(IntPtr mainHandle)
        {
            InitializeComponent();
            _mainHandle = mainHandle;
            _winformNotifyService = new WinformNotifyService();
            InitEvent();
        }

        private IWinformNotifyService _winformNotifyService;
        /// <summary>
        /// Handle of the main window, passed to SettingFrm and to each navigation notification.
        /// </summary>
        private IntPtr _mainHandle;

        private IContainer components;
        private PictureBox pbPlugInImage;
        private Panel plInstallContainer;
        private Label lblInstall;
        private Panel plUninstallContainer;
        private Label lblUninstall;
        private Panel plUpdateContainer;
        private Label lblUninstall2;
        private Label lblUpdate;
        private Panel plPlugInInfoContainer;
        private Label lblPlugInName;
        private Label lblVersion;
        private Label label1;
        /// <summary>
        /// Sits at the same spot as the action panels and is shown while a background operation
        /// runs, so the links stay hidden until it ends.
        /// </summary>
        private Panel plMaskContainer;
        private Label lblMaskTip;

        private void InitEvent()
        {
            lblInstall.Click += (sender, e) =>
            {
                // Installing needs both merchant keys unless the plugin is the cash one. When a
                // key is missing, the install is abandoned whether or not the user opens the
                // settings dialog, so it must be clicked again afterwards.
                if (string.IsNullOrEmpty(GlobalCacheService.Instance.ProgramConfig.LfKey) || string.IsNullOrEmpty(GlobalCacheService.Instance.ProgramConfig.LfSecretKey))
                {
                    //收银插件不需要设置金服key
                    if (_plugInModel.Name != "Cash")
                    {
                        if (MessageBox.Show(this,
                        "安装此插件需要商家KEY与商家加密KEY支持\r\n是否马上填写?", "安装插件提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                        {
                            new SettingFrm(_mainHandle) { TopMost = true }.ShowDialog();
                            return;
                        }
                        return;
                    }
                }
                plInstallContainer.Visible = false;
                plMaskContainer.Visible = true;
                // Runs off the UI thread so the download does not block the window. The panels are
                // switched back through Invoke when it finishes.
                System.Threading.Tasks.Task.Factory.StartNew(() => { Install(true); });
            };

            lblUpdate.Click += (sender, e) =>
            {
                plUpdateContainer.Visible = false;
                plMaskContainer.Visible = true;
                // Install(false) downloads the files again for an already-installed plugin and
                // leaves the navigation list unchanged.
                System.Threading.Tasks.Task.Factory.StartNew(() => { Install(false); });
            };

            lblUninstall.Click += (sender, e) =>
            {
                if (MessageBox.Show(this, "确定卸载此插件", "卸载", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    plUninstallContainer.Visible = false;
                    plMaskContainer.Visible = true;
                    System.Threading.Tasks.Task.Factory.StartNew(() => { Uninstall(false); });
                }
            };

            lblUninstall2.Click += (sender, e) =>
            {
                if (MessageBox.Show(this, "确定卸载此插件", "卸载", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    plUpdateContainer.Visible = false;
                    plMaskContainer.Visible = true;
                    // Passing true makes a failure restore the update panel this link belongs to,
                    // rather than the uninstall panel.
                    System.Threading.Tasks.Task.Factory.StartNew(() => { Uninstall(true); });
                }
            };
        }

        public void InitData()
        {
            if (_plugInModel != null)
            {
                pbPlugInImage.ImageLocation = _plugInModel.DisplayPicture;
                lblPlugInName.Text = _plugInModel.DisplayName;
                lblVersion.Text = _plugInModel.Version;

                // IsInstall true means the install link is offered. Otherwise IsUpdate chooses
                // between the update panel, which also carries an uninstall link, and the plain
                // uninstall panel.
                plInstallContainer.Visible = _plugInModel.IsInstall;
                if (_plugInModel.IsInstall)
                {
                    plUninstallContainer.Visible = false;
                    plUpdateContainer.Visible = false;
                }
                else
                {
                    plUninstallContainer.Visible = !_plugInModel.IsUpdate;
                    plUpdateContainer.Visible = _plugInModel.IsUpdate;
                }
            }
        }

        private void Uninstall(bool onlyUninstall)
        {
            try
            {
                //卸载，就删除掉这个文件夹
                var path = GetPathInside(string.Format("{0}\\PlugIns", _plugInPath), _plugInModel.Name);
                // The recursive delete removes the assembly and both images, and a folder that is
                // already gone is not treated as an error.
                var directoryInfo = new DirectoryInfo(path);
                if (directoryInfo.Exists)
                {
                    directoryInfo.Delete(true);
                }

                // Only the first navigation entry with the plugin's name is removed. The list is
                // then saved and the main window is notified.
                var navigate =
                    GlobalCacheService.Instance.NavigateConfig.Navigates.FirstOrDefault(
                        item => item.Name == _plugInModel.Name);
                if (navigate != null)
                {
                    GlobalCacheService.Instance.NavigateConfig.Navigates.Remove(navigate);
                    GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.Navigate);
                    _winformNotifyService.NotifyUpdateNavigate(_mainHandle, 2);
                }

                // Sets the flag back so the model matches the install panel shown below, and a
                // later InitData shows it too.
                _plugInModel.IsInstall = true;

                Invoke(new Action(() =>
                {
                    plMaskContainer.Visible = false;
                    plInstallContainer.Visible = true;
                    plUninstallContainer.Visible = false;
                    plUpdateContainer.Visible = false;
                }));
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("卸载插件异常", ex);
                // Invoke is needed because this code runs on a background task, not the UI thread.
                Invoke(new Action(() =>
                {
                    MessageBox.Show("卸载插件失败！");
                    plMaskContainer.Visible = false;
                    plUpdateContainer.Visible = onlyUninstall;
                    plUninstallContainer.Visible = !onlyUninstall;
                }));
            }
        }

        /// <summary>
        /// 取得位于指定文件夹之内的完整路径
        /// </summary>
        private static string GetPathInside(string baseFolder, string relative)
        {
            // The base is normalised to end in exactly one separator, so the prefix test cannot
            // match a sibling folder such as PlugInsX. For example, base C:\app\PlugIns with
            // relative Cash gives C:\app\PlugIns\Cash. A relative of ..\x resolves outside the
            // base, and an empty or null relative resolves to the base itself, which is not longer
            // than it, so both throw. Case is ignored in the comparison.
            var basePath = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(basePath, relative ?? string.Empty));
            if (fullPath.Length <= basePath.Length || !fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("插件路径无效: " + relative);
            }
            return fullPath;
        }

        /// <summary>
        /// 获取下载地址
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetDowloadUrl(string url = "")
        {
            // An empty address yields an empty string, so the caller's request becomes just "/"
            // followed by the file name.
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            var port = GlobalCacheService.Instance.ProgramConfig.PlugInServerPort;
            var end = GlobalCacheService.Instance.ProgramConfig.PlugInServerUrl;
            // Everything after the last ".com" is kept as the path and rebased onto the plugin
            // server; if ".com" is absent, the whole address is appended. With no configured
            // server URL, the default host is used with PlugInServerPort, or 80 when that is 0.
            // For example, port 0 and a tail of /files/p give the default host, then ":80", then
            // /files/p.
            var start = url.LastIndexOf(".com", StringComparison.Ordinal);
            var v = start != -1 ? url.Substring(start + 4) : url;
            var z = string.IsNullOrEmpty(end) ? ServerUrlConfig.PlugInServerUrl + ":" + (port == 0 ? 80 : port) : end;
            var downloadUrl = z + v;
            return downloadUrl;
        }

        /// <summary>
        /// 安装插件由插件参数提供
        /// isInstall为true,下载
        /// </summary>
        private void Install(bool isInstall)
        {
            try
            {
                //先创建一个文件夹
                var path = GetPathInside(string.Format("{0}\\PlugIns", _plugInPath), _plugInModel.Name);
                // Each target path is checked to stay inside the plugin folder. Tag is a format
                // string whose {0} becomes normal or active to name the two image files.
                var assemblyPath = GetPathInside(path, _plugInModel.AssymbolName);
                var normalImagePath = GetPathInside(path, string.Format(_plugInModel.Tag, "normal"));
                var activeImagePath = GetPathInside(path, string.Format(_plugInModel.Tag, "active"));
                var directoryInfo = new DirectoryInfo(path);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }
                //根据下载路径下载文件
                var download = HttpWebRequestHelper.Download(string.Format("{0}/{1}", GetDowloadUrl(_plugInModel.DownUrl), _plugInModel.AssymbolName), assemblyPath);
                // A failed assembly download stops before the images or the config are touched,
                // and the folder created above is left in place.
                if (!download)
                {
                    Invoke(new Action(() =>
                    {
                        MessageBox.Show(string.Format("{0}插件出错了!", isInstall ? "安装" : "更新"));
                        plMaskContainer.Visible = false;
                        plInstallContainer.Visible = isInstall;
                        plUpdateContainer.Visible = !isInstall;
                    }));
                    return;
                }
                //根据路径下载选中图片和未选中图片
                using (var responseImage = HttpWebRequestHelper.GetHttpResponseImage(string.Format("{0}/{1}", GetDowloadUrl(_plugInModel.DownUrl), string.Format(_plugInModel.Tag, "normal"))))
                using (var responseImage2 = HttpWebRequestHelper.GetHttpResponseImage(string.Format("{0}/{1}", GetDowloadUrl(_plugInModel.DownUrl), string.Format(_plugInModel.Tag, "active"))))
                {
                    // Both images are fetched before either is saved, and the using blocks dispose
                    // them even if Save throws. Any exception ends up in the catch below.
                    responseImage.Save(normalImagePath);
                    responseImage2.Save(activeImagePath);
                }

                if (isInstall)
                {
                    // New entries go last: with three existing entries, the plugin gets Sort 4.
                    var sort = GlobalCacheService.Instance.NavigateConfig.Navigates.Count + 1;
                    GlobalCacheService.Instance.NavigateConfig.Navigates.Add(new Navigate()
                    {
                        Name = _plugInModel.Name,
                        ShowName = _plugInModel.DisplayName,
                        Description = _plugInModel.Description,
                        NameSpace = _plugInModel.NameSpace,
                        Path = _plugInModel.AssymbolName,
                        Tag = _plugInModel.Tag,
                        Sort = sort,
                        Active = false,
                        IsDeamon = _plugInModel.IsDeamon
                    });
                    GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.Navigate);
                    _winformNotifyService.NotifyUpdateNavigate(_mainHandle, 1);
                }
                else
                {
                    // An update stores the plugin name in the shared TemporaryObject before
                    // notifying the main window, and adds no navigation entry.
                    GlobalCacheService.Instance.TemporaryObject = _plugInModel.Name;
                    _winformNotifyService.NotifyUpdateNavigate(_mainHandle, 3);
                }
                // With both flags cleared, the model is in the installed, up-to-date state, so a
                // later InitData shows the uninstall panel.
                _plugInModel.IsInstall = false;
                _plugInModel.IsUpdate = false;

                Invoke(new Action(() =>
                {
                    plMaskContainer.Visible = false;
                    plInstallContainer.Visible = false;
                    plUninstallContainer.Visible = true;
                    plUpdateContainer.Visible = false;
                }));
            }
            catch (Exception e)
            {
                LogUtil.ErrorLog((isInstall ? "安装" : "更新") + "插件异常", e);
                Invoke(new Action(() =>
                {
                    MessageBox.Show(string.Format("{0}插件出错了!", isInstall ? "安装" : "更新"));
                    plMaskContainer.Visible = false;
                    // Restores the panel that started the operation: install for a new install,
                    // update for an update.
                    plInstallContainer.Visible = isInstall;
                    plUpdateContainer.Visible = !isInstall;
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when disposing, then lets the base control dispose
            // itself and its children.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the card. The install, uninstall, update and mask panels share the same position
        /// and size, and the code switches their visibility so they replace one another.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbPlugInImage = new PictureBox();
            this.plInstallContainer = new Panel();
            this.lblInstall = new Label();
            this.plUninstallContainer = new Panel();
            this.lblUninstall = new Label();
            this.plUpdateContainer = new Panel();
            this.lblUninstall2 = new Label();
            this.lblUpdate = new Label();
            this.plPlugInInfoContainer = new Panel();
            this.lblVersion = new Label();
            this.label1 = new Label();
            this.lblPlugInName = new Label();
            this.plMaskContainer = new Panel();
            this.lblMaskTip = new Label();
            ((ISupportInitialize)(this.pbPlugInImage)).BeginInit();
            this.plInstallContainer.SuspendLayout();
            this.plUninstallContainer.SuspendLayout();
            this.plUpdateContainer.SuspendLayout();
            this.plPlugInInfoContainer.SuspendLayout();
            this.plMaskContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbPlugInImage
            // 
            this.pbPlugInImage.Location = new Point(10, 10);
            this.pbPlugInImage.Margin = new Padding(3, 4, 3, 4);
            this.pbPlugInImage.Name = "pbPlugInImage";
            this.pbPlugInImage.Size = new Size(120, 50);
            this.pbPlugInImage.TabIndex = 0;
            this.pbPlugInImage.TabStop = false;
            // 
            // plInstallContainer
            // 
            this.plInstallContainer.Controls.Add(this.lblInstall);
            this.plInstallContainer.Location = new Point(10, 116);
            this.plInstallContainer.Margin = new Padding(3, 4, 3, 4);
            this.plInstallContainer.Name = "plInstallContainer";
            this.plInstallContainer.Size = new Size(120, 30);
            this.plInstallContainer.TabIndex = 1;
            this.plInstallContainer.Visible = false;
            // 
            // lblInstall
            // 
            this.lblInstall.AutoSize = true;
            this.lblInstall.Cursor = Cursors.Hand;
            this.lblInstall.ForeColor = Color.Blue;
            this.lblInstall.Location = new Point(29, 6);
            this.lblInstall.Name = "lblInstall";
            this.lblInstall.Size = new Size(56, 17);
            this.lblInstall.TabIndex = 0;
            this.lblInstall.Text = "安装插件";
            // 
            // plUninstallContainer
            // 
            this.plUninstallContainer.Controls.Add(this.lblUninstall);
            this.plUninstallContainer.Location = new Point(10, 116);
            this.plUninstallContainer.Margin = new Padding(3, 4, 3, 4);
            this.plUninstallContainer.Name = "plUninstallContainer";
            this.plUninstallContainer.Size = new Size(120, 30);
            this.plUninstallContainer.TabIndex = 2;
            this.plUninstallContainer.Visible = false;
            // 
            // lblUninstall
            // 
            this.lblUninstall.AutoSize = true;
            this.lblUninstall.Cursor = Cursors.Hand;
            this.lblUninstall.ForeColor = Color.Blue;
            this.lblUninstall.Location = new Point(29, 6);
            this.lblUninstall.Name = "lblUninstall";
            this.lblUninstall.Size = new Size(56, 17);
            this.lblUninstall.TabIndex = 0;
            this.lblUninstall.Text = "卸载插件";
            // 
            // plUpdateContainer
            // 
            this.plUpdateContainer.Controls.Add(this.lblUninstall2);
            this.plUpdateContainer.Controls.Add(this.lblUpdate);
            this.plUpdateContainer.Location = new Point(10, 116);
            this.plUpdateContainer.Margin = new Padding(3, 4, 3, 4);
            this.plUpdateContainer.Name = "plUpdateContainer";
            this.plUpdateContainer.Size = new Size(120, 30);
            this.plUpdateContainer.TabIndex = 3;
            this.plUpdateContainer.Visible = false;
            // 
            // lblUninstall2
            // 
            this.lblUninstall2.AutoSize = true;
            this.lblUninstall2.Cursor = Cursors.Hand;
            this.lblUninstall2.ForeColor = Color.Blue;
            this.lblUninstall2.Location = new Point(67, 6);
            this.lblUninstall2.Name = "lblUninstall2";
            this.lblUninstall2.Size = new Size(32, 17);
            this.lblUninstall2.TabIndex = 1;
            this.lblUninstall2.Text = "卸载";
            // 
            // lblUpdate
            // 
            this.lblUpdate.AutoSize = true;
            this.lblUpdate.Cursor = Cursors.Hand;
            this.lblUpdate.ForeColor = Color.Blue;
            this.lblUpdate.Location = new Point(14, 6);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new Size(32, 17);
            this.lblUpdate.TabIndex = 0;
            this.lblUpdate.Text = "更新";
            // 
            // plPlugInInfoContainer
            // 
            this.plPlugInInfoContainer.Controls.Add(this.lblVersion);
            this.plPlugInInfoContainer.Controls.Add(this.label1);
            this.plPlugInInfoContainer.Controls.Add(this.lblPlugInName);
            this.plPlugInInfoContainer.Location = new Point(10, 59);
            this.plPlugInInfoContainer.Margin = new Padding(3, 4, 3, 4);
            this.plPlugInInfoContainer.Name = "plPlugInInfoContainer";
            this.plPlugInInfoContainer.Size = new Size(120, 58);
            this.plPlugInInfoContainer.TabIndex = 4;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(37, 35);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(41, 17);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "v1.2.3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(1, 35);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "版本:";
            // 
            // lblPlugInName
            // 
            this.lblPlugInName.Font = new Font("SimSun", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblPlugInName.Location = new Point(3, 3);
            this.lblPlugInName.Name = "lblPlugInName";
            this.lblPlugInName.Size = new Size(114, 25);
            this.lblPlugInName.TabIndex = 0;
            this.lblPlugInName.Text = "卡券营销";
            this.lblPlugInName.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // plMaskContainer
            // 
            this.plMaskContainer.Controls.Add(this.lblMaskTip);
            this.plMaskContainer.Location = new Point(10, 116);
            this.plMaskContainer.Name = "plMaskContainer";
            this.plMaskContainer.Size = new Size(120, 30);
            this.plMaskContainer.TabIndex = 5;
            this.plMaskContainer.Visible = false;
            // 
            // lblMaskTip
            // 
            this.lblMaskTip.AutoSize = true;
            this.lblMaskTip.ForeColor = Color.Green;
            this.lblMaskTip.Location = new Point(29, 6);
            this.lblMaskTip.Name = "lblMaskTip";
            this.lblMaskTip.Size = new Size(53, 17);
            this.lblMaskTip.TabIndex = 0;
            this.lblMaskTip.Text = "操作中...";
            // 
            // PlugInControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.plPlugInInfoContainer);
            this.Controls.Add(this.pbPlugInImage);
            this.Controls.Add(this.plMaskContainer);
            this.Controls.Add(this.plInstallContainer);
            this.Controls.Add(this.plUpdateContainer);
            this.Controls.Add(this.plUninstallContainer);
            this.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "PlugInControl";
            this.Size = new Size(140, 152);
            ((ISupportInitialize)(this.pbPlugInImage)).EndInit();
            this.plInstallContainer.ResumeLayout(false);
            this.plInstallContainer.PerformLayout();
            this.plUninstallContainer.ResumeLayout(false);
            this.plUninstallContainer.PerformLayout();
            this.plUpdateContainer.ResumeLayout(false);
            this.plUpdateContainer.PerformLayout();
            this.plPlugInInfoContainer.ResumeLayout(false);
            this.plPlugInInfoContainer.PerformLayout();
            this.plMaskContainer.ResumeLayout(false);
            this.plMaskContainer.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
