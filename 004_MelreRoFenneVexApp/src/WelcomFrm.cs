/*
 * Runs the startup sequence for a borderless splash window. On load, a background task works
 * through numbered steps: it loads the cached configuration and derives a three-part version,
 * refreshes the external updater and offers an application update, loads images, makes sure the
 * local database tables exist, and finally checks the stored key pair against the server. The
 * outcome is reported through DialogResult: Yes after a validated key; No on an exception or a
 * shop response that deserializes to null; Cancel from the cancel button or a close with no
 * result; None when the updater is launched. If the key pair is missing or rejected, the loading
 * panel is swapped for the key-entry panel. SaveKeyClick then writes the typed values into
 * GlobalCacheService and re-enters LoadingTask at step 4. Every UI change from the worker thread
 * goes through InvokeAction.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    public partial class WelcomFrm : Form
    {
        public WelcomFrm()
        {
            // Control events are wired after InitializeComponent, because the controls they attach
            // to are only created there.
            InitializeComponent();

            this.btnSaveKey.Click += new EventHandler(this.SaveKeyClick);
            // Pressing Enter in either text box submits the same way as the save button. The
            // KeyPressEventArgs is passed on as plain EventArgs, and SaveKeyClick does not read
            // its arguments.
            this.txtKey.KeyPress += (sender, e) =>
            {
                if (e.KeyChar == (char)Keys.Return)
                    this.SaveKeyClick(sender, e);
            };
            this.txtSecretKey.KeyPress += (sender, e) =>
            {
                if (e.KeyChar == (char)Keys.Return)
                    this.SaveKeyClick(sender, e);
            };
            this.btnCancel.Click += (sender, args) =>
            {
                // Assigning a DialogResult other than None closes a form shown with ShowDialog, so
                // this both cancels and closes.
                this.DialogResult = DialogResult.Cancel;
            };
            
            // Handles a close by the system menu, Alt+F4 or any other path that set no result.
            // Casting DialogResult to int gives 0 only for DialogResult.None, so such a close is
            // reported to the caller as Cancel instead of None.
            this.Closing += (sender, e) =>
            {
                if (Convert.ToInt32(this.DialogResult) == 0)
                    this.DialogResult = DialogResult.Cancel;
            };
        }

        private void WelcomFrm_Load(object sender, EventArgs e)
        {
            // LoadingTask runs on a pool thread so the splash window keeps painting during network
            // and file work. The first continuation runs only when the task faults and reads
            // t.Exception, which marks the exception as observed. The second continuation runs
            // after the first finishes or is skipped, and disposes that task.
            Task.Factory.StartNew(() => LoadingTask()).ContinueWith(t => { var ex = t.Exception; }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        /// <summary>
        /// The setup argument chooses the first step to run. Each block runs when setup is at or
        /// below its threshold, so the default of 1 runs every step, and 4 skips config, update and
        /// image loading. The database block's threshold is 5, so it runs for every setup value
        /// from 1 to 5, and it runs before the step-4 key check.
        /// </summary>
        private void LoadingTask(int setup = 1)
        {
            try
            {
                //加载配置信息
                if (setup <= 1)
                {
                    // Waits 100 ms before each step and then updates the status label on the UI
                    // thread with the step counter.
                    Thread.Sleep(100);
                    InvokeAction(() =>
                    {
                        lblLoadingStatus.Text = String.Format("正在加载配置信息...(1/4)");
                    });

                    var path = System.Windows.Forms.Application.StartupPath;
                    // Init receives the application folder; the later steps read ProgramConfig
                    // from this same singleton, so this step must run first on a normal start.
                    GlobalCacheService.Instance.Init(path);

                    GlobalCacheService.Instance.Version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    GlobalCacheService.Instance.Version = GlobalCacheService.Instance.Version.Substring(0,
                        GlobalCacheService.Instance.Version.LastIndexOf('.'));
                }

                //检测更新
                if (setup <= 2)
                {
                    Thread.Sleep(100);
                    InvokeAction(() =>
                    {
                        lblLoadingStatus.Text = String.Format("正在检测新版本...(2/4)");
                    });

                    var filePath = System.Windows.Forms.Application.StartupPath;
                    using (var au = new UpdateInfo.AppUpdater())
                    {
                        // Any running AutoUpdater.exe is ended first, then the thread waits 200 ms
                        // before its file is inspected or overwritten.
                        au.KillApp("AutoUpdater.exe");
                        Thread.Sleep(200);
                        var autoUpdaterPath = System.Windows.Forms.Application.StartupPath + @"\AutoUpdater.exe";
                        // The updater is replaced only when the file already exists and its
                        // version string differs from the fixed value. If the file is missing,
                        // nothing is downloaded here. Two files are fetched: the executable, and
                        // an XML file that is saved under the .config name next to it.
                        if (File.Exists(autoUpdaterPath))
                        {
                            var version = au.GetFileVersion(autoUpdaterPath);
                            if (!version.Equals("5.0.0"))
                            {
                                au.DownAutoUpdateFile("https://plugin.updates.example/Download/PCAppFiles/AutoUpdater.exe", filePath + @"\AutoUpdater.exe");
                                au.DownAutoUpdateFile("https://plugin.updates.example/Download/PCAppFiles/AutoUpdater.exe.xml", filePath + @"\AutoUpdater.exe.config");
                            }
                        }
                    }

                    // CheckForUpdate returns true only when the user accepted the update dialog.
                    // In that case the updater is started on the UI thread, DialogResult is set to
                    // None, and the method returns, so the style, database and key steps are
                    // skipped.
                    if (CheckForUpdate())
                    {
                        InvokeAction(() =>
                        {
                            var fileFullName = string.Format(@"{0}\{1}", System.Windows.Forms.Application.StartupPath, "AutoUpdater.exe");
                            System.Diagnostics.Process.Start(fileFullName);
                            this.DialogResult = DialogResult.None;
                        });
                        return;
                    }
                }

                if (setup <= 3)
                {
                    Thread.Sleep(100);
                    InvokeAction(() =>
                    {
                        lblLoadingStatus.Text = String.Format("正在加载样式信息...(3/4)");
                    });

                    // Loads the shared image resources. The status text reports this as step 3 of
                    // 4.
                    ImagesContainer.InitImageContainer();
                }

                if (setup <= 5)
                {
                    // This step shows no status text, so the label still reads step 3 while the
                    // tables are checked.
                    Thread.Sleep(100);

                    UpdateLocalDbInfo();
                }

                if (setup <= 4)
                {
                    Thread.Sleep(100);
                    InvokeAction(() =>
                    {
                        lblLoadingStatus.Text = String.Format("正在获取授权信息...(4/4)");
                    });

                    // If either the key or the secret key is empty, the user must enter them. The
                    // entry panel replaces the loading panel and is filled with whatever is
                    // stored, and the worker ends here. The flow resumes only when SaveKeyClick
                    // starts LoadingTask(4).
                    if (String.IsNullOrEmpty(GlobalCacheService.Instance.ProgramConfig.Key) || String.IsNullOrEmpty(GlobalCacheService.Instance.ProgramConfig.SecretKey))
                    {
                        InvokeAction(() =>
                        {
                            plFirst.Visible = true;
                            txtKey.Focus();
                            plLoad.Visible = false;

                            //读取本地配置信息
                            txtKey.Text = GlobalCacheService.Instance.ProgramConfig.Key;
                            txtSecretKey.Text = GlobalCacheService.Instance.ProgramConfig.SecretKey;
                        });
                        return;
                    }

                    // ValidateKey sets DialogResult on success or failure, except when the server
                    // rejects the key; in that case it reopens the entry panel and leaves the form
                    // open.
                    ValidateKey();
                    // BeginInvoke queues the focus call on the UI thread without making this
                    // worker wait for it.
                    BeginInvoke((Action)(() =>
                    {
                        this.Focus();
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any exception from any step is logged and turned into DialogResult.No, so the
                // caller can tell a startup failure apart from a user cancel.
                LogUtil.ErrorLog("欢迎引导异常", ex);
                this.DialogResult = DialogResult.No;
            }
        }

        /// <summary>
        /// 在控件控制活动上执行操作
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // Invoke is synchronous, so a worker thread waits until the action has finished on the
            // UI thread. This lets callers rely on values set inside the action, such as resultMsg
            // in CheckForUpdate. On the UI thread the action runs directly.
            if (this.InvokeRequired)
                this.Invoke(action);
            else
            {
                action.Invoke();
            }
        }

        /// <summary>
        /// 验证Key
        /// </summary>
        private void ValidateKey()
        {
            // Sends the key pair from ProgramConfig, built into parameters by GetParameters, to
            // the shop-info URL. This call blocks the worker thread until the response arrives.
            var responseBll = new CommonResultRepository();
            var responseModel = responseBll.Request(ServerUrlConfig.GetShopInfoUrl, responseBll.GetParameters(GlobalCacheService.Instance.ProgramConfig.Key, GlobalCacheService.Instance.ProgramConfig.SecretKey));

            // A status other than 1, or empty data, is treated as an invalid key. The entry panel
            // is shown again with an error message and the key text selected so it can be retyped.
            // A null Data would throw at ToString, which reaches LoadingTask's catch and ends with
            // DialogResult.No.
            if (responseModel.Status != 1 || String.IsNullOrEmpty(responseModel.Data.ToString()))
            {
                InvokeAction(() =>
                {
                    lblKeyResult.Text = ("Key/加密Key无效，请点击左上角图标初始化key后再登录");
                    plFirst.Visible = true;
                    plLoad.Visible = false;
                    txtKey.SelectAll();
                });
                return;
            }

            // The response data becomes the cached ShopConfig. If deserialization yields null,
            // startup ends with No and nothing is saved.
            GlobalCacheService.Instance.ShopConfig = JsonHelper.Deserialize<ShopConfig>(responseModel.Data);
            if (GlobalCacheService.Instance.ShopConfig == null)
            {
                this.DialogResult = DialogResult.No;
                return;
            }

            // Configuration is saved only after the server accepted the key pair and the shop data
            // parsed. Keys typed into the entry panel therefore stay in memory only until this
            // point is reached.
            GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.BaseConfig);

            this.DialogResult = DialogResult.Yes;
        }

        private void SaveKeyClick(object sender, EventArgs e)
        {
            // Both fields are required, and each is checked in turn. The first empty one gets the
            // error text and the focus, and nothing is sent to the server.
            if (String.IsNullOrEmpty(txtKey.Text))
            {
                lblKeyResult.Text = "Key不能为空!";
                txtKey.Focus();
                return;
            }
            if (String.IsNullOrEmpty(txtSecretKey.Text))
            {
                lblKeyResult.Text = "Key密钥不能为空!";
                txtSecretKey.Focus();
                return;
            }
            // Switches back to the loading panel before the new check starts, so the entry
            // controls are hidden while the check runs.
            plFirst.Visible = false;
            plLoad.Visible = true;

            // The typed values overwrite the key pair held in memory by GlobalCacheService.
            // ValidateKey reads them from there rather than from the text boxes.
            GlobalCacheService.Instance.ProgramConfig.Key = txtKey.Text;
            GlobalCacheService.Instance.ProgramConfig.SecretKey = txtSecretKey.Text;
            // Restarts loading at step 4. Because of the thresholds in LoadingTask, this runs
            // UpdateLocalDbInfo again and then the key check, on a pool thread so the click
            // handler returns at once.
            Task.Factory.StartNew(() => LoadingTask(4));
        }

        private void UpdateLocalDbInfo()
        {
            // Declares column sets and passes them to ClientDBService, which either creates a
            // table or adds columns to it. This runs on every startup pass, so these calls are
            // made against tables that earlier runs may already have set up.
            var clientDbService = new ClientDBService(new ClientDBRepository());
            var columns = new List<ColumnItem>();

            #region 在线订单

            // Id is the only auto-increment primary key in this table and the only column marked
            // not nullable. Text columns give a length, while numeric columns use a length of 0.
            columns.Add(new ColumnItem { AutoIncrement = true, DefValue = "", IsPrimaryKey = true, IsNull = false, Len = 10, Name = "Id", Type = SqlDbTypeEnum.Int });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "OrderId", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "TotalPrice", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "ActualPrice", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Tel", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Time", Type = SqlDbTypeEnum.Integer });

            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Odate", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Otime", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Num", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "PaId", Type = SqlDbTypeEnum.Integer });

            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Din_Status", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "TrueName", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Sent", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 200, Name = "Address", Type = SqlDbTypeEnum.NvarChar });

            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 500, Name = "Des", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Logistics", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Logisticsid", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Order_Type", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "AddTime", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "TableId", Type = SqlDbTypeEnum.Integer });
            // OnlineOrderItem is created with the 20 columns above. The four columns below are
            // passed separately through AddColumnInfo on the same table.
            clientDbService.CreateTableInfo("OnlineOrderItem", columns);

            columns = new List<ColumnItem>();
            // RoomName is an NvarChar column with a length of 0, unlike the other text columns
            // here, which give an explicit length.
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "RoomName", Type = SqlDbTypeEnum.NvarChar });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Totalqty", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Dc_adr_type", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 50, Name = "TableNo", Type = SqlDbTypeEnum.NvarChar });

            clientDbService.AddColumnInfo("OnlineOrderItem", columns);
            #endregion

            #region 订单统计信息

            // Only adds columns to OrderItem; no table is created in this method for it. The count
            // columns get a default of "0", while the money columns keep an empty default.
            columns = new List<ColumnItem>();
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "CouponDiscount", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "StoreDiscount", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 100, Name = "Dis_Name", Type = SqlDbTypeEnum.Text });

            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "TotalMoney", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "0", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "IsLocal", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "0", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "SuNum", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "SuMoney", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "0", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "FailNum", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "FaliMoney", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "0", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "CancelNum", Type = SqlDbTypeEnum.Integer });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "CancelMoney", Type = SqlDbTypeEnum.Decimal });
            columns.Add(new ColumnItem { AutoIncrement = false, DefValue = "0", IsPrimaryKey = false, IsNull = true, Len = 0, Name = "RefundNum", Type = SqlDbTypeEnum.Integer });
            
            clientDbService.AddColumnInfo("OrderItem", columns);
            #endregion

            #region  订单结算表
            // Settlement gets four system columns and PrintStatus. In between, three payment
            // prefixes each have five states (unpaid, paid, failed, canceled, refunded), and each
            // state has a count and a money column: 3 × 5 × 2 = 30 columns, 35 in all.
            columns = new List<ColumnItem>
            {
                //系统列
                new ColumnItem {AutoIncrement = true, DefValue = string.Empty, IsPrimaryKey = true, IsNull = false, Len = 10, Name = "Id", Type = SqlDbTypeEnum.Int},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 40, Name = "GuidValue", Type = SqlDbTypeEnum.Text},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "StartTime", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "EndTime", Type = SqlDbTypeEnum.Integer},

                //订单统计信息
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_unpaid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_unpaid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_paid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_paid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_failed_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_failed_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_canceled_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_canceled_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_refunded_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "alipay_refunded_money", Type = SqlDbTypeEnum.Decimal},

                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_unpaid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_unpaid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_paid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_paid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_failed_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_failed_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_canceled_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_canceled_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_refunded_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "wxpay_refunded_money", Type = SqlDbTypeEnum.Decimal},

                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_unpaid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_unpaid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_paid_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_paid_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_failed_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_failed_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_canceled_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_canceled_money", Type = SqlDbTypeEnum.Decimal},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_refunded_num", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "bdpay_refunded_money", Type = SqlDbTypeEnum.Decimal},

                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 40, Name = "PrintStatus", Type = SqlDbTypeEnum.Integer}
            };
            clientDbService.CreateTableInfo("Settlement", columns);
            #endregion


            #region  用于存储Vcode核销（验证/使用）记录的表

            // VerifyCode has eight columns: the auto-increment Id plus seven nullable columns, one
            // of them Passtype, which is Text with a length of 50.
            columns = new List<ColumnItem>
            {
                //系统列
                new ColumnItem {AutoIncrement = true, DefValue = string.Empty, IsPrimaryKey = true, IsNull = false, Len = 10, Name = "Id", Type = SqlDbTypeEnum.Int},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name= "Vcode", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Status", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 50, Name = "Passtype", Type = SqlDbTypeEnum.Text},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Usetime", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "SNum", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "FNum", Type = SqlDbTypeEnum.Integer},
                new ColumnItem {AutoIncrement = false, DefValue = string.Empty, IsPrimaryKey = false, IsNull = true, Len = 0, Name = "Num", Type = SqlDbTypeEnum.Integer}
            };
            clientDbService.CreateTableInfo("VerifyCode", columns);

            #endregion
        }

        private bool CheckForUpdate()
        {
            bool isUpdate;
            var resultMsg = false;
            // Checks for an update, then deletes the updater's temporary folder before deciding
            // anything.
            var au = new UpdateInfo.AppUpdater();
            isUpdate = au.CheckForUpdate();
            au.DeleteDir(au.TempPath);

            if (isUpdate)
            {
                // The update dialog must be created and shown on the UI thread. Because
                // InvokeAction waits for the modal dialog to close, resultMsg is final by the time
                // this method returns. If the user chose Yes, any running AutoUpdater.exe is ended
                // so it can be started fresh; for any other choice the method returns false.
                InvokeAction(() =>
                {
                    var frm = new UpdateFrm(au)
                    {
                        TopMost = true
                    };
                    frm.ShowDialog();

                    if (frm.DialogResult == DialogResult.Yes)
                    {
                        au.KillApp("AutoUpdater.exe");
                        resultMsg = true;
                    }
                    frm.Dispose();
                });
            }

            // The updater object is disposed on every path, after the dialog has closed.
            au.Dispose();
            return resultMsg;
        }
    }
}
