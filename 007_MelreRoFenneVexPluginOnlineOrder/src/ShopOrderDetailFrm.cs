/*
 * Shows one online shop order in a borderless dialog, lets the user set its shipping state,
 * courier and tracking number, and prints a voucher for it. The constructor stores the services
 * and order key, applies images and wires events. The Load event calls Utils.SetOpaqueLayerFrmShow
 * on the main window, fills the courier list, then fetches the detail on a worker thread and
 * routes every control update back through Invoke. The fetched order stays in _onlineOrderItem,
 * and _isDataFinished turns true only after the form is filled; Save and Print wait on that flag.
 * Save updates the server, then the local client copy, then reports through ResultAction and
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.PluginApi;
using System.Threading.Tasks;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public class ShopOrderDetailFrm : Form
    {
        private IOnlineOrderService _onlineOrderService;
        private IOnlineOrderClientService _onlineOrderClientService;
        private IAppContext _appContext;
        /// <summary>
        /// The default is replaced by the constructor argument; it selects the order kind for the
        /// fetch, save and print calls.
        /// </summary>
        private OnlineOrderTypeEnum _orderType = OnlineOrderTypeEnum.Shop;
        private string _orderId = String.Empty;
        /// <summary>
        /// Set on the worker thread only when the fetch returns a successful, non-null detail; Save
        /// reads PaId, TotalPrice and ActualPrice from it.
        /// </summary>
        private OnlineOrderItem _onlineOrderItem;
        /// <summary>
        /// Called after a successful save with DialogResult.Cancel, the send status (0 or 1), and
        /// the order's total and actual price.
        /// </summary>
        public Action<DialogResult, int?, decimal?, decimal?> ResultAction;
        /// <summary>
        /// Becomes true inside the UI-thread callback after every field is filled. If the load
        /// fails or returns early, Save and Print stay silent no-ops.
        /// </summary>
        private bool _isDataFinished;

        /// <summary>
        /// InitializeComponent must run first because InitStyle and InitEvent use the controls it
        /// creates, including the format string in pbClose.Tag.
        /// </summary>
        public ShopOrderDetailFrm(IAppContext appContext, IOnlineOrderService onlineOrderService, IOnlineOrderClientService onlineOrderLocalService, OnlineOrderTypeEnum orderType, string orderId)
        {
            InitializeComponent();
            _appContext = appContext;
            _onlineOrderService = onlineOrderService;
            _onlineOrderClientService = onlineOrderLocalService;
            _orderType = orderType;
            _orderId = orderId;
            InitStyle();
            InitEvent();
        }

        #region 初始化样式

        private void InitStyle()
        {
            // User painting with double buffering makes the form draw itself off screen before
            // showing it, which reduces flicker.
            this.SetStyle(ControlStyles.UserPaint |
           ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.DoubleBuffer, true);

            pnlTitle.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");
            // The Tag holds a name pattern with {0}; "normal" picks the resting close image.
            pbClose.Image = ImagesContainer.GetImage(string.Format(pbClose.Tag.ToString(), "normal"));
        }
        #endregion

        #region 初始化事件
        private void InitEvent()
        {
            // The title label covers part of the title panel, so both forward to the same drag
            // handlers and either can move the window.
            pnlTitle.MouseDown += DragFromDown;
            lblOrderDetail.MouseDown += DragFromDown;
            pnlTitle.MouseMove += DragFromMove;
            lblOrderDetail.MouseMove += DragFromMove;
            pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
            pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
            pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
            pbClose.Click += (sender, args) => { CloseForm(); };
            lblPrint.MouseEnter += Utils.BtnMouseEnter;
            lblPrint.MouseLeave += Utils.BtnMouseLeave;
            lblPrint.MouseDown += Utils.BtnMouseDown;
            lblPrint.MouseUp += Utils.BtnMouseUp;
            lblPrint.Click += lblPrint_Click;
            lblSave.MouseEnter += Utils.BtnMouseEnter;
            lblSave.MouseLeave += Utils.BtnMouseLeave;
            lblSave.MouseDown += Utils.BtnMouseDown;
            lblSave.MouseUp += Utils.BtnMouseUp;
            lblSave.Click += Save;

            // Loading waits for Load because the window handle must exist before the worker thread
            // can Invoke back onto the form.
            Load += ShopOrderDetailFrm_Load;
        }

 

        #endregion

        #region 事件方法
        private void ShopOrderDetailFrm_Load(object sender, EventArgs e)
        {
            InitData();
        }
        #endregion

        #region 1.初始化数据

        private void InitData()
        {
            // Paired with SetOpaqueLayerFrmHide in CloseForm, which is the only place it is
            // undone.
            Utils.SetOpaqueLayerFrmShow(_appContext.MainHandle);
            // The courier list is filled synchronously, before the fetch starts, so the later
            // selection lookup always finds its items.
            LoadDdLdata();
            // 加载详情
            Task.Factory.StartNew(() => GetDetailDataInfo(_orderType, _orderId)).ContinueWith(t =>
            {
                // Reading Exception marks the fault as observed, so the finalizer does not raise
                // it later as an unobserved task exception; the error is shown to the user.
                var ex = t.Exception;
                // The message box runs on the UI thread. The final continuation receives this
                // fault handler's own task, which is canceled when the fetch succeeds, and
                // disposes it.
                InvokeAction(() => MessageBox.Show(ex.GetBaseException().Message, "提示"));
            }, TaskContinuationOptions.OnlyOnFaulted ).ContinueWith((t)=>t.Dispose());
        }

        /// <summary>
        /// 获取详情数据
        /// </summary>
        private void GetDetailDataInfo(OnlineOrderTypeEnum orderType= OnlineOrderTypeEnum.Shop, string orderId="")
        {
            // An empty or blank id returns without a fetch, so the flag stays false and the
            // buttons stay inert.
            if (string.IsNullOrWhiteSpace(orderId.Trim()))
            {
                return;
            }
            // Runs on a thread-pool thread, so the blocking service call does not freeze the UI.
            var rspModel = _onlineOrderService.GetOrderDetail(orderType, orderId);
            // A failed result is shown and the method stops, leaving the form unfilled and
            // unsaveable.
            if (rspModel.Result != ResultCode.Success)
            {
                InvokeAction(()=> MessageBox.Show(rspModel.Message, "提示"));
                return;
            }

            var model = rspModel.Data;
            if (model == null)
            {
                return;
            }
            // Stored before the Invoke so the Save and Print handlers can use it once the flag is
            // set.
            _onlineOrderItem = model;

            // Invoke is synchronous: the worker waits here until the UI thread has run the whole
            // block.
            InvokeAction(() =>
            {
                lblOrderNum.Text = model.OrderId.Trim();
                lblAddTime.Text = Utils.ConvertDateTime(model.Time, "", "yyyy-MM-dd HH:mm:ss");
                lblCustomer.Text = model.TrueName.Trim() + "  " + model.Tel.Trim();
                lblSendMethod.Text = Utils.GetDcAdrType(model.Dc_adr_type);
                lblRemark.Text = model.Des;
                if (model.Info != null && model.Info.Count > 0)
                {
                    // The total is the sum of the line subtotals alone, without freight or score.
                    // For example, lines of 12.5 and 7 show 19.5. When Info is empty, the totals
                    // and product list keep their designer values.
                    lblTotalMoney.Text =
                        model.Info.Sum(t => Utils.ConvertToType<decimal>(t.SubTotal)).ToString();
                    lblScoreChange.Text = Utils.ConvertToType<decimal>(model.ScoreMoney).ToString();
                    lblFare.Text = Utils.ConvertToType<decimal>(model.Fregiht).ToString();
                    ShowOrderProductList(model.Info);
                }

                if (model.Sent != null)
                {
                    // A Sent of 0 checks "未发货" and 1 checks "已发货". Any other value leaves both
                    // unchecked, and Save then sends 0 because it only tests the Yes button.
                    rbtnStatusNo.Checked = Convert.ToInt32(model.Sent) == 0;
                    rbtnStatusYes.Checked = Convert.ToInt32(model.Sent) == 1;
                }

                lblPayStatus.Text = Utils.GetPayStatus(model.PaId);
                // A courier code that is not in the list selects the "请选择..." placeholder.
                cbSendStatus.SelectedItem = ListItem.FindByValue(cbSendStatus, Utils.ConvertToType<int>(model.ShipCompany).ToString()) ?? cbSendStatus.Items[0];
                tbDeliverNumbers.Text = model.TrackNo;
                // Set last so that saving or printing can only act on a fully shown order.
                _isDataFinished = true;
            });
        }

        /// <summary>
        /// The values "0" to "13" are courier codes. They are matched against the order's
        /// ShipCompany and parsed with int.Parse in Save; "0" is the placeholder. Items are
        /// appended without clearing.
        /// </summary>
        private void LoadDdLdata()
        {
            cbSendStatus.Items.Add(new ListItem("请选择...", "0"));
            cbSendStatus.Items.Add(new ListItem("顺丰", "1"));
            cbSendStatus.Items.Add(new ListItem("申通", "2"));
            cbSendStatus.Items.Add(new ListItem("圆通", "3"));
            cbSendStatus.Items.Add(new ListItem("中通", "4"));
            cbSendStatus.Items.Add(new ListItem("韵达", "5"));
            cbSendStatus.Items.Add(new ListItem("百世汇通", "6"));
            cbSendStatus.Items.Add(new ListItem("天天", "7"));
            cbSendStatus.Items.Add(new ListItem("宅急送", "8"));
            cbSendStatus.Items.Add(new ListItem("EMS", "9"));
            cbSendStatus.Items.Add(new ListItem("邮政包裹", "10"));
            cbSendStatus.Items.Add(new ListItem("德邦", "11"));
            cbSendStatus.Items.Add(new ListItem("华宇", "12"));
            cbSendStatus.Items.Add(new ListItem("速尔", "13"));
        }

        /// <summary>
        /// ListView.Clear removes the columns as well as the rows.
        /// </summary>
        private void SetLivewClear()
        {
            lvDataList.Clear();
        }

        /// <summary>
        /// 展示零售订单商品列表
        /// </summary>
        /// <param name="info"></param>
        private void ShowOrderProductList(List<OnlineOrderProduct> info)
        {
            // A 1-pixel-wide image list that is 25 pixels high forces each row to be 25 pixels
            // tall.
            lvDataList.SmallImageList = new ImageList { ImageSize = new Size(1, 25) };
            lvDataList.Scrollable = true;
            // The only caller passes a non-empty list, so the null branch does not run from this
            // form.
            if (info == null)
            {
                SetLivewClear();
                return;
            }
            lvDataList.Visible = true;
            lvDataList.GridLines = false;
            lvDataList.FullRowSelect = true;
            lvDataList.View = View.Details;
            lvDataList.Scrollable = true;
            lvDataList.MultiSelect = false;
            lvDataList.HeaderStyle = ColumnHeaderStyle.None;
            // The designer columns are replaced. The first column has width 0, which hides the Id.
            // The other widths copy the header labels in panel3, because the built-in header is
            // hidden and the labels act as the header.
            lvDataList.Columns.Clear();
            lvDataList.Columns.Add("ID", 0, HorizontalAlignment.Center);
            lvDataList.Columns.Add("名称", lblNameHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("详情规格", lblAttrNameHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("销售价", lblPriceHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("会员价", lblVPriceHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("数量", lblCountHead.Width, HorizontalAlignment.Center);
            lvDataList.Columns.Add("小计", lblSubTotalHead.Width, HorizontalAlignment.Center);
            // Redraw is suspended until EndUpdate, so the rows appear in one repaint.
            lvDataList.BeginUpdate();
            if (info.Any())
            {
                var j = 0;
                foreach (var item in info)
                {
                    var lv = new ListViewItem();
                    lv.Text = item.Id.ToString();
                    lv.SubItems.Add(item.Name);
                    lv.SubItems.Add(item.AttrName);
                    lv.SubItems.Add(item.Price.ToString());
                    lv.SubItems.Add(item.VPrice.ToString());
                    lv.SubItems.Add(item.Count.ToString());
                    lv.SubItems.Add(item.SubTotal.ToString());
                    // Rows 0, 2, 4 and so on get a light gray background, and odd rows keep the
                    // default, giving alternating stripes.
                    if (j % 2 == 0) //设置背景色
                        lv.BackColor = Color.FromArgb(249, 249, 249);
                    j++;
                    lvDataList.Items.Add(lv);
                    // This runs on the UI thread inside the Invoke block, so each row holds it for
                    // 5 ms; 40 rows add about 200 ms.
                    System.Threading.Thread.Sleep(5);
                }
            }
            lvDataList.EndUpdate();
        }

        #endregion
        /// <summary>
        /// Runs the delegate on the UI thread and returns only after it finishes.
        /// </summary>
        private void InvokeAction(Action action)
        {
            Invoke(action);
        }

        private void Save(object sender, EventArgs e)
        {
            if (!_isDataFinished)
            {
                return;
            }
            // Clears any earlier status or print message before trying.
            SetCtrMessage("");
           
            try
            {
                // If the placeholder is selected, the code sent is 0.
                var cbSendStatusItem = (ListItem)cbSendStatus.SelectedItem;
                // Only the Yes button is tested, so an unchecked pair is saved as 0.
                var sendStatus = rbtnStatusYes.Checked ? 1 : 0;
                var strDeliverNumbers= tbDeliverNumbers.Text;
                var result = _onlineOrderService.UpdateOrderStatus(_orderType, _orderId, 0, -1, -1, sendStatus,"","", int.Parse(cbSendStatusItem.Value), strDeliverNumbers);
                // When the server rejects the update, the method returns before touching the local
                // copy, so the two are only changed together.
                if (result.Result != ResultCode.Success)
                {
                    MessageBox.Show(result.Message, "提示");
                    return;
                }
                // The local copy gets the same status, courier code and tracking number, plus
                // payment state and amounts from the loaded order.
                _onlineOrderClientService.UpdateClientOrderStatus(_orderType, _orderId, 0, "", -1, sendStatus, _onlineOrderItem.PaId, cbSendStatusItem.Value, strDeliverNumbers, _onlineOrderItem.TotalPrice, _onlineOrderItem.ActualPrice);
                SetCtrMessage("提示:操作成功");
                // The callback and the close are passed to Utils.TaskAction with this form and
                // 500, and the success text stays in lblMsg in the meantime.
                Utils.TaskAction(this, () =>
                {
                    if (ResultAction != null)
                    {
                        ResultAction(DialogResult.Cancel, sendStatus, _onlineOrderItem.TotalPrice, _onlineOrderItem.ActualPrice);
                    }

                    CloseForm();

                }, 500);
            }
            catch (Exception ex)
            {
                // Failures from either update or from int.Parse are shown in a box, and the form
                // stays open.
                MessageBox.Show(ex.Message, "提示");
            }

        }

        private void lblPrint_Click(object sender, EventArgs e)
        {
            if (!_isDataFinished)
            {
                return;
            }
            if (_onlineOrderItem != null)
            {
                // A print failure is shown in lblMsg rather than in a message box.
                var resultModel = _onlineOrderService.PrintVoucher(_onlineOrderItem, _orderType);
                if (resultModel.Result != ResultCode.Success)
                {
                    SetCtrMessage(string.Format("提示：{0}", resultModel.Message));
                }
            }
        }

        private void SetCtrMessage(string msg = "")
        {
            lblMsg.Text = msg;
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void CloseForm()
        {
            // Hides the layer shown in InitData, then disposes the form instead of calling Close.
            Utils.SetOpaqueLayerFrmHide(_appContext.MainHandle);
            Dispose();
        }

        /// <summary>
        /// 按下点
        /// </summary>
        private static int _formx;
        /// <summary>
        /// 按下点
        /// </summary>
        private static int _formy;

        private void DragFromDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The offsets are relative to whichever control was pressed. A press at (20,10) stores
            // (19,9). They are static, so all instances share them.
            _formx = e.X - 1;
            _formy = e.Y - 1;
        }

        private void DragFromMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The form's corner is put at the cursor minus the stored offset. With the cursor
                // at (500,300) and offsets (19,9), the form moves to (481,291).
                Left = System.Windows.Forms.Cursor.Position.X - _formx;
                Top = System.Windows.Forms.Cursor.Position.Y - _formy;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer component container, then the form and its controls.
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
        /// Designer layout: the title bar, the order header panel, the product list with its label
        /// header, the footer with shipping fields and totals, and the message label.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblOrderDetail = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblPrint = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblRemark = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblSendMethod = new System.Windows.Forms.Label();
            this.lblDcAdrType = new System.Windows.Forms.Label();
            this.lblAddTime = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblOrderNum = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pnlFoot = new System.Windows.Forms.Panel();
            this.pnlSendStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.rbtnStatusNo = new System.Windows.Forms.RadioButton();
            this.rbtnStatusYes = new System.Windows.Forms.RadioButton();
            this.lblPayStatus = new System.Windows.Forms.Label();
            this.tbDeliverNumbers = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lblTotalMoney = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblFare = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lblScoreChange = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.lblShipCompany = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.plContent = new System.Windows.Forms.Panel();
            this.lvDataList = new System.Windows.Forms.ListView();
            this.ID = new System.Windows.Forms.ColumnHeader();
            this.Detail = new System.Windows.Forms.ColumnHeader();
            this.SalesPrice = new System.Windows.Forms.ColumnHeader();
            this.MemberPrice = new System.Windows.Forms.ColumnHeader();
            this.Num = new System.Windows.Forms.ColumnHeader();
            this.TotalPrice = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblSubTotalHead = new System.Windows.Forms.Label();
            this.lblCountHead = new System.Windows.Forms.Label();
            this.lblVPriceHead = new System.Windows.Forms.Label();
            this.lblPriceHead = new System.Windows.Forms.Label();
            this.lblAttrNameHead = new System.Windows.Forms.Label();
            this.lblNameHead = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.cbSendStatus = new System.Windows.Forms.ComboBox();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlFoot.SuspendLayout();
            this.pnlSendStatus.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plContent.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblOrderDetail);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(448, 40);
            this.pnlTitle.TabIndex = 10;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(408, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblOrderDetail
            // 
            this.lblOrderDetail.AutoSize = true;
            this.lblOrderDetail.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderDetail.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOrderDetail.ForeColor = System.Drawing.Color.White;
            this.lblOrderDetail.Location = new System.Drawing.Point(8, 8);
            this.lblOrderDetail.Name = "lblOrderDetail";
            this.lblOrderDetail.Size = new System.Drawing.Size(74, 22);
            this.lblOrderDetail.TabIndex = 1;
            this.lblOrderDetail.Text = "订单详情";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblPrint);
            this.panel1.Controls.Add(this.lblSave);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.pnlFoot);
            this.panel1.Controls.Add(this.plContent);
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(453, 480);
            this.panel1.TabIndex = 19;
            // 
            // lblPrint
            // 
            this.lblPrint.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrint.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrint.ForeColor = System.Drawing.Color.White;
            this.lblPrint.Location = new System.Drawing.Point(219, 445);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(85, 32);
            this.lblPrint.TabIndex = 36;
            this.lblPrint.Tag = "print";
            this.lblPrint.Text = "打印";
            this.lblPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(97, 444);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 27;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "保 存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblRemark);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.lblSendMethod);
            this.panel4.Controls.Add(this.lblDcAdrType);
            this.panel4.Controls.Add(this.lblAddTime);
            this.panel4.Controls.Add(this.lblCustomer);
            this.panel4.Controls.Add(this.lblOrderNum);
            this.panel4.Controls.Add(this.label26);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Controls.Add(this.label28);
            this.panel4.Location = new System.Drawing.Point(15, 5);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(390, 137);
            this.panel4.TabIndex = 26;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblRemark.Location = new System.Drawing.Point(80, 113);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(69, 19);
            this.lblRemark.TabIndex = 37;
            this.lblRemark.Text = "               ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label1.Location = new System.Drawing.Point(29, 111);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 19);
            this.label1.TabIndex = 36;
            this.label1.Text = "备注：";
            // 
            // lblSendMethod
            // 
            this.lblSendMethod.AutoSize = true;
            this.lblSendMethod.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblSendMethod.Location = new System.Drawing.Point(82, 89);
            this.lblSendMethod.Name = "lblSendMethod";
            this.lblSendMethod.Size = new System.Drawing.Size(69, 19);
            this.lblSendMethod.TabIndex = 35;
            this.lblSendMethod.Text = "               ";
            // 
            // lblDcAdrType
            // 
            this.lblDcAdrType.AutoSize = true;
            this.lblDcAdrType.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblDcAdrType.Location = new System.Drawing.Point(3, 87);
            this.lblDcAdrType.Name = "lblDcAdrType";
            this.lblDcAdrType.Size = new System.Drawing.Size(74, 19);
            this.lblDcAdrType.TabIndex = 33;
            this.lblDcAdrType.Text = "提货方式：";
            // 
            // lblAddTime
            // 
            this.lblAddTime.AutoSize = true;
            this.lblAddTime.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblAddTime.Location = new System.Drawing.Point(82, 35);
            this.lblAddTime.Name = "lblAddTime";
            this.lblAddTime.Size = new System.Drawing.Size(69, 19);
            this.lblAddTime.TabIndex = 30;
            this.lblAddTime.Text = "               ";
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblCustomer.Location = new System.Drawing.Point(82, 64);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(69, 19);
            this.lblCustomer.TabIndex = 28;
            this.lblCustomer.Text = "               ";
            // 
            // lblOrderNum
            // 
            this.lblOrderNum.AutoSize = true;
            this.lblOrderNum.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblOrderNum.Location = new System.Drawing.Point(82, 8);
            this.lblOrderNum.Name = "lblOrderNum";
            this.lblOrderNum.Size = new System.Drawing.Size(69, 19);
            this.lblOrderNum.TabIndex = 27;
            this.lblOrderNum.Text = "               ";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label26.Location = new System.Drawing.Point(3, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(74, 19);
            this.label26.TabIndex = 22;
            this.label26.Text = "订单编号：";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label27.Location = new System.Drawing.Point(3, 33);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(74, 19);
            this.label27.TabIndex = 23;
            this.label27.Text = "下单时间：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label28.Location = new System.Drawing.Point(17, 61);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(61, 19);
            this.label28.TabIndex = 24;
            this.label28.Text = "下单人：";
            // 
            // pnlFoot
            // 
            this.pnlFoot.Controls.Add(this.pnlSendStatus);
            this.pnlFoot.Controls.Add(this.lblPayStatus);
            this.pnlFoot.Controls.Add(this.cbSendStatus);
            this.pnlFoot.Controls.Add(this.tbDeliverNumbers);
            this.pnlFoot.Controls.Add(this.label18);
            this.pnlFoot.Controls.Add(this.label20);
            this.pnlFoot.Controls.Add(this.label5);
            this.pnlFoot.Controls.Add(this.panel2);
            this.pnlFoot.Controls.Add(this.lblShipCompany);
            this.pnlFoot.Controls.Add(this.label11);
            this.pnlFoot.Controls.Add(this.label12);
            this.pnlFoot.Controls.Add(this.label10);
            this.pnlFoot.Controls.Add(this.label9);
            this.pnlFoot.Location = new System.Drawing.Point(17, 274);
            this.pnlFoot.Name = "pnlFoot";
            this.pnlFoot.Size = new System.Drawing.Size(424, 167);
            this.pnlFoot.TabIndex = 25;
            // 
            // pnlSendStatus
            // 
            this.pnlSendStatus.Controls.Add(this.rbtnStatusNo);
            this.pnlSendStatus.Controls.Add(this.rbtnStatusYes);
            this.pnlSendStatus.Location = new System.Drawing.Point(96, 5);
            this.pnlSendStatus.Name = "pnlSendStatus";
            this.pnlSendStatus.Size = new System.Drawing.Size(227, 29);
            this.pnlSendStatus.TabIndex = 45;
            // 
            // rbtnStatusNo
            // 
            this.rbtnStatusNo.Location = new System.Drawing.Point(3, 3);
            this.rbtnStatusNo.Name = "rbtnStatusNo";
            this.rbtnStatusNo.Size = new System.Drawing.Size(75, 23);
            this.rbtnStatusNo.TabIndex = 0;
            this.rbtnStatusNo.TabStop = true;
            this.rbtnStatusNo.Tag = "0";
            this.rbtnStatusNo.Text = "未发货";
            this.rbtnStatusNo.UseVisualStyleBackColor = true;
            // 
            // rbtnStatusYes
            // 
            this.rbtnStatusYes.Location = new System.Drawing.Point(84, 3);
            this.rbtnStatusYes.Name = "rbtnStatusYes";
            this.rbtnStatusYes.Size = new System.Drawing.Size(75, 23);
            this.rbtnStatusYes.TabIndex = 1;
            this.rbtnStatusYes.TabStop = true;
            this.rbtnStatusYes.Tag = "1";
            this.rbtnStatusYes.Text = "已发货";
            this.rbtnStatusYes.UseVisualStyleBackColor = true;
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.AutoSize = true;
            this.lblPayStatus.Location = new System.Drawing.Point(95, 44);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(68, 17);
            this.lblPayStatus.TabIndex = 40;
            this.lblPayStatus.Text = "               ";
            // 
            // tbDeliverNumbers
            // 
            this.tbDeliverNumbers.Location = new System.Drawing.Point(98, 99);
            this.tbDeliverNumbers.Multiline = true;
            this.tbDeliverNumbers.Name = "tbDeliverNumbers";
            this.tbDeliverNumbers.Size = new System.Drawing.Size(147, 21);
            this.tbDeliverNumbers.TabIndex = 39;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Red;
            this.label18.Location = new System.Drawing.Point(12, 103);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(13, 17);
            this.label18.TabIndex = 38;
            this.label18.Text = "*";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label20.Location = new System.Drawing.Point(25, 101);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(74, 19);
            this.label20.TabIndex = 37;
            this.label20.Text = "快递单号：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(12, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 17);
            this.label5.TabIndex = 35;
            this.label5.Text = "*";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.lblTotalMoney);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.lblFare);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.lblScoreChange);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Location = new System.Drawing.Point(67, 133);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(354, 26);
            this.panel2.TabIndex = 31;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(96, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(20, 17);
            this.label21.TabIndex = 8;
            this.label21.Text = "元";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(324, 4);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(20, 17);
            this.label19.TabIndex = 7;
            this.label19.Text = "元";
            // 
            // lblTotalMoney
            // 
            this.lblTotalMoney.AutoSize = true;
            this.lblTotalMoney.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblTotalMoney.Location = new System.Drawing.Point(287, 4);
            this.lblTotalMoney.Name = "lblTotalMoney";
            this.lblTotalMoney.Size = new System.Drawing.Size(15, 17);
            this.lblTotalMoney.TabIndex = 6;
            this.lblTotalMoney.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(244, 4);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(44, 17);
            this.label17.TabIndex = 5;
            this.label17.Text = "合计：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(201, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(20, 17);
            this.label16.TabIndex = 4;
            this.label16.Text = "元";
            // 
            // lblFare
            // 
            this.lblFare.AutoSize = true;
            this.lblFare.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblFare.Location = new System.Drawing.Point(169, 4);
            this.lblFare.Name = "lblFare";
            this.lblFare.Size = new System.Drawing.Size(15, 17);
            this.lblFare.TabIndex = 3;
            this.lblFare.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(130, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 17);
            this.label15.TabIndex = 2;
            this.label15.Text = "运费：";
            // 
            // lblScoreChange
            // 
            this.lblScoreChange.AutoSize = true;
            this.lblScoreChange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblScoreChange.Location = new System.Drawing.Point(65, 4);
            this.lblScoreChange.Name = "lblScoreChange";
            this.lblScoreChange.Size = new System.Drawing.Size(15, 17);
            this.lblScoreChange.TabIndex = 1;
            this.lblScoreChange.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 17);
            this.label14.TabIndex = 0;
            this.label14.Text = "积分兑换：";
            // 
            // lblShipCompany
            // 
            this.lblShipCompany.AutoSize = true;
            this.lblShipCompany.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.lblShipCompany.Location = new System.Drawing.Point(25, 72);
            this.lblShipCompany.Name = "lblShipCompany";
            this.lblShipCompany.Size = new System.Drawing.Size(74, 19);
            this.lblShipCompany.TabIndex = 29;
            this.lblShipCompany.Text = "快递公司：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(12, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(13, 17);
            this.label11.TabIndex = 26;
            this.label11.Text = "*";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label12.Location = new System.Drawing.Point(25, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 19);
            this.label12.TabIndex = 25;
            this.label12.Text = "发货状态：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(12, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 17);
            this.label10.TabIndex = 24;
            this.label10.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label9.Location = new System.Drawing.Point(25, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 19);
            this.label9.TabIndex = 23;
            this.label9.Text = "支付状态：";
            // 
            // plContent
            // 
            this.plContent.Controls.Add(this.lvDataList);
            this.plContent.Controls.Add(this.panel3);
            this.plContent.Location = new System.Drawing.Point(15, 146);
            this.plContent.Name = "plContent";
            this.plContent.Size = new System.Drawing.Size(438, 125);
            this.plContent.TabIndex = 22;
            // 
            // lvDataList
            // 
            this.lvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvDataList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ID,
            this.Detail,
            this.SalesPrice,
            this.MemberPrice,
            this.Num,
            this.TotalPrice});
            this.lvDataList.Location = new System.Drawing.Point(0, 25);
            this.lvDataList.Name = "lvDataList";
            this.lvDataList.Size = new System.Drawing.Size(433, 97);
            this.lvDataList.TabIndex = 1;
            this.lvDataList.UseCompatibleStateImageBehavior = false;
            // 
            // ID
            // 
            this.ID.Text = "序号";
            this.ID.Width = 0;
            // 
            // Detail
            // 
            this.Detail.Text = "详情规格";
            this.Detail.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Detail.Width = 80;
            // 
            // SalesPrice
            // 
            this.SalesPrice.Text = "销售价";
            this.SalesPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SalesPrice.Width = 80;
            // 
            // MemberPrice
            // 
            this.MemberPrice.Text = "会员价";
            this.MemberPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MemberPrice.Width = 80;
            // 
            // Num
            // 
            this.Num.Text = "数量";
            this.Num.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Num.Width = 50;
            // 
            // TotalPrice
            // 
            this.TotalPrice.Text = "小计";
            this.TotalPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TotalPrice.Width = 80;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.lblSubTotalHead);
            this.panel3.Controls.Add(this.lblCountHead);
            this.panel3.Controls.Add(this.lblVPriceHead);
            this.panel3.Controls.Add(this.lblPriceHead);
            this.panel3.Controls.Add(this.lblAttrNameHead);
            this.panel3.Controls.Add(this.lblNameHead);
            this.panel3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(433, 25);
            this.panel3.TabIndex = 0;
            // 
            // lblSubTotalHead
            // 
            this.lblSubTotalHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSubTotalHead.Location = new System.Drawing.Point(347, 0);
            this.lblSubTotalHead.Name = "lblSubTotalHead";
            this.lblSubTotalHead.Size = new System.Drawing.Size(73, 25);
            this.lblSubTotalHead.TabIndex = 5;
            this.lblSubTotalHead.Text = "小计（元）";
            this.lblSubTotalHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCountHead
            // 
            this.lblCountHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCountHead.Location = new System.Drawing.Point(309, 0);
            this.lblCountHead.Name = "lblCountHead";
            this.lblCountHead.Size = new System.Drawing.Size(38, 25);
            this.lblCountHead.TabIndex = 4;
            this.lblCountHead.Text = "数量";
            this.lblCountHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVPriceHead
            // 
            this.lblVPriceHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVPriceHead.Location = new System.Drawing.Point(229, 0);
            this.lblVPriceHead.Name = "lblVPriceHead";
            this.lblVPriceHead.Size = new System.Drawing.Size(80, 25);
            this.lblVPriceHead.TabIndex = 3;
            this.lblVPriceHead.Text = "会员价（元）";
            this.lblVPriceHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPriceHead
            // 
            this.lblPriceHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPriceHead.Location = new System.Drawing.Point(149, 0);
            this.lblPriceHead.Name = "lblPriceHead";
            this.lblPriceHead.Size = new System.Drawing.Size(80, 25);
            this.lblPriceHead.TabIndex = 2;
            this.lblPriceHead.Text = "销售价（元）";
            this.lblPriceHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblAttrNameHead
            // 
            this.lblAttrNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAttrNameHead.Location = new System.Drawing.Point(88, 0);
            this.lblAttrNameHead.Name = "lblAttrNameHead";
            this.lblAttrNameHead.Size = new System.Drawing.Size(61, 25);
            this.lblAttrNameHead.TabIndex = 1;
            this.lblAttrNameHead.Text = "规格";
            this.lblAttrNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNameHead
            // 
            this.lblNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNameHead.Location = new System.Drawing.Point(0, 0);
            this.lblNameHead.Name = "lblNameHead";
            this.lblNameHead.Size = new System.Drawing.Size(88, 25);
            this.lblNameHead.TabIndex = 0;
            this.lblNameHead.Text = "名称";
            this.lblNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.lblMsg.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(142, 532);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(50, 21);
            this.lblMsg.TabIndex = 40;
            this.lblMsg.Text = "        ";
            // 
            // cbSendStatus
            // 
            this.cbSendStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSendStatus.FormattingEnabled = true;
            this.cbSendStatus.Location = new System.Drawing.Point(98, 68);
            this.cbSendStatus.Name = "cbSendStatus";
            this.cbSendStatus.Size = new System.Drawing.Size(146, 25);
            this.cbSendStatus.TabIndex = 29;
            // 
            // ShopOrderDetailFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(448, 558);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ShopOrderDetailFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ShopOrderDetailFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlFoot.ResumeLayout(false);
            this.pnlFoot.PerformLayout();
            this.pnlSendStatus.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.plContent.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblOrderDetail;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblSendMethod;
        private System.Windows.Forms.Label lblDcAdrType;
        private System.Windows.Forms.Label lblAddTime;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblOrderNum;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel pnlFoot;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblTotalMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblFare;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblScoreChange;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblShipCompany;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel plContent;
        private System.Windows.Forms.ListView lvDataList;
        private System.Windows.Forms.ColumnHeader ID;
        private System.Windows.Forms.ColumnHeader Detail;
        private System.Windows.Forms.ColumnHeader SalesPrice;
        private System.Windows.Forms.ColumnHeader MemberPrice;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblPriceHead;
        private System.Windows.Forms.Label lblAttrNameHead;
        private System.Windows.Forms.Label lblNameHead;
        private System.Windows.Forms.Label lblVPriceHead;
        private System.Windows.Forms.Label lblCountHead;
        private System.Windows.Forms.Label lblSubTotalHead;
        private System.Windows.Forms.ColumnHeader Num;
        private System.Windows.Forms.ColumnHeader TotalPrice;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbDeliverNumbers;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblPayStatus;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.FlowLayoutPanel pnlSendStatus;
        private System.Windows.Forms.RadioButton rbtnStatusNo;
        private System.Windows.Forms.RadioButton rbtnStatusYes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblRemark;
        /// <summary>
        /// Holds ListItem entries whose Value strings are the courier codes used by the load and
        /// save paths.
        /// </summary>
        private System.Windows.Forms.ComboBox cbSendStatus;

        #endregion
    }
}
