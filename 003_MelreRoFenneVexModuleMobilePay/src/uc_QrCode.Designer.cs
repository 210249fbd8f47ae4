namespace MelreRo.FenneVex.Module.MobilePay
{
    partial class uc_QrCode
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.plPayTypeContainer = new System.Windows.Forms.Panel();
            this.pbBD = new System.Windows.Forms.PictureBox();
            this.pbWX = new System.Windows.Forms.PictureBox();
            this.pbAlipay = new System.Windows.Forms.PictureBox();
            this.plPayTypeResultContainer = new System.Windows.Forms.Panel();
            this.lblPayTypeResultDescription = new System.Windows.Forms.Label();
            this.pbPayTypeResult = new System.Windows.Forms.PictureBox();
            this.plPayTypeContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlipay)).BeginInit();
            this.plPayTypeResultContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPayTypeResult)).BeginInit();
            this.SuspendLayout();
            // 
            // plPayTypeContainer
            // 
            this.plPayTypeContainer.BackColor = System.Drawing.Color.Transparent;
            this.plPayTypeContainer.Controls.Add(this.pbBD);
            this.plPayTypeContainer.Controls.Add(this.pbWX);
            this.plPayTypeContainer.Controls.Add(this.pbAlipay);
            this.plPayTypeContainer.Location = new System.Drawing.Point(0, 0);
            this.plPayTypeContainer.Name = "plPayTypeContainer";
            this.plPayTypeContainer.Size = new System.Drawing.Size(290, 340);
            this.plPayTypeContainer.TabIndex = 17;
            // 
            // pbBD
            // 
            this.pbBD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBD.Location = new System.Drawing.Point(26, 211);
            this.pbBD.Name = "pbBD";
            this.pbBD.Size = new System.Drawing.Size(238, 60);
            this.pbBD.TabIndex = 2;
            this.pbBD.TabStop = false;
            this.pbBD.Tag = "btn_baidu_{0}.jpg";
            // 
            // pbWX
            // 
            this.pbWX.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbWX.Location = new System.Drawing.Point(26, 132);
            this.pbWX.Name = "pbWX";
            this.pbWX.Size = new System.Drawing.Size(238, 60);
            this.pbWX.TabIndex = 1;
            this.pbWX.TabStop = false;
            this.pbWX.Tag = "btn_wx_{0}.jpg";
            // 
            // pbAlipay
            // 
            this.pbAlipay.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAlipay.Location = new System.Drawing.Point(26, 52);
            this.pbAlipay.Name = "pbAlipay";
            this.pbAlipay.Size = new System.Drawing.Size(238, 60);
            this.pbAlipay.TabIndex = 0;
            this.pbAlipay.TabStop = false;
            this.pbAlipay.Tag = "btn_alipay_{0}.jpg";
            // 
            // plPayTypeResultContainer
            // 
            this.plPayTypeResultContainer.Controls.Add(this.lblPayTypeResultDescription);
            this.plPayTypeResultContainer.Controls.Add(this.pbPayTypeResult);
            this.plPayTypeResultContainer.Location = new System.Drawing.Point(0, 0);
            this.plPayTypeResultContainer.Name = "plPayTypeResultContainer";
            this.plPayTypeResultContainer.Size = new System.Drawing.Size(290, 340);
            this.plPayTypeResultContainer.TabIndex = 18;
            this.plPayTypeResultContainer.Visible = false;
            // 
            // lblPayTypeResultDescription
            // 
            this.lblPayTypeResultDescription.BackColor = System.Drawing.Color.Transparent;
            this.lblPayTypeResultDescription.Font = new System.Drawing.Font("Microsoft YaHei", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayTypeResultDescription.Location = new System.Drawing.Point(5, 290);
            this.lblPayTypeResultDescription.Name = "lblPayTypeResultDescription";
            this.lblPayTypeResultDescription.Size = new System.Drawing.Size(280, 42);
            this.lblPayTypeResultDescription.TabIndex = 4;
            this.lblPayTypeResultDescription.Text = "正在获取二维码";
            this.lblPayTypeResultDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPayTypeResult
            // 
            this.pbPayTypeResult.BackColor = System.Drawing.Color.Transparent;
            this.pbPayTypeResult.Location = new System.Drawing.Point(30, 20);
            this.pbPayTypeResult.Name = "pbPayTypeResult";
            this.pbPayTypeResult.Size = new System.Drawing.Size(231, 264);
            this.pbPayTypeResult.TabIndex = 3;
            this.pbPayTypeResult.TabStop = false;
            // 
            // uc_QrCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.Controls.Add(this.plPayTypeContainer);
            this.Controls.Add(this.plPayTypeResultContainer);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "uc_QrCode";
            this.Size = new System.Drawing.Size(290, 340);
            this.plPayTypeContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlipay)).EndInit();
            this.plPayTypeResultContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPayTypeResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plPayTypeContainer;
        private System.Windows.Forms.PictureBox pbBD;
        private System.Windows.Forms.PictureBox pbWX;
        private System.Windows.Forms.PictureBox pbAlipay;
        private System.Windows.Forms.Panel plPayTypeResultContainer;
        private System.Windows.Forms.Label lblPayTypeResultDescription;
        private System.Windows.Forms.PictureBox pbPayTypeResult;
    }
}
