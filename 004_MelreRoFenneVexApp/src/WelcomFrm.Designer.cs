namespace MelreRo.FenneVex.App
{
    partial class WelcomFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomFrm));
            this.plFirst = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSecretKey = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKeyResult = new System.Windows.Forms.Label();
            this.btnSaveKey = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.plLoad = new System.Windows.Forms.Panel();
            this.lblLoadingStatus = new System.Windows.Forms.Label();
            this.plFirst.SuspendLayout();
            this.plLoad.SuspendLayout();
            this.SuspendLayout();
            // 
            // plFirst
            // 
            this.plFirst.BackColor = System.Drawing.Color.Transparent;
            this.plFirst.Controls.Add(this.btnCancel);
            this.plFirst.Controls.Add(this.txtSecretKey);
            this.plFirst.Controls.Add(this.label2);
            this.plFirst.Controls.Add(this.lblKeyResult);
            this.plFirst.Controls.Add(this.btnSaveKey);
            this.plFirst.Controls.Add(this.txtKey);
            this.plFirst.Controls.Add(this.label1);
            this.plFirst.Location = new System.Drawing.Point(63, 141);
            this.plFirst.Name = "plFirst";
            this.plFirst.Size = new System.Drawing.Size(450, 103);
            this.plFirst.TabIndex = 0;
            this.plFirst.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(177, 69);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // txtSecretKey
            // 
            this.txtSecretKey.Location = new System.Drawing.Point(89, 37);
            this.txtSecretKey.Name = "txtSecretKey";
            this.txtSecretKey.Size = new System.Drawing.Size(163, 23);
            this.txtSecretKey.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(3, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 17);
            this.label2.TabIndex = 4;
            this.label2.Text = "收款加密key：";
            // 
            // lblKeyResult
            // 
            this.lblKeyResult.AutoSize = true;
            this.lblKeyResult.ForeColor = System.Drawing.Color.Red;
            this.lblKeyResult.Location = new System.Drawing.Point(321, 15);
            this.lblKeyResult.Name = "lblKeyResult";
            this.lblKeyResult.Size = new System.Drawing.Size(0, 17);
            this.lblKeyResult.TabIndex = 3;
            // 
            // btnSaveKey
            // 
            this.btnSaveKey.Location = new System.Drawing.Point(88, 69);
            this.btnSaveKey.Name = "btnSaveKey";
            this.btnSaveKey.Size = new System.Drawing.Size(75, 25);
            this.btnSaveKey.TabIndex = 3;
            this.btnSaveKey.Text = "确定(&S)";
            this.btnSaveKey.UseVisualStyleBackColor = true;
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(89, 10);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(163, 23);
            this.txtKey.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(26, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "收款Key：";
            // 
            // plLoad
            // 
            this.plLoad.BackColor = System.Drawing.Color.Transparent;
            this.plLoad.Controls.Add(this.lblLoadingStatus);
            this.plLoad.Location = new System.Drawing.Point(63, 141);
            this.plLoad.Name = "plLoad";
            this.plLoad.Size = new System.Drawing.Size(450, 63);
            this.plLoad.TabIndex = 1;
            // 
            // lblLoadingStatus
            // 
            this.lblLoadingStatus.AutoSize = true;
            this.lblLoadingStatus.ForeColor = System.Drawing.Color.White;
            this.lblLoadingStatus.Location = new System.Drawing.Point(21, 35);
            this.lblLoadingStatus.Name = "lblLoadingStatus";
            this.lblLoadingStatus.Size = new System.Drawing.Size(89, 17);
            this.lblLoadingStatus.TabIndex = 0;
            this.lblLoadingStatus.Text = "初始化加载中...";
            // 
            // WelcomFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(58, 169, 40);
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(580, 300);
            this.Controls.Add(this.plFirst);
            this.Controls.Add(this.plLoad);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WelcomFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理助手-欢迎界面";
            this.TransparencyKey = System.Drawing.Color.FromArgb(58, 169, 40);
            this.Load += new System.EventHandler(this.WelcomFrm_Load);
            this.plFirst.ResumeLayout(false);
            this.plFirst.PerformLayout();
            this.plLoad.ResumeLayout(false);
            this.plLoad.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel plFirst;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.Button btnSaveKey;
        private System.Windows.Forms.Panel plLoad;
        private System.Windows.Forms.Label lblLoadingStatus;
        private System.Windows.Forms.Label lblKeyResult;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSecretKey;
        private System.Windows.Forms.Button btnCancel;
    }
}
