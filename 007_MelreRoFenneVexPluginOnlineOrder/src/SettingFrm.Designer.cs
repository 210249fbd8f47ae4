namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    partial class SettingFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblSettingName = new System.Windows.Forms.Label();
            this.plContentContainer = new System.Windows.Forms.Panel();
            this.plContent1 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.chbCall = new System.Windows.Forms.CheckBox();
            this.chbMyMenu = new System.Windows.Forms.CheckBox();
            this.lblOrdMinu = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbNewOrdTimeInterval = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblOrdTimeInterval = new System.Windows.Forms.Label();
            this.chbOrderFood = new System.Windows.Forms.CheckBox();
            this.chbOrderSongPlay = new System.Windows.Forms.CheckBox();
            this.chbOrderBook = new System.Windows.Forms.CheckBox();
            this.cbAutoCheck = new System.Windows.Forms.CheckBox();
            this.chbStorePro = new System.Windows.Forms.CheckBox();
            this.chbGrouponShop = new System.Windows.Forms.CheckBox();
            this.chbOrderRetail = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chbOrderWaimai = new System.Windows.Forms.CheckBox();
            this.chbOrderHotel = new System.Windows.Forms.CheckBox();
            this.chbOrderShop = new System.Windows.Forms.CheckBox();
            this.plContent2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNotifyMsg = new System.Windows.Forms.Label();
            this.lblPrintLine2 = new System.Windows.Forms.Label();
            this.lblPrintLine1 = new System.Windows.Forms.Label();
            this.cbPrintLineNum = new System.Windows.Forms.ComboBox();
            this.cbPrintLine = new System.Windows.Forms.CheckBox();
            this.rtbNotes = new System.Windows.Forms.RichTextBox();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOrderHeader = new System.Windows.Forms.TextBox();
            this.cbPrintNotice = new System.Windows.Forms.CheckBox();
            this.cbShowNumber = new System.Windows.Forms.CheckBox();
            this.cbPrintOrderBarcode = new System.Windows.Forms.CheckBox();
            this.cbPrintDefined = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chbAutoPrintNewOrder = new System.Windows.Forms.CheckBox();
            this.cbAutoPrintPay = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.pnlPrintTitle = new System.Windows.Forms.Panel();
            this.lblShopNav = new System.Windows.Forms.Label();
            this.lblHotelNav = new System.Windows.Forms.Label();
            this.lblFoodNav = new System.Windows.Forms.Label();
            this.pnlPrintNav1 = new System.Windows.Forms.Panel();
            this.txtKitchenHeader = new System.Windows.Forms.TextBox();
            this.txtShopHeader = new System.Windows.Forms.TextBox();
            this.txtCustomerHeader = new System.Windows.Forms.TextBox();
            this.cbKitchenHeader = new System.Windows.Forms.CheckBox();
            this.cbCustomerHeader = new System.Windows.Forms.CheckBox();
            this.cbShopHeader = new System.Windows.Forms.CheckBox();
            this.pnlPrintNav3 = new System.Windows.Forms.Panel();
            this.txtMallShopHeader = new System.Windows.Forms.TextBox();
            this.cbMallShopHeader = new System.Windows.Forms.CheckBox();
            this.txtShopShopHeader = new System.Windows.Forms.TextBox();
            this.txtCustomerShopHeader = new System.Windows.Forms.TextBox();
            this.cbCustomerShopHeader = new System.Windows.Forms.CheckBox();
            this.cbShopShopHeader = new System.Windows.Forms.CheckBox();
            this.pnlPrintNav2 = new System.Windows.Forms.Panel();
            this.txtHotelHotelHeader = new System.Windows.Forms.TextBox();
            this.cbHotelHotelHeader = new System.Windows.Forms.CheckBox();
            this.txtShopHotelHeader = new System.Windows.Forms.TextBox();
            this.txtCustomerHotelHeader = new System.Windows.Forms.TextBox();
            this.cbCustomerHotelHeader = new System.Windows.Forms.CheckBox();
            this.cbShopHotelHeader = new System.Windows.Forms.CheckBox();
            this.plContentTitle = new System.Windows.Forms.Panel();
            this.lblNav2 = new System.Windows.Forms.Label();
            this.lblPrintSet = new System.Windows.Forms.Label();
            this.lblNav1 = new System.Windows.Forms.Label();
            this.lblProgameSet = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plContentContainer.SuspendLayout();
            this.plContent1.SuspendLayout();
            this.plContent2.SuspendLayout();
            this.pnlPrintTitle.SuspendLayout();
            this.pnlPrintNav1.SuspendLayout();
            this.pnlPrintNav3.SuspendLayout();
            this.pnlPrintNav2.SuspendLayout();
            this.plContentTitle.SuspendLayout();
            this.lblNav2.SuspendLayout();
            this.lblNav1.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTitle
            // 
            this.pnlTitle.Controls.Add(this.pbClose);
            this.pnlTitle.Controls.Add(this.lblSettingName);
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Size = new System.Drawing.Size(450, 40);
            this.pnlTitle.TabIndex = 10;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(410, 0);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(40, 40);
            this.pbClose.TabIndex = 2;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "btn_close_{0}.png";
            // 
            // lblSettingName
            // 
            this.lblSettingName.AutoSize = true;
            this.lblSettingName.BackColor = System.Drawing.Color.Transparent;
            this.lblSettingName.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSettingName.ForeColor = System.Drawing.Color.White;
            this.lblSettingName.Location = new System.Drawing.Point(8, 8);
            this.lblSettingName.Name = "lblSettingName";
            this.lblSettingName.Size = new System.Drawing.Size(74, 22);
            this.lblSettingName.TabIndex = 1;
            this.lblSettingName.Text = "参数设置";
            // 
            // plContentContainer
            // 
            this.plContentContainer.Controls.Add(this.plContent1);
            this.plContentContainer.Controls.Add(this.plContent2);
            this.plContentContainer.Controls.Add(this.plContentTitle);
            this.plContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContentContainer.Location = new System.Drawing.Point(0, 40);
            this.plContentContainer.Name = "plContentContainer";
            this.plContentContainer.Size = new System.Drawing.Size(450, 468);
            this.plContentContainer.TabIndex = 44;
            // 
            // plContent1
            // 
            this.plContent1.Controls.Add(this.label11);
            this.plContent1.Controls.Add(this.label10);
            this.plContent1.Controls.Add(this.label9);
            this.plContent1.Controls.Add(this.chbCall);
            this.plContent1.Controls.Add(this.chbMyMenu);
            this.plContent1.Controls.Add(this.lblOrdMinu);
            this.plContent1.Controls.Add(this.label5);
            this.plContent1.Controls.Add(this.cbNewOrdTimeInterval);
            this.plContent1.Controls.Add(this.label6);
            this.plContent1.Controls.Add(this.lblOrdTimeInterval);
            this.plContent1.Controls.Add(this.chbOrderFood);
            this.plContent1.Controls.Add(this.chbOrderSongPlay);
            this.plContent1.Controls.Add(this.chbOrderBook);
            this.plContent1.Controls.Add(this.cbAutoCheck);
            this.plContent1.Controls.Add(this.chbStorePro);
            this.plContent1.Controls.Add(this.chbGrouponShop);
            this.plContent1.Controls.Add(this.chbOrderRetail);
            this.plContent1.Controls.Add(this.label8);
            this.plContent1.Controls.Add(this.chbOrderWaimai);
            this.plContent1.Controls.Add(this.chbOrderHotel);
            this.plContent1.Controls.Add(this.chbOrderShop);
            this.plContent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContent1.Location = new System.Drawing.Point(0, 38);
            this.plContent1.Name = "plContent1";
            this.plContent1.Size = new System.Drawing.Size(450, 430);
            this.plContent1.TabIndex = 85;
            this.plContent1.Tag = "1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(20, 166);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 17);
            this.label11.TabIndex = 41;
            this.label11.Text = "电商：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 136);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(44, 17);
            this.label10.TabIndex = 41;
            this.label10.Text = "酒店：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 17);
            this.label9.TabIndex = 41;
            this.label9.Text = "餐饮：";
            // 
            // chbCall
            // 
            this.chbCall.AutoSize = true;
            this.chbCall.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbCall.Location = new System.Drawing.Point(20, 254);
            this.chbCall.Name = "chbCall";
            this.chbCall.Size = new System.Drawing.Size(99, 21);
            this.chbCall.TabIndex = 33;
            this.chbCall.Text = "客户呼叫提醒";
            this.chbCall.UseVisualStyleBackColor = true;
            // 
            // chbMyMenu
            // 
            this.chbMyMenu.AutoSize = true;
            this.chbMyMenu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbMyMenu.Location = new System.Drawing.Point(309, 107);
            this.chbMyMenu.Name = "chbMyMenu";
            this.chbMyMenu.Size = new System.Drawing.Size(63, 21);
            this.chbMyMenu.TabIndex = 32;
            this.chbMyMenu.Text = "我的菜";
            this.chbMyMenu.UseVisualStyleBackColor = true;
            this.chbMyMenu.Visible = false;
            // 
            // lblOrdMinu
            // 
            this.lblOrdMinu.AutoSize = true;
            this.lblOrdMinu.ForeColor = System.Drawing.Color.Black;
            this.lblOrdMinu.Location = new System.Drawing.Point(229, 223);
            this.lblOrdMinu.Name = "lblOrdMinu";
            this.lblOrdMinu.Size = new System.Drawing.Size(200, 17);
            this.lblOrdMinu.TabIndex = 32;
            this.lblOrdMinu.Text = "分钟没人查看新订单时，会再次提醒";
            this.lblOrdMinu.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(17, 195);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 17);
            this.label5.TabIndex = 40;
            this.label5.Text = "订单提醒";
            // 
            // cbNewOrdTimeInterval
            // 
            this.cbNewOrdTimeInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewOrdTimeInterval.FormattingEnabled = true;
            this.cbNewOrdTimeInterval.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbNewOrdTimeInterval.Location = new System.Drawing.Point(160, 218);
            this.cbNewOrdTimeInterval.Name = "cbNewOrdTimeInterval";
            this.cbNewOrdTimeInterval.Size = new System.Drawing.Size(63, 25);
            this.cbNewOrdTimeInterval.TabIndex = 31;
            this.cbNewOrdTimeInterval.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(19, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(128, 17);
            this.label6.TabIndex = 40;
            this.label6.Text = "设置需同步的订单类型";
            // 
            // lblOrdTimeInterval
            // 
            this.lblOrdTimeInterval.AutoSize = true;
            this.lblOrdTimeInterval.ForeColor = System.Drawing.Color.Black;
            this.lblOrdTimeInterval.Location = new System.Drawing.Point(122, 223);
            this.lblOrdTimeInterval.Name = "lblOrdTimeInterval";
            this.lblOrdTimeInterval.Size = new System.Drawing.Size(44, 17);
            this.lblOrdTimeInterval.TabIndex = 30;
            this.lblOrdTimeInterval.Text = "间隔：";
            this.lblOrdTimeInterval.Visible = false;
            // 
            // chbOrderFood
            // 
            this.chbOrderFood.AutoSize = true;
            this.chbOrderFood.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderFood.Location = new System.Drawing.Point(66, 107);
            this.chbOrderFood.Name = "chbOrderFood";
            this.chbOrderFood.Size = new System.Drawing.Size(75, 21);
            this.chbOrderFood.TabIndex = 29;
            this.chbOrderFood.Text = "在线点餐";
            this.chbOrderFood.UseVisualStyleBackColor = true;
            // 
            // chbOrderSongPlay
            // 
            this.chbOrderSongPlay.AutoSize = true;
            this.chbOrderSongPlay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderSongPlay.Location = new System.Drawing.Point(20, 222);
            this.chbOrderSongPlay.Name = "chbOrderSongPlay";
            this.chbOrderSongPlay.Size = new System.Drawing.Size(111, 21);
            this.chbOrderSongPlay.TabIndex = 29;
            this.chbOrderSongPlay.Text = "新订单声音提醒";
            this.chbOrderSongPlay.UseVisualStyleBackColor = true;
            // 
            // chbOrderBook
            // 
            this.chbOrderBook.AutoSize = true;
            this.chbOrderBook.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderBook.Location = new System.Drawing.Point(228, 107);
            this.chbOrderBook.Name = "chbOrderBook";
            this.chbOrderBook.Size = new System.Drawing.Size(75, 21);
            this.chbOrderBook.TabIndex = 31;
            this.chbOrderBook.Text = "在线订座";
            this.chbOrderBook.UseVisualStyleBackColor = true;
            // 
            // cbAutoCheck
            // 
            this.cbAutoCheck.AutoSize = true;
            this.cbAutoCheck.Checked = true;
            this.cbAutoCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoCheck.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cbAutoCheck.ForeColor = System.Drawing.Color.Black;
            this.cbAutoCheck.Location = new System.Drawing.Point(23, 39);
            this.cbAutoCheck.Name = "cbAutoCheck";
            this.cbAutoCheck.Size = new System.Drawing.Size(210, 24);
            this.cbAutoCheck.TabIndex = 16;
            this.cbAutoCheck.Text = "程序启动时自动开始监测订单";
            this.cbAutoCheck.UseVisualStyleBackColor = true;
            // 
            // chbStorePro
            // 
            this.chbStorePro.AutoSize = true;
            this.chbStorePro.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbStorePro.Location = new System.Drawing.Point(228, 165);
            this.chbStorePro.Name = "chbStorePro";
            this.chbStorePro.Size = new System.Drawing.Size(75, 21);
            this.chbStorePro.TabIndex = 29;
            this.chbStorePro.Text = "分销商城";
            this.chbStorePro.UseVisualStyleBackColor = true;
            // 
            // chbGrouponShop
            // 
            this.chbGrouponShop.AutoSize = true;
            this.chbGrouponShop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbGrouponShop.Location = new System.Drawing.Point(309, 165);
            this.chbGrouponShop.Name = "chbGrouponShop";
            this.chbGrouponShop.Size = new System.Drawing.Size(75, 21);
            this.chbGrouponShop.TabIndex = 29;
            this.chbGrouponShop.Text = "团购订单";
            this.chbGrouponShop.UseVisualStyleBackColor = true;
            // 
            // chbOrderRetail
            // 
            this.chbOrderRetail.AutoSize = true;
            this.chbOrderRetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderRetail.Location = new System.Drawing.Point(147, 165);
            this.chbOrderRetail.Name = "chbOrderRetail";
            this.chbOrderRetail.Size = new System.Drawing.Size(75, 21);
            this.chbOrderRetail.TabIndex = 29;
            this.chbOrderRetail.Text = "零售代购";
            this.chbOrderRetail.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(19, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 17);
            this.label8.TabIndex = 39;
            this.label8.Text = "订单更新设置";
            // 
            // chbOrderWaimai
            // 
            this.chbOrderWaimai.AutoSize = true;
            this.chbOrderWaimai.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderWaimai.Location = new System.Drawing.Point(147, 107);
            this.chbOrderWaimai.Name = "chbOrderWaimai";
            this.chbOrderWaimai.Size = new System.Drawing.Size(75, 21);
            this.chbOrderWaimai.TabIndex = 30;
            this.chbOrderWaimai.Text = "外卖订单";
            this.chbOrderWaimai.UseVisualStyleBackColor = true;
            // 
            // chbOrderHotel
            // 
            this.chbOrderHotel.AutoSize = true;
            this.chbOrderHotel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderHotel.Location = new System.Drawing.Point(66, 135);
            this.chbOrderHotel.Name = "chbOrderHotel";
            this.chbOrderHotel.Size = new System.Drawing.Size(75, 21);
            this.chbOrderHotel.TabIndex = 29;
            this.chbOrderHotel.Text = "酒店订单";
            this.chbOrderHotel.UseVisualStyleBackColor = true;
            // 
            // chbOrderShop
            // 
            this.chbOrderShop.AutoSize = true;
            this.chbOrderShop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbOrderShop.Location = new System.Drawing.Point(66, 165);
            this.chbOrderShop.Name = "chbOrderShop";
            this.chbOrderShop.Size = new System.Drawing.Size(75, 21);
            this.chbOrderShop.TabIndex = 29;
            this.chbOrderShop.Text = "商城订单";
            this.chbOrderShop.UseVisualStyleBackColor = true;
            // 
            // plContent2
            // 
            this.plContent2.Controls.Add(this.label3);
            this.plContent2.Controls.Add(this.lblNotifyMsg);
            this.plContent2.Controls.Add(this.lblPrintLine2);
            this.plContent2.Controls.Add(this.lblPrintLine1);
            this.plContent2.Controls.Add(this.cbPrintLineNum);
            this.plContent2.Controls.Add(this.cbPrintLine);
            this.plContent2.Controls.Add(this.rtbNotes);
            this.plContent2.Controls.Add(this.txtHeight);
            this.plContent2.Controls.Add(this.txtWidth);
            this.plContent2.Controls.Add(this.label4);
            this.plContent2.Controls.Add(this.txtOrderHeader);
            this.plContent2.Controls.Add(this.cbPrintNotice);
            this.plContent2.Controls.Add(this.cbShowNumber);
            this.plContent2.Controls.Add(this.cbPrintOrderBarcode);
            this.plContent2.Controls.Add(this.cbPrintDefined);
            this.plContent2.Controls.Add(this.label2);
            this.plContent2.Controls.Add(this.label1);
            this.plContent2.Controls.Add(this.chbAutoPrintNewOrder);
            this.plContent2.Controls.Add(this.cbAutoPrintPay);
            this.plContent2.Controls.Add(this.label7);
            this.plContent2.Controls.Add(this.pnlPrintTitle);
            this.plContent2.Controls.Add(this.pnlPrintNav1);
            this.plContent2.Controls.Add(this.pnlPrintNav3);
            this.plContent2.Controls.Add(this.pnlPrintNav2);
            this.plContent2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContent2.Location = new System.Drawing.Point(0, 38);
            this.plContent2.Name = "plContent2";
            this.plContent2.Size = new System.Drawing.Size(450, 430);
            this.plContent2.TabIndex = 6;
            this.plContent2.Tag = "2";
            this.plContent2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(263, 259);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(16, 17);
            this.label3.TabIndex = 67;
            this.label3.Text = "X";
            // 
            // lblNotifyMsg
            // 
            this.lblNotifyMsg.AutoSize = true;
            this.lblNotifyMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblNotifyMsg.ForeColor = System.Drawing.Color.Red;
            this.lblNotifyMsg.Location = new System.Drawing.Point(110, 162);
            this.lblNotifyMsg.Name = "lblNotifyMsg";
            this.lblNotifyMsg.Size = new System.Drawing.Size(200, 17);
            this.lblNotifyMsg.TabIndex = 63;
            this.lblNotifyMsg.Text = "请您先选择订单类型再进行打印设置";
            this.lblNotifyMsg.Visible = false;
            // 
            // lblPrintLine2
            // 
            this.lblPrintLine2.AutoSize = true;
            this.lblPrintLine2.ForeColor = System.Drawing.Color.Black;
            this.lblPrintLine2.Location = new System.Drawing.Point(219, 312);
            this.lblPrintLine2.Name = "lblPrintLine2";
            this.lblPrintLine2.Size = new System.Drawing.Size(99, 17);
            this.lblPrintLine2.TabIndex = 62;
            this.lblPrintLine2.Text = "行，建议大于3行";
            this.lblPrintLine2.Visible = false;
            // 
            // lblPrintLine1
            // 
            this.lblPrintLine1.AutoSize = true;
            this.lblPrintLine1.ForeColor = System.Drawing.Color.Black;
            this.lblPrintLine1.Location = new System.Drawing.Point(128, 312);
            this.lblPrintLine1.Name = "lblPrintLine1";
            this.lblPrintLine1.Size = new System.Drawing.Size(35, 17);
            this.lblPrintLine1.TabIndex = 61;
            this.lblPrintLine1.Text = "打印:";
            this.lblPrintLine1.Visible = false;
            // 
            // cbPrintLineNum
            // 
            this.cbPrintLineNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintLineNum.FormattingEnabled = true;
            this.cbPrintLineNum.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10"});
            this.cbPrintLineNum.Location = new System.Drawing.Point(163, 309);
            this.cbPrintLineNum.Name = "cbPrintLineNum";
            this.cbPrintLineNum.Size = new System.Drawing.Size(53, 25);
            this.cbPrintLineNum.TabIndex = 60;
            this.cbPrintLineNum.Visible = false;
            // 
            // cbPrintLine
            // 
            this.cbPrintLine.AutoSize = true;
            this.cbPrintLine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrintLine.Location = new System.Drawing.Point(23, 311);
            this.cbPrintLine.Name = "cbPrintLine";
            this.cbPrintLine.Size = new System.Drawing.Size(99, 21);
            this.cbPrintLine.TabIndex = 59;
            this.cbPrintLine.Text = "末尾打印空行";
            this.cbPrintLine.UseVisualStyleBackColor = true;
            // 
            // rtbNotes
            // 
            this.rtbNotes.Location = new System.Drawing.Point(23, 364);
            this.rtbNotes.Name = "rtbNotes";
            this.rtbNotes.Size = new System.Drawing.Size(393, 62);
            this.rtbNotes.TabIndex = 58;
            this.rtbNotes.Text = "";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(290, 256);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(31, 23);
            this.txtHeight.TabIndex = 57;
            this.txtHeight.Text = "60";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(226, 256);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(31, 23);
            this.txtWidth.TabIndex = 56;
            this.txtWidth.Text = "150";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(144, 259);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 17);
            this.label4.TabIndex = 55;
            this.label4.Text = "条形码宽高：";
            // 
            // txtOrderHeader
            // 
            this.txtOrderHeader.Location = new System.Drawing.Point(188, 228);
            this.txtOrderHeader.Name = "txtOrderHeader";
            this.txtOrderHeader.Size = new System.Drawing.Size(174, 23);
            this.txtOrderHeader.TabIndex = 54;
            this.txtOrderHeader.Text = "微订单";
            // 
            // cbPrintNotice
            // 
            this.cbPrintNotice.AutoSize = true;
            this.cbPrintNotice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrintNotice.Location = new System.Drawing.Point(23, 337);
            this.cbPrintNotice.Name = "cbPrintNotice";
            this.cbPrintNotice.Size = new System.Drawing.Size(99, 21);
            this.cbPrintNotice.TabIndex = 53;
            this.cbPrintNotice.Text = "打印页尾公告";
            this.cbPrintNotice.UseVisualStyleBackColor = true;
            // 
            // cbShowNumber
            // 
            this.cbShowNumber.AutoSize = true;
            this.cbShowNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbShowNumber.Location = new System.Drawing.Point(23, 283);
            this.cbShowNumber.Name = "cbShowNumber";
            this.cbShowNumber.Size = new System.Drawing.Size(147, 21);
            this.cbShowNumber.TabIndex = 52;
            this.cbShowNumber.Text = "条形码下显示条码数字";
            this.cbShowNumber.UseVisualStyleBackColor = true;
            // 
            // cbPrintOrderBarcode
            // 
            this.cbPrintOrderBarcode.AutoSize = true;
            this.cbPrintOrderBarcode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrintOrderBarcode.Location = new System.Drawing.Point(23, 257);
            this.cbPrintOrderBarcode.Name = "cbPrintOrderBarcode";
            this.cbPrintOrderBarcode.Size = new System.Drawing.Size(111, 21);
            this.cbPrintOrderBarcode.TabIndex = 51;
            this.cbPrintOrderBarcode.Text = "打印订单条形码";
            this.cbPrintOrderBarcode.UseVisualStyleBackColor = true;
            // 
            // cbPrintDefined
            // 
            this.cbPrintDefined.AutoSize = true;
            this.cbPrintDefined.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbPrintDefined.Location = new System.Drawing.Point(23, 230);
            this.cbPrintDefined.Name = "cbPrintDefined";
            this.cbPrintDefined.Size = new System.Drawing.Size(159, 21);
            this.cbPrintDefined.TabIndex = 50;
            this.cbPrintDefined.Text = "为所有小票设定统一抬头";
            this.cbPrintDefined.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(16, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 17);
            this.label2.TabIndex = 42;
            this.label2.Text = "小票页面设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(16, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 17);
            this.label1.TabIndex = 42;
            this.label1.Text = "自动打印设置";
            // 
            // chbAutoPrintNewOrder
            // 
            this.chbAutoPrintNewOrder.AutoSize = true;
            this.chbAutoPrintNewOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chbAutoPrintNewOrder.Location = new System.Drawing.Point(23, 184);
            this.chbAutoPrintNewOrder.Name = "chbAutoPrintNewOrder";
            this.chbAutoPrintNewOrder.Size = new System.Drawing.Size(135, 21);
            this.chbAutoPrintNewOrder.TabIndex = 25;
            this.chbAutoPrintNewOrder.Text = "自动打印（新订单）";
            this.chbAutoPrintNewOrder.UseVisualStyleBackColor = true;
            // 
            // cbAutoPrintPay
            // 
            this.cbAutoPrintPay.AutoSize = true;
            this.cbAutoPrintPay.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbAutoPrintPay.Location = new System.Drawing.Point(162, 184);
            this.cbAutoPrintPay.Name = "cbAutoPrintPay";
            this.cbAutoPrintPay.Size = new System.Drawing.Size(159, 21);
            this.cbAutoPrintPay.TabIndex = 24;
            this.cbAutoPrintPay.Text = "自动打印（已付款状态）";
            this.cbAutoPrintPay.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(16, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 39;
            this.label7.Text = "小票联单设置";
            // 
            // pnlPrintTitle
            // 
            this.pnlPrintTitle.Controls.Add(this.lblShopNav);
            this.pnlPrintTitle.Controls.Add(this.lblHotelNav);
            this.pnlPrintTitle.Controls.Add(this.lblFoodNav);
            this.pnlPrintTitle.Location = new System.Drawing.Point(13, 7);
            this.pnlPrintTitle.Name = "pnlPrintTitle";
            this.pnlPrintTitle.Size = new System.Drawing.Size(424, 36);
            this.pnlPrintTitle.TabIndex = 37;
            // 
            // lblShopNav
            // 
            this.lblShopNav.BackColor = System.Drawing.Color.Transparent;
            this.lblShopNav.Location = new System.Drawing.Point(231, 3);
            this.lblShopNav.Name = "lblShopNav";
            this.lblShopNav.Size = new System.Drawing.Size(114, 30);
            this.lblShopNav.TabIndex = 2;
            this.lblShopNav.Tag = "3";
            this.lblShopNav.Text = "电商";
            this.lblShopNav.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHotelNav
            // 
            this.lblHotelNav.BackColor = System.Drawing.Color.Transparent;
            this.lblHotelNav.Location = new System.Drawing.Point(117, 3);
            this.lblHotelNav.Name = "lblHotelNav";
            this.lblHotelNav.Size = new System.Drawing.Size(114, 30);
            this.lblHotelNav.TabIndex = 1;
            this.lblHotelNav.Tag = "2";
            this.lblHotelNav.Text = "酒店";
            this.lblHotelNav.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFoodNav
            // 
            this.lblFoodNav.BackColor = System.Drawing.Color.Transparent;
            this.lblFoodNav.Location = new System.Drawing.Point(3, 3);
            this.lblFoodNav.Name = "lblFoodNav";
            this.lblFoodNav.Size = new System.Drawing.Size(114, 30);
            this.lblFoodNav.TabIndex = 0;
            this.lblFoodNav.Tag = "1";
            this.lblFoodNav.Text = "餐饮";
            this.lblFoodNav.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPrintNav1
            // 
            this.pnlPrintNav1.Controls.Add(this.txtKitchenHeader);
            this.pnlPrintNav1.Controls.Add(this.txtShopHeader);
            this.pnlPrintNav1.Controls.Add(this.txtCustomerHeader);
            this.pnlPrintNav1.Controls.Add(this.cbKitchenHeader);
            this.pnlPrintNav1.Controls.Add(this.cbCustomerHeader);
            this.pnlPrintNav1.Controls.Add(this.cbShopHeader);
            this.pnlPrintNav1.Location = new System.Drawing.Point(13, 68);
            this.pnlPrintNav1.Name = "pnlPrintNav1";
            this.pnlPrintNav1.Size = new System.Drawing.Size(423, 90);
            this.pnlPrintNav1.TabIndex = 64;
            // 
            // txtKitchenHeader
            // 
            this.txtKitchenHeader.Location = new System.Drawing.Point(183, 60);
            this.txtKitchenHeader.Name = "txtKitchenHeader";
            this.txtKitchenHeader.Size = new System.Drawing.Size(143, 23);
            this.txtKitchenHeader.TabIndex = 6;
            // 
            // txtShopHeader
            // 
            this.txtShopHeader.Location = new System.Drawing.Point(183, 33);
            this.txtShopHeader.Name = "txtShopHeader";
            this.txtShopHeader.Size = new System.Drawing.Size(143, 23);
            this.txtShopHeader.TabIndex = 7;
            // 
            // txtCustomerHeader
            // 
            this.txtCustomerHeader.Location = new System.Drawing.Point(182, 7);
            this.txtCustomerHeader.Name = "txtCustomerHeader";
            this.txtCustomerHeader.Size = new System.Drawing.Size(143, 23);
            this.txtCustomerHeader.TabIndex = 8;
            // 
            // cbKitchenHeader
            // 
            this.cbKitchenHeader.AutoSize = true;
            this.cbKitchenHeader.ForeColor = System.Drawing.Color.Black;
            this.cbKitchenHeader.Location = new System.Drawing.Point(10, 62);
            this.cbKitchenHeader.Name = "cbKitchenHeader";
            this.cbKitchenHeader.Size = new System.Drawing.Size(167, 21);
            this.cbKitchenHeader.TabIndex = 3;
            this.cbKitchenHeader.Text = "打印厨房联  自定义抬头：";
            this.cbKitchenHeader.UseVisualStyleBackColor = true;
            // 
            // cbCustomerHeader
            // 
            this.cbCustomerHeader.AutoSize = true;
            this.cbCustomerHeader.ForeColor = System.Drawing.Color.Black;
            this.cbCustomerHeader.Location = new System.Drawing.Point(10, 9);
            this.cbCustomerHeader.Name = "cbCustomerHeader";
            this.cbCustomerHeader.Size = new System.Drawing.Size(167, 21);
            this.cbCustomerHeader.TabIndex = 4;
            this.cbCustomerHeader.Text = "打印顾客联  自定义抬头：";
            this.cbCustomerHeader.UseVisualStyleBackColor = true;
            // 
            // cbShopHeader
            // 
            this.cbShopHeader.AutoSize = true;
            this.cbShopHeader.ForeColor = System.Drawing.Color.Black;
            this.cbShopHeader.Location = new System.Drawing.Point(10, 35);
            this.cbShopHeader.Name = "cbShopHeader";
            this.cbShopHeader.Size = new System.Drawing.Size(167, 21);
            this.cbShopHeader.TabIndex = 5;
            this.cbShopHeader.Text = "打印商户联  自定义抬头：";
            this.cbShopHeader.UseVisualStyleBackColor = true;
            // 
            // pnlPrintNav3
            // 
            this.pnlPrintNav3.Controls.Add(this.txtMallShopHeader);
            this.pnlPrintNav3.Controls.Add(this.cbMallShopHeader);
            this.pnlPrintNav3.Controls.Add(this.txtShopShopHeader);
            this.pnlPrintNav3.Controls.Add(this.txtCustomerShopHeader);
            this.pnlPrintNav3.Controls.Add(this.cbCustomerShopHeader);
            this.pnlPrintNav3.Controls.Add(this.cbShopShopHeader);
            this.pnlPrintNav3.Location = new System.Drawing.Point(13, 68);
            this.pnlPrintNav3.Name = "pnlPrintNav3";
            this.pnlPrintNav3.Size = new System.Drawing.Size(423, 90);
            this.pnlPrintNav3.TabIndex = 65;
            // 
            // txtMallShopHeader
            // 
            this.txtMallShopHeader.Location = new System.Drawing.Point(181, 60);
            this.txtMallShopHeader.Name = "txtMallShopHeader";
            this.txtMallShopHeader.Size = new System.Drawing.Size(143, 23);
            this.txtMallShopHeader.TabIndex = 10;
            // 
            // cbMallShopHeader
            // 
            this.cbMallShopHeader.AutoSize = true;
            this.cbMallShopHeader.ForeColor = System.Drawing.Color.Black;
            this.cbMallShopHeader.Location = new System.Drawing.Point(10, 62);
            this.cbMallShopHeader.Name = "cbMallShopHeader";
            this.cbMallShopHeader.Size = new System.Drawing.Size(167, 21);
            this.cbMallShopHeader.TabIndex = 9;
            this.cbMallShopHeader.Text = "打印商场联  自定义抬头：";
            this.cbMallShopHeader.UseVisualStyleBackColor = true;
            // 
            // txtShopShopHeader
            // 
            this.txtShopShopHeader.Location = new System.Drawing.Point(181, 33);
            this.txtShopShopHeader.Name = "txtShopShopHeader";
            this.txtShopShopHeader.Size = new System.Drawing.Size(143, 23);
            this.txtShopShopHeader.TabIndex = 7;
            // 
            // txtCustomerShopHeader
            // 
            this.txtCustomerShopHeader.Location = new System.Drawing.Point(181, 7);
            this.txtCustomerShopHeader.Name = "txtCustomerShopHeader";
            this.txtCustomerShopHeader.Size = new System.Drawing.Size(143, 23);
            this.txtCustomerShopHeader.TabIndex = 8;
            // 
            // cbCustomerShopHeader
            // 
            this.cbCustomerShopHeader.AutoSize = true;
            this.cbCustomerShopHeader.ForeColor = System.Drawing.Color.Black;
            this.cbCustomerShopHeader.Location = new System.Drawing.Point(10, 9);
            this.cbCustomerShopHeader.Name = "cbCustomerShopHeader";
            this.cbCustomerShopHeader.Size = new System.Drawing.Size(167, 21);
            this.cbCustomerShopHeader.TabIndex = 4;
            this.cbCustomerShopHeader.Text = "打印顾客联  自定义抬头：";
            this.cbCustomerShopHeader.UseVisualStyleBackColor = true;
            // 
            // cbShopShopHeader
            // 
            this.cbShopShopHeader.AutoSize = true;
            this.cbShopShopHeader.ForeColor = System.Drawing.Color.Black;
            this.cbShopShopHeader.Location = new System.Drawing.Point(10, 35);
            this.cbShopShopHeader.Name = "cbShopShopHeader";
            this.cbShopShopHeader.Size = new System.Drawing.Size(167, 21);
            this.cbShopShopHeader.TabIndex = 5;
            this.cbShopShopHeader.Text = "打印商户联  自定义抬头：";
            this.cbShopShopHeader.UseVisualStyleBackColor = true;
            // 
            // pnlPrintNav2
            // 
            this.pnlPrintNav2.Controls.Add(this.txtHotelHotelHeader);
            this.pnlPrintNav2.Controls.Add(this.cbHotelHotelHeader);
            this.pnlPrintNav2.Controls.Add(this.txtShopHotelHeader);
            this.pnlPrintNav2.Controls.Add(this.txtCustomerHotelHeader);
            this.pnlPrintNav2.Controls.Add(this.cbCustomerHotelHeader);
            this.pnlPrintNav2.Controls.Add(this.cbShopHotelHeader);
            this.pnlPrintNav2.Location = new System.Drawing.Point(13, 68);
            this.pnlPrintNav2.Name = "pnlPrintNav2";
            this.pnlPrintNav2.Size = new System.Drawing.Size(423, 90);
            this.pnlPrintNav2.TabIndex = 66;
            // 
            // txtHotelHotelHeader
            // 
            this.txtHotelHotelHeader.Location = new System.Drawing.Point(184, 60);
            this.txtHotelHotelHeader.Name = "txtHotelHotelHeader";
            this.txtHotelHotelHeader.Size = new System.Drawing.Size(143, 23);
            this.txtHotelHotelHeader.TabIndex = 14;
            // 
            // cbHotelHotelHeader
            // 
            this.cbHotelHotelHeader.AutoSize = true;
            this.cbHotelHotelHeader.ForeColor = System.Drawing.Color.Black;
            this.cbHotelHotelHeader.Location = new System.Drawing.Point(10, 62);
            this.cbHotelHotelHeader.Name = "cbHotelHotelHeader";
            this.cbHotelHotelHeader.Size = new System.Drawing.Size(167, 21);
            this.cbHotelHotelHeader.TabIndex = 13;
            this.cbHotelHotelHeader.Text = "打印酒店联  自定义抬头：";
            this.cbHotelHotelHeader.UseVisualStyleBackColor = true;
            // 
            // txtShopHotelHeader
            // 
            this.txtShopHotelHeader.Location = new System.Drawing.Point(184, 33);
            this.txtShopHotelHeader.Name = "txtShopHotelHeader";
            this.txtShopHotelHeader.Size = new System.Drawing.Size(143, 23);
            this.txtShopHotelHeader.TabIndex = 11;
            // 
            // txtCustomerHotelHeader
            // 
            this.txtCustomerHotelHeader.Location = new System.Drawing.Point(184, 7);
            this.txtCustomerHotelHeader.Name = "txtCustomerHotelHeader";
            this.txtCustomerHotelHeader.Size = new System.Drawing.Size(143, 23);
            this.txtCustomerHotelHeader.TabIndex = 12;
            // 
            // cbCustomerHotelHeader
            // 
            this.cbCustomerHotelHeader.AutoSize = true;
            this.cbCustomerHotelHeader.ForeColor = System.Drawing.Color.Black;
            this.cbCustomerHotelHeader.Location = new System.Drawing.Point(10, 9);
            this.cbCustomerHotelHeader.Name = "cbCustomerHotelHeader";
            this.cbCustomerHotelHeader.Size = new System.Drawing.Size(167, 21);
            this.cbCustomerHotelHeader.TabIndex = 9;
            this.cbCustomerHotelHeader.Text = "打印顾客联  自定义抬头：";
            this.cbCustomerHotelHeader.UseVisualStyleBackColor = true;
            // 
            // cbShopHotelHeader
            // 
            this.cbShopHotelHeader.AutoSize = true;
            this.cbShopHotelHeader.ForeColor = System.Drawing.Color.Black;
            this.cbShopHotelHeader.Location = new System.Drawing.Point(10, 35);
            this.cbShopHotelHeader.Name = "cbShopHotelHeader";
            this.cbShopHotelHeader.Size = new System.Drawing.Size(167, 21);
            this.cbShopHotelHeader.TabIndex = 10;
            this.cbShopHotelHeader.Text = "打印商户联  自定义抬头：";
            this.cbShopHotelHeader.UseVisualStyleBackColor = true;
            // 
            // plContentTitle
            // 
            this.plContentTitle.BackColor = System.Drawing.Color.White;
            this.plContentTitle.Controls.Add(this.lblNav2);
            this.plContentTitle.Controls.Add(this.lblNav1);
            this.plContentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plContentTitle.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContentTitle.Location = new System.Drawing.Point(0, 0);
            this.plContentTitle.Name = "plContentTitle";
            this.plContentTitle.Size = new System.Drawing.Size(450, 38);
            this.plContentTitle.TabIndex = 3;
            // 
            // lblNav2
            // 
            this.lblNav2.Controls.Add(this.lblPrintSet);
            this.lblNav2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNav2.Location = new System.Drawing.Point(226, 0);
            this.lblNav2.Name = "lblNav2";
            this.lblNav2.Size = new System.Drawing.Size(224, 38);
            this.lblNav2.TabIndex = 3;
            this.lblNav2.Tag = "2";
            this.lblNav2.Text = "打印设置";
            this.lblNav2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPrintSet
            // 
            this.lblPrintSet.BackColor = System.Drawing.Color.Silver;
            this.lblPrintSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblPrintSet.Location = new System.Drawing.Point(0, 37);
            this.lblPrintSet.Name = "lblPrintSet";
            this.lblPrintSet.Size = new System.Drawing.Size(224, 1);
            this.lblPrintSet.TabIndex = 43;
            this.lblPrintSet.Text = "-";
            // 
            // lblNav1
            // 
            this.lblNav1.Controls.Add(this.lblProgameSet);
            this.lblNav1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNav1.Location = new System.Drawing.Point(0, 0);
            this.lblNav1.Name = "lblNav1";
            this.lblNav1.Size = new System.Drawing.Size(226, 38);
            this.lblNav1.TabIndex = 2;
            this.lblNav1.Tag = "1";
            this.lblNav1.Text = "订单设置";
            this.lblNav1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProgameSet
            // 
            this.lblProgameSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblProgameSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProgameSet.Location = new System.Drawing.Point(0, 36);
            this.lblProgameSet.Name = "lblProgameSet";
            this.lblProgameSet.Size = new System.Drawing.Size(226, 2);
            this.lblProgameSet.TabIndex = 44;
            this.lblProgameSet.Text = "-";
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(336, 10);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(85, 32);
            this.lblCancel.TabIndex = 8;
            this.lblCancel.Tag = "cancel";
            this.lblCancel.Text = "取 消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(225, 10);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 7;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "保 存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblSave);
            this.pnlFooter.Controls.Add(this.lblCancel);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 508);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(450, 58);
            this.pnlFooter.TabIndex = 43;
            // 
            // SettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(450, 566);
            this.Controls.Add(this.plContentContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlTitle);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SettingFrm";
            this.pnlTitle.ResumeLayout(false);
            this.pnlTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plContentContainer.ResumeLayout(false);
            this.plContent1.ResumeLayout(false);
            this.plContent1.PerformLayout();
            this.plContent2.ResumeLayout(false);
            this.plContent2.PerformLayout();
            this.pnlPrintTitle.ResumeLayout(false);
            this.pnlPrintNav1.ResumeLayout(false);
            this.pnlPrintNav1.PerformLayout();
            this.pnlPrintNav3.ResumeLayout(false);
            this.pnlPrintNav3.PerformLayout();
            this.pnlPrintNav2.ResumeLayout(false);
            this.pnlPrintNav2.PerformLayout();
            this.plContentTitle.ResumeLayout(false);
            this.lblNav2.ResumeLayout(false);
            this.lblNav1.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTitle;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblSettingName;
        private System.Windows.Forms.Panel plContentContainer;
        private System.Windows.Forms.Panel plContent2;
        private System.Windows.Forms.Panel plContentTitle;
        private System.Windows.Forms.Label lblNav2;
        private System.Windows.Forms.Label lblPrintSet;
        private System.Windows.Forms.Label lblNav1;
        private System.Windows.Forms.Label lblProgameSet;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.CheckBox chbAutoPrintNewOrder;
        private System.Windows.Forms.CheckBox cbAutoPrintPay;
        private System.Windows.Forms.Panel pnlPrintTitle;
        private System.Windows.Forms.Label lblFoodNav;
        private System.Windows.Forms.Label lblShopNav;
        private System.Windows.Forms.Label lblHotelNav;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPrintLine2;
        private System.Windows.Forms.Label lblPrintLine1;
        private System.Windows.Forms.ComboBox cbPrintLineNum;
        private System.Windows.Forms.CheckBox cbPrintLine;
        private System.Windows.Forms.RichTextBox rtbNotes;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOrderHeader;
        private System.Windows.Forms.CheckBox cbPrintNotice;
        private System.Windows.Forms.CheckBox cbShowNumber;
        private System.Windows.Forms.CheckBox cbPrintOrderBarcode;
        private System.Windows.Forms.CheckBox cbPrintDefined;
        private System.Windows.Forms.Label lblNotifyMsg;
        private System.Windows.Forms.Panel pnlPrintNav1;
        private System.Windows.Forms.TextBox txtKitchenHeader;
        private System.Windows.Forms.TextBox txtShopHeader;
        private System.Windows.Forms.TextBox txtCustomerHeader;
        private System.Windows.Forms.CheckBox cbKitchenHeader;
        private System.Windows.Forms.CheckBox cbCustomerHeader;
        private System.Windows.Forms.CheckBox cbShopHeader;
        private System.Windows.Forms.Panel pnlPrintNav2;
        private System.Windows.Forms.TextBox txtHotelHotelHeader;
        private System.Windows.Forms.CheckBox cbHotelHotelHeader;
        private System.Windows.Forms.TextBox txtShopHotelHeader;
        private System.Windows.Forms.TextBox txtCustomerHotelHeader;
        private System.Windows.Forms.CheckBox cbCustomerHotelHeader;
        private System.Windows.Forms.CheckBox cbShopHotelHeader;
        private System.Windows.Forms.Panel pnlPrintNav3;
        private System.Windows.Forms.TextBox txtMallShopHeader;
        private System.Windows.Forms.CheckBox cbMallShopHeader;
        private System.Windows.Forms.TextBox txtShopShopHeader;
        private System.Windows.Forms.TextBox txtCustomerShopHeader;
        private System.Windows.Forms.CheckBox cbCustomerShopHeader;
        private System.Windows.Forms.CheckBox cbShopShopHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel plContent1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox chbCall;
        private System.Windows.Forms.CheckBox chbMyMenu;
        private System.Windows.Forms.Label lblOrdMinu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbNewOrdTimeInterval;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblOrdTimeInterval;
        private System.Windows.Forms.CheckBox chbOrderFood;
        private System.Windows.Forms.CheckBox chbOrderSongPlay;
        private System.Windows.Forms.CheckBox chbOrderBook;
        private System.Windows.Forms.CheckBox cbAutoCheck;
        private System.Windows.Forms.CheckBox chbStorePro;
        private System.Windows.Forms.CheckBox chbGrouponShop;
        private System.Windows.Forms.CheckBox chbOrderRetail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chbOrderWaimai;
        private System.Windows.Forms.CheckBox chbOrderHotel;
        private System.Windows.Forms.CheckBox chbOrderShop;
    }
}
