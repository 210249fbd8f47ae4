namespace MelreRo.FenneVex.Plugin.Member
{
    partial class MemberListFrm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            MelreRo.FenneVex.Domain.Model.Page page1 = new MelreRo.FenneVex.Domain.Model.Page();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.picSearch = new System.Windows.Forms.PictureBox();
            this.lblRecord = new System.Windows.Forms.Label();
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.lblMemRegister = new System.Windows.Forms.Label();
            this.lblSearch = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pnlPage = new System.Windows.Forms.Panel();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlNav = new System.Windows.Forms.Panel();
            this.lblNavLeft = new System.Windows.Forms.Label();
            this.lblNavRight = new System.Windows.Forms.Label();
            this.lblSplit = new System.Windows.Forms.Label();
            this.pnlListContainer = new System.Windows.Forms.Panel();
            this.lblMaskLayer = new System.Windows.Forms.Label();
            this.pnlLvHeader = new System.Windows.Forms.Panel();
            this.lblOperHand = new System.Windows.Forms.Label();
            this.lblStatusHead = new System.Windows.Forms.Label();
            this.lblMoneyHead = new System.Windows.Forms.Label();
            this.lblScoreHead = new System.Windows.Forms.Label();
            this.lblTelHead = new System.Windows.Forms.Label();
            this.lblNameHead = new System.Windows.Forms.Label();
            this.lblLevelHead = new System.Windows.Forms.Label();
            this.lblCardHead = new System.Windows.Forms.Label();
            this.plMaskContainer = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlPersionMaker = new System.Windows.Forms.Panel();
            this.dgvDataList = new MelreRo.FenneVex.Plugin.Member.Controls.DataGridViewEx();
            this.pnlSearch = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.ucPager = new MelreRo.FenneVex.Plugin.Member.Controls.UCPager();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).BeginInit();
            this.panel2.SuspendLayout();
            this.pnlPage.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.pnlListContainer.SuspendLayout();
            this.pnlLvHeader.SuspendLayout();
            this.pnlPersionMaker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataList)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.picSearch);
            this.pnlHeader.Controls.Add(this.lblRecord);
            this.pnlHeader.Controls.Add(this.tbKeyWord);
            this.pnlHeader.Controls.Add(this.lblMemRegister);
            this.pnlHeader.Controls.Add(this.lblSearch);
            this.pnlHeader.Controls.Add(this.pnlSearch);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(688, 54);
            this.pnlHeader.TabIndex = 999;
            // 
            // picSearch
            // 
            this.picSearch.BackColor = System.Drawing.Color.White;
            this.picSearch.Location = new System.Drawing.Point(26, 23);
            this.picSearch.Margin = new System.Windows.Forms.Padding(0);
            this.picSearch.Name = "picSearch";
            this.picSearch.Size = new System.Drawing.Size(20, 20);
            this.picSearch.TabIndex = 10;
            this.picSearch.TabStop = false;
            // 
            // lblRecord
            // 
            this.lblRecord.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.lblRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRecord.Location = new System.Drawing.Point(596, 18);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(70, 30);
            this.lblRecord.TabIndex = 15;
            this.lblRecord.Tag = "3";
            this.lblRecord.Text = "记录查询";
            this.lblRecord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbKeyWord.Location = new System.Drawing.Point(48, 25);
            this.tbKeyWord.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(250, 16);
            this.tbKeyWord.TabIndex = 0;
            this.tbKeyWord.Tag = "0";
            // 
            // lblMemRegister
            // 
            this.lblMemRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMemRegister.Location = new System.Drawing.Point(516, 19);
            this.lblMemRegister.Name = "lblMemRegister";
            this.lblMemRegister.Size = new System.Drawing.Size(70, 30);
            this.lblMemRegister.TabIndex = 2;
            this.lblMemRegister.Tag = "2";
            this.lblMemRegister.Text = "会员注册";
            this.lblMemRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = System.Drawing.SystemColors.Control;
            this.lblSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSearch.Location = new System.Drawing.Point(315, 18);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(70, 30);
            this.lblSearch.TabIndex = 1;
            this.lblSearch.Tag = "1";
            this.lblSearch.Text = "查询";
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.pnlPage);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 514);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(688, 46);
            this.panel2.TabIndex = 7777;
            // 
            // pnlPage
            // 
            this.pnlPage.Controls.Add(this.ucPager);
            this.pnlPage.Location = new System.Drawing.Point(20, 7);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(648, 22);
            this.pnlPage.TabIndex = 0;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.pnlNav);
            this.pnlContainer.Controls.Add(this.lblNavLeft);
            this.pnlContainer.Controls.Add(this.lblNavRight);
            this.pnlContainer.Controls.Add(this.lblSplit);
            this.pnlContainer.Controls.Add(this.pnlListContainer);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 54);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(688, 460);
            this.pnlContainer.TabIndex = 7784;
            // 
            // pnlNav
            // 
            this.pnlNav.BackColor = System.Drawing.SystemColors.Control;
            this.pnlNav.Location = new System.Drawing.Point(37, 8);
            this.pnlNav.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlNav.Name = "pnlNav";
            this.pnlNav.Size = new System.Drawing.Size(613, 34);
            this.pnlNav.TabIndex = 10;
            // 
            // lblNavLeft
            // 
            this.lblNavLeft.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNavLeft.Location = new System.Drawing.Point(20, 8);
            this.lblNavLeft.Name = "lblNavLeft";
            this.lblNavLeft.Size = new System.Drawing.Size(17, 34);
            this.lblNavLeft.TabIndex = 13;
            this.lblNavLeft.Text = "<";
            this.lblNavLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNavRight
            // 
            this.lblNavRight.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNavRight.Location = new System.Drawing.Point(651, 8);
            this.lblNavRight.Name = "lblNavRight";
            this.lblNavRight.Size = new System.Drawing.Size(17, 34);
            this.lblNavRight.TabIndex = 13;
            this.lblNavRight.Text = ">";
            this.lblNavRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSplit
            // 
            this.lblSplit.Location = new System.Drawing.Point(20, 42);
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.Size = new System.Drawing.Size(648, 3);
            this.lblSplit.TabIndex = 12;
            // 
            // pnlListContainer
            // 
            this.pnlListContainer.Controls.Add(this.lblMaskLayer);
            this.pnlListContainer.Controls.Add(this.dgvDataList);
            this.pnlListContainer.Controls.Add(this.pnlLvHeader);
            this.pnlListContainer.Location = new System.Drawing.Point(20, 51);
            this.pnlListContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlListContainer.Name = "pnlListContainer";
            this.pnlListContainer.Size = new System.Drawing.Size(648, 401);
            this.pnlListContainer.TabIndex = 11;
            // 
            // lblMaskLayer
            // 
            this.lblMaskLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMaskLayer.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblMaskLayer.Location = new System.Drawing.Point(0, 25);
            this.lblMaskLayer.Name = "lblMaskLayer";
            this.lblMaskLayer.Size = new System.Drawing.Size(648, 376);
            this.lblMaskLayer.TabIndex = 21;
            this.lblMaskLayer.Text = "数据加载中......";
            this.lblMaskLayer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlLvHeader
            // 
            this.pnlLvHeader.BackColor = System.Drawing.Color.FromArgb(57, 171, 35);
            this.pnlLvHeader.Controls.Add(this.lblOperHand);
            this.pnlLvHeader.Controls.Add(this.lblStatusHead);
            this.pnlLvHeader.Controls.Add(this.lblMoneyHead);
            this.pnlLvHeader.Controls.Add(this.lblScoreHead);
            this.pnlLvHeader.Controls.Add(this.lblTelHead);
            this.pnlLvHeader.Controls.Add(this.lblNameHead);
            this.pnlLvHeader.Controls.Add(this.lblLevelHead);
            this.pnlLvHeader.Controls.Add(this.lblCardHead);
            this.pnlLvHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLvHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlLvHeader.Name = "pnlLvHeader";
            this.pnlLvHeader.Size = new System.Drawing.Size(648, 25);
            this.pnlLvHeader.TabIndex = 15;
            // 
            // lblOperHand
            // 
            this.lblOperHand.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblOperHand.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOperHand.ForeColor = System.Drawing.Color.White;
            this.lblOperHand.Location = new System.Drawing.Point(563, 0);
            this.lblOperHand.Name = "lblOperHand";
            this.lblOperHand.Size = new System.Drawing.Size(76, 25);
            this.lblOperHand.TabIndex = 35;
            this.lblOperHand.Text = "操作";
            this.lblOperHand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusHead
            // 
            this.lblStatusHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatusHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatusHead.ForeColor = System.Drawing.Color.White;
            this.lblStatusHead.Location = new System.Drawing.Point(490, 0);
            this.lblStatusHead.Name = "lblStatusHead";
            this.lblStatusHead.Size = new System.Drawing.Size(73, 25);
            this.lblStatusHead.TabIndex = 27;
            this.lblStatusHead.Text = "状态";
            this.lblStatusHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMoneyHead
            // 
            this.lblMoneyHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMoneyHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoneyHead.ForeColor = System.Drawing.Color.White;
            this.lblMoneyHead.Location = new System.Drawing.Point(430, 0);
            this.lblMoneyHead.Name = "lblMoneyHead";
            this.lblMoneyHead.Size = new System.Drawing.Size(60, 25);
            this.lblMoneyHead.TabIndex = 26;
            this.lblMoneyHead.Text = "余额";
            this.lblMoneyHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblScoreHead
            // 
            this.lblScoreHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblScoreHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblScoreHead.ForeColor = System.Drawing.Color.White;
            this.lblScoreHead.Location = new System.Drawing.Point(360, 0);
            this.lblScoreHead.Name = "lblScoreHead";
            this.lblScoreHead.Size = new System.Drawing.Size(70, 25);
            this.lblScoreHead.TabIndex = 25;
            this.lblScoreHead.Text = "剩余积分";
            this.lblScoreHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTelHead
            // 
            this.lblTelHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblTelHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTelHead.ForeColor = System.Drawing.Color.White;
            this.lblTelHead.Location = new System.Drawing.Point(246, 0);
            this.lblTelHead.Name = "lblTelHead";
            this.lblTelHead.Size = new System.Drawing.Size(114, 25);
            this.lblTelHead.TabIndex = 34;
            this.lblTelHead.Text = "联系方式";
            this.lblTelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNameHead
            // 
            this.lblNameHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblNameHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblNameHead.ForeColor = System.Drawing.Color.White;
            this.lblNameHead.Location = new System.Drawing.Point(156, 0);
            this.lblNameHead.Name = "lblNameHead";
            this.lblNameHead.Size = new System.Drawing.Size(90, 25);
            this.lblNameHead.TabIndex = 23;
            this.lblNameHead.Text = "姓名";
            this.lblNameHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLevelHead
            // 
            this.lblLevelHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblLevelHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLevelHead.ForeColor = System.Drawing.Color.White;
            this.lblLevelHead.Location = new System.Drawing.Point(106, 0);
            this.lblLevelHead.Name = "lblLevelHead";
            this.lblLevelHead.Size = new System.Drawing.Size(50, 25);
            this.lblLevelHead.TabIndex = 21;
            this.lblLevelHead.Text = "等级";
            this.lblLevelHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCardHead
            // 
            this.lblCardHead.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCardHead.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardHead.ForeColor = System.Drawing.Color.White;
            this.lblCardHead.Location = new System.Drawing.Point(0, 0);
            this.lblCardHead.Name = "lblCardHead";
            this.lblCardHead.Size = new System.Drawing.Size(106, 25);
            this.lblCardHead.TabIndex = 20;
            this.lblCardHead.Text = "卡号";
            this.lblCardHead.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plMaskContainer
            // 
            this.plMaskContainer.Location = new System.Drawing.Point(0, 0);
            this.plMaskContainer.Name = "plMaskContainer";
            this.plMaskContainer.Size = new System.Drawing.Size(688, 560);
            this.plMaskContainer.TabIndex = 7786;
            this.plMaskContainer.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(183, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(278, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "提示：您还未拥有该权限功能！";
            // 
            // pnlPersionMaker
            // 
            this.pnlPersionMaker.Controls.Add(this.label1);
            this.pnlPersionMaker.Location = new System.Drawing.Point(0, 0);
            this.pnlPersionMaker.Name = "pnlPersionMaker";
            this.pnlPersionMaker.Size = new System.Drawing.Size(688, 560);
            this.pnlPersionMaker.TabIndex = 0;
            // 
            // dgvDataList
            // 
            this.dgvDataList.AllowUserToResizeColumns = false;
            this.dgvDataList.AllowUserToResizeRows = false;
            this.dgvDataList.BackgroundColor = System.Drawing.Color.White;
            this.dgvDataList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvDataList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvDataList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDataList.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDataList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDataList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataList.EnableHeadersVisualStyles = false;
            this.dgvDataList.GridColor = System.Drawing.Color.White;
            this.dgvDataList.Location = new System.Drawing.Point(0, 25);
            this.dgvDataList.MultiSelect = false;
            this.dgvDataList.Name = "dgvDataList";
            this.dgvDataList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvDataList.RowHeadersVisible = false;
            this.dgvDataList.RowTemplate.Height = 25;
            this.dgvDataList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataList.Size = new System.Drawing.Size(648, 376);
            this.dgvDataList.TabIndex = 20;
            // 
            // pnlSearch
            // 
            this.pnlSearch.BackColor = System.Drawing.Color.White;
            this.pnlSearch.Location = new System.Drawing.Point(24, 18);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(280, 30);
            this.pnlSearch.TabIndex = 14;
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
            // MemberListFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ClientSize = new System.Drawing.Size(688, 560);
            this.Controls.Add(this.pnlPersionMaker);
            this.Controls.Add(this.plMaskContainer);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panel2);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MemberListFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MemberListFrm";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSearch)).EndInit();
            this.panel2.ResumeLayout(false);
            this.pnlPage.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlListContainer.ResumeLayout(false);
            this.pnlLvHeader.ResumeLayout(false);
            this.pnlPersionMaker.ResumeLayout(false);
            this.pnlPersionMaker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox picSearch;
        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Label lblMemRegister;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlSearch;
        private System.Windows.Forms.Panel pnlPage;
        private MelreRo.FenneVex.Plugin.Member.Controls.UCPager ucPager;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlNav;
        private System.Windows.Forms.Label lblNavLeft;
        private System.Windows.Forms.Label lblNavRight;
        private System.Windows.Forms.Label lblSplit;
        private System.Windows.Forms.Panel pnlListContainer;
        private System.Windows.Forms.Panel pnlLvHeader;
        private System.Windows.Forms.Label lblStatusHead;
        private System.Windows.Forms.Label lblMoneyHead;
        private System.Windows.Forms.Label lblScoreHead;
        private System.Windows.Forms.Label lblTelHead;
        private System.Windows.Forms.Label lblNameHead;
        private System.Windows.Forms.Label lblLevelHead;
        private System.Windows.Forms.Label lblCardHead;
        private System.Windows.Forms.Panel plMaskContainer;
        private System.Windows.Forms.Label lblOperHand;
        private MelreRo.FenneVex.Plugin.Member.Controls.DataGridViewEx dgvDataList;
        private System.Windows.Forms.Label lblMaskLayer;
        private System.Windows.Forms.Panel pnlPersionMaker;
        private System.Windows.Forms.Label label1;
    }
}
