/*
 * Shows one group-buying order in a borderless dialog and lets the user verify a voucher code (核销)
 * or print the voucher. Loading starts on Load: an overlay is shown over the main window, the
 * order detail is fetched on a worker task, and each control update is sent back to the UI thread
 * with a synchronous Invoke. The fetched order is kept in _onlineOrderItem, and _isDataFinished
 * keeps the verify and print buttons inactive until the first display finishes. Verifying reads
 * the hidden code column of the selected row, calls the service, then reloads the detail in the
 * background. Closing hides the overlay and disposes the form.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public class GrouponOrderDetailFrm : Form
    {
        #region 私有字段

        private IOnlineOrderService _onlineOrderService;
        private IOnlineOrderClientService _onlineOrderClientService;
        private IAppContext _appContext;

        /// <summary>
        /// Order returned by the last successful detail fetch, which Print sends to PrintVoucher;
        /// it stays null until a fetch returns data.
        /// </summary>
        private OnlineOrderItem _onlineOrderItem;

        /// <summary>
        /// Set by the constructor; only the print path reads it, while both fetches request the
        /// Groupon type directly.
        /// </summary>
        private OnlineOrderTypeEnum _orderType = OnlineOrderTypeEnum.Groupon;
        private string _orderId = string.Empty;

        #endregion

        public GrouponOrderDetailFrm(IAppContext appContext, IOnlineOrderService onlineOrderService,
            IOnlineOrderClientService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
        {
            // Controls must exist before InitStyle and InitEvent touch pnlTitle, pbClose and the
            // buttons.
            InitializeComponent();

            _appContext = appContext;
            _onlineOrderService = onlineOrderService;
            _onlineOrderClientService = onlineOrderLocalService;
            _orderType = orderType;
            _orderId = orderId;

            InitStyle();
            InitEvent();
        }

        #region 界面初始化

        private void InitStyle()
        {
            // Double buffering with full user painting reduces flicker when the borderless form is
            // dragged or resized.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            pnlTitle.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");
            // The Tag holds a file-name pattern; formatted with "normal" it becomes
            // btn_close_normal.png.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
        }

        private void InitEvent()
        {
            // Both the title strip and its caption start a drag, so the form can be moved by
            // either one.
            pnlTitle.MouseDown += DragFromDown;
            lblOrderDetail.MouseDown += DragFromDown;

            pnlTitle.MouseMove += DragFromMove;
            lblOrderDetail.MouseMove += DragFromMove;

            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            pbClose.Click += (sender, args) => { CloseForm(); };

            lblPrint.MouseEnter += Plugin.OnlineOrder.Common.Utils.BtnMouseEnter;
            lblPrint.MouseLeave += Plugin.OnlineOrder.Common.Utils.BtnMouseLeave;
            lblPrint.MouseDown += Plugin.OnlineOrder.Common.Utils.BtnMouseDown;
            lblPrint.MouseUp += Plugin.OnlineOrder.Common.Utils.BtnMouseUp;
            lblPrint.Click += lblPrint_Click;

            lblSave.MouseEnter += Plugin.OnlineOrder.Common.Utils.BtnMouseEnter;
            lblSave.MouseLeave += Plugin.OnlineOrder.Common.Utils.BtnMouseLeave;
            lblSave.MouseDown += Plugin.OnlineOrder.Common.Utils.BtnMouseDown;
            lblSave.MouseUp += Plugin.OnlineOrder.Common.Utils.BtnMouseUp;
            lblSave.Click += Save;

            // Data loading waits for Load so that the window handle exists; the worker's Invoke
            // calls need it.
            Load += ShopOrderDetailFrm_Load;
        }
        #endregion

        private void ShopOrderDetailFrm_Load(object sender, EventArgs e)
        {
            InitData();
        }

        #region 数据处理

        private void InitData()
        {
            // Covers the main window until CloseForm hides the layer again.
            Plugin.OnlineOrder.Common.Utils.SetOpaqueLayerFrmShow(_appContext.MainHandle);
            // The fetch runs off the UI thread, and GetDetailDataInfo posts its results back
            // through InvokeAction. The first continuation runs only on failure. The last one
            // disposes that continuation after it completes or is cancelled.
            Task.Factory.StartNew(() => GetDetailDataInfo(OnlineOrderTypeEnum.Groupon, _orderId))
                .ContinueWith(t =>
                {
                    // Reading Exception marks the task's failure as observed; the failure is shown
                    // to the user.
                    var exception = t.Exception;
                    InvokeAction(() => MessageBox.Show(exception.GetBaseException().Message, "提示"));
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => t.Dispose());
        }

        /// <summary>
        /// Becomes true after the first display and is never reset, so Save and Print do nothing
        /// until the data has been shown once.
        /// </summary>
        private bool _isDataFinished = false;

        /// <summary>
        /// 加载消费者订单详情
        /// </summary>
        private void GetDetailDataInfo(OnlineOrderTypeEnum orderType = OnlineOrderTypeEnum.Retail, string orderId = "")
        {
            // A blank id returns before any service call, so the form stays empty and the buttons
            // stay inactive.
            if (string.IsNullOrWhiteSpace(orderId.Trim()))
            {
                return;
            }

            var rspModel = _onlineOrderService.GetOrderDetail(orderType, orderId);
            // A failed response is reported on the UI thread; Invoke blocks this worker until the
            // message box is dismissed.
            if (rspModel.Result != ResultCode.Success)
            {
                Action action = () =>
                {
                    MessageBox.Show(rspModel.Message, "提示");
                };
                InvokeAction(action);
                return;
            }

            var model = rspModel.Data;
            // A success without data returns quietly and leaves _isDataFinished unchanged.
            if (model == null)
            {
                return;
            }

            //从消费者会员订单中获取数据 
            _onlineOrderItem = model;

            // All label and list updates happen inside this delegate, because controls may only be
            // touched from the thread that created them.
            Action showData = () =>
            {
                lblOrderNum.Text = model.OrderId.Trim();
                lblAddTime.Text = Plugin.OnlineOrder.Common.Utils.ConvertDateTime(model.Time, "", "yyyy-MM-dd HH:mm:ss");
                //用户名+手机号
                lblCustomer.Text = model.TrueName.Trim() + "  " + model.Tel.Trim();
                lblOrderPayStatus.Text = Plugin.OnlineOrder.Common.Utils.GetPayStatus(model.PaId);
                lblGrouponOutTime.Text = Plugin.OnlineOrder.Common.Utils.ConvertDateTime(model.OverTime, "", "yyyy-MM-dd HH:mm:ss");

                // When there are no product lines, the list is left as it was, so a reload that
                // returns none keeps the earlier rows.
                if (model.Info != null && model.Info.Count > 0)
                {
                    SetLivewClear();
                    ShowOrderProductList(model.Info);
                }
                _isDataFinished = true;
            };
            InvokeAction(showData);
        }

        /// <summary>
        /// 清空信息
        /// </summary>
        private void SetLivewClear()
        {
            // ListView.Clear removes the columns as well as the items, which is why
            // ShowOrderProductList rebuilds the columns each time.
            lvDataList.Clear();
        }

        /// <summary>
        /// 显示订单列表信息
        /// </summary>
        /// <param name="info"></param>
        private void ShowOrderProductList(List<Domain.Model.OnlineOrderProduct> info)
        {
            // An image list of 1×25 sets each row height to 25 pixels, the same height as the
            // panel3 label strip used as the header.
            lvDataList.SmallImageList = new ImageList
            {
                ImageSize = new Size(1, 25)
            };
            lvDataList.Scrollable = true;
            // A null list clears the view; an empty list still gets its columns but no rows.
            if (info == null)
            {
                SetLivewClear();
                return;
            }
            lvDataList.Visible = true;
            //设置样式
            lvDataList.GridLines = false;
            lvDataList.FullRowSelect = true;
            lvDataList.View = View.Details;
            lvDataList.Scrollable = true;

            lvDataList.MultiSelect = false;
            // The built-in header is hidden and the labels in panel3 act as headers. The visible
            // column widths are copied from those labels so the two line up (60, 45, 99, 76 and
            // 141 at design size).
            lvDataList.HeaderStyle = ColumnHeaderStyle.None;

            //添加列
            lvDataList.Columns.Clear();
            // The item text holds the product id in a zero-width column, so it stays hidden.
            lvDataList.Columns.Add("ID", 0, HorizontalAlignment.Center);
            lvDataList.Columns.Add("名称", lblNameHead.Width, HorizontalAlignment.Center);
            // A zero-width column holds the verification code, and Save reads it back as
            // SubItems[2]. The column order must therefore stay as listed.
            lvDataList.Columns.Add("核销码", 0, HorizontalAlignment.Center);
            lvDataList.Columns.Add("单价", lblGPriceHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("团购劵密码", lblGPasswordHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("核销状态", lblGStatusHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("核销时间", lblGTimeHead.Width, HorizontalAlignment.Center);

            // BeginUpdate and EndUpdate suspend repainting while the rows are added.
            lvDataList.BeginUpdate();

            //添加数据
            if (info.Any())
            {
                int index = 0;
                foreach (var productItem in info)
                {
                    var tmpItem = new ListViewItem();
                    tmpItem.Text = productItem.Id.ToString();
                    // The name stored in Tag is what lvDataList_MouseMove shows as a tooltip.
                    tmpItem.Tag = productItem.Name;
                    //名称
                    tmpItem.SubItems.Add(productItem.Name);
                    tmpItem.SubItems.Add(productItem.Code);

                    //团购价
                    tmpItem.SubItems.Add(productItem.Price.ToString());
                    //团购劵密码
                    tmpItem.SubItems.Add(productItem.Code.ToString());
                    //核销状态
                    tmpItem.SubItems.Add(productItem.Verify == 0 ? "未核销" : "已核销");
                    //核销时间
                    tmpItem.SubItems.Add(Plugin.OnlineOrder.Common.Utils.ConvertDateTime(productItem.Verify_time, "", "yyyy-MM-dd HH:mm:ss"));

                    // Rows at even positions (first, third and so on) get a light grey background
                    // to stripe the list.
                    if (index % 2 == 0)
                    {
                        tmpItem.BackColor = Color.FromArgb(249, 249, 249);
                    }
                    index++;
                    lvDataList.Items.Add(tmpItem);
                    // This runs on the UI thread inside showData, so each row adds a 5 ms pause;
                    // 20 rows add about 100 ms.
                    Thread.Sleep(5);
                }
            }

            lvDataList.EndUpdate();

        }

        private ListViewItem GetCurrentListSelect()
        {
            var listSelectedIndices = lvDataList.SelectedIndices;
            // Only a single selected row counts. With none selected, null is returned and Save
            // asks the user to choose a row.
            if (listSelectedIndices.Count == 1 && lvDataList.Items.Count >= listSelectedIndices[0])
            {
                return lvDataList.Items[listSelectedIndices[0]];
            }
            return null;
        }

        /// <summary>
        /// 在窗体线程上同步执行Action
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // Control.Invoke waits for the delegate to finish; when called from the UI thread, it
            // runs the delegate directly.
            Invoke(action);
        }

        #endregion

        #region 事件处理

        private void Save(object sender, EventArgs e)
        {
            // Clicks before the first successful display are ignored.
            if (!_isDataFinished)
            {
                return;
            }
            //清空提示
            SetCtrMessage();
            try
            {
                var currentItem = GetCurrentListSelect();
                if (currentItem != null)
                {
                    // SubItems[2] is the hidden code column filled in ShowOrderProductList.
                    var strCode = currentItem.SubItems[2].Text;
                    //验证码
                    var rspModel = _onlineOrderService.VerifyCode(strCode);
                    // On failure, the message is shown and nothing is reloaded.
                    if (rspModel.Result != ResultCode.Success)
                    {
                        MessageBox.Show(rspModel.Message, "提示");
                        return;
                    }

                    // Reloads the detail so the verify-status column shows the change. A failure
                    // here is observed by the continuation but not shown to the user.
                    Task.Factory.StartNew(() => GetDetailDataInfo(OnlineOrderTypeEnum.Groupon, _orderId))
                    .ContinueWith(t =>
                    {
                        var exception = t.Exception;
                    }, TaskContinuationOptions.OnlyOnFaulted)
                    .ContinueWith(t => t.Dispose());

                    // The success message appears at once, while the reload may still be running.
                    SetCtrMessage("提示:操作成功");
                    Plugin.OnlineOrder.Common.Utils.TaskAction(this, () =>
                    {
                        // The form closes only when a caller has assigned ResultAction; otherwise
                        // it stays open and shows the refreshed list.
                        if (ResultAction != null)
                        {
                            CloseForm();
                        }
                    }, 500);
                }
                else
                {
                    SetCtrMessage("提示:请选择核销项！");
                }

            }
            catch (Exception ex)
            {
                // Exceptions from VerifyCode are shown to the user instead of escaping the click
                // handler.
                MessageBox.Show(ex.Message, "提示");
            }
        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            if (!_isDataFinished)
            {
                return;
            }
            // Uses the order from the last successful fetch. A failure appears in lblMsg instead
            // of a message box.
            if (_onlineOrderItem != null)
            {
                var rspModel = _onlineOrderService.PrintVoucher(_onlineOrderItem, _orderType);
                if (rspModel.Result != ResultCode.Success)
                {
                    SetCtrMessage(string.Format("提示：{0}", rspModel.Message));
                }
            }
        }

        private void ShowToolTip(string data, Point point)
        {
            tpMsg.Show(data, lvDataList, point);
        }

        private void HideToolTip()
        {
            tpMsg.Hide(lvDataList);
        }

        /// <summary>
        /// 设置控件提示
        /// </summary>
        /// <param name="msg"></param>
        private void SetCtrMessage(string msg = "")
        {
            lblMsg.Text = msg;
        }

        private void CloseForm()
        {
            // The overlay shown by InitData is hidden before the form is disposed, so the main
            // window is not left covered.
            Plugin.OnlineOrder.Common.Utils.SetOpaqueLayerFrmHide(_appContext.MainHandle);
            // Disposing the form also closes its window.
            Dispose();
        }

        /// <summary>
        /// Callback set by the caller; in this form it only decides whether Save closes the form
        /// after a successful verify.
        /// </summary>
        public Action<DialogResult, int?, decimal?, decimal?> ResultAction;

        private void DragFromDown(object sender, MouseEventArgs e)
        {
            // Stores the grab point inside the clicked control, less one pixel. Example: a press
            // at (100, 10) stores (99, 9).
            _formx = e.X - 1;
            _formy = e.Y - 1;
        }

        /// <summary>
        /// These fields are static, so every instance of this form shares one grab point.
        /// </summary>
        private static int _formx = 0;
        private static int _formy = 0;

        private void lvDataList_MouseMove(object sender, MouseEventArgs e)
        {
            ListView thisLv = (ListView)sender;
            var item = thisLv.Tag;
            if (item != null)
            {
                var _tmpCurItem = (ListViewItem)item;
            }
            // Shows the hovered row's product name (its Tag) as a tooltip, and hides the tooltip
            // when the pointer is not over a row.
            var tmpItem = thisLv.GetItemAt(e.X, e.Y);
            if (tmpItem != null)
            {
                ShowToolTip(tmpItem.Tag.ToString(), new Point(e.X, e.Y));
            }
            else
            {
                HideToolTip();
            }
        }
        private void DragFromMove(object sender, MouseEventArgs e)
        {
            // Only the left button drags. Continuing the example, a cursor at screen (600, 300)
            // puts the form at (501, 291).
            if (e.Button == MouseButtons.Left)
            {
                Left = Cursor.Position.X - _formx;
                Top = Cursor.Position.Y - _formy;
            }
        }
        #endregion

        #region 窗体设计器生成的代码

        private IContainer components = null;
        private Panel pnlTitle;
        private PictureBox pbClose;
        private Label lblOrderDetail;
        private Panel panel1;
        private Label lblPrint;
        private Label lblSave;
        private Panel panel4;
        private Label lblOrderPayStatus;
        private Label lblDcAdrType;
        private Label lblAddTime;
        private Label lblCustomer;
        private Label lblOrderNum;
        private Label label26;
        private Label label27;
        private Label label28;
        private Panel plContent;
        /// <summary>
        /// Product rows; the columns built at run time must stay in step with the header labels in
        /// panel3.
        /// </summary>
        private ListView lvDataList;
        private ColumnHeader ID;
        private ColumnHeader Detail;
        private ColumnHeader SalesPrice;
        private ColumnHeader MemberPrice;
        private Panel panel3;
        /// <summary>
        /// Header labels whose widths size the matching list columns.
        /// </summary>
        private Label lblGPasswordHead;
        private Label lblGPriceHead;
        private Label lblNameHead;
        private Label lblGStatusHead;
        private Label lblGTimeHead;
        private ColumnHeader Num;
        private ColumnHeader TotalPrice;
        private Label lblMsg;
        private Label label1;
        private Label lblGrouponOutTime;
        private Label label2;
        private ToolTip tpMsg;

        /// <summary>
        /// Releases the components container, which owns tpMsg, then lets the base class dispose
        /// the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The six lvDataList columns created here are removed by Clear and
        /// rebuilt at run time by ShowOrderProductList.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlTitle = new Panel();
            this.pbClose = new PictureBox();
            this.lblOrderDetail = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.lblPrint = new Label();
            this.lblSave = new Label();
            this.panel4 = new Panel();
            this.lblGrouponOutTime = new Label();
            this.label1 = new Label();
            this.lblOrderPayStatus = new Label();
            this.lblDcAdrType = new Label();
            this.lblAddTime = new Label();
            this.lblCustomer = new Label();
            this.lblOrderNum = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.plContent = new Panel();
            this.lvDataList = new ListView();
            this.ID = new ColumnHeader();
            this.Detail = new ColumnHeader();
            this.SalesPrice = new ColumnHeader();
            this.MemberPrice = new ColumnHeader();
            this.Num = new ColumnHeader();
            this.TotalPrice = new ColumnHeader();
            this.panel3 = new Panel();
            this.lblGTimeHead = new Label();
            this.lblGStatusHead = new Label();
            this.lblGPasswordHead = new Label();
            this.lblGPriceHead = new Label();
            this.lblNameHead = new Label();
            this.lblMsg = new Label();
            this.tpMsg = new ToolTip(this.components);
            this.pnlTitle.SuspendLayout();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.plContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblOrderDetail);
            this.pnlTitle.Dock = DockStyle.Top;
            this.pnlTitle.Location = new Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new Size(448, 40);
            this.pnlTitle.TabIndex = 10;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.Cursor = Cursors.Hand;
            this.pbClose.Dock = DockStyle.Right;
            this.pbClose.Location = new Point(408, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblOrderDetail
            // 
            this.lblOrderDetail.AutoSize = true;
            this.lblOrderDetail.BackColor = Color.Transparent;
            this.lblOrderDetail.Font = new Font("微软雅黑", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderDetail.ForeColor = Color.White;
            this.lblOrderDetail.Location = new Point(8, 8);
            this.lblOrderDetail.Name = "lblOrderDetail";
            this.lblOrderDetail.Size = new Size(74, 22);
            this.lblOrderDetail.TabIndex = 1;
            this.lblOrderDetail.Text = "订单详情";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblPrint);
            this.panel1.Controls.Add(this.lblSave);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.plContent);
            this.panel1.Location = new Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(453, 401);
            this.panel1.TabIndex = 19;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("微软雅黑", 10.5F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(15, 156);
            this.label2.Name = "label2";
            this.label2.Size = new Size(79, 19);
            this.label2.TabIndex = 37;
            this.label2.Text = "团购劵核销";
            // 
            // lblPrint
            // 
            this.lblPrint.BackColor = Color.FromArgb(52, 162, 32);
            this.lblPrint.Cursor = Cursors.Hand;
            this.lblPrint.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblPrint.ForeColor = Color.White;
            this.lblPrint.Location = new Point(245, 355);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new Size(85, 32);
            this.lblPrint.TabIndex = 36;
            this.lblPrint.Tag = "print";
            this.lblPrint.Text = "打印";
            this.lblPrint.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = Color.FromArgb(52, 162, 32);
            this.lblSave.Cursor = Cursors.Hand;
            this.lblSave.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = Color.White;
            this.lblSave.Location = new Point(105, 355);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new Size(85, 32);
            this.lblSave.TabIndex = 27;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "核 销";
            this.lblSave.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblGrouponOutTime);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.lblOrderPayStatus);
            this.panel4.Controls.Add(this.lblDcAdrType);
            this.panel4.Controls.Add(this.lblAddTime);
            this.panel4.Controls.Add(this.lblCustomer);
            this.panel4.Controls.Add(this.lblOrderNum);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Location = new Point(15, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(390, 144);
            this.panel4.TabIndex = 26;
            // 
            // lblGrouponOutTime
            // 
            this.lblGrouponOutTime.AutoSize = true;
            this.lblGrouponOutTime.Font = new Font("微软雅黑", 9.75F);
            this.lblGrouponOutTime.Location = new Point(128, 117);
            this.lblGrouponOutTime.Name = "lblGrouponOutTime";
            this.lblGrouponOutTime.Size = new Size(69, 19);
            this.lblGrouponOutTime.TabIndex = 37;
            this.lblGrouponOutTime.Text = "               ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("微软雅黑", 9.75F);
            this.label1.Location = new Point(9, 117);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 19);
            this.label1.TabIndex = 36;
            this.label1.Text = "团购劵过期时间：";
            // 
            // lblOrderPayStatus
            // 
            this.lblOrderPayStatus.AutoSize = true;
            this.lblOrderPayStatus.Font = new Font("微软雅黑", 9.75F);
            this.lblOrderPayStatus.Location = new Point(82, 89);
            this.lblOrderPayStatus.Name = "lblOrderPayStatus";
            this.lblOrderPayStatus.Size = new Size(69, 19);
            this.lblOrderPayStatus.TabIndex = 35;
            this.lblOrderPayStatus.Text = "               ";
            // 
            // lblDcAdrType
            // 
            this.lblDcAdrType.AutoSize = true;
            this.lblDcAdrType.Font = new Font("微软雅黑", 9.75F);
            this.lblDcAdrType.Location = new Point(9, 89);
            this.lblDcAdrType.Name = "lblDcAdrType";
            this.lblDcAdrType.Size = new Size(74, 19);
            this.lblDcAdrType.TabIndex = 33;
            this.lblDcAdrType.Text = "支付状态：";
            // 
            // lblAddTime
            // 
            this.lblAddTime.AutoSize = true;
            this.lblAddTime.Font = new Font("微软雅黑", 9.75F);
            this.lblAddTime.Location = new Point(82, 35);
            this.lblAddTime.Name = "lblAddTime";
            this.lblAddTime.Size = new Size(69, 19);
            this.lblAddTime.TabIndex = 30;
            this.lblAddTime.Text = "               ";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new Font("微软雅黑", 9.75F);
            this.lblCustomer.Location = new Point(74, 64);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new Size(69, 19);
            this.lblCustomer.TabIndex = 28;
            this.lblCustomer.Text = "               ";
            // 
            // lblOrderNum
            // 
            this.lblOrderNum.AutoSize = true;
            this.lblOrderNum.Font = new Font("微软雅黑", 9.75F);
            this.lblOrderNum.Location = new Point(82, 8);
            this.lblOrderNum.Name = "lblOrderNum";
            this.lblOrderNum.Size = new Size(69, 19);
            this.lblOrderNum.TabIndex = 27;
            this.lblOrderNum.Text = "               ";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new Font("微软雅黑", 9.75F);
            this.label26.Location = new Point(9, 8);
            this.label26.Name = "label26";
            this.label26.Size = new Size(74, 19);
            this.label26.TabIndex = 22;
            this.label26.Text = "订单编号：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new Font("微软雅黑", 9.75F);
            this.label27.Location = new Point(6, 35);
            this.label27.Name = "label27";
            this.label27.Size = new Size(74, 19);
            this.label27.TabIndex = 23;
            this.label27.Text = "下单时间：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new Font("微软雅黑", 9.75F);
            this.label28.Location = new Point(7, 64);
            this.label28.Name = "label28";
            this.label28.Size = new Size(61, 19);
            this.label28.TabIndex = 24;
            this.label28.Text = "下单人：";
            // 
            // plContent
            // 
            this.plContent.Controls.Add(this.lvDataList);
            this.plContent.Controls.Add(this.panel3);
            this.plContent.Location = new Point(15, 185);
            this.plContent.Name = "plContent";
            this.plContent.Size = new Size(438, 125);
            this.plContent.TabIndex = 22;
            // 
            // lvDataList
            // 
            this.lvDataList.BorderStyle = BorderStyle.None;
            this.lvDataList.Columns.AddRange(new ColumnHeader[] {
            this.ID,
            this.Detail,
            this.SalesPrice,
            this.MemberPrice,
            this.Num,
            this.TotalPrice});
            this.lvDataList.Location = new Point(0, 25);
            this.lvDataList.Name = "lvDataList";
            this.lvDataList.Size = new Size(433, 97);
            this.lvDataList.TabIndex = 1;
            this.lvDataList.UseCompatibleStateImageBehavior = false;
            this.lvDataList.MouseMove += new MouseEventHandler(this.lvDataList_MouseMove);
            // 
            // ID
            // 
            this.ID.Text = "序号";
            this.ID.Width = 0;
            // 
            // Detail
            // 
            this.Detail.Text = "详情规格";
            this.Detail.TextAlign = HorizontalAlignment.Center;
            this.Detail.Width = 80;
            // 
            // SalesPrice
            // 
            this.SalesPrice.Text = "销售价";
            this.SalesPrice.TextAlign = HorizontalAlignment.Center;
            this.SalesPrice.Width = 80;
            // 
            // MemberPrice
            // 
            this.MemberPrice.Text = "会员价";
            this.MemberPrice.TextAlign = HorizontalAlignment.Center;
            this.MemberPrice.Width = 80;
            // 
            // Num
            // 
            this.Num.Text = "数量";
            this.Num.TextAlign = HorizontalAlignment.Center;
            this.Num.Width = 50;
            // 
            // TotalPrice
            // 
            this.TotalPrice.Text = "小计";
            this.TotalPrice.TextAlign = HorizontalAlignment.Center;
            this.TotalPrice.Width = 80;
            // 
            // panel3
            // 
            this.panel3.BackColor = SystemColors.Control;
            this.panel3.Controls.Add(this.lblGTimeHead);
            this.panel3.Controls.Add(this.lblGStatusHead);
            this.panel3.Controls.Add(this.lblGPasswordHead);
            this.panel3.Controls.Add(this.lblGPriceHead);
            this.panel3.Controls.Add(this.lblNameHead);
            this.panel3.Font = new Font("微软雅黑", 9F);
            this.panel3.Location = new Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(433, 25);
            this.panel3.TabIndex = 0;
            // 
            // lblGTimeHead
            // 
            this.lblGTimeHead.Dock = DockStyle.Left;
            this.lblGTimeHead.Location = new Point(280, 0);
            this.lblGTimeHead.Name = "lblGTimeHead";
            this.lblGTimeHead.Size = new Size(141, 25);
            this.lblGTimeHead.TabIndex = 4;
            this.lblGTimeHead.Text = "核销时间";
            this.lblGTimeHead.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGStatusHead
            // 
            this.lblGStatusHead.Dock = DockStyle.Left;
            this.lblGStatusHead.Location = new Point(204, 0);
            this.lblGStatusHead.Name = "lblGStatusHead";
            this.lblGStatusHead.Size = new Size(76, 25);
            this.lblGStatusHead.TabIndex = 3;
            this.lblGStatusHead.Text = "核销状态";
            this.lblGStatusHead.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGPasswordHead
            // 
            this.lblGPasswordHead.Dock = DockStyle.Left;
            this.lblGPasswordHead.Location = new Point(105, 0);
            this.lblGPasswordHead.Name = "lblGPasswordHead";
            this.lblGPasswordHead.Size = new Size(99, 25);
            this.lblGPasswordHead.TabIndex = 2;
            this.lblGPasswordHead.Text = "团购劵核销密码";
            this.lblGPasswordHead.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblGPriceHead
            // 
            this.lblGPriceHead.Dock = DockStyle.Left;
            this.lblGPriceHead.Location = new Point(60, 0);
            this.lblGPriceHead.Name = "lblGPriceHead";
            this.lblGPriceHead.Size = new Size(45, 25);
            this.lblGPriceHead.TabIndex = 1;
            this.lblGPriceHead.Text = "单价";
            this.lblGPriceHead.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblNameHead
            // 
            this.lblNameHead.Dock = DockStyle.Left;
            this.lblNameHead.Location = new Point(0, 0);
            this.lblNameHead.Name = "lblNameHead";
            this.lblNameHead.Size = new Size(60, 25);
            this.lblNameHead.TabIndex = 0;
            this.lblNameHead.Text = "名称";
            this.lblNameHead.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = Color.FromArgb(248, 248, 248);
            this.lblMsg.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(108, 456);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(50, 21);
            this.lblMsg.TabIndex = 40;
            this.lblMsg.Text = "        ";
            // 
            // GrouponOrderDetailFrm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(248, 248, 248);
            this.ClientSize = new Size(448, 497);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new Font("微软雅黑", 9F);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "GrouponOrderDetailFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ShopOrderDetailFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((ISupportInitialize)(this.pbClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.plContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
