namespace MelreRo.FenneVex.Plugin.Cash.Controls
{
    partial class UCWaterDetail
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
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderContent = new System.Windows.Forms.Panel();
            this.lblBackBtn = new System.Windows.Forms.Label();
            this.lblFormTitle = new System.Windows.Forms.Label();
            this.pnlFooter = new System.Windows.Forms.Panel();
            this.lblOperation = new System.Windows.Forms.Label();
            this.lblPrintOperation = new System.Windows.Forms.Label();
            this.lblPrintShop = new System.Windows.Forms.Label();
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlDetailsContainer = new System.Windows.Forms.Panel();
            this.lblPayType = new System.Windows.Forms.Label();
            this.lblAddTime = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblOrderId = new System.Windows.Forms.Label();
            this.lblShop = new System.Windows.Forms.Label();
            this.lblPriMoney = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lblMoney = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lblTotalmoney = new System.Windows.Forms.Label();
            this.lblNickName = new System.Windows.Forms.Label();
            this.lblPayStatus = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lblDiscMoney = new System.Windows.Forms.Label();
            this.lblActiviName = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.pnlDisc = new System.Windows.Forms.Panel();
            this.pnlHeader.SuspendLayout();
            this.pnlHeaderContent.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.pnlDetailsContainer.SuspendLayout();
            this.pnlDisc.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlHeaderContent);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(688, 45);
            this.pnlHeader.TabIndex = 18;
            // 
            // pnlHeaderContent
            // 
            this.pnlHeaderContent.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderContent.Controls.Add(this.lblBackBtn);
            this.pnlHeaderContent.Controls.Add(this.lblFormTitle);
            this.pnlHeaderContent.Location = new System.Drawing.Point(25, 3);
            this.pnlHeaderContent.Name = "pnlHeaderContent";
            this.pnlHeaderContent.Size = new System.Drawing.Size(644, 41);
            this.pnlHeaderContent.TabIndex = 5;
            // 
            // lblBackBtn
            // 
            this.lblBackBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBackBtn.Location = new System.Drawing.Point(573, 5);
            this.lblBackBtn.Name = "lblBackBtn";
            this.lblBackBtn.Size = new System.Drawing.Size(70, 30);
            this.lblBackBtn.TabIndex = 13;
            this.lblBackBtn.Text = "返回";
            this.lblBackBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblFormTitle.Font = new System.Drawing.Font("Microsoft YaHei", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new System.Drawing.Point(2, 9);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new System.Drawing.Size(74, 21);
            this.lblFormTitle.TabIndex = 14;
            this.lblFormTitle.Text = "流水详情";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblOperation);
            this.pnlFooter.Controls.Add(this.lblPrintOperation);
            this.pnlFooter.Controls.Add(this.lblPrintShop);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new System.Drawing.Point(0, 501);
            this.pnlFooter.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(688, 70);
            this.pnlFooter.TabIndex = 19;
            // 
            // lblOperation
            // 
            this.lblOperation.BackColor = System.Drawing.SystemColors.Control;
            this.lblOperation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOperation.Location = new System.Drawing.Point(538, 7);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(95, 30);
            this.lblOperation.TabIndex = 4;
            this.lblOperation.Text = "退款";
            this.lblOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblOperation.Visible = false;
            // 
            // lblPrintOperation
            // 
            this.lblPrintOperation.BackColor = System.Drawing.SystemColors.Control;
            this.lblPrintOperation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrintOperation.Location = new System.Drawing.Point(435, 7);
            this.lblPrintOperation.Name = "lblPrintOperation";
            this.lblPrintOperation.Size = new System.Drawing.Size(95, 30);
            this.lblPrintOperation.TabIndex = 3;
            this.lblPrintOperation.Text = "打印顾客联";
            this.lblPrintOperation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPrintOperation.Visible = false;
            // 
            // lblPrintShop
            // 
            this.lblPrintShop.BackColor = System.Drawing.SystemColors.Control;
            this.lblPrintShop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPrintShop.Location = new System.Drawing.Point(333, 7);
            this.lblPrintShop.Name = "lblPrintShop";
            this.lblPrintShop.Size = new System.Drawing.Size(95, 30);
            this.lblPrintShop.TabIndex = 2;
            this.lblPrintShop.Text = "打印商户联";
            this.lblPrintShop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPrintShop.Visible = false;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.pnlDetailsContainer);
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(0, 45);
            this.pnlContainer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(688, 456);
            this.pnlContainer.TabIndex = 21;
            // 
            // pnlDetailsContainer
            // 
            this.pnlDetailsContainer.BackColor = System.Drawing.Color.White;
            this.pnlDetailsContainer.Controls.Add(this.pnlDisc);
            this.pnlDetailsContainer.Controls.Add(this.lblPayType);
            this.pnlDetailsContainer.Controls.Add(this.lblAddTime);
            this.pnlDetailsContainer.Controls.Add(this.label32);
            this.pnlDetailsContainer.Controls.Add(this.label31);
            this.pnlDetailsContainer.Controls.Add(this.label37);
            this.pnlDetailsContainer.Controls.Add(this.label13);
            this.pnlDetailsContainer.Controls.Add(this.lblOrderId);
            this.pnlDetailsContainer.Controls.Add(this.lblShop);
            this.pnlDetailsContainer.Controls.Add(this.lblPriMoney);
            this.pnlDetailsContainer.Controls.Add(this.label17);
            this.pnlDetailsContainer.Controls.Add(this.lblMoney);
            this.pnlDetailsContainer.Controls.Add(this.label20);
            this.pnlDetailsContainer.Controls.Add(this.label2);
            this.pnlDetailsContainer.Controls.Add(this.label33);
            this.pnlDetailsContainer.Controls.Add(this.lblTotalmoney);
            this.pnlDetailsContainer.Controls.Add(this.lblNickName);
            this.pnlDetailsContainer.Controls.Add(this.lblPayStatus);
            this.pnlDetailsContainer.Controls.Add(this.label16);
            this.pnlDetailsContainer.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.pnlDetailsContainer.Location = new System.Drawing.Point(24, 6);
            this.pnlDetailsContainer.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlDetailsContainer.Name = "pnlDetailsContainer";
            this.pnlDetailsContainer.Size = new System.Drawing.Size(644, 438);
            this.pnlDetailsContainer.TabIndex = 11;
            // 
            // lblPayType
            // 
            this.lblPayType.AutoSize = true;
            this.lblPayType.Location = new System.Drawing.Point(178, 235);
            this.lblPayType.Name = "lblPayType";
            this.lblPayType.Size = new System.Drawing.Size(45, 20);
            this.lblPayType.TabIndex = 0;
            this.lblPayType.Text = "         ";
            // 
            // lblAddTime
            // 
            this.lblAddTime.AutoSize = true;
            this.lblAddTime.Location = new System.Drawing.Point(178, 204);
            this.lblAddTime.Name = "lblAddTime";
            this.lblAddTime.Size = new System.Drawing.Size(45, 20);
            this.lblAddTime.TabIndex = 0;
            this.lblAddTime.Text = "         ";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(83, 203);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(79, 20);
            this.label32.TabIndex = 0;
            this.label32.Text = "下单时间：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(83, 302);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(79, 20);
            this.label31.TabIndex = 0;
            this.label31.Text = "支付状态：";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(111, 105);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(51, 20);
            this.label37.TabIndex = 0;
            this.label37.Text = "单号：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.label13.Location = new System.Drawing.Point(111, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 20);
            this.label13.TabIndex = 0;
            this.label13.Text = "商户：";
            // 
            // lblOrderId
            // 
            this.lblOrderId.AutoSize = true;
            this.lblOrderId.Location = new System.Drawing.Point(178, 105);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(49, 20);
            this.lblOrderId.TabIndex = 0;
            this.lblOrderId.Text = "          ";
            // 
            // lblShop
            // 
            this.lblShop.AutoSize = true;
            this.lblShop.Location = new System.Drawing.Point(178, 40);
            this.lblShop.Name = "lblShop";
            this.lblShop.Size = new System.Drawing.Size(49, 20);
            this.lblShop.TabIndex = 0;
            this.lblShop.Text = "          ";
            // 
            // lblPriMoney
            // 
            this.lblPriMoney.AutoSize = true;
            this.lblPriMoney.Location = new System.Drawing.Point(178, 170);
            this.lblPriMoney.Name = "lblPriMoney";
            this.lblPriMoney.Size = new System.Drawing.Size(49, 20);
            this.lblPriMoney.TabIndex = 0;
            this.lblPriMoney.Text = "          ";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(85, 172);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(79, 20);
            this.label17.TabIndex = 20;
            this.label17.Text = "实收金额：";
            // 
            // lblMoney
            // 
            this.lblMoney.AutoSize = true;
            this.lblMoney.Location = new System.Drawing.Point(178, 136);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(49, 20);
            this.lblMoney.TabIndex = 0;
            this.lblMoney.Text = "          ";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(83, 235);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(79, 20);
            this.label20.TabIndex = 0;
            this.label20.Text = "支付方式：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(97, 268);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 0;
            this.label2.Text = "总金额：";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(85, 136);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(79, 20);
            this.label33.TabIndex = 0;
            this.label33.Text = "订单金额：";
            // 
            // lblTotalmoney
            // 
            this.lblTotalmoney.AutoSize = true;
            this.lblTotalmoney.Location = new System.Drawing.Point(178, 268);
            this.lblTotalmoney.Name = "lblTotalmoney";
            this.lblTotalmoney.Size = new System.Drawing.Size(45, 20);
            this.lblTotalmoney.TabIndex = 0;
            this.lblTotalmoney.Text = "         ";
            // 
            // lblNickName
            // 
            this.lblNickName.AutoSize = true;
            this.lblNickName.Location = new System.Drawing.Point(178, 75);
            this.lblNickName.Name = "lblNickName";
            this.lblNickName.Size = new System.Drawing.Size(49, 20);
            this.lblNickName.TabIndex = 0;
            this.lblNickName.Text = "          ";
            // 
            // lblPayStatus
            // 
            this.lblPayStatus.AutoSize = true;
            this.lblPayStatus.Location = new System.Drawing.Point(178, 302);
            this.lblPayStatus.Name = "lblPayStatus";
            this.lblPayStatus.Size = new System.Drawing.Size(45, 20);
            this.lblPayStatus.TabIndex = 0;
            this.lblPayStatus.Text = "         ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(111, 73);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 20);
            this.label16.TabIndex = 0;
            this.label16.Text = "门店：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.label22.Location = new System.Drawing.Point(18, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(79, 20);
            this.label22.TabIndex = 31;
            this.label22.Text = "折扣金额：";
            // 
            // lblDiscMoney
            // 
            this.lblDiscMoney.AutoSize = true;
            this.lblDiscMoney.Location = new System.Drawing.Point(106, 16);
            this.lblDiscMoney.Name = "lblDiscMoney";
            this.lblDiscMoney.Size = new System.Drawing.Size(49, 20);
            this.lblDiscMoney.TabIndex = 36;
            this.lblDiscMoney.Text = "          ";
            // 
            // lblActiviName
            // 
            this.lblActiviName.AutoSize = true;
            this.lblActiviName.Location = new System.Drawing.Point(106, 51);
            this.lblActiviName.Name = "lblActiviName";
            this.lblActiviName.Size = new System.Drawing.Size(49, 20);
            this.lblActiviName.TabIndex = 22;
            this.lblActiviName.Text = "          ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(18, 49);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(79, 20);
            this.label23.TabIndex = 37;
            this.label23.Text = "活动名称：";
            // 
            // pnlDisc
            // 
            this.pnlDisc.Controls.Add(this.label22);
            this.pnlDisc.Controls.Add(this.label23);
            this.pnlDisc.Controls.Add(this.lblDiscMoney);
            this.pnlDisc.Controls.Add(this.lblActiviName);
            this.pnlDisc.Location = new System.Drawing.Point(400, 25);
            this.pnlDisc.Name = "pnlDisc";
            this.pnlDisc.Size = new System.Drawing.Size(200, 100);
            this.pnlDisc.TabIndex = 38;
            this.pnlDisc.Visible = false;
            // 
            // UCWaterDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCWaterDetail";
            this.Size = new System.Drawing.Size(688, 571);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeaderContent.ResumeLayout(false);
            this.pnlHeaderContent.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlContainer.ResumeLayout(false);
            this.pnlDetailsContainer.ResumeLayout(false);
            this.pnlDetailsContainer.PerformLayout();
            this.pnlDisc.ResumeLayout(false);
            this.pnlDisc.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlHeaderContent;
        public System.Windows.Forms.Label lblBackBtn;
        private System.Windows.Forms.Label lblFormTitle;
        private System.Windows.Forms.Panel pnlFooter;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.Label lblPrintOperation;
        private System.Windows.Forms.Label lblPrintShop;
        private System.Windows.Forms.Panel pnlContainer;
        private System.Windows.Forms.Panel pnlDetailsContainer;
        private System.Windows.Forms.Label lblPayType;
        private System.Windows.Forms.Label lblAddTime;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Label lblShop;
        private System.Windows.Forms.Label lblPriMoney;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lblMoney;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lblTotalmoney;
        private System.Windows.Forms.Label lblNickName;
        private System.Windows.Forms.Label lblPayStatus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblDiscMoney;
        private System.Windows.Forms.Label lblActiviName;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Panel pnlDisc;
    }
}
