namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    partial class UCMemberRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            MelreRo.FenneVex.Domain.Model.Page page1 = new MelreRo.FenneVex.Domain.Model.Page();
            this.lblBackBtn = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.pnlHeaderContent = new System.Windows.Forms.Panel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlDataContainer = new System.Windows.Forms.Panel();
            this.lblSperate = new System.Windows.Forms.Label();
            this.plNavigate = new System.Windows.Forms.Panel();
            this.lblScore = new System.Windows.Forms.Label();
            this.lblRecharge = new System.Windows.Forms.Label();
            this.lblConsume = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.lblSyncData = new System.Windows.Forms.Label();
            this.pnlListContainer = new System.Windows.Forms.Panel();
            this.pnlLvSHeader = new System.Windows.Forms.Panel();
            this.lblSDateHead = new System.Windows.Forms.Label();
            this.lblSResonHead = new System.Windows.Forms.Label();
            this.lblSTypeHead = new System.Windows.Forms.Label();
            this.lblSOtherScoreHead = new System.Windows.Forms.Label();
            this.lblSScoreChangeHead = new System.Windows.Forms.Label();
            this.lblSNameHead = new System.Windows.Forms.Label();
            this.lblSNumHead = new System.Windows.Forms.Label();
            this.pnlLvRHeader = new System.Windows.Forms.Panel();
            this.lblRDateHead = new System.Windows.Forms.Label();
            this.lblRSendOtherMoneyHead = new System.Windows.Forms.Label();
            this.lblROtherMoneyHead = new System.Windows.Forms.Label();
            this.lblRSendScoreHead = new System.Windows.Forms.Label();
            this.lblRSendMoneyHead = new System.Windows.Forms.Label();
            this.lblRMoneyHead = new System.Windows.Forms.Label();
            this.lblRNameHead = new System.Windows.Forms.Label();
            this.lblRMemNumHead = new System.Windows.Forms.Label();
            this.pnlLvEHeader = new System.Windows.Forms.Panel();
            this.lblDateHead = new System.Windows.Forms.Label();
            this.lblPayTypeHead = new System.Windows.Forms.Label();
            this.lblScoreHead = new System.Windows.Forms.Label();
            this.lblOtherMoneyHead = new System.Windows.Forms.Label();
            this.lblPaymentHead = new System.Windows.Forms.Label();
            this.lblActualExpenseHead = new System.Windows.Forms.Label();
            this.lblExpenseHead = new System.Windows.Forms.Label();
            this.lblNameHead = new System.Windows.Forms.Label();
            this.lblCNumHand = new System.Windows.Forms.Label();
            this.lblMaskLayer = new System.Windows.Forms.Label();
            this.lvList = new System.Windows.Forms.ListView();
            this.cmsRightCatalog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TMSPrintRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlSearch = new PanelEx();
            this.ucPager = new UCPager();
            this.pnlHeaderContent.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.pnlDataContainer.SuspendLayout();
            this.plNavigate.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.pnlListContainer.SuspendLayout();
            this.pnlLvSHeader.SuspendLayout();
            this.pnlLvRHeader.SuspendLayout();
            this.pnlLvEHeader.SuspendLayout();
            this.cmsRightCatalog.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBackBtn
            // 
            this.lblBackBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBackBtn.Location = new System.Drawing.Point(571, 7);
            this.lblBackBtn.Name = "lblBackBtn";
            this.lblBackBtn.Size = new System.Drawing.Size(70, 30);
            this.lblBackBtn.TabIndex = 15;
            this.lblBackBtn.Text = "返回";
            this.lblBackBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(3, 12);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(74, 21);
            this.lblFormTitle.TabIndex = 14;
            this.lblFormTitle.Text = "记录查询";
            // 
            // pnlHeaderContent
            // 
            this.pnlHeaderContent.Controls.Add(this.lblBackBtn);
            this.pnlHeaderContent.Controls.Add(this.lblFormTitle);
            this.pnlHeaderContent.Location = new System.Drawing.Point(25, 3);
            this.pnlHeaderContent.Name = "pnlHeaderContent";
            this.pnlHeaderContent.Size = new System.Drawing.Size(644, 40);
            this.pnlHeaderContent.TabIndex = 16;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlHeaderContent);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(688, 46);
            this.pnlHeader.TabIndex = 23;
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.pnlPage);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 517);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(688, 54);
            this.pnlFooter.TabIndex = 21;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.ucPager);
            this.pnlPage.Location = new System.Drawing.Point(20, 7);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(648, 22);
            this.pnlPage.TabIndex = 1;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.pnlDataContainer);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 46);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(688, 471);
            this.pnlContainer.TabIndex = 24;
            // 
            // pnlDataContainer
            // 
            this.pnlDataContainer.BackColor = System.Drawing.Color.White;
            this.pnlDataContainer.Controls.Add(this.lblSperate);
            this.pnlDataContainer.Controls.Add(this.plNavigate);
            this.pnlDataContainer.Controls.Add(this.panel1);
            this.pnlDataContainer.Controls.Add(this.pnlListContainer);
            this.pnlDataContainer.Location = new System.Drawing.Point(25, 6);
            this.pnlDataContainer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlDataContainer.Name = "pnlDataContainer";
            this.pnlDataContainer.Size = new System.Drawing.Size(644, 459);
            this.pnlDataContainer.TabIndex = 11;
            // 
            // lblSperate
            // 
            this.lblSperate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblSperate.Location = new System.Drawing.Point(4, 45);
            this.lblSperate.Name = "lblSperate";
            this.lblSperate.Size = new System.Drawing.Size(630, 2);
            this.lblSperate.TabIndex = 39;
            this.lblSperate.Text = "-";
            // 
            // plNavigate
            // 
            this.plNavigate.Controls.Add(this.lblScore);
            this.plNavigate.Controls.Add(this.lblRecharge);
            this.plNavigate.Controls.Add(this.lblConsume);
            this.plNavigate.Location = new System.Drawing.Point(4, 3);
            this.plNavigate.Name = "plNavigate";
            this.plNavigate.Size = new System.Drawing.Size(630, 43);
            this.plNavigate.TabIndex = 22;
            // 
            // lblScore
            // 
            this.lblScore.BackColor = System.Drawing.Color.Gray;
            this.lblScore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblScore.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblScore.ForeColor = System.Drawing.SystemColors.Control;
            this.lblScore.Location = new System.Drawing.Point(210, 10);
            this.lblScore.Margin = new System.Windows.Forms.Padding(0);
            this.lblScore.Name = "lblScore";
            this.lblScore.Size = new System.Drawing.Size(101, 32);
            this.lblScore.TabIndex = 2;
            this.lblScore.Tag = "scoRecord";
            this.lblScore.Text = "积分记录";
            this.lblScore.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRecharge
            // 
            this.lblRecharge.BackColor = System.Drawing.Color.Gray;
            this.lblRecharge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecharge.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblRecharge.ForeColor = System.Drawing.SystemColors.Control;
            this.lblRecharge.Location = new System.Drawing.Point(105, 10);
            this.lblRecharge.Margin = new System.Windows.Forms.Padding(0);
            this.lblRecharge.Name = "lblRecharge";
            this.lblRecharge.Size = new System.Drawing.Size(101, 32);
            this.lblRecharge.TabIndex = 1;
            this.lblRecharge.Tag = "rechRecord";
            this.lblRecharge.Text = "储值记录";
            this.lblRecharge.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConsume
            // 
            this.lblConsume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.lblConsume.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConsume.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lblConsume.ForeColor = System.Drawing.SystemColors.Control;
            this.lblConsume.Location = new System.Drawing.Point(0, 10);
            this.lblConsume.Margin = new System.Windows.Forms.Padding(0);
            this.lblConsume.Name = "lblConsume";
            this.lblConsume.Padding = new System.Windows.Forms.Padding(5);
            this.lblConsume.Size = new System.Drawing.Size(101, 32);
            this.lblConsume.TabIndex = 0;
            this.lblConsume.Tag = "consumeRecord";
            this.lblConsume.Text = "消费记录";
            this.lblConsume.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picSearch);
            this.panel1.Controls.Add(this.tbKeyWord);
            this.panel1.Controls.Add(this.pnlSearch);
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Controls.Add(this.lblSyncData);
            this.panel1.Location = new System.Drawing.Point(0, 61);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(641, 39);
            this.panel1.TabIndex = 21;
            // 
            // picSearch
            // 
            this.picSearch.BackColor = System.Drawing.Color.White;
            this.picSearch.Location = new System.Drawing.Point(7, 10);
            this.picSearch.Margin = new System.Windows.Forms.Padding(0);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(20, 20);
            this.picSearch.TabIndex = 19;
            this.picSearch.TabStop = false;
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbKeyWord.Location = new System.Drawing.Point(29, 12);
            this.tbKeyWord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(334, 16);
            this.tbKeyWord.TabIndex = 20;
            this.tbKeyWord.Tag = "0";
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.SystemColors.Control;
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Location = new System.Drawing.Point(371, 5);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(70, 30);
            this.lblSearch.TabIndex = 15;
            this.lblSearch.Tag = "1";
            this.lblSearch.Text = "查询";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSyncData
            // 
            this.lblSyncData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSyncData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSyncData.Location = new System.Drawing.Point(536, 9);
            this.lblSyncData.Name = "lblSyncData";
            this.lblSyncData.Size = new System.Drawing.Size(98, 23);
            this.lblSyncData.TabIndex = 18;
            this.lblSyncData.Text = "刷新数据";
            this.lblSyncData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlListContainer
            // 
            this.pnlListContainer.Controls.Add(this.pnlLvSHeader);
            this.pnlListContainer.Controls.Add(this.pnlLvRHeader);
            this.pnlListContainer.Controls.Add(this.pnlLvEHeader);
            this.pnlListContainer.Controls.Add(this.lblMaskLayer);
            this.pnlListContainer.Controls.Add(this.lvList);
            this.pnlListContainer.Location = new System.Drawing.Point(0, 107);
            this.pnlListContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlListContainer.Name = "pnlListContainer";
            this.pnlListContainer.Size = new System.Drawing.Size(644, 349);
            this.pnlListContainer.TabIndex = 17;
            // 
            // pnlLvSHeader
            // 
            this.pnlLvSHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlLvSHeader.Controls.Add(this.lblSDateHead);
            this.pnlLvSHeader.Controls.Add(this.lblSResonHead);
            this.pnlLvSHeader.Controls.Add(this.lblSTypeHead);
            this.pnlLvSHeader.Controls.Add(this.lblSOtherScoreHead);
            this.pnlLvSHeader.Controls.Add(this.lblSScoreChangeHead);
            this.pnlLvSHeader.Controls.Add(this.lblSNameHead);
            this.pnlLvSHeader.Controls.Add(this.lblSNumHead);
            this.pnlLvSHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlLvSHeader.Name = "pnlLvSHeader";
            this.pnlLvSHeader.Size = new System.Drawing.Size(644, 25);
            this.pnlLvSHeader.TabIndex = 38;
            this.pnlLvSHeader.Visible = false;
            // 
            // lblSDateHead
            // 
            this.lblSDateHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSDateHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSDateHead.ForeColor = System.Drawing.Color.White;
            this.lblSDateHead.Location = new System.Drawing.Point(510, 0);
            this.lblSDateHead.Name = "lblSDateHead";
            this.lblSDateHead.Size = new System.Drawing.Size(132, 25);
            this.lblSDateHead.TabIndex = 37;
            this.lblSDateHead.Text = "日期";
            this.lblSDateHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSResonHead
            // 
            this.lblSResonHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSResonHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSResonHead.ForeColor = System.Drawing.Color.White;
            this.lblSResonHead.Location = new System.Drawing.Point(430, 0);
            this.lblSResonHead.Name = "lblSResonHead";
            this.lblSResonHead.Size = new System.Drawing.Size(80, 25);
            this.lblSResonHead.TabIndex = 36;
            this.lblSResonHead.Text = "授予理由";
            this.lblSResonHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSTypeHead
            // 
            this.lblSTypeHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSTypeHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSTypeHead.ForeColor = System.Drawing.Color.White;
            this.lblSTypeHead.Location = new System.Drawing.Point(340, 0);
            this.lblSTypeHead.Name = "lblSTypeHead";
            this.lblSTypeHead.Size = new System.Drawing.Size(90, 25);
            this.lblSTypeHead.TabIndex = 25;
            this.lblSTypeHead.Text = "类型";
            this.lblSTypeHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSOtherScoreHead
            // 
            this.lblSOtherScoreHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSOtherScoreHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSOtherScoreHead.ForeColor = System.Drawing.Color.White;
            this.lblSOtherScoreHead.Location = new System.Drawing.Point(255, 0);
            this.lblSOtherScoreHead.Name = "lblSOtherScoreHead";
            this.lblSOtherScoreHead.Size = new System.Drawing.Size(85, 25);
            this.lblSOtherScoreHead.TabIndex = 34;
            this.lblSOtherScoreHead.Text = "剩余积分";
            this.lblSOtherScoreHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSScoreChangeHead
            // 
            this.lblSScoreChangeHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSScoreChangeHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSScoreChangeHead.ForeColor = System.Drawing.Color.White;
            this.lblSScoreChangeHead.Location = new System.Drawing.Point(170, 0);
            this.lblSScoreChangeHead.Name = "lblSScoreChangeHead";
            this.lblSScoreChangeHead.Size = new System.Drawing.Size(85, 25);
            this.lblSScoreChangeHead.TabIndex = 23;
            this.lblSScoreChangeHead.Text = "积分变化";
            this.lblSScoreChangeHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSNameHead
            // 
            this.lblSNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSNameHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSNameHead.ForeColor = System.Drawing.Color.White;
            this.lblSNameHead.Location = new System.Drawing.Point(90, 0);
            this.lblSNameHead.Name = "lblSNameHead";
            this.lblSNameHead.Size = new System.Drawing.Size(80, 25);
            this.lblSNameHead.TabIndex = 21;
            this.lblSNameHead.Text = "会员姓名";
            this.lblSNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSNumHead
            // 
            this.lblSNumHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSNumHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSNumHead.ForeColor = System.Drawing.Color.White;
            this.lblSNumHead.Location = new System.Drawing.Point(0, 0);
            this.lblSNumHead.Name = "lblSNumHead";
            this.lblSNumHead.Size = new System.Drawing.Size(90, 25);
            this.lblSNumHead.TabIndex = 20;
            this.lblSNumHead.Text = "卡号";
            this.lblSNumHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLvRHeader
            // 
            this.pnlLvRHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlLvRHeader.Controls.Add(this.lblRDateHead);
            this.pnlLvRHeader.Controls.Add(this.lblRSendOtherMoneyHead);
            this.pnlLvRHeader.Controls.Add(this.lblROtherMoneyHead);
            this.pnlLvRHeader.Controls.Add(this.lblRSendScoreHead);
            this.pnlLvRHeader.Controls.Add(this.lblRSendMoneyHead);
            this.pnlLvRHeader.Controls.Add(this.lblRMoneyHead);
            this.pnlLvRHeader.Controls.Add(this.lblRNameHead);
            this.pnlLvRHeader.Controls.Add(this.lblRMemNumHead);
            this.pnlLvRHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlLvRHeader.Name = "pnlLvRHeader";
            this.pnlLvRHeader.Size = new System.Drawing.Size(644, 25);
            this.pnlLvRHeader.TabIndex = 37;
            this.pnlLvRHeader.Visible = false;
            // 
            // lblRDateHead
            // 
            this.lblRDateHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRDateHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRDateHead.ForeColor = System.Drawing.Color.White;
            this.lblRDateHead.Location = new System.Drawing.Point(509, 0);
            this.lblRDateHead.Name = "lblRDateHead";
            this.lblRDateHead.Size = new System.Drawing.Size(134, 25);
            this.lblRDateHead.TabIndex = 37;
            this.lblRDateHead.Text = "日期";
            this.lblRDateHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRSendOtherMoneyHead
            // 
            this.lblRSendOtherMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRSendOtherMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRSendOtherMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblRSendOtherMoneyHead.Location = new System.Drawing.Point(436, 0);
            this.lblRSendOtherMoneyHead.Name = "lblRSendOtherMoneyHead";
            this.lblRSendOtherMoneyHead.Size = new System.Drawing.Size(73, 25);
            this.lblRSendOtherMoneyHead.TabIndex = 36;
            this.lblRSendOtherMoneyHead.Text = "赠送余额";
            this.lblRSendOtherMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblROtherMoneyHead
            // 
            this.lblROtherMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblROtherMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblROtherMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblROtherMoneyHead.Location = new System.Drawing.Point(366, 0);
            this.lblROtherMoneyHead.Name = "lblROtherMoneyHead";
            this.lblROtherMoneyHead.Size = new System.Drawing.Size(70, 25);
            this.lblROtherMoneyHead.TabIndex = 26;
            this.lblROtherMoneyHead.Text = "基本余额";
            this.lblROtherMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRSendScoreHead
            // 
            this.lblRSendScoreHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRSendScoreHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRSendScoreHead.ForeColor = System.Drawing.Color.White;
            this.lblRSendScoreHead.Location = new System.Drawing.Point(306, 0);
            this.lblRSendScoreHead.Name = "lblRSendScoreHead";
            this.lblRSendScoreHead.Size = new System.Drawing.Size(60, 25);
            this.lblRSendScoreHead.TabIndex = 25;
            this.lblRSendScoreHead.Text = "赠送积分";
            this.lblRSendScoreHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRSendMoneyHead
            // 
            this.lblRSendMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRSendMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRSendMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblRSendMoneyHead.Location = new System.Drawing.Point(233, 0);
            this.lblRSendMoneyHead.Name = "lblRSendMoneyHead";
            this.lblRSendMoneyHead.Size = new System.Drawing.Size(73, 25);
            this.lblRSendMoneyHead.TabIndex = 34;
            this.lblRSendMoneyHead.Text = "赠送金额";
            this.lblRSendMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRMoneyHead
            // 
            this.lblRMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblRMoneyHead.Location = new System.Drawing.Point(160, 0);
            this.lblRMoneyHead.Name = "lblRMoneyHead";
            this.lblRMoneyHead.Size = new System.Drawing.Size(73, 25);
            this.lblRMoneyHead.TabIndex = 23;
            this.lblRMoneyHead.Text = "储值金额";
            this.lblRMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRNameHead
            // 
            this.lblRNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRNameHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRNameHead.ForeColor = System.Drawing.Color.White;
            this.lblRNameHead.Location = new System.Drawing.Point(85, 0);
            this.lblRNameHead.Name = "lblRNameHead";
            this.lblRNameHead.Size = new System.Drawing.Size(75, 25);
            this.lblRNameHead.TabIndex = 21;
            this.lblRNameHead.Text = "会员姓名";
            this.lblRNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRMemNumHead
            // 
            this.lblRMemNumHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblRMemNumHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRMemNumHead.ForeColor = System.Drawing.Color.White;
            this.lblRMemNumHead.Location = new System.Drawing.Point(0, 0);
            this.lblRMemNumHead.Name = "lblRMemNumHead";
            this.lblRMemNumHead.Size = new System.Drawing.Size(85, 25);
            this.lblRMemNumHead.TabIndex = 20;
            this.lblRMemNumHead.Text = "卡号";
            this.lblRMemNumHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLvEHeader
            // 
            this.pnlLvEHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(57)))), ((int)(((byte)(171)))), ((int)(((byte)(35)))));
            this.pnlLvEHeader.Controls.Add(this.lblDateHead);
            this.pnlLvEHeader.Controls.Add(this.lblPayTypeHead);
            this.pnlLvEHeader.Controls.Add(this.lblScoreHead);
            this.pnlLvEHeader.Controls.Add(this.lblOtherMoneyHead);
            this.pnlLvEHeader.Controls.Add(this.lblPaymentHead);
            this.pnlLvEHeader.Controls.Add(this.lblActualExpenseHead);
            this.pnlLvEHeader.Controls.Add(this.lblExpenseHead);
            this.pnlLvEHeader.Controls.Add(this.lblNameHead);
            this.pnlLvEHeader.Controls.Add(this.lblCNumHand);
            this.pnlLvEHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlLvEHeader.Name = "pnlLvEHeader";
            this.pnlLvEHeader.Size = new System.Drawing.Size(644, 25);
            this.pnlLvEHeader.TabIndex = 15;
            // 
            // lblDateHead
            // 
            this.lblDateHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDateHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDateHead.ForeColor = System.Drawing.Color.White;
            this.lblDateHead.Location = new System.Drawing.Point(508, 0);
            this.lblDateHead.Name = "lblDateHead";
            this.lblDateHead.Size = new System.Drawing.Size(135, 25);
            this.lblDateHead.TabIndex = 36;
            this.lblDateHead.Text = "日期";
            this.lblDateHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPayTypeHead
            // 
            this.lblPayTypeHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPayTypeHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayTypeHead.ForeColor = System.Drawing.Color.White;
            this.lblPayTypeHead.Location = new System.Drawing.Point(448, 0);
            this.lblPayTypeHead.Name = "lblPayTypeHead";
            this.lblPayTypeHead.Size = new System.Drawing.Size(60, 25);
            this.lblPayTypeHead.TabIndex = 35;
            this.lblPayTypeHead.Text = "类型";
            this.lblPayTypeHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScoreHead
            // 
            this.lblScoreHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblScoreHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreHead.ForeColor = System.Drawing.Color.White;
            this.lblScoreHead.Location = new System.Drawing.Point(385, 0);
            this.lblScoreHead.Name = "lblScoreHead";
            this.lblScoreHead.Size = new System.Drawing.Size(63, 25);
            this.lblScoreHead.TabIndex = 27;
            this.lblScoreHead.Text = "获得积分";
            this.lblScoreHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOtherMoneyHead
            // 
            this.lblOtherMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOtherMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOtherMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblOtherMoneyHead.Location = new System.Drawing.Point(323, 0);
            this.lblOtherMoneyHead.Name = "lblOtherMoneyHead";
            this.lblOtherMoneyHead.Size = new System.Drawing.Size(62, 25);
            this.lblOtherMoneyHead.TabIndex = 26;
            this.lblOtherMoneyHead.Text = "账户余额";
            this.lblOtherMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPaymentHead
            // 
            this.lblPaymentHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPaymentHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPaymentHead.ForeColor = System.Drawing.Color.White;
            this.lblPaymentHead.Location = new System.Drawing.Point(263, 0);
            this.lblPaymentHead.Name = "lblPaymentHead";
            this.lblPaymentHead.Size = new System.Drawing.Size(60, 25);
            this.lblPaymentHead.TabIndex = 25;
            this.lblPaymentHead.Text = "支付方式";
            this.lblPaymentHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblActualExpenseHead
            // 
            this.lblActualExpenseHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblActualExpenseHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblActualExpenseHead.ForeColor = System.Drawing.Color.White;
            this.lblActualExpenseHead.Location = new System.Drawing.Point(197, 0);
            this.lblActualExpenseHead.Name = "lblActualExpenseHead";
            this.lblActualExpenseHead.Size = new System.Drawing.Size(66, 25);
            this.lblActualExpenseHead.TabIndex = 34;
            this.lblActualExpenseHead.Text = "优惠金额";
            this.lblActualExpenseHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExpenseHead
            // 
            this.lblExpenseHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblExpenseHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblExpenseHead.ForeColor = System.Drawing.Color.White;
            this.lblExpenseHead.Location = new System.Drawing.Point(136, 0);
            this.lblExpenseHead.Name = "lblExpenseHead";
            this.lblExpenseHead.Size = new System.Drawing.Size(61, 25);
            this.lblExpenseHead.TabIndex = 23;
            this.lblExpenseHead.Text = "消费金额";
            this.lblExpenseHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNameHead
            // 
            this.lblNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNameHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNameHead.ForeColor = System.Drawing.Color.White;
            this.lblNameHead.Location = new System.Drawing.Point(75, 0);
            this.lblNameHead.Name = "lblNameHead";
            this.lblNameHead.Size = new System.Drawing.Size(61, 25);
            this.lblNameHead.TabIndex = 21;
            this.lblNameHead.Text = "会员姓名";
            this.lblNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCNumHand
            // 
            this.lblCNumHand.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCNumHand.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCNumHand.ForeColor = System.Drawing.Color.White;
            this.lblCNumHand.Location = new System.Drawing.Point(0, 0);
            this.lblCNumHand.Name = "lblCNumHand";
            this.lblCNumHand.Size = new System.Drawing.Size(75, 25);
            this.lblCNumHand.TabIndex = 20;
            this.lblCNumHand.Text = "卡号";
            this.lblCNumHand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMaskLayer
            // 
            this.lblMaskLayer.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblMaskLayer.Location = new System.Drawing.Point(0, 27);
            this.lblMaskLayer.Name = "lblMaskLayer";
            this.lblMaskLayer.Size = new System.Drawing.Size(644, 317);
            this.lblMaskLayer.TabIndex = 15;
            this.lblMaskLayer.Text = "数据加载中......";
            this.lblMaskLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lvList
            // 
            this.lvList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvList.FullRowSelect = true;
            this.lvList.Location = new System.Drawing.Point(0, 27);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(644, 317);
            this.lvList.TabIndex = 16;
            this.lvList.Tag = "4";
            this.lvList.UseCompatibleStateImageBehavior = false;
            // 
            // cmsRightCatalog
            // 
            this.cmsRightCatalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TMSPrintRecord});
            this.cmsRightCatalog.Name = "cmsRightCatalog";
            this.cmsRightCatalog.Size = new System.Drawing.Size(153, 48);
            // 
            // TMSPrintRecord
            // 
            this.TMSPrintRecord.Name = "TMSPrintRecord";
            this.TMSPrintRecord.Size = new System.Drawing.Size(152, 22);
            this.TMSPrintRecord.Text = "打印记录";
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.White;
            this.pnlSearch.Location = new System.Drawing.Point(4, 5);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(363, 30);
            this.pnlSearch.TabIndex = 16;
            this.pnlSearch.Text = "panelEx1";
            // 
            // ucPager
            // 
            this.ucPager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPager.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucPager.Location = new System.Drawing.Point(0, 0);
            this.ucPager.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ucPager.Name = "ucPager";
            page1.CurrentPage = 1;
            page1.DataCount = 0;
            page1.PageSize = 14;
            this.ucPager.Page = page1;
            this.ucPager.Size = new System.Drawing.Size(648, 22);
            this.ucPager.TabIndex = 0;
            // 
            // UCMemberRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCMemberRecord";
            this.Size = new System.Drawing.Size(688, 571);
            this.pnlHeaderContent.ResumeLayout(false);
            this.pnlHeaderContent.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlDataContainer.ResumeLayout(false);
            this.plNavigate.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.pnlListContainer.ResumeLayout(false);
            this.pnlLvSHeader.ResumeLayout(false);
            this.pnlLvRHeader.ResumeLayout(false);
            this.pnlLvEHeader.ResumeLayout(false);
            this.cmsRightCatalog.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblBackBtn;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Panel pnlHeaderContent;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlFooter;
        public System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlDataContainer;
        private System.Windows.Forms.Label lblSearch;
        private PanelEx pnlSearch;
        private System.Windows.Forms.Panel pnlListContainer;
        private System.Windows.Forms.Label lblMaskLayer;
        private System.Windows.Forms.ListView lvList;
        private System.Windows.Forms.Panel pnlLvEHeader;
        private System.Windows.Forms.Label lblScoreHead;
        private System.Windows.Forms.Label lblOtherMoneyHead;
        private System.Windows.Forms.Label lblPaymentHead;
        private System.Windows.Forms.Label lblActualExpenseHead;
        private System.Windows.Forms.Label lblExpenseHead;
        private System.Windows.Forms.Label lblNameHead;
        private System.Windows.Forms.Label lblCNumHand;
        private System.Windows.Forms.Label lblSyncData;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.Panel pnlPage;
        private UCPager ucPager;
        private System.Windows.Forms.Label lblPayTypeHead;
        private System.Windows.Forms.Label lblDateHead;
        private System.Windows.Forms.Panel pnlLvRHeader;
        private System.Windows.Forms.Label lblRSendOtherMoneyHead;
        private System.Windows.Forms.Label lblROtherMoneyHead;
        private System.Windows.Forms.Label lblRSendScoreHead;
        private System.Windows.Forms.Label lblRSendMoneyHead;
        private System.Windows.Forms.Label lblRMoneyHead;
        private System.Windows.Forms.Label lblRNameHead;
        private System.Windows.Forms.Label lblRMemNumHead;
        private System.Windows.Forms.Panel pnlLvSHeader;
        private System.Windows.Forms.Label lblSResonHead;
        private System.Windows.Forms.Label lblSTypeHead;
        private System.Windows.Forms.Label lblSOtherScoreHead;
        private System.Windows.Forms.Label lblSScoreChangeHead;
        private System.Windows.Forms.Label lblSNameHead;
        private System.Windows.Forms.Label lblSNumHead;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel plNavigate;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.Label lblRecharge;
        private System.Windows.Forms.Label lblConsume;
        private System.Windows.Forms.Label lblSperate;
        private System.Windows.Forms.Label lblRDateHead;
        private System.Windows.Forms.Label lblSDateHead;
        private System.Windows.Forms.ContextMenuStrip cmsRightCatalog;
        private System.Windows.Forms.ToolStripMenuItem TMSPrintRecord;
    }
}
