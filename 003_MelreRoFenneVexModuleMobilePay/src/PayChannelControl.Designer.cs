namespace MelreRo.FenneVex.Module.MobilePay
{
    partial class PayChannelControl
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
            this.lblMoney = new System.Windows.Forms.Label();
            this.qrCode = new MelreRo.FenneVex.Module.MobilePay.uc_QrCode();
            this.lblEnter = new System.Windows.Forms.Label();
            this.lblEsc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lblMoney.Font = new System.Drawing.Font("Microsoft YaHei", 12F);
            this.lblMoney.Location = new System.Drawing.Point(0, 0);
            this.lblMoney.Name = "lblMoney";
            this.lblMoney.Size = new System.Drawing.Size(290, 36);
            this.lblMoney.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.qrCode.Location = new System.Drawing.Point(0, 36);
            this.qrCode.Name = "qrCode";
            this.lblEnter.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
            this.lblEnter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEnter.ForeColor = System.Drawing.Color.White;
            this.lblEnter.Location = new System.Drawing.Point(10, 384);
            this.lblEnter.Name = "lblEnter";
            this.lblEnter.Size = new System.Drawing.Size(130, 32);
            this.lblEnter.Text = "确定[Enter]";
            this.lblEnter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEsc.BackColor = System.Drawing.Color.FromArgb(52, 162, 32);
            this.lblEsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEsc.ForeColor = System.Drawing.Color.White;
            this.lblEsc.Location = new System.Drawing.Point(150, 384);
            this.lblEsc.Name = "lblEsc";
            this.lblEsc.Size = new System.Drawing.Size(130, 32);
            this.lblEsc.Text = "返回[Esc]";
            this.lblEsc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMoney);
            this.Controls.Add(this.qrCode);
            this.Controls.Add(this.lblEnter);
            this.Controls.Add(this.lblEsc);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.Name = "PayChannelControl";
            this.Size = new System.Drawing.Size(290, 426);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMoney;
        private MelreRo.FenneVex.Module.MobilePay.uc_QrCode qrCode;
        private System.Windows.Forms.Label lblEnter;
        private System.Windows.Forms.Label lblEsc;
    }
}
