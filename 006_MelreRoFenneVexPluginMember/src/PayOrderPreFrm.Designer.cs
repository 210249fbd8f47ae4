namespace MelreRo.FenneVex.Plugin.Member
{
    partial class PayOrderPreFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMoneyText = new System.Windows.Forms.Label();
            this.lblTrueName = new System.Windows.Forms.Label();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.lblCancel = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnlCouponsDataList = new System.Windows.Forms.Panel();
            this.lblOtherAmount = new System.Windows.Forms.Label();
            this.lblDiscAmount = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbPayMoney = new System.Windows.Forms.TextBox();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.picPayMoneyKeyboard = new System.Windows.Forms.PictureBox();
            this.lblMoney = new System.Windows.Forms.Label();
            this.pnlAmount = new MelreRo.FenneVex.Plugin.Member.Controls.PanelEx();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPayMoneyKeyboard)).BeginInit();
            this.SuspendLayout();

            this.lblMoneyText.AutoSize = true;
            this.lblMoneyText.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoneyText.Location = new System.Drawing.Point(240, 87);
            this.lblMoneyText.Name = "lblMoneyText";
            this.lblMoneyText.Size = new System.Drawing.Size(90, 21);
            this.lblMoneyText.TabIndex = 20;
            this.lblMoneyText.Text = "会员余额：";

            this.lblTrueName.AutoSize = true;
            this.lblTrueName.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTrueName.Location = new System.Drawing.Point(25, 87);
            this.lblTrueName.Name = "lblTrueName";
            this.lblTrueName.Size = new System.Drawing.Size(55, 21);
            this.lblTrueName.TabIndex = 22;
            this.lblTrueName.Text = "         ";

            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCardNum.Location = new System.Drawing.Point(127, 87);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(55, 21);
            this.lblCardNum.TabIndex = 21;
            this.lblCardNum.Text = "         ";

            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(22, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 21);
            this.label1.TabIndex = 12;
            this.label1.Text = "当前消费会员：";

            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(86, 48);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 21);
            this.lblMsg.TabIndex = 19;

            this.lblCancel.BackColor = System.Drawing.SystemColors.Control;
            this.lblCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCancel.Location = new System.Drawing.Point(241, 8);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new System.Drawing.Size(83, 30);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.lblNext.BackColor = System.Drawing.SystemColors.Control;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Location = new System.Drawing.Point(109, 8);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(83, 30);
            this.lblNext.TabIndex = 3;
            this.lblNext.Text = "下一步";
            this.lblNext.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.pnlHeader.Controls.Add(this.pbClose);
            this.pnlHeader.Controls.Add(this.lblFormTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(450, 38);
            this.pnlHeader.TabIndex = 9;

            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(420, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 38);
            this.pbClose.TabIndex = 5;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "icon_close_{0}.png";

            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFormTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(12, 9);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(74, 21);
            this.lblFormTitle.TabIndex = 11;
            this.lblFormTitle.Text = "会员消费";

            this.pnlFooter.Controls.Add(this.lblMsg);
            this.pnlFooter.Controls.Add(this.lblCancel);
            this.pnlFooter.Controls.Add(this.lblNext);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 438);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(450, 88);
            this.pnlFooter.TabIndex = 10;

            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.pnlCouponsDataList);
            this.groupBox1.Location = new System.Drawing.Point(23, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(408, 226);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "优惠方式";

            this.pnlCouponsDataList.AutoScroll = true;
            this.pnlCouponsDataList.BackColor = System.Drawing.Color.Transparent;
            this.pnlCouponsDataList.Location = new System.Drawing.Point(16, 30);
            this.pnlCouponsDataList.Name = "pnlCouponsDataList";
            this.pnlCouponsDataList.Size = new System.Drawing.Size(375, 180);
            this.pnlCouponsDataList.TabIndex = 2;

            this.lblOtherAmount.AutoSize = true;
            this.lblOtherAmount.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOtherAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblOtherAmount.Location = new System.Drawing.Point(291, 403);
            this.lblOtherAmount.Name = "lblOtherAmount";
            this.lblOtherAmount.Size = new System.Drawing.Size(18, 20);
            this.lblOtherAmount.TabIndex = 13;
            this.lblOtherAmount.Text = "0.00";

            this.lblDiscAmount.AutoSize = true;
            this.lblDiscAmount.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDiscAmount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblDiscAmount.Location = new System.Drawing.Point(95, 403);
            this.lblDiscAmount.Name = "lblDiscAmount";
            this.lblDiscAmount.Size = new System.Drawing.Size(18, 20);
            this.lblDiscAmount.TabIndex = 15;
            this.lblDiscAmount.Text = "0.00";

            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(180, 403);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(114, 20);
            this.label16.TabIndex = 14;
            this.label16.Text = "元，仍需要支付";

            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(380, 403);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(24, 20);
            this.label14.TabIndex = 12;
            this.label14.Text = "元";

            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(60, 403);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 20);
            this.label11.TabIndex = 16;
            this.label11.Text = "折后";

            this.tbPayMoney.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPayMoney.Location = new System.Drawing.Point(26, 123);
            this.tbPayMoney.MaxLength = 9;
            this.tbPayMoney.Name = "tbPayMoney";
            this.tbPayMoney.Size = new System.Drawing.Size(360, 16);
            this.tbPayMoney.TabIndex = 1;

            this.pnlContainer.Controls.Add(this.picPayMoneyKeyboard);
            this.pnlContainer.Controls.Add(this.tbPayMoney);
            this.pnlContainer.Controls.Add(this.pnlAmount);
            this.pnlContainer.Controls.Add(this.lblOtherAmount);
            this.pnlContainer.Controls.Add(this.lblDiscAmount);
            this.pnlContainer.Controls.Add(this.label16);
            this.pnlContainer.Controls.Add(this.label14);
            this.pnlContainer.Controls.Add(this.label11);
            this.pnlContainer.Controls.Add(this.groupBox1);
            this.pnlContainer.Controls.Add(this.lblMoney);
            this.pnlContainer.Controls.Add(this.lblMoneyText);
            this.pnlContainer.Controls.Add(this.lblCardNum);
            this.pnlContainer.Controls.Add(this.lblTrueName);
            this.pnlContainer.Controls.Add(this.label1);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 0);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(450, 526);
            this.pnlContainer.TabIndex = 11;

            this.picPayMoneyKeyboard.BackColor = System.Drawing.Color.Silver;
            this.picPayMoneyKeyboard.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPayMoneyKeyboard.Location = new System.Drawing.Point(397, 116);
            this.picPayMoneyKeyboard.Name = "picPayMoneyKeyboard";
            this.picPayMoneyKeyboard.Size = new System.Drawing.Size(32, 32);
            this.picPayMoneyKeyboard.TabIndex = 38;
            this.picPayMoneyKeyboard.TabStop = false;

            this.lblMoney.AutoSize = true;
            this.lblMoney.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMoney.Location = new System.Drawing.Point(336, 87);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(55, 21);
            this.lblMoney.TabIndex = 19;
            this.lblMoney.Text = "         ";

            this.pnlAmount.Location = new System.Drawing.Point(23, 116);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.Size = new System.Drawing.Size(372, 31);
            this.pnlAmount.TabIndex = 18;
            this.pnlAmount.Text = "panelEx1";

            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(450, 526);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PayOrderPreFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PayOrderPreFrm";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPayMoneyKeyboard)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMoneyText;
        private System.Windows.Forms.Label lblTrueName;
        private MelreRo.FenneVex.Plugin.Member.Controls.PanelEx pnlAmount;
        private System.Windows.Forms.Label lblCardNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label lblCancel;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnlCouponsDataList;
        private System.Windows.Forms.Label lblOtherAmount;
        private System.Windows.Forms.Label lblDiscAmount;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tbPayMoney;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.PictureBox picPayMoneyKeyboard;
    }
}
