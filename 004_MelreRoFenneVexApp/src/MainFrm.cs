/*
 * The main window. It lists the configured plugins as buttons on the left, and its content area
 * shows one page at a time: an embedded plugin form, a load-failure label, or a plugin market
 * fetched in the background. Plugin assemblies are loaded from bytes under PlugIns\<name>. Each
 * plugin's form is created once and cached by name, and _currentName (null for the market) decides
 * which button is highlighted and which newly loaded form stays visible. Other windows drive this
 * one through custom window messages for navigation changes, a counted overlay, the customer
 * display and the mini window. Two registered hotkeys hide or restore the window and capture a
 * screen region. Data that does not fit in a message, such as the plugin name to update or the
 * customer display text, is read from GlobalCacheService.Instance.TemporaryObject when the message
 * arrives.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.App.UControl;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 主窗体：左侧导航（插件、插件市场、设置），右侧内容区嵌入插件窗体
    /// </summary>
    public class MainFrm : Form, IAppContext, IPluginFormHolder
    {
        #region 消息
        /// <summary>
        /// 客显窗口显示状态 wParam 1显示 0隐藏
        /// </summary>
        private const int WM_CUSTOMER_STATUS = 1127;
        /// <summary>
        /// 客显窗口Action wParam 0空闲 1显示二维码 2成功 3超时 4取消
        /// </summary>
        private const int WM_CUSTOMER_ACTION = 1128;
        /// <summary>
        /// 悬浮窗显示状态 wParam 1显示 0隐藏
        /// </summary>
        private const int WM_MINI_STATUS = 1129;
        /// <summary>
        /// 导航更新 wParam 1安装 2卸载 3更新
        /// </summary>
        private const int WM_UPDATE_NAVIGATE = 1130;
        /// <summary>
        /// 遮罩层 0,0显示 1,1隐藏
        /// </summary>
        private const int WM_USER_SHOWOPAQUELAYER = 1133;
        /// <summary>
        /// For this message, wParam carries the id given at registration, which here is a
        /// HotKeysEnum value.
        /// </summary>
        private const int WM_HOTKEY = 0x0312;
        #endregion

        private static readonly Color NavBackColor = Color.FromArgb(48, 56, 65);
        private static readonly Color NavActiveColor = Color.FromArgb(50, 150, 28);

        /// <summary>
        /// 已创建的插件窗体，键为Navigate.Name
        /// </summary>
        private readonly IDictionary<string, Form> _pluginForms = new Dictionary<string, Form>();
        /// <summary>
        /// 导航图标 [normal, active]，键为Navigate.Name
        /// </summary>
        private readonly Dictionary<string, Image[]> _navImages = new Dictionary<string, Image[]>();
        private readonly IPlugInService _plugInService;
        /// <summary>
        /// This field is set in OnHandleCreated, so MainHandle can be read without touching Handle,
        /// which would create the handle if it did not exist yet.
        /// </summary>
        private IntPtr _mainHandle;
        /// <summary>
        /// 当前显示的插件名，null为插件市场
        /// </summary>
        private string _currentName;
        /// <summary>
        /// Counts overlay show requests not yet matched by a hide; the overlay is hidden only when
        /// the count returns to zero.
        /// </summary>
        private int _opaqueLayerCount;
        private OpaqueLayerFrm _opaqueLayerFrm;
        private CustomerFrm _customerFrm;
        private MiniFrm _miniFrm;

        private FlowLayoutPanel flpNavigate;
        private Button btnMarket;
        private Button btnSetting;
        private Panel plContent;
        private Panel plMarket;
        private Label lblMarketTip;
        private FlowLayoutPanel flpPlugIns;
        private Label lblPageTip;

        public MainFrm()
        {
            InitializeComponent();
            _plugInService = new PlugInService(new PlugInRepository(new CommonResultRepository()));

            var config = GlobalCacheService.Instance.ProgramConfig;
            var shopConfig = GlobalCacheService.Instance.ShopConfig;
            Text = shopConfig != null && !string.IsNullOrEmpty(shopConfig.ShopName) ? "商家助手 - " + shopConfig.ShopName : "商家助手";
            // These are applied in the constructor, so the window first appears topmost or
            // minimized as configured.
            TopMost = config.IsTop;
            if (config.IsStartMin)
            {
                WindowState = FormWindowState.Minimized;
            }

            btnMarket.Click += (sender, e) => ShowMarket();
            btnSetting.Click += (sender, e) => new SettingFrm(Handle) { TopMost = true }.ShowDialog();
            Load += MainFrm_Load;
            FormClosed += MainFrm_FormClosed;
        }

        #region IAppContext / IPluginFormHolder
        /// <summary>
        /// 主窗体句柄
        /// </summary>
        public IntPtr MainHandle
        {
            get { return _mainHandle; }
        }

        /// <summary>
        /// 已创建的插件窗体，键为插件名
        /// </summary>
        public IDictionary<string, Form> GetPluginForms()
        {
            return _pluginForms;
        }
        #endregion

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            _mainHandle = Handle;
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            var config = GlobalCacheService.Instance.ProgramConfig;
            // Hotkeys are registered in Load, once the handle exists. An empty key string skips
            // registration.
            RegHotKey(config.BossKey, HotKeysEnum.Boss);
            RegHotKey(config.ScreenBossKey, HotKeysEnum.ScreenBoss);

            InitNavigate();
            //后台插件启动时创建
            foreach (var navigate in GlobalCacheService.Instance.NavigateConfig.Navigates.Where(n => n.IsDeamon).OrderBy(n => n.Sort))
            {
                // Background plugins are created before any page is shown. Because _currentName is
                // still null here, LoadPlugIn hides each one after its first Show.
                LoadPlugIn(navigate);
            }
            // The plugin with the lowest Sort opens first. If it was already created as a
            // background plugin, ShowPlugIn reuses that form.
            var first = GlobalCacheService.Instance.NavigateConfig.Navigates.OrderBy(n => n.Sort).FirstOrDefault();
            if (first != null)
            {
                ShowPlugIn(first.Name);
            }
            else
            {
                ShowMarket();
            }

            // The mini window and customer display open at startup only when enabled in the
            // config.
            if (config.IsShowSuperficialForm)
            {
                SetMiniFrmStatus(true);
            }
            if (config.IsAnotherScreen)
            {
                SetCustomerFrmStatus(true);
            }
        }

        private void MainFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            HotKeysUtil.UnregHotKey(Handle, (int)HotKeysEnum.Boss);
            HotKeysUtil.UnregHotKey(Handle, (int)HotKeysEnum.ScreenBoss);
            // Plugin forms are disposed and the cache is emptied before the secondary windows are
            // closed.
            foreach (var form in _pluginForms.Values.ToList())
            {
                form.Dispose();
            }
            _pluginForms.Clear();
            foreach (var frm in new Form[] { _customerFrm, _miniFrm, _opaqueLayerFrm })
            {
                if (frm != null && !frm.IsDisposed)
                {
                    frm.Close();
                }
            }
        }

        private void RegHotKey(string hotKey, HotKeysEnum id)
        {
            if (string.IsNullOrEmpty(hotKey))
            {
                return;
            }
            var hotKeyValue = HotKeysUtil.StringToHotKey(hotKey);
            // A false return is only logged, and the window keeps running without that hotkey.
            if (!HotKeysUtil.RegHotKey(Handle, hotKeyValue[0], hotKeyValue[1], (int)id))
            {
                LogUtil.ErrorLog(string.Format("快捷键{0}注册失败", hotKey));
            }
        }

        #region 导航
        /// <summary>
        /// 按Sort重建导航按钮：插件、插件市场、设置
        /// </summary>
        private void InitNavigate()
        {
            flpNavigate.SuspendLayout();
            // Everything except the two fixed buttons is disposed. Those two are re-added after
            // the plugin buttons, so they always stay at the end of the list.
            var oldButtons = flpNavigate.Controls.Cast<Control>().Where(c => c != btnMarket && c != btnSetting).ToList();
            flpNavigate.Controls.Clear();
            foreach (var button in oldButtons)
            {
                button.Dispose();
            }
            // Each rebuild loads fresh bitmaps from disk, so the previous icon pairs are disposed
            // here.
            foreach (var images in _navImages.Values)
            {
                foreach (var image in images.Where(i => i != null))
                {
                    image.Dispose();
                }
            }
            _navImages.Clear();

            foreach (var navigate in GlobalCacheService.Instance.NavigateConfig.Navigates.OrderBy(n => n.Sort))
            {
                var name = navigate.Name;
                // Index 0 holds the normal icon and index 1 the active one. Either can be null
                // when Tag is empty or the file is missing.
                _navImages[name] = new[] { LoadNavImage(navigate, "normal"), LoadNavImage(navigate, "active") };
                var button = CreateNavButton("btnNav_" + name, navigate.ShowName);
                button.Tag = name;
                // name is a local declared inside the loop, so each click handler keeps its own
                // plugin name.
                button.Click += (sender, e) => ShowPlugIn(name);
                flpNavigate.Controls.Add(button);
            }
            flpNavigate.Controls.Add(btnMarket);
            flpNavigate.Controls.Add(btnSetting);
            flpNavigate.ResumeLayout();
            RefreshNavigateStyle();
        }

        /// <summary>
        /// 选中项高亮并显示active图标
        /// </summary>
        private void RefreshNavigateStyle()
        {
            foreach (Button button in flpNavigate.Controls)
            {
                var name = button.Tag as string;
                // The market button is active when _currentName is null, and plugin buttons match
                // it through their Tag. btnSetting has no Tag and is never highlighted.
                var active = button == btnMarket ? _currentName == null : name != null && name == _currentName;
                button.BackColor = active ? NavActiveColor : NavBackColor;
                Image[] images;
                if (name != null && _navImages.TryGetValue(name, out images))
                {
                    // A button without an icon pair keeps its current Image, which is null for
                    // buttons created by CreateNavButton.
                    button.Image = images[active ? 1 : 0];
                }
            }
        }

        private static Button CreateNavButton(string name, string text)
        {
            var button = new Button
            {
                Name = name,
                Text = text,
                Size = new Size(100, 76),
                Margin = new Padding(0),
                FlatStyle = FlatStyle.Flat,
                BackColor = NavBackColor,
                ForeColor = Color.White,
                Cursor = Cursors.Hand,
                TextImageRelation = TextImageRelation.ImageAboveText,
                ImageAlign = ContentAlignment.MiddleCenter,
                TextAlign = ContentAlignment.MiddleCenter,
                TabStop = false
            };
            button.FlatAppearance.BorderSize = 0;
            return button;
        }

        /// <summary>
        /// 读取插件目录下的导航图标（读入内存，不锁定文件）
        /// </summary>
        private static Image LoadNavImage(Navigate navigate, string state)
        {
            if (string.IsNullOrEmpty(navigate.Tag))
            {
                return null;
            }
            // Tag is a format string in which {0} takes the state: a Tag of "icon_{0}.png" gives
            // "icon_normal.png" and "icon_active.png" in the plugin folder.
            var path = Path.Combine(GetPlugInFolder(navigate.Name), string.Format(navigate.Tag, state));
            if (!File.Exists(path))
            {
                return null;
            }
            // Reading all bytes first closes the file before decoding, and the 32x32 Bitmap copy
            // outlives both the stream and the source image.
            using (var stream = new MemoryStream(File.ReadAllBytes(path)))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image, 32, 32);
            }
        }

        private static string GetPlugInFolder(string name)
        {
            return Path.Combine(System.Windows.Forms.Application.StartupPath, "PlugIns", name);
        }

        /// <summary>
        /// 在内容区只显示指定页面
        /// </summary>
        private void ShowPage(Control page)
        {
            foreach (Control control in plContent.Controls)
            {
                if (control != page)
                {
                    control.Visible = false;
                }
            }
            // Every other child of plContent is hidden, so exactly one page is visible, and the
            // navigation highlight is then brought in line with _currentName.
            page.Visible = true;
            page.BringToFront();
            RefreshNavigateStyle();
        }
        #endregion

        #region 插件
        /// <summary>
        /// 显示插件页面，首次显示时创建插件窗体
        /// </summary>
        /// <param name="name">Navigate.Name</param>
        public void ShowPlugIn(string name)
        {
            // An unknown name does nothing, leaving _currentName and the visible page unchanged.
            var navigate = GlobalCacheService.Instance.NavigateConfig.Navigates.FirstOrDefault(n => n.Name == name);
            if (navigate == null)
            {
                return;
            }
            // _currentName is set before LoadPlugIn, so the new form is not hidden after its first
            // Show.
            _currentName = name;
            Form form;
            if (!_pluginForms.TryGetValue(name, out form))
            {
                // A failed load stores nothing in the cache, so the next click tries loading
                // again.
                form = LoadPlugIn(navigate);
            }
            if (form != null)
            {
                ShowPage(form);
            }
            else
            {
                lblPageTip.Text = string.Format("插件“{0}”加载失败", navigate.ShowName);
                ShowPage(lblPageTip);
            }
        }

        /// <summary>
        /// 从PlugIns\Name\Path加载插件（读入字节，不锁定文件），创建插件窗体并嵌入内容区
        /// </summary>
        private Form LoadPlugIn(Navigate navigate)
        {
            try
            {
                var assembly = Assembly.Load(File.ReadAllBytes(Path.Combine(GetPlugInFolder(navigate.Name), navigate.Path)));
                // A matching type is a concrete class implementing IPlugIn whose namespace or full
                // name equals NameSpace. When several types match, the first one from GetTypes is
                // used. If none matches, First throws, the catch logs the error and null is
                // returned.
                var type = assembly.GetTypes().First(t => typeof(IPlugIn).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract
                    && (t.Namespace == navigate.NameSpace || t.FullName == navigate.NameSpace));
                var plugIn = (IPlugIn)Activator.CreateInstance(type);
                // AppContext is set before CreatePlugInForm, so the plugin can already reach
                // MainHandle and the form cache while it builds its form.
                plugIn.AppContext = this;
                Form form = plugIn.CreatePlugInForm();
                // A Form must have TopLevel set to false before it can be added as a child control
                // of plContent.
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.Dock = DockStyle.Fill;
                plContent.Controls.Add(form);
                _pluginForms[navigate.Name] = form;
                //显示一次以触发Load，当前页面之外的再隐藏
                form.Show();
                if (navigate.Name != _currentName)
                {
                    form.Visible = false;
                }
                return form;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(string.Format("加载插件{0}异常", navigate.Name), ex);
                // Callers treat null as a load failure; ShowPlugIn then shows lblPageTip.
                return null;
            }
        }

        private void UnloadPlugIn(string name)
        {
            Form form;
            if (_pluginForms.TryGetValue(name, out form))
            {
                // The entry is removed from the cache before the form is disposed, and disposal
                // also takes the form out of plContent.
                _pluginForms.Remove(name);
                form.Dispose();
            }
        }

        /// <summary>
        /// 插件安装(1)、卸载(2)、更新(3)后刷新导航
        /// </summary>
        private void UpdateNavigate(int action)
        {
            var navigates = GlobalCacheService.Instance.NavigateConfig.Navigates;
            switch (action)
            {
                case 1:
                    // Install rebuilds the buttons first, then creates a form for every navigate
                    // that is not cached yet. This includes plugins whose earlier load failed.
                    InitNavigate();
                    foreach (var navigate in navigates.Where(n => !_pluginForms.ContainsKey(n.Name)).ToList())
                    {
                        LoadPlugIn(navigate);
                    }
                    break;
                case 2:
                    // Uninstall disposes the forms whose names are gone from the config. ToList
                    // snapshots the keys because UnloadPlugIn removes entries during the loop.
                    foreach (var name in _pluginForms.Keys.Where(k => navigates.All(n => n.Name != k)).ToList())
                    {
                        UnloadPlugIn(name);
                    }
                    // If the page on screen belonged to a removed plugin, the market is shown
                    // before the navigation is rebuilt.
                    if (_currentName != null && navigates.All(n => n.Name != _currentName))
                    {
                        ShowMarket();
                    }
                    InitNavigate();
                    break;
                case 3:
                    // For an update, the plugin name comes from TemporaryObject; if it is not a
                    // string or matches no navigate, nothing happens.
                    var updateName = GlobalCacheService.Instance.TemporaryObject as string;
                    var updated = navigates.FirstOrDefault(n => n.Name == updateName);
                    if (updated != null)
                    {
                        // Unloading, rebuilding and reloading reads the assembly bytes from disk
                        // again. ShowPlugIn runs only when the updated plugin is the current page,
                        // because LoadPlugIn hides any form that is not current.
                        UnloadPlugIn(updated.Name);
                        InitNavigate();
                        LoadPlugIn(updated);
                        if (_currentName == updated.Name)
                        {
                            ShowPlugIn(updated.Name);
                        }
                    }
                    break;
            }
        }
        #endregion

        #region 插件市场
        /// <summary>
        /// 显示插件市场，后台获取插件列表后生成插件卡片
        /// </summary>
        public void ShowMarket()
        {
            _currentName = null;
            ShowPage(plMarket);
            // Disposing each old card also removes it from flpPlugIns; ToList avoids changing the
            // collection while enumerating it.
            foreach (var card in flpPlugIns.Controls.Cast<Control>().ToList())
            {
                card.Dispose();
            }
            lblMarketTip.Text = "正在加载插件列表...";
            // The list is fetched off the UI thread, and the continuation runs on a pool thread,
            // so the UI is updated through BeginInvoke. The IsDisposed check stops a closed window
            // from receiving the call.
            Task.Factory.StartNew(() => GetPlugInList()).ContinueWith(t =>
            {
                if (IsDisposed)
                {
                    return;
                }
                BeginInvoke(new Action(() =>
                {
                    // t.Exception holds the AggregateException raised by a failed fetch.
                    if (t.IsFaulted)
                    {
                        LogUtil.ErrorLog("获取插件列表异常", t.Exception);
                        lblMarketTip.Text = "获取插件列表失败!";
                        return;
                    }
                    FillMarket(t.Result);
                }));
            });
        }

        /// <summary>
        /// 获取插件列表并标记安装、更新状态（IsInstall为true表示未安装）
        /// </summary>
        private ResultModel<IList<PlugInModel>> GetPlugInList()
        {
            var result = _plugInService.GetPlugInList();
            if (result.Result == ResultCode.Successed)
            {
                var navigates = GlobalCacheService.Instance.NavigateConfig.Navigates.ToList();
                foreach (var model in result.Data)
                {
                    var navigate = navigates.FirstOrDefault(n => n.Name == model.Name);
                    // IsInstall is true when no navigate has the model's name. IsUpdate is true
                    // for an installed plugin whose version differs; a missing DLL gives a null
                    // version, which differs from any non-null market version.
                    model.IsInstall = navigate == null;
                    model.IsUpdate = navigate != null && model.Version != GetInstalledVersion(navigate);
                }
            }
            return result;
        }

        /// <summary>
        /// 已安装插件DLL的文件版本，没有时取程序集版本
        /// </summary>
        private static string GetInstalledVersion(Navigate navigate)
        {
            var path = Path.Combine(GetPlugInFolder(navigate.Name), navigate.Path);
            if (!File.Exists(path))
            {
                return null;
            }
            var version = FileVersionInfo.GetVersionInfo(path).FileVersion;
            return string.IsNullOrEmpty(version) ? AssemblyName.GetAssemblyName(path).Version.ToString() : version;
        }

        private void FillMarket(ResultModel<IList<PlugInModel>> result)
        {
            if (result.Result != ResultCode.Successed)
            {
                lblMarketTip.Text = string.IsNullOrEmpty(result.Message) ? "获取插件列表失败!" : result.Message;
                return;
            }
            lblMarketTip.Text = string.Format("插件市场（共{0}个插件）", result.Data.Count);
            flpPlugIns.SuspendLayout();
            foreach (var model in result.Data)
            {
                // Each card receives this window's handle, and InitData runs only after
                // PlugInModel has been set.
                var card = new PlugInControl(Handle) { PlugInModel = model, Margin = new Padding(10) };
                card.InitData();
                flpPlugIns.Controls.Add(card);
            }
            flpPlugIns.ResumeLayout();
        }
        #endregion

        #region 消息处理
        protected override void WndProc(ref Message m)
        {
            // The custom messages return without calling base.WndProc; every other message goes to
            // the default handler at the end.
            switch (m.Msg)
            {
                case WM_UPDATE_NAVIGATE:
                    UpdateNavigate(m.WParam.ToInt32());
                    return;
                case WM_USER_SHOWOPAQUELAYER:
                    // Both wParam and lParam equal to 0 means show; any other pair means hide.
                    SetOpaqueLayer(m.WParam.ToInt32() == 0 && m.LParam.ToInt32() == 0);
                    return;
                case WM_CUSTOMER_STATUS:
                    SetCustomerFrmStatus(m.WParam.ToInt32() == 1);
                    return;
                case WM_CUSTOMER_ACTION:
                    if (_customerFrm != null && !_customerFrm.IsDisposed)
                    {
                        // The action's data, "amount,path" for action 1, comes from
                        // TemporaryObject, and a non-string gives null. The message is ignored
                        // while the customer display is closed or has not been created.
                        _customerFrm.SetAction(m.WParam.ToInt32(), GlobalCacheService.Instance.TemporaryObject as string);
                    }
                    return;
                case WM_MINI_STATUS:
                    SetMiniFrmStatus(m.WParam.ToInt32() == 1);
                    return;
                case WM_HOTKEY:
                    if (m.WParam.ToInt32() == (int)HotKeysEnum.Boss)
                    {
                        // The boss key toggles the window: a visible, non-minimized window is
                        // hidden, and a hidden or minimized one is restored and activated.
                        if (Visible && WindowState != FormWindowState.Minimized)
                        {
                            Hide();
                        }
                        else
                        {
                            ShowMainWindow();
                        }
                    }
                    else if (m.WParam.ToInt32() == (int)HotKeysEnum.ScreenBoss)
                    {
                        // Any other hotkey id is consumed without any action.
                        CopyScreen();
                    }
                    return;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// 弹窗打开时显示遮罩，弹窗可嵌套，全部关闭后隐藏
        /// </summary>
        private void SetOpaqueLayer(bool show)
        {
            if (show)
            {
                _opaqueLayerCount++;
                if (_opaqueLayerFrm == null || _opaqueLayerFrm.IsDisposed)
                {
                    _opaqueLayerFrm = new OpaqueLayerFrm();
                }
                // The bounds are reset on every show to cover the client area in screen
                // coordinates, which follows any move or resize since the last show.
                _opaqueLayerFrm.Bounds = RectangleToScreen(ClientRectangle);
                if (!_opaqueLayerFrm.Visible)
                {
                    // Show(this) makes the overlay an owned window of this form, which keeps it
                    // above its owner.
                    _opaqueLayerFrm.Show(this);
                }
            }
            else
            {
                // A hide at zero is ignored, so the count never goes negative.
                if (_opaqueLayerCount > 0)
                {
                    _opaqueLayerCount--;
                }
                //弹窗随后以Dispose关闭，Mono下不会恢复打开弹窗时禁用的窗体，这里恢复（.NET下本就可用，无变化）
                foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f != _opaqueLayerFrm).ToList())
                {
                    form.Enabled = true;
                }
                if (_opaqueLayerCount == 0 && _opaqueLayerFrm != null && !_opaqueLayerFrm.IsDisposed)
                {
                    _opaqueLayerFrm.Hide();
                }
            }
        }

        private void SetCustomerFrmStatus(bool show)
        {
            // The field is reassigned because SetFormStatus returns a new window when the old one
            // was closed.
            _customerFrm = SetFormStatus(_customerFrm, show, () => new CustomerFrm());
        }

        private void SetMiniFrmStatus(bool show)
        {
            // MiniFrm receives ShowMainWindow as a callback for bringing this window back.
            _miniFrm = SetFormStatus(_miniFrm, show, () => new MiniFrm(ShowMainWindow));
        }

        /// <summary>
        /// 显示（已关闭或未创建时新建）或隐藏窗口，返回该窗口
        /// </summary>
        private static T SetFormStatus<T>(T form, bool show, Func<T> create) where T : Form
        {
            if (show)
            {
                // A closed, and therefore disposed, window is recreated rather than reused. Hiding
                // a window that was never created does nothing.
                if (form == null || form.IsDisposed)
                {
                    form = create();
                }
                form.Show();
            }
            else if (form != null && !form.IsDisposed)
            {
                form.Hide();
            }
            return form;
        }

        /// <summary>
        /// 还原并激活主窗口
        /// </summary>
        private void ShowMainWindow()
        {
            // Show comes first, so a window hidden by the boss key reappears before it is restored
            // and activated.
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// 截取XYWH区域的屏幕保存到ScreenPicTarget
        /// </summary>
        private void CopyScreen()
        {
            var xywh = (GlobalCacheService.Instance.ProgramConfig.XYWH ?? string.Empty).Split(',');
            int x, y, w, h;
            // XYWH must be four comma-separated integers with a positive width and height. For
            // example, "0, 0, 800, 600" captures an 800x600 region from the screen's top-left, and
            // any other value silently skips the capture.
            if (xywh.Length != 4 || !int.TryParse(xywh[0].Trim(), out x) || !int.TryParse(xywh[1].Trim(), out y)
                || !int.TryParse(xywh[2].Trim(), out w) || !int.TryParse(xywh[3].Trim(), out h) || w <= 0 || h <= 0)
            {
                return;
            }
            using (var bitmap = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(bitmap))
                {
                    // This copies the screen region starting at x,y into the bitmap at its origin.
                    g.CopyFromScreen(x, y, 0, 0, new Size(w, h));
                }
                // FileMode.Create overwrites any existing file at ScreenPicTarget.
                using (var stream = new FileStream(GlobalCacheService.Instance.ScreenPicTarget, FileMode.Create))
                {
                    bitmap.Save(stream, ImageFormat.Jpeg);
                }
            }
        }
        #endregion

        /// <summary>
        /// plContent is added before flpNavigate, so the left-docked navigation is laid out first
        /// and the content fills the rest of the window.
        /// </summary>
        private void InitializeComponent()
        {
            flpNavigate = new FlowLayoutPanel();
            btnMarket = CreateNavButton("btnMarket", "插件市场");
            btnSetting = CreateNavButton("btnSetting", "设置");
            plContent = new Panel();
            plMarket = new Panel();
            lblMarketTip = new Label();
            flpPlugIns = new FlowLayoutPanel();
            lblPageTip = new Label();
            SuspendLayout();
            // 
            // flpNavigate
            // 
            flpNavigate.Name = "flpNavigate";
            flpNavigate.Dock = DockStyle.Left;
            flpNavigate.Width = 100;
            flpNavigate.FlowDirection = FlowDirection.TopDown;
            flpNavigate.WrapContents = false;
            flpNavigate.AutoScroll = true;
            flpNavigate.BackColor = NavBackColor;
            flpNavigate.Controls.Add(btnMarket);
            flpNavigate.Controls.Add(btnSetting);
            // 
            // lblMarketTip
            // 
            lblMarketTip.Name = "lblMarketTip";
            lblMarketTip.Dock = DockStyle.Top;
            lblMarketTip.Height = 40;
            lblMarketTip.Padding = new Padding(15, 0, 0, 0);
            lblMarketTip.TextAlign = ContentAlignment.MiddleLeft;
            lblMarketTip.Text = "插件市场";
            // 
            // flpPlugIns
            // 
            flpPlugIns.Name = "flpPlugIns";
            flpPlugIns.Dock = DockStyle.Fill;
            flpPlugIns.AutoScroll = true;
            flpPlugIns.Padding = new Padding(5);
            // 
            // plMarket
            // 
            plMarket.Name = "plMarket";
            plMarket.Dock = DockStyle.Fill;
            plMarket.Controls.Add(flpPlugIns);
            plMarket.Controls.Add(lblMarketTip);
            // 
            // lblPageTip
            // 
            lblPageTip.Name = "lblPageTip";
            lblPageTip.Dock = DockStyle.Fill;
            lblPageTip.TextAlign = ContentAlignment.MiddleCenter;
            lblPageTip.Visible = false;
            // 
            // plContent
            // 
            plContent.Name = "plContent";
            plContent.Dock = DockStyle.Fill;
            plContent.BackColor = Color.White;
            plContent.Controls.Add(plMarket);
            plContent.Controls.Add(lblPageTip);
            // 
            // MainFrm
            // 
            Name = "MainFrm";
            Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            ClientSize = new Size(1000, 640);
            MinimumSize = new Size(800, 560);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(plContent);
            Controls.Add(flpNavigate);
            ResumeLayout(false);
        }
    }
}
