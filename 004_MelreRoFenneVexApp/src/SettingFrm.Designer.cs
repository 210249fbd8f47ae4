namespace MelreRo.FenneVex.App
{
    partial class SettingFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.plTitle = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.plContentContainer = new System.Windows.Forms.Panel();
            this.plContent1 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblDz2 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtLfSecKey = new System.Windows.Forms.TextBox();
            this.txtLfKey = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblDz1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSecKey = new System.Windows.Forms.TextBox();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbTimeOut = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbIsAutoStart = new System.Windows.Forms.CheckBox();
            this.cbIsAnotherScreen = new System.Windows.Forms.CheckBox();
            this.cbIsSuperficialForm = new System.Windows.Forms.CheckBox();
            this.cbIsTopMost = new System.Windows.Forms.CheckBox();
            this.cbIsStartMin = new System.Windows.Forms.CheckBox();
            this.plContent2 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.cbCustomer = new System.Windows.Forms.CheckBox();
            this.cbShoper = new System.Windows.Forms.CheckBox();
            this.cbCode = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtPrintHeader = new System.Windows.Forms.TextBox();
            this.cbPrintHeader = new System.Windows.Forms.CheckBox();
            this.lblPrintLine2 = new System.Windows.Forms.Label();
            this.lblPrintLine1 = new System.Windows.Forms.Label();
            this.cbPrintLineNum = new System.Windows.Forms.ComboBox();
            this.cbPrintLine = new System.Windows.Forms.CheckBox();
            this.lblEditPrintTemplet = new System.Windows.Forms.Label();
            this.pbNoticeImg = new System.Windows.Forms.PictureBox();
            this.cbNoticeImg = new System.Windows.Forms.CheckBox();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.cbNotice = new System.Windows.Forms.CheckBox();
            this.cbLogo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPrintTestTip = new System.Windows.Forms.Label();
            this.lblPrintTest = new System.Windows.Forms.Label();
            this.cbPrinter = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.plContentTitle = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbFontLibType = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtScreenBossKey = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtXYWH = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtQuickKey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNav2 = new MelreRo.FenneVex.App.Common.LabelEx();
            this.lblPrintSet = new System.Windows.Forms.Label();
            this.lblNav1 = new MelreRo.FenneVex.App.Common.LabelEx();
            this.lblProgameSet = new System.Windows.Forms.Label();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plContentContainer.SuspendLayout();
            this.plContent1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.plContent2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoticeImg)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.plContentTitle.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.lblNav2.SuspendLayout();
            this.lblNav1.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Controls.Add(this.lblApplicationName);
            this.plTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(450, 40);
            this.plTitle.TabIndex = 3;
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
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.BackColor = System.Drawing.Color.Transparent;
            this.lblApplicationName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblApplicationName.ForeColor = System.Drawing.Color.White;
            this.lblApplicationName.Location = new System.Drawing.Point(8, 8);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(74, 22);
            this.lblApplicationName.TabIndex = 1;
            this.lblApplicationName.Text = "参数设置";
            // 
            // plContentContainer
            // 
            this.plContentContainer.Controls.Add(this.plContent1);
            this.plContentContainer.Controls.Add(this.plContent2);
            this.plContentContainer.Controls.Add(this.plContentTitle);
            this.plContentContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContentContainer.Location = new System.Drawing.Point(0, 40);
            this.plContentContainer.Name = "plContentContainer";
            this.plContentContainer.Size = new System.Drawing.Size(450, 501);
            this.plContentContainer.TabIndex = 4;
            this.plContentContainer.Paint += new System.Windows.Forms.PaintEventHandler(this.plContentContainer_Paint);
            // 
            // plContent1
            // 
            this.plContent1.Controls.Add(this.groupBox8);
            this.plContent1.Controls.Add(this.groupBox4);
            this.plContent1.Controls.Add(this.groupBox3);
            this.plContent1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent1.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContent1.Location = new System.Drawing.Point(0, 38);
            this.plContent1.Name = "plContent1";
            this.plContent1.Size = new System.Drawing.Size(450, 463);
            this.plContent1.TabIndex = 7;
            this.plContent1.Tag = "1";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Controls.Add(this.groupBox5);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.cbTimeOut);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(10, 221);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(428, 235);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "服务端";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lblDz2);
            this.groupBox6.Controls.Add(this.label19);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.txtLfSecKey);
            this.groupBox6.Controls.Add(this.txtLfKey);
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Location = new System.Drawing.Point(15, 104);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(349, 90);
            this.groupBox6.TabIndex = 23;
            this.groupBox6.TabStop = false;
            // 
            // lblDz2
            // 
            this.lblDz2.AutoSize = true;
            this.lblDz2.ForeColor = System.Drawing.Color.Red;
            this.lblDz2.Location = new System.Drawing.Point(231, 62);
            this.lblDz2.Name = "lblDz2";
            this.lblDz2.Size = new System.Drawing.Size(92, 17);
            this.lblDz2.TabIndex = 9;
            this.lblDz2.Text = "店长登录可修改";
            this.lblDz2.Visible = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(230, 39);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(68, 17);
            this.label19.TabIndex = 7;
            this.label19.Text = "勿随意修改";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(230, 14);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(116, 17);
            this.label18.TabIndex = 6;
            this.label18.Text = "请您登录云端查看，";
            // 
            // txtLfSecKey
            // 
            this.txtLfSecKey.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.txtLfSecKey.Location = new System.Drawing.Point(84, 51);
            this.txtLfSecKey.Name = "txtLfSecKey";
            this.txtLfSecKey.Size = new System.Drawing.Size(137, 23);
            this.txtLfSecKey.TabIndex = 10;
            // 
            // txtLfKey
            // 
            this.txtLfKey.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.txtLfKey.Location = new System.Drawing.Point(84, 14);
            this.txtLfKey.Name = "txtLfKey";
            this.txtLfKey.Size = new System.Drawing.Size(137, 23);
            this.txtLfKey.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.label9.Location = new System.Drawing.Point(3, 54);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 17);
            this.label9.TabIndex = 1;
            this.label9.Text = "商家加密Key：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.label16.Location = new System.Drawing.Point(3, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 17);
            this.label16.TabIndex = 0;
            this.label16.Text = "商家Key：";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblDz1);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.txtSecKey);
            this.groupBox5.Controls.Add(this.txtKey);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Location = new System.Drawing.Point(15, 14);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(349, 84);
            this.groupBox5.TabIndex = 22;
            this.groupBox5.TabStop = false;
            // 
            // lblDz1
            // 
            this.lblDz1.AutoSize = true;
            this.lblDz1.ForeColor = System.Drawing.Color.Red;
            this.lblDz1.Location = new System.Drawing.Point(233, 60);
            this.lblDz1.Name = "lblDz1";
            this.lblDz1.Size = new System.Drawing.Size(92, 17);
            this.lblDz1.TabIndex = 9;
            this.lblDz1.Text = "店长登录可修改";
            this.lblDz1.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(230, 36);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 17);
            this.label17.TabIndex = 6;
            this.label17.Text = "勿随意修改";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(230, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(116, 17);
            this.label10.TabIndex = 5;
            this.label10.Text = "请您登录云端查看，";
            // 
            // txtSecKey
            // 
            this.txtSecKey.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.txtSecKey.Location = new System.Drawing.Point(84, 51);
            this.txtSecKey.Name = "txtSecKey";
            this.txtSecKey.Size = new System.Drawing.Size(137, 23);
            this.txtSecKey.TabIndex = 8;
            // 
            // txtKey
            // 
            this.txtKey.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.txtKey.Location = new System.Drawing.Point(84, 13);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(137, 23);
            this.txtKey.TabIndex = 7;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.label14.Location = new System.Drawing.Point(3, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 17);
            this.label14.TabIndex = 1;
            this.label14.Text = "收款加密Key：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.label15.Location = new System.Drawing.Point(3, 16);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 17);
            this.label15.TabIndex = 0;
            this.label15.Text = "收款Key：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(181, 205);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(212, 17);
            this.label12.TabIndex = 5;
            this.label12.Text = "等待用户支付的时间，超出则付款失败";
            // 
            // cbTimeOut
            // 
            this.cbTimeOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTimeOut.FormattingEnabled = true;
            this.cbTimeOut.Items.AddRange(new object[] {
            "30",
            "60",
            "90",
            "120",
            "300",
            "1800",
            "3600"});
            this.cbTimeOut.Location = new System.Drawing.Point(86, 202);
            this.cbTimeOut.Name = "cbTimeOut";
            this.cbTimeOut.Size = new System.Drawing.Size(83, 25);
            this.cbTimeOut.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 205);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 17);
            this.label11.TabIndex = 3;
            this.label11.Text = "超时间隔：";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbIsAutoStart);
            this.groupBox3.Controls.Add(this.cbIsAnotherScreen);
            this.groupBox3.Controls.Add(this.cbIsSuperficialForm);
            this.groupBox3.Controls.Add(this.txtQuickKey);
            this.groupBox3.Controls.Add(this.cbIsTopMost);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cbIsStartMin);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox3.Location = new System.Drawing.Point(12, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(426, 91);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "窗口显示";
            // 
            // cbIsAutoStart
            // 
            this.cbIsAutoStart.AutoSize = true;
            this.cbIsAutoStart.Location = new System.Drawing.Point(229, 19);
            this.cbIsAutoStart.Name = "cbIsAutoStart";
            this.cbIsAutoStart.Size = new System.Drawing.Size(75, 21);
            this.cbIsAutoStart.TabIndex = 12;
            this.cbIsAutoStart.Text = "开机启动";
            this.cbIsAutoStart.UseVisualStyleBackColor = true;
            // 
            // cbIsAnotherScreen
            // 
            this.cbIsAnotherScreen.AutoSize = true;
            this.cbIsAnotherScreen.Location = new System.Drawing.Point(229, 41);
            this.cbIsAnotherScreen.Name = "cbIsAnotherScreen";
            this.cbIsAnotherScreen.Size = new System.Drawing.Size(147, 21);
            this.cbIsAnotherScreen.TabIndex = 3;
            this.cbIsAnotherScreen.Text = "显示客显（副显示器）";
            this.cbIsAnotherScreen.UseVisualStyleBackColor = true;
            // 
            // cbIsSuperficialForm
            // 
            this.cbIsSuperficialForm.AutoSize = true;
            this.cbIsSuperficialForm.Location = new System.Drawing.Point(31, 64);
            this.cbIsSuperficialForm.Name = "cbIsSuperficialForm";
            this.cbIsSuperficialForm.Size = new System.Drawing.Size(87, 21);
            this.cbIsSuperficialForm.TabIndex = 2;
            this.cbIsSuperficialForm.Text = "显示悬浮窗";
            this.cbIsSuperficialForm.UseVisualStyleBackColor = true;
            // 
            // cbIsTopMost
            // 
            this.cbIsTopMost.AutoSize = true;
            this.cbIsTopMost.Location = new System.Drawing.Point(32, 41);
            this.cbIsTopMost.Name = "cbIsTopMost";
            this.cbIsTopMost.Size = new System.Drawing.Size(147, 21);
            this.cbIsTopMost.TabIndex = 1;
            this.cbIsTopMost.Text = "窗口始终保持在最前端";
            this.cbIsTopMost.UseVisualStyleBackColor = true;
            // 
            // cbIsStartMin
            // 
            this.cbIsStartMin.AutoSize = true;
            this.cbIsStartMin.Location = new System.Drawing.Point(32, 19);
            this.cbIsStartMin.Name = "cbIsStartMin";
            this.cbIsStartMin.Size = new System.Drawing.Size(123, 21);
            this.cbIsStartMin.TabIndex = 0;
            this.cbIsStartMin.Text = "程序启动时最小化";
            this.cbIsStartMin.UseVisualStyleBackColor = true;
            // 
            // plContent2
            // 
            this.plContent2.Controls.Add(this.groupBox7);
            this.plContent2.Controls.Add(this.groupBox2);
            this.plContent2.Controls.Add(this.groupBox1);
            this.plContent2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContent2.Location = new System.Drawing.Point(0, 38);
            this.plContent2.Name = "plContent2";
            this.plContent2.Size = new System.Drawing.Size(450, 463);
            this.plContent2.TabIndex = 6;
            this.plContent2.Tag = "2";
            this.plContent2.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.cbCustomer);
            this.groupBox7.Controls.Add(this.cbShoper);
            this.groupBox7.Controls.Add(this.cbCode);
            this.groupBox7.Location = new System.Drawing.Point(10, 82);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(428, 59);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "小票联单设置";
            // 
            // cbCustomer
            // 
            this.cbCustomer.AutoSize = true;
            this.cbCustomer.Location = new System.Drawing.Point(15, 22);
            this.cbCustomer.Name = "cbCustomer";
            this.cbCustomer.Size = new System.Drawing.Size(87, 21);
            this.cbCustomer.TabIndex = 0;
            this.cbCustomer.Text = "打印顾客联";
            this.cbCustomer.UseVisualStyleBackColor = true;
            // 
            // cbShoper
            // 
            this.cbShoper.AutoSize = true;
            this.cbShoper.Location = new System.Drawing.Point(140, 22);
            this.cbShoper.Name = "cbShoper";
            this.cbShoper.Size = new System.Drawing.Size(87, 21);
            this.cbShoper.TabIndex = 1;
            this.cbShoper.Text = "打印商户联";
            this.cbShoper.UseVisualStyleBackColor = true;
            // 
            // cbCode
            // 
            this.cbCode.AutoSize = true;
            this.cbCode.Location = new System.Drawing.Point(277, 22);
            this.cbCode.Name = "cbCode";
            this.cbCode.Size = new System.Drawing.Size(99, 21);
            this.cbCode.TabIndex = 2;
            this.cbCode.Text = "打印二维码联";
            this.cbCode.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtPrintHeader);
            this.groupBox2.Controls.Add(this.cbPrintHeader);
            this.groupBox2.Controls.Add(this.lblPrintLine2);
            this.groupBox2.Controls.Add(this.lblPrintLine1);
            this.groupBox2.Controls.Add(this.cbPrintLineNum);
            this.groupBox2.Controls.Add(this.cbPrintLine);
            this.groupBox2.Controls.Add(this.lblEditPrintTemplet);
            this.groupBox2.Controls.Add(this.pbNoticeImg);
            this.groupBox2.Controls.Add(this.cbNoticeImg);
            this.groupBox2.Controls.Add(this.txtNotice);
            this.groupBox2.Controls.Add(this.cbNotice);
            this.groupBox2.Controls.Add(this.cbLogo);
            this.groupBox2.Location = new System.Drawing.Point(10, 151);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(428, 301);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "页面设置";
            // 
            // txtPrintHeader
            // 
            this.txtPrintHeader.Location = new System.Drawing.Point(108, 23);
            this.txtPrintHeader.Name = "txtPrintHeader";
            this.txtPrintHeader.Size = new System.Drawing.Size(206, 23);
            this.txtPrintHeader.TabIndex = 15;
            // 
            // cbPrintHeader
            // 
            this.cbPrintHeader.AutoSize = true;
            this.cbPrintHeader.Location = new System.Drawing.Point(15, 25);
            this.cbPrintHeader.Name = "cbPrintHeader";
            this.cbPrintHeader.Size = new System.Drawing.Size(87, 21);
            this.cbPrintHeader.TabIndex = 14;
            this.cbPrintHeader.Text = "自定义抬头";
            this.cbPrintHeader.UseVisualStyleBackColor = true;
            // 
            // lblPrintLine2
            // 
            this.lblPrintLine2.AutoSize = true;
            this.lblPrintLine2.Location = new System.Drawing.Point(311, 58);
            this.lblPrintLine2.Name = "lblPrintLine2";
            this.lblPrintLine2.Size = new System.Drawing.Size(20, 17);
            this.lblPrintLine2.TabIndex = 13;
            this.lblPrintLine2.Text = "行";
            this.lblPrintLine2.Visible = false;
            // 
            // lblPrintLine1
            // 
            this.lblPrintLine1.AutoSize = true;
            this.lblPrintLine1.Location = new System.Drawing.Point(218, 58);
            this.lblPrintLine1.Name = "lblPrintLine1";
            this.lblPrintLine1.Size = new System.Drawing.Size(35, 17);
            this.lblPrintLine1.TabIndex = 12;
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
            this.cbPrintLineNum.Location = new System.Drawing.Point(255, 55);
            this.cbPrintLineNum.Name = "cbPrintLineNum";
            this.cbPrintLineNum.Size = new System.Drawing.Size(53, 25);
            this.cbPrintLineNum.TabIndex = 11;
            this.cbPrintLineNum.Visible = false;
            // 
            // cbPrintLine
            // 
            this.cbPrintLine.AutoSize = true;
            this.cbPrintLine.Location = new System.Drawing.Point(113, 57);
            this.cbPrintLine.Name = "cbPrintLine";
            this.cbPrintLine.Size = new System.Drawing.Size(99, 21);
            this.cbPrintLine.TabIndex = 10;
            this.cbPrintLine.Text = "末尾打印空行";
            this.cbPrintLine.UseVisualStyleBackColor = true;
            // 
            // lblEditPrintTemplet
            // 
            this.lblEditPrintTemplet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblEditPrintTemplet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditPrintTemplet.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblEditPrintTemplet.ForeColor = System.Drawing.Color.White;
            this.lblEditPrintTemplet.Location = new System.Drawing.Point(340, 58);
            this.lblEditPrintTemplet.Name = "lblEditPrintTemplet";
            this.lblEditPrintTemplet.Size = new System.Drawing.Size(74, 32);
            this.lblEditPrintTemplet.TabIndex = 9;
            this.lblEditPrintTemplet.Tag = "save";
            this.lblEditPrintTemplet.Text = "编辑打印模板";
            this.lblEditPrintTemplet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEditPrintTemplet.Visible = false;
            // 
            // pbNoticeImg
            // 
            this.pbNoticeImg.ImageLocation = "";
            this.pbNoticeImg.Location = new System.Drawing.Point(182, 117);
            this.pbNoticeImg.Name = "pbNoticeImg";
            this.pbNoticeImg.Size = new System.Drawing.Size(204, 168);
            this.pbNoticeImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbNoticeImg.TabIndex = 8;
            this.pbNoticeImg.TabStop = false;
            // 
            // cbNoticeImg
            // 
            this.cbNoticeImg.AutoSize = true;
            this.cbNoticeImg.Checked = true;
            this.cbNoticeImg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNoticeImg.Location = new System.Drawing.Point(184, 90);
            this.cbNoticeImg.Name = "cbNoticeImg";
            this.cbNoticeImg.Size = new System.Drawing.Size(99, 21);
            this.cbNoticeImg.TabIndex = 7;
            this.cbNoticeImg.Text = "尾页公告图片";
            this.cbNoticeImg.UseVisualStyleBackColor = true;
            // 
            // txtNotice
            // 
            this.txtNotice.Location = new System.Drawing.Point(15, 117);
            this.txtNotice.Multiline = true;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.Size = new System.Drawing.Size(154, 168);
            this.txtNotice.TabIndex = 5;
            this.txtNotice.Text = "说明：一行14个汉字，使用回车换行";
            // 
            // cbNotice
            // 
            this.cbNotice.AutoSize = true;
            this.cbNotice.Location = new System.Drawing.Point(15, 87);
            this.cbNotice.Name = "cbNotice";
            this.cbNotice.Size = new System.Drawing.Size(99, 21);
            this.cbNotice.TabIndex = 4;
            this.cbNotice.Text = "打印尾页公告";
            this.cbNotice.UseVisualStyleBackColor = true;
            // 
            // cbLogo
            // 
            this.cbLogo.AutoSize = true;
            this.cbLogo.Location = new System.Drawing.Point(15, 57);
            this.cbLogo.Name = "cbLogo";
            this.cbLogo.Size = new System.Drawing.Size(86, 21);
            this.cbLogo.TabIndex = 3;
            this.cbLogo.Text = "打印LOGO";
            this.cbLogo.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPrintTestTip);
            this.groupBox1.Controls.Add(this.lblPrintTest);
            this.groupBox1.Controls.Add(this.cbPrinter);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(10, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择打印机";
            // 
            // lblPrintTestTip
            // 
            this.lblPrintTestTip.AutoSize = true;
            this.lblPrintTestTip.Font = new System.Drawing.Font("Microsoft YaHei", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrintTestTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblPrintTestTip.Location = new System.Drawing.Point(245, 38);
            this.lblPrintTestTip.Name = "lblPrintTestTip";
            this.lblPrintTestTip.Size = new System.Drawing.Size(154, 16);
            this.lblPrintTestTip.TabIndex = 3;
            this.lblPrintTestTip.Text = "提示:选择打印机后请测试打印";
            // 
            // lblPrintTest
            // 
            this.lblPrintTest.AutoSize = true;
            this.lblPrintTest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(52)))), ((int)(((byte)(162)))), ((int)(((byte)(32)))));
            this.lblPrintTest.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrintTest.ForeColor = System.Drawing.Color.White;
            this.lblPrintTest.Location = new System.Drawing.Point(295, 15);
            this.lblPrintTest.Name = "lblPrintTest";
            this.lblPrintTest.Size = new System.Drawing.Size(56, 17);
            this.lblPrintTest.TabIndex = 2;
            this.lblPrintTest.Tag = "save";
            this.lblPrintTest.Text = "测试打印";
            // 
            // cbPrinter
            // 
            this.cbPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrinter.FormattingEnabled = true;
            this.cbPrinter.Items.AddRange(new object[] {
            "关闭打印功能",
            "LPT1"});
            this.cbPrinter.Location = new System.Drawing.Point(87, 26);
            this.cbPrinter.Name = "cbPrinter";
            this.cbPrinter.Size = new System.Drawing.Size(140, 25);
            this.cbPrinter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "打印机：";
            // 
            // plContentTitle
            // 
            this.plContentTitle.BackColor = System.Drawing.Color.White;
            this.plContentTitle.Controls.Add(this.lblNav2);
            this.plContentTitle.Controls.Add(this.lblNav1);
            this.plContentTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plContentTitle.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.plContentTitle.Location = new System.Drawing.Point(0, 0);
            this.plContentTitle.Name = "plContentTitle";
            this.plContentTitle.Size = new System.Drawing.Size(450, 38);
            this.plContentTitle.TabIndex = 3;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblCancel);
            this.pnlFooter.Controls.Add(this.lblSave);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 541);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(450, 59);
            this.pnlFooter.TabIndex = 7;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(106)))), ((int)(((byte)(106)))));
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCancel.ForeColor = System.Drawing.Color.White;
            this.lblCancel.Location = new System.Drawing.Point(347, 7);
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
            this.lblSave.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSave.ForeColor = System.Drawing.Color.White;
            this.lblSave.Location = new System.Drawing.Point(246, 7);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(85, 32);
            this.lblSave.TabIndex = 7;
            this.lblSave.Tag = "save";
            this.lblSave.Text = "保 存";
            this.lblSave.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 17);
            this.label2.TabIndex = 13;
            this.label2.Text = "识别类型设置：";
            // 
            // cbFontLibType
            // 
            this.cbFontLibType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFontLibType.FormattingEnabled = true;
            this.cbFontLibType.Items.AddRange(new object[] {
            "类型1",
            "类型2",
            "类型3"});
            this.cbFontLibType.Location = new System.Drawing.Point(96, 78);
            this.cbFontLibType.Name = "cbFontLibType";
            this.cbFontLibType.Size = new System.Drawing.Size(59, 25);
            this.cbFontLibType.TabIndex = 14;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.cbFontLibType);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.txtScreenBossKey);
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.label2);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.txtXYWH);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Location = new System.Drawing.Point(12, 104);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(426, 111);
            this.groupBox8.TabIndex = 2;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "抓屏设置";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(239, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 17);
            this.label21.TabIndex = 20;
            this.label21.Text = "抓取屏幕待付款金额";
            // 
            // txtScreenBossKey
            // 
            this.txtScreenBossKey.Location = new System.Drawing.Point(96, 21);
            this.txtScreenBossKey.Name = "txtScreenBossKey";
            this.txtScreenBossKey.Size = new System.Drawing.Size(137, 23);
            this.txtScreenBossKey.TabIndex = 14;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 17);
            this.label20.TabIndex = 19;
            this.label20.Text = "抓屏快捷键：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(236, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(167, 17);
            this.label13.TabIndex = 18;
            this.label13.Text = "默认0不生效(悬浮窗右键获取)";
            // 
            // txtXYWH
            // 
            this.txtXYWH.Location = new System.Drawing.Point(96, 50);
            this.txtXYWH.Name = "txtXYWH";
            this.txtXYWH.Size = new System.Drawing.Size(137, 23);
            this.txtXYWH.TabIndex = 15;
            this.txtXYWH.Text = "0,0,0,0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "抓屏坐标：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(124, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(157, 17);
            this.label8.TabIndex = 16;
            this.label8.Text = "隐藏/显示商家助手快捷键：";
            // 
            // txtQuickKey
            // 
            this.txtQuickKey.Location = new System.Drawing.Point(283, 63);
            this.txtQuickKey.Name = "txtQuickKey";
            this.txtQuickKey.Size = new System.Drawing.Size(137, 23);
            this.txtQuickKey.TabIndex = 12;
            this.txtQuickKey.Text = "F11";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(255, 17);
            this.label3.TabIndex = 21;
            this.label3.Text = "识别不精确，可以尝试切换类型（推荐类型3）";
            // 
            // lblNav2
            // 
            this.lblNav2.BackColor = System.Drawing.Color.White;
            this.lblNav2.Controls.Add(this.lblPrintSet);
            this.lblNav2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNav2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNav2.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNav2.ForeColor = System.Drawing.Color.Black;
            this.lblNav2.Location = new System.Drawing.Point(210, 0);
            this.lblNav2.Name = "lblNav2";
            this.lblNav2.Size = new System.Drawing.Size(240, 38);
            this.lblNav2.TabIndex = 2;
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
            this.lblPrintSet.Size = new System.Drawing.Size(240, 1);
            this.lblPrintSet.TabIndex = 40;
            this.lblPrintSet.Text = "-";
            // 
            // lblNav1
            // 
            this.lblNav1.BackColor = System.Drawing.Color.White;
            this.lblNav1.Controls.Add(this.lblProgameSet);
            this.lblNav1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNav1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNav1.ForeColor = System.Drawing.Color.Black;
            this.lblNav1.Location = new System.Drawing.Point(0, 0);
            this.lblNav1.Name = "lblNav1";
            this.lblNav1.Size = new System.Drawing.Size(210, 38);
            this.lblNav1.TabIndex = 1;
            this.lblNav1.Tag = "1";
            this.lblNav1.Text = "程序设置";
            this.lblNav1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblProgameSet
            // 
            this.lblProgameSet.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblProgameSet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProgameSet.Location = new System.Drawing.Point(0, 36);
            this.lblProgameSet.Name = "lblProgameSet";
            this.lblProgameSet.Size = new System.Drawing.Size(210, 2);
            this.lblProgameSet.TabIndex = 41;
            this.lblProgameSet.Text = "-";
            // 
            // SettingFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 600);
            this.Controls.Add(this.plContentContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.plTitle);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SettingFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "软件系统设置";
            this.Load += new System.EventHandler(this.FormLoad);
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plContentContainer.ResumeLayout(false);
            this.plContent1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.plContent2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoticeImg)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.plContentTitle.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.lblNav2.ResumeLayout(false);
            this.lblNav1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel plTitle;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Panel plContentContainer;
        private MelreRo.FenneVex.App.Common.LabelEx lblNav1;
        private System.Windows.Forms.Panel plContentTitle;
        private MelreRo.FenneVex.App.Common.LabelEx lblNav2;
        private System.Windows.Forms.Label lblPrintSet;
        private System.Windows.Forms.Label lblProgameSet;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblSave;
        private System.Windows.Forms.Panel plContent1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblDz2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtLfSecKey;
        private System.Windows.Forms.TextBox txtLfKey;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblDz1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSecKey;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbTimeOut;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbIsAutoStart;
        private System.Windows.Forms.CheckBox cbIsAnotherScreen;
        private System.Windows.Forms.CheckBox cbIsSuperficialForm;
        private System.Windows.Forms.CheckBox cbIsTopMost;
        private System.Windows.Forms.CheckBox cbIsStartMin;
        private System.Windows.Forms.Panel plContent2;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.CheckBox cbCustomer;
        private System.Windows.Forms.CheckBox cbShoper;
        private System.Windows.Forms.CheckBox cbCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtPrintHeader;
        private System.Windows.Forms.CheckBox cbPrintHeader;
        private System.Windows.Forms.Label lblPrintLine2;
        private System.Windows.Forms.Label lblPrintLine1;
        private System.Windows.Forms.ComboBox cbPrintLineNum;
        private System.Windows.Forms.CheckBox cbPrintLine;
        private System.Windows.Forms.Label lblEditPrintTemplet;
        private System.Windows.Forms.PictureBox pbNoticeImg;
        private System.Windows.Forms.CheckBox cbNoticeImg;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.CheckBox cbNotice;
        private System.Windows.Forms.CheckBox cbLogo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPrintTestTip;
        private System.Windows.Forms.Label lblPrintTest;
        private System.Windows.Forms.ComboBox cbPrinter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFontLibType;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtScreenBossKey;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtXYWH;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtQuickKey;
        private System.Windows.Forms.Label label3;
    }
}
