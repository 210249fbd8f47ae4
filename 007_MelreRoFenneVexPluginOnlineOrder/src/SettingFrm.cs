/*
 * Settings dialog for the online-order plugin, working on the one shared print configuration held
 * in GlobalCacheService.Instance.OnlineOrderPrintConfig. On load it copies that object's fields
 * into the controls. It then asks the order service which order types the shop supports, and ticks
 * only those that are both supported and enabled in the stored order-type JSON. The order-type
 * check boxes decide which per-type receipt header tabs (food, hotel, shop) and auto-print options
 * can be used. On save it writes every control back into the same object and posts status codes to
 * the order list window. It then persists the config and closes, while cancel or the close icon
 * close without writing anything.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.OnlineOrder.Common;
using MelreRo.FenneVex.Plugin.OnlineOrder.Interface;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public partial class SettingFrm : Form
    {
        /// <summary>
        /// Supplied by the caller; its Frm is the order list window that Save casts to
        /// OnlineOrderListFrm and posts status messages to.
        /// </summary>
        private FrmDataObject _dataObject = null;
        private IOnlineOrderService _onlineOrderService;
        private IAppContext _appContext = null;
        /// <summary>
        /// Static, so all instances of this dialog share one drag offset; DragFormDown sets it and
        /// DragFormMove reads it.
        /// </summary>
        private static int _formX = 0;
        private static int _formY = 0;
        /// <summary>
        /// Compared with each print-tab label's Tag in the Paint handlers; no code here assigns it,
        /// so it keeps "1" and only the food label is painted with a white bottom edge on repaint.
        /// </summary>
        private string NavMenuItem = "1";
        /// <summary>
        /// Built per form instance and used only by GetServerTime to fetch the server clock.
        /// </summary>
        private readonly IOtherService _otherService = new OtherService(new OtherRespository(new CommonResultRepository()));

        /// <summary>
        /// 构造
        /// </summary>
        public SettingFrm(IAppContext appContext, FrmDataObject dataObject, IOnlineOrderService onlineOrderService)
        {
            // Must run first, because InitEvent and InitStyle attach handlers and images to
            // controls this call creates.
            InitializeComponent();
            _appContext = appContext;
            _dataObject = dataObject;
            _onlineOrderService = onlineOrderService;
            this.ShowInTaskbar = false;
            this.InitEvent();
            this.InitStyle();
        }

        private void InitStyle()
        {

            this.pnlTitle.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");
            {
                // The Tag holds a file-name pattern, so "btn_close_{0}.png" formatted with
                // "normal" loads "btn_close_normal.png".
                this.pbClose.Image = ImagesContainer.GetImage(string.Format(this.pbClose.Tag.ToString(), "normal"));
            }
        }
        private void InitEvent()
        {
            // Data loading is deferred to Load, so the controls are populated only once the form
            // is about to be shown.
            Load += SettingFrm_Load;

            // Both the title panel and its caption label start and continue a drag, letting the
            // borderless form be moved from either.
            this.pnlTitle.MouseDown += this.DragFormDown;
            this.lblSettingName.MouseDown += this.DragFormDown;
            this.pnlTitle.MouseMove += this.DragFormMove;
            this.lblSettingName.MouseMove += this.DragFormMove;

            {
                this.pbClose.MouseEnter += NavigateStyleTool.ImageMouseEnter;
                this.pbClose.MouseLeave += NavigateStyleTool.ImageMouseLeave;
                this.pbClose.MouseDown += NavigateStyleTool.ImageMouseDown;
                this.pbClose.MouseUp += NavigateStyleTool.ImageMouseUp;
                this.pbClose.Click += (sender, args) => { this.CloseForm(); };
            }

            this.lblCancel.MouseEnter += Utils.BtnMouseEnter;
            this.lblCancel.MouseLeave += Utils.BtnMouseLeave;
            this.lblCancel.MouseDown += Utils.BtnMouseDown;
            this.lblCancel.MouseUp += Utils.BtnMouseUp;
            // Cancel only closes; nothing is written to the shared config, because fields are
            // assigned only in Save.
            this.lblCancel.Click += (sender, args) => { this.CloseForm(); };

            this.lblSave.MouseEnter += Utils.BtnMouseEnter;
            this.lblSave.MouseLeave += Utils.BtnMouseLeave;
            this.lblSave.MouseDown += Utils.BtnMouseDown;
            this.lblSave.MouseUp += Utils.BtnMouseUp;
            this.lblSave.Click += this.Save;

            this.cbPrintLine.Click += cbPrintLine_Click;
            this.chbOrderSongPlay.Click += chbOrderSongPlay_Click;
            lblHotelNav.Click += NavMenuClick;
            lblFoodNav.Click += NavMenuClick;
            lblShopNav.Click += NavMenuClick;
            lblHotelNav.Paint += NavMenuPaint2;
            lblFoodNav.Paint += NavMenuPaint1;
            lblShopNav.Paint += NavMenuPaint3;
            lblNav2.Click += NavClick;
            lblNav1.Click += NavClick;

            // CheckBox toggles Checked before raising Click, so these handlers see the new state.
            // Food, takeaway and booking drive the food tab, retail and shop drive the shop tab,
            // and hotel drives the hotel tab.
            chbOrderFood.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus();
            };
            chbOrderWaimai.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus();
            };
            chbOrderBook.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus();
            };
            chbOrderRetail.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus2();
            };
            chbOrderShop.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus2();
            };
            chbOrderHotel.Click += (sender, args) =>
            {
                SetOrderTypePrintStatus3();
            };


        }

        /// <summary>
        /// Gates auto-printing on the six main order types (food, takeaway, booking, retail, hotel,
        /// shop); if none is ticked, both auto-print boxes are cleared and disabled and the red
        /// hint is shown. The else branch re-enables the boxes but leaves them unticked.
        /// </summary>
        private void SetOrderTypeStatus()
        {
            if (!chbOrderFood.Checked && !chbOrderWaimai.Checked && !chbOrderBook.Checked
                   && !chbOrderRetail.Checked && !chbOrderHotel.Checked && !chbOrderShop.Checked)
            {
                lblNotifyMsg.Visible = true;
                chbAutoPrintNewOrder.Checked = cbAutoPrintPay.Checked = false;
                chbAutoPrintNewOrder.Enabled = cbAutoPrintPay.Enabled = false;
            }
            else
            {
                lblNotifyMsg.Visible = false;
                chbAutoPrintNewOrder.Enabled = cbAutoPrintPay.Enabled = true;
            }
        }

        private void SetOrderTypePrintStatus()
        {

            // Any one of the three catering types is enough; for example, takeaway alone enables
            // the food tab, its header panel and its three header check boxes.
            bool isFood = chbOrderFood.Checked || chbOrderWaimai.Checked || chbOrderBook.Checked;
            lblFoodNav.Enabled = pnlPrintNav1.Enabled = isFood;
            cbCustomerHeader.Enabled = cbKitchenHeader.Enabled = cbShopHeader.Enabled = isFood;

        }
        private void SetOrderTypePrintStatus2()
        {
            // Retail or shop orders enable the shop header tab and panel.
            bool isShop = chbOrderRetail.Checked || chbOrderShop.Checked;
            lblShopNav.Enabled = pnlPrintNav3.Enabled = isShop;
        }
        private void SetOrderTypePrintStatus3()
        {
            // Only the hotel order type controls the hotel header tab and panel.
            bool isHotel = chbOrderHotel.Checked;
            lblHotelNav.Enabled = pnlPrintNav2.Enabled = isHotel;
        }

        /// <summary>
        /// Switches between the order settings page (Tag "1") and the print settings page (Tag "2")
        /// by swapping panel visibility and moving the green underline.
        /// </summary>
        private void NavClick(object sender, EventArgs e)
        {
            Label navMenu = sender as Label;
            if (navMenu != null)
            {

                switch (navMenu.Tag.ToString())
                {
                    case "1":
                        lblPrintSet.BackColor = Color.Silver;
                        lblPrintSet.Height = 1;
                        lblProgameSet.BackColor = Color.DarkGreen;
                        lblProgameSet.Height = 2;
                        plContent1.Visible = true;
                        plContent2.Visible = false;
                        break;
                    case "2":
                        lblProgameSet.BackColor = Color.Silver;
                        lblProgameSet.Height = 1;
                        lblPrintSet.BackColor = Color.DarkGreen;
                        lblPrintSet.Height = 2;
                        plContent1.Visible = false;
                        plContent2.Visible = true;
                        // The print page re-derives its enabled state here because the order-type
                        // boxes may have changed on the other page since load.
                        SetOrderTypeStatus();
                        SetOrderTypePrintStatus();
                        SetOrderTypePrintStatus2();
                        SetOrderTypePrintStatus3();
                        break;
                }

            }
        }

        /// <summary>
        /// Repaint handler for the food tab; it keeps the default 1-pixel left edge, while the
        /// hotel and shop handlers pass 0.
        /// </summary>
        private void NavMenuPaint1(Object sender, PaintEventArgs e)
        {
            var navMenu = sender as Label;
            DrawLabelBorder(sender, e.Graphics, NavMenuItem.Equals(navMenu.Tag.ToString()) ? Color.White : Color.DimGray);
        }
        private void NavMenuPaint2(Object sender, PaintEventArgs e)
        {
            var navMenu = sender as Label;
            DrawLabelBorder(sender, e.Graphics, NavMenuItem.Equals(navMenu.Tag.ToString()) ? Color.White : Color.DimGray, 0);
        }
        private void NavMenuPaint3(Object sender, PaintEventArgs e)
        {
            var navMenu = sender as Label;
            DrawLabelBorder(sender, e.Graphics, NavMenuItem.Equals(navMenu.Tag.ToString()) ? Color.White : Color.DimGray, 0);
        }

        /// <summary>
        /// Draws a 1-pixel dim gray frame with a chosen bottom color; leftWith sets the left edge
        /// width. The labels sit at x = 3, 117 and 231 with width 114, so each right edge meets the
        /// next label's left edge.
        /// </summary>
        private void DrawLabelBorder(Object sender, Graphics g, Color buttomColor, int leftWith = 1)
        {
            Color borderColor = Color.DimGray;
            Label borderLabel = sender as Label;
            ControlPaint.DrawBorder(g, borderLabel.ClientRectangle,
                 borderColor, leftWith, ButtonBorderStyle.Solid, //left  
                 borderColor, 1, ButtonBorderStyle.Solid, //top  
                 borderColor, 1, ButtonBorderStyle.Solid, //right  
                 buttomColor, 1, ButtonBorderStyle.Solid);//bottom  
        }

        /// <summary>
        /// Shows the header panel for the clicked print tab and hides the other two; all three
        /// panels share the same location, so only visibility decides which one is seen.
        /// </summary>
        private void NavMenuClick(object sender, EventArgs e)
        {
            Label navMenu = sender as Label;
            // Drawing goes straight to the screen through CreateGraphics, so it lasts only until
            // the next Paint. That repaint redraws the tabs from NavMenuItem, not from the tab
            // last clicked.
            Graphics g = navMenu.CreateGraphics();
            DrawLabelBorder(sender, g, Color.White, 0);
            // Tags "1", "2" and "3" match the designer Tags of the food, hotel and shop labels;
            // any other Tag only redraws the clicked label.
            switch (navMenu.Tag.ToString())
            {
                case "1":
                    //餐饮
                    DrawLabelBorder(lblHotelNav, lblHotelNav.CreateGraphics(), Color.DimGray, 0);
                    DrawLabelBorder(lblShopNav, lblShopNav.CreateGraphics(), Color.DimGray, 0);
                    pnlPrintNav1.Visible = true;
                    pnlPrintNav3.Visible = pnlPrintNav2.Visible = false;
                    break;
                case "2":
                    //酒店
                    DrawLabelBorder(lblFoodNav, lblFoodNav.CreateGraphics(), Color.DimGray);
                    DrawLabelBorder(lblShopNav, lblShopNav.CreateGraphics(), Color.DimGray, 0);
                    pnlPrintNav2.Visible = true;
                    pnlPrintNav3.Visible = pnlPrintNav1.Visible = false;
                    break;
                case "3":
                    //商城
                    DrawLabelBorder(lblHotelNav, lblHotelNav.CreateGraphics(), Color.DimGray, 0);
                    DrawLabelBorder(lblFoodNav, lblFoodNav.CreateGraphics(), Color.DimGray);
                    pnlPrintNav3.Visible = true;
                    pnlPrintNav1.Visible = pnlPrintNav2.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Shows the interval combo and its labels only while sound alerts are on. The combo is
        /// filled only if it has no current text, so an earlier choice survives toggling.
        /// </summary>
        private void chbOrderSongPlay_Click(object sender, EventArgs e)
        {
            CheckBox chbOrderSongPlay = sender as CheckBox;
            if (chbOrderSongPlay != null)
            {
                lblOrdTimeInterval.Visible = cbNewOrdTimeInterval.Visible = lblOrdMinu.Visible = chbOrderSongPlay.Checked;
                if (chbOrderSongPlay.Checked && string.IsNullOrEmpty(this.cbNewOrdTimeInterval.Text.Trim()))
                {
                    this.cbNewOrdTimeInterval.SelectedIndex = 4;//默认5分钟
                }

            }
        }

        /// <summary>
        /// 设置-窗体加载
        /// </summary>
        private void SettingFrm_Load(object sender, EventArgs e)
        {
            // Runs on every Load of this instance; the form is disposed on close, so each opening
            // starts from a fresh form.
            InitData();
        }

        private void InitData()
        {
            // These run before LoadPrintSetting, so they see the designer defaults with all types
            // unticked. Tabs and auto-print stay disabled until the user switches to the print
            // page, where NavClick re-runs them.
            SetOrderTypeStatus();
            SetOrderTypePrintStatus();
            SetOrderTypePrintStatus2();
            SetOrderTypePrintStatus3();
            // Shows the dimming layer over the main window; CloseForm hides it again.
            Utils.SetOpaqueLayerFrmShow(_appContext.MainHandle);
            LoadPrintSetting();
        }

        /// <summary>
        /// 加载打印设置
        /// </summary>
        private void LoadPrintSetting()
        {
            // The same object Save later modifies and persists; if it is null, the controls keep
            // their designer defaults.
            var onlineOrderPrintConfig = GlobalCacheService.Instance.OnlineOrderPrintConfig;
            if (onlineOrderPrintConfig != null)
            {
                this.cbAutoCheck.Checked = onlineOrderPrintConfig.IsAutoCheckCode;
                this.cbPrintDefined.Checked = onlineOrderPrintConfig.IsPrintHeader;
                this.txtOrderHeader.Text = onlineOrderPrintConfig.PrintHeaderContent;
                this.cbPrintOrderBarcode.Checked = onlineOrderPrintConfig.IsPrintOrderBarCode;
                this.cbShowNumber.Checked = onlineOrderPrintConfig.IsShowNum;
                this.cbPrintNotice.Checked = onlineOrderPrintConfig.IsFootAd;
                this.rtbNotes.Text = onlineOrderPrintConfig.Notes;
                this.txtWidth.Text = onlineOrderPrintConfig.Width.ToString();
                this.txtHeight.Text = onlineOrderPrintConfig.Height.ToString();

                this.cbCustomerHeader.Checked = onlineOrderPrintConfig.IsCustomer;
                this.txtCustomerHeader.Text = onlineOrderPrintConfig.CustomerContent;
                this.cbShopHeader.Checked = onlineOrderPrintConfig.IsShoper;
                this.txtShopHeader.Text = onlineOrderPrintConfig.ShoperContent;
                this.cbKitchenHeader.Checked = onlineOrderPrintConfig.IsKitchener;
                this.txtKitchenHeader.Text = onlineOrderPrintConfig.KitchenerContent;

                this.cbCustomerHotelHeader.Checked = onlineOrderPrintConfig.IsCustomerHotel;
                this.txtCustomerHotelHeader.Text = onlineOrderPrintConfig.CustomerHotelContent;
                this.cbShopHotelHeader.Checked = onlineOrderPrintConfig.IsShoperHotel;
                this.txtShopHotelHeader.Text = onlineOrderPrintConfig.ShoperHotelContent;
                this.cbHotelHotelHeader.Checked = onlineOrderPrintConfig.IsHotel;
                this.txtHotelHotelHeader.Text = onlineOrderPrintConfig.HotelContent;

                this.cbCustomerShopHeader.Checked = onlineOrderPrintConfig.IsCustomerShop;
                this.txtCustomerShopHeader.Text = onlineOrderPrintConfig.CustomerShopContent;
                this.cbShopShopHeader.Checked = onlineOrderPrintConfig.IsShoperShop;
                this.txtShopShopHeader.Text = onlineOrderPrintConfig.ShoperShopContent;
                this.cbMallShopHeader.Checked = onlineOrderPrintConfig.IsMallerShop;
                this.txtMallShopHeader.Text = onlineOrderPrintConfig.MallerShopContent;
                this.chbGrouponShop.Checked = onlineOrderPrintConfig.IsGrouponShop;
                this.chbStorePro.Checked = onlineOrderPrintConfig.IsStorePro;

                this.cbPrintLine.Checked = onlineOrderPrintConfig.IsPrintNullLine;
                // An empty stored count falls back to "1". SelectedItem is matched against the
                // string items "1" to "10".
                this.cbPrintLineNum.SelectedItem = !string.IsNullOrEmpty(onlineOrderPrintConfig.PrintNullNum) ?
                    onlineOrderPrintConfig.PrintNullNum : "1";
                // Mirrors cbPrintLine_Click so the line-count controls start visible only when
                // blank-line printing is on.
                this.lblPrintLine1.Visible = this.lblPrintLine2.Visible = this.cbPrintLineNum.Visible = this.cbPrintLine.Checked;

                this.chbOrderSongPlay.Checked = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsPlaySong;
                // A stored interval of 0 (which Save writes when sound is off) is shown as "5".
                this.cbNewOrdTimeInterval.SelectedItem = onlineOrderPrintConfig.PlayTimeInterval != 0 ? onlineOrderPrintConfig.PlayTimeInterval.ToString() : "5";
                this.lblOrdTimeInterval.Visible = this.cbNewOrdTimeInterval.Visible = this.lblOrdMinu.Visible = GlobalCacheService.Instance.OnlineOrderPrintConfig.IsPlaySong;
                this.chbCall.Checked = onlineOrderPrintConfig.IsOpenCallOrder;
                this.cbAutoPrintPay.Checked = onlineOrderPrintConfig.IsAutoPrint;
                this.chbAutoPrintNewOrder.Checked = onlineOrderPrintConfig.IsAutoNewOrderPrint;
                // Runs last so that order-type ticks come from server support and stored JSON,
                // overriding anything set above for the groupon and store check boxes.
                ShowOrderTypeSyncSet(onlineOrderPrintConfig);
            }
        }

        /// <summary>
        /// Returns the shop's supported order types. Any failed call, or success with no ShopType,
        /// yields all zeros, which leaves every order type disabled and unticked.
        /// </summary>
        private ShopOrderType GetOrderTypeItem()
        {
            ResultModel<OnlineOrderItem> resultModel = _onlineOrderService.GetShopOrderType();
            if (resultModel.Result != ResultCode.Success)
            {
                return new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0);
            }
            return resultModel.Data.ShopType ?? new ShopOrderType(0, 0, 0, 0, 0, 0, 0, 0);
        }

        /// <summary>
        /// Reads a flag from the stored JSON map; a missing key or any value other than 1 counts as
        /// off.
        /// </summary>
        private bool GetDicItem(Dictionary<string, int> dicItem, string key)
        {
            return dicItem.ContainsKey(key) && dicItem[key] == 1;
        }

        private void ShowOrderTypeSyncSet(OnlineOrderPrintConfig onlineOrderPrint)
        {
            // Resets every order-type box to disabled and unticked before the server flags are
            // applied, so stale state from the designer or earlier code cannot remain.
            OrderTypeSyncVisibleSet(false, false, false, false, false, false, false, false);
            OrderTypeSyncCheckedSet(false, false, false, false, false, false, false, false);
            bool isFood = false;
            bool isShops = false;
            bool isWaimai = false;
            bool isBook = false;
            bool isHotel = false;
            bool isRetail = false;
            bool isGroupon = false;
            bool isStorePro = false;

            var shopOrderType = GetOrderTypeItem();
            var book = shopOrderType.Book;
            var shop = shopOrderType.Shop;
            var waimai = shopOrderType.Waimai;
            var retail = shopOrderType.Retail;
            var food = shopOrderType.Food;
            var hotel = shopOrderType.Hotel;
            var groupon = shopOrderType.Groupon;
            var storePro = shopOrderType.StorePro;

            // Enables each type the server reports as 1. Groupon and store boxes are never
            // disabled here, only unticked when unsupported.
            OrderTypeSyncVisibleSet(food == 1, hotel == 1, retail == 1, shop == 1, waimai == 1, book == 1, groupon == 1, storePro == 1);
            // Holds the map Save serialises, such as {"food":1,"book":0,...}. An empty string
            // leaves every type unticked.
            var msg = GlobalCacheService.Instance.OnlineOrderPrintConfig.OrderTypeJson;
            if (!string.IsNullOrEmpty(msg))
            {
                Dictionary<string, int> dicItem = JsonHelper.Deserialize<Dictionary<string, int>>(msg);
                // A type is ticked only when the server supports it and the stored map has it as
                // 1. For example, shop=0 from the server with "shop":1 stored still gives an
                // unticked, disabled shop box.
                isFood = food == 1 && GetDicItem(dicItem, "food");
                isShops = shop == 1 && GetDicItem(dicItem, "shop");
                isWaimai = waimai == 1 && GetDicItem(dicItem, "waimai");
                isBook = book == 1 && GetDicItem(dicItem, "book");
                isHotel = hotel == 1 && GetDicItem(dicItem, "hotel");
                isRetail = retail == 1 && GetDicItem(dicItem, "retail");
                isGroupon = groupon == 1 && GetDicItem(dicItem, "groupon");
                isStorePro = storePro == 1 && GetDicItem(dicItem, "storepro");
            }

            OrderTypeSyncCheckedSet(isFood, isHotel, isRetail, isShops, isWaimai, isBook, isGroupon, isStorePro);
        }

        /// <summary>
        /// Sets the Enabled state of six types from the flags and forces unsupported ones off; all
        /// parameters default to false.
        /// </summary>
        private void OrderTypeSyncVisibleSet(bool foodStatus = false, bool hotelStatus = false, bool retailStatus = false, bool shopStatus = false,
            bool waimaiStatus = false, bool bookStatus = false, bool grouponStatus = false, bool storeProStatus = false)
        {
            this.chbOrderFood.Enabled = foodStatus;
            if (!foodStatus) { this.chbOrderFood.Checked = false; }
            this.chbOrderHotel.Enabled = hotelStatus;
            if (!hotelStatus) { this.chbOrderHotel.Checked = false; }
            this.chbOrderRetail.Enabled = retailStatus;
            if (!retailStatus) { this.chbOrderRetail.Checked = false; }
            this.chbOrderShop.Enabled = shopStatus;
            if (!shopStatus) { this.chbOrderShop.Checked = false; }
            this.chbOrderWaimai.Enabled = waimaiStatus;
            if (!waimaiStatus) { this.chbOrderWaimai.Checked = false; }
            this.chbOrderBook.Enabled = bookStatus;
            if (!bookStatus) { this.chbOrderBook.Checked = false; }
            if (!grouponStatus) { this.chbGrouponShop.Checked = false; }
            if (!storeProStatus) { this.chbStorePro.Checked = false; }
        }

        private void OrderTypeSyncCheckedSet(bool foodStatus = false, bool hotelStatus = false, bool retailStatus = false, bool shopStatus = false,
            bool waimaiStatus = false, bool bookStatus = false, bool grouponStatus = false, bool storeProStatus = false)
        {
            // Assigns all eight ticks in one place, overwriting whatever the enable pass left.
            this.chbOrderFood.Checked = foodStatus;
            this.chbOrderHotel.Checked = hotelStatus;
            this.chbOrderRetail.Checked = retailStatus;
            this.chbOrderShop.Checked = shopStatus;
            this.chbOrderWaimai.Checked = waimaiStatus;
            this.chbOrderBook.Checked = bookStatus;
            this.chbGrouponShop.Checked = grouponStatus;
            this.chbStorePro.Checked = storeProStatus;
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void CloseForm()
        {
            // Shared exit for the close icon, cancel and a successful save. It removes the
            // main-window overlay first, then disposes this form.
            Utils.SetOpaqueLayerFrmHide(_appContext.MainHandle);
            this.Dispose();
        }
        /// <summary>
        /// 末尾打印空行
        /// </summary>
        private void cbPrintLine_Click(object sender, EventArgs e)
        {
            CheckBox cbPrintLine = sender as CheckBox;
            if (cbPrintLine != null)
            {
                this.lblPrintLine1.Visible = this.lblPrintLine2.Visible = this.cbPrintLineNum.Visible = cbPrintLine.Checked;
                // Picks index 0 ("1") when the box is ticked with no line count chosen, so Save
                // has a SelectedItem to read.
                if (cbPrintLine.Checked && string.IsNullOrEmpty(this.cbPrintLineNum.Text.Trim()))
                {
                    this.cbPrintLineNum.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        private void Save(object sender, EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text: "150" gives 150, while
                // "15a" throws. Both are read before the shared config is touched, so a bad width
                // or height leaves it as it was and the form stays open.
                var width = Convert.ToInt32(txtWidth.Text);
                var height = Convert.ToInt32(txtHeight.Text);
                // Writes go straight into the cached shared object, so other readers of
                // GlobalCacheService see the new values even before SaveConfig persists them.
                var onlinecOrderPrintConfig = GlobalCacheService.Instance.OnlineOrderPrintConfig;
                onlinecOrderPrintConfig.IsAutoCheckCode = this.cbAutoCheck.Checked;
                onlinecOrderPrintConfig.IsPrintHeader = this.cbPrintDefined.Checked;
                onlinecOrderPrintConfig.PrintHeaderContent = this.txtOrderHeader.Text;
                onlinecOrderPrintConfig.IsPrintOrderBarCode = this.cbPrintOrderBarcode.Checked;
                onlinecOrderPrintConfig.IsShowNum = this.cbShowNumber.Checked;
                onlinecOrderPrintConfig.IsFootAd = this.cbPrintNotice.Checked;
                onlinecOrderPrintConfig.Notes = this.rtbNotes.Text;
                onlinecOrderPrintConfig.Width = width;
                onlinecOrderPrintConfig.Height = height;

                onlinecOrderPrintConfig.IsCustomer = cbCustomerHeader.Checked;
                onlinecOrderPrintConfig.CustomerContent = txtCustomerHeader.Text;
                onlinecOrderPrintConfig.IsShoper = cbShopHeader.Checked;
                onlinecOrderPrintConfig.ShoperContent = txtShopHeader.Text;
                onlinecOrderPrintConfig.IsKitchener = cbKitchenHeader.Checked;
                onlinecOrderPrintConfig.KitchenerContent = txtKitchenHeader.Text;

                onlinecOrderPrintConfig.IsCustomerHotel = this.cbCustomerHotelHeader.Checked;
                onlinecOrderPrintConfig.CustomerHotelContent = txtCustomerHotelHeader.Text;
                onlinecOrderPrintConfig.IsShoperHotel = cbShopHotelHeader.Checked;
                onlinecOrderPrintConfig.ShoperHotelContent = txtShopHotelHeader.Text;
                onlinecOrderPrintConfig.IsHotel = cbHotelHotelHeader.Checked;
                onlinecOrderPrintConfig.HotelContent = txtHotelHotelHeader.Text;

                onlinecOrderPrintConfig.IsCustomerShop = cbCustomerShopHeader.Checked;
                onlinecOrderPrintConfig.CustomerShopContent = txtCustomerShopHeader.Text;
                onlinecOrderPrintConfig.IsShoperShop = cbShopShopHeader.Checked;
                onlinecOrderPrintConfig.ShoperShopContent = txtShopShopHeader.Text;
                onlinecOrderPrintConfig.IsMallerShop = cbMallShopHeader.Checked;
                onlinecOrderPrintConfig.MallerShopContent = txtMallShopHeader.Text;
                onlinecOrderPrintConfig.IsGrouponShop = this.chbGrouponShop.Checked;
                onlinecOrderPrintConfig.IsStorePro = this.chbStorePro.Checked;

                onlinecOrderPrintConfig.IsPrintNullLine = this.cbPrintLine.Checked;
                // With blank lines off, the count is stored as "0" rather than the combo value.
                onlinecOrderPrintConfig.PrintNullNum = this.cbPrintLine.Checked ?
                    this.cbPrintLineNum.SelectedItem.ToString().Trim() : "0";

                onlinecOrderPrintConfig.IsPlaySong = this.chbOrderSongPlay.Checked;
                // Must be computed before the next line overwrites PlayTimeInterval. For example,
                // stored 5 with the combo showing "7" gives true, and the message below sends 400.
                var isPlayChange = !this.cbNewOrdTimeInterval.Text.Equals(onlinecOrderPrintConfig.PlayTimeInterval.ToString());
                // Turning sound off stores 0, which LoadPrintSetting later shows as "5".
                onlinecOrderPrintConfig.PlayTimeInterval = this.chbOrderSongPlay.Checked ? Convert.ToInt32(this.cbNewOrdTimeInterval.SelectedItem.ToString().Trim()) : 0;
                #region 打开自动打印时，需要设置开始打印时间
                // True only when an auto-print option goes from off in the stored config to on in
                // the form. Saving with it already on does not reset its start time, because the
                // stored flags are overwritten only afterwards, at the assignments further down.
                if ((!onlinecOrderPrintConfig.IsAutoPrint && this.cbAutoPrintPay.Checked) || (!onlinecOrderPrintConfig.IsAutoNewOrderPrint && this.chbAutoPrintNewOrder.Checked))
                {
                    // One server time is fetched and shared, so enabling both options at once
                    // gives them the same start time.
                    var severTimes = GetServerTime();
                    if (!onlinecOrderPrintConfig.IsAutoNewOrderPrint && this.chbAutoPrintNewOrder.Checked)
                    {
                        onlinecOrderPrintConfig.AutoPrintNewOrderStartTime = severTimes;
                        // On the off-to-on change, the list window's record of the last printed
                        // new order is also cleared.
                        if (_dataObject != null && _dataObject.Frm != null)
                        {
                            OnlineOrderListFrm frm = _dataObject.Frm as OnlineOrderListFrm;
                            frm.ClearLastPrintNewOrderId();
                        }
                    }
                    if (!onlinecOrderPrintConfig.IsAutoPrint && this.cbAutoPrintPay.Checked)
                    {
                        onlinecOrderPrintConfig.AutoPrintSuccessOrderStartTime = severTimes;
                        if (_dataObject != null && _dataObject.Frm != null)
                        {
                            OnlineOrderListFrm frm = _dataObject.Frm as OnlineOrderListFrm;
                            frm.ClearLastPrintSuccessOrderId();
                        }
                    }
                }
                #endregion
                // These assignments come after the off-to-on checks above, which depend on the old
                // values.
                onlinecOrderPrintConfig.IsAutoPrint = this.cbAutoPrintPay.Checked;
                onlinecOrderPrintConfig.IsOpenCallOrder = this.chbCall.Checked;
                onlinecOrderPrintConfig.IsAutoNewOrderPrint = this.chbAutoPrintNewOrder.Checked;
                // All eight keys are always written, as 1 or 0, in the lower-case names
                // ShowOrderTypeSyncSet looks up, including "storepro".
                var dictType = new Dictionary<string, int>
                {
                    {"food", this.chbOrderFood.Checked ? 1 : 0},
                    {"book", this.chbOrderBook.Checked ? 1 : 0},
                    {"shop", this.chbOrderShop.Checked ? 1 : 0},
                    {"waimai", this.chbOrderWaimai.Checked ? 1 : 0},
                    {"hotel", this.chbOrderHotel.Checked ? 1 : 0},
                    {"retail", this.chbOrderRetail.Checked ? 1 : 0},                    
                    {"groupon", this.chbGrouponShop.Checked ? 1 : 0},
                    {"storepro", this.chbStorePro.Checked ? 1 : 0},
                };
                
                var orderTeyJon = JsonHelper.Serialize(dictType);
                onlinecOrderPrintConfig.OrderTypeJson = orderTeyJon;
                // Each setting posts message 100 with a paired code: the even hundred when on and
                // that value plus one when off. For example, auto-print of new orders sends 100
                // when ticked and 101 otherwise. Posting only queues the message, so the list
                // window handles it after this method returns.
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, this.chbAutoPrintNewOrder.Checked ? 100 : 101, 100);
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, this.cbAutoPrintPay.Checked ? 200 : 201, 200);
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, this.chbOrderSongPlay.Checked ? 300 : 301, 300);
                //播放间隔
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, isPlayChange ? 400 : 401, 300);
                //呼叫提醒
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, this.chbCall.Checked ? 500 : 501, 300);
                //自动开始
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 100, this.cbAutoCheck.Checked ? 600 : 601, 300);
                // A final message 200 with code 201 is posted after the six status codes.
                Win32Utils.PostMessage(_dataObject.Frm.Handle, 200, 201, 300);

                // Persists only the online-order print section of the global config.
                GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.OnlineOrderPrint);

                // Reached only if nothing above threw, so the form stays open after a failed save.
                CloseForm();
            }
            catch (Exception exp)
            {
                // Any exception in saving is logged and reported with a simple box, and the dialog
                // stays open.
                LogUtil.ErrorLog("保存配置异常", exp);
                MessageBox.Show(@"保存失败!");
            }
        }

        /// <summary>
        /// 拖动表单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // Stores the press point inside the clicked control, less one pixel, as the offset
            // from cursor to form corner.
            _formX = e.X - 1;
            _formY = e.Y - 1;
        }

        /// <summary>
        /// Dragforms the move.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="MouseEventArgs" /> instance containing the event data.</param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Places the form so it follows the cursor by the stored offset while the left
                // button is held.
                Left = Cursor.Position.X - _formX;
                Top = Cursor.Position.Y - _formY;
            }
        }
        /// <summary>
        /// 重写CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                var result = base.CreateParams;
                // Adds the 0x00020000 bit to the window class style and keeps every bit the base
                // class already set.
                result.ClassStyle |= 0x00020000;
                return result;
            }
        }

        /// <summary>
        /// 获取服务器时间
        /// </summary>
        private int GetServerTime()
        {
            // Unix time for the auto-print start time. Every failure path falls back to local time
            // from DateTime.Now.
            var resultModel = _otherService.GetTime();
            if (resultModel.Result != ResultCode.Success)
            {
                return UnixTimeUtil.GetUnixTime(DateTime.Now);

            }
            // A null or empty payload counts as failure and uses local time.
            if (resultModel.Data == null || string.IsNullOrEmpty(resultModel.Data))
            {
                return UnixTimeUtil.GetUnixTime(DateTime.Now);
            }
            string severTime = resultModel.Data;
            if (!string.IsNullOrEmpty(severTime))
            {
                // Takes the first run of digits in the reply, so "t=1234567890" yields 1234567890.
                Regex r = new Regex(@"\d+");
                Match m = r.Match(severTime);
                int time;
                // A digit run too long for Int32 fails TryParse and falls back to local time.
                if (m.Success && Int32.TryParse(m.Value, out time))
                {
                    return time;
                }
                return UnixTimeUtil.GetUnixTime(DateTime.Now);

            }
            return 0;
        }
    }
}
