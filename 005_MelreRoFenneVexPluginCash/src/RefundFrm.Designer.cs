namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class RefundFrm
    {
        private void InitializeComponent()
        {
            this.lblOrderId = new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 15), Size = new System.Drawing.Size(320, 22) };
            this.lblPriMoney = new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 40), Size = new System.Drawing.Size(320, 22) };
            this.txtMoney = new System.Windows.Forms.TextBox { Name = "txtMoney", Location = new System.Drawing.Point(110, 70), Size = new System.Drawing.Size(220, 25) };
            this.txtReason = new System.Windows.Forms.TextBox { Name = "txtReason", Location = new System.Drawing.Point(110, 105), Size = new System.Drawing.Size(220, 25), MaxLength = 100 };
            this.txtAccount = new System.Windows.Forms.TextBox { Name = "txtAccount", Location = new System.Drawing.Point(110, 140), Size = new System.Drawing.Size(220, 25) };
            this.txtPassword = new System.Windows.Forms.TextBox { Name = "txtPassword", Location = new System.Drawing.Point(110, 175), Size = new System.Drawing.Size(220, 25), PasswordChar = '*' };
            this.lblTip = new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 208), Size = new System.Drawing.Size(320, 22), ForeColor = System.Drawing.Color.Red };
            this.btnOk = new System.Windows.Forms.Button { Name = "btnOk", Text = "确定退款", Location = new System.Drawing.Point(110, 235), Size = new System.Drawing.Size(100, 32) };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(230, 235), Size = new System.Drawing.Size(100, 32), DialogResult = System.Windows.Forms.DialogResult.Cancel };
            var captions = new[] { "退款金额：", "退款原因：", "超级账号：", "超级密码：" };
            for (var i = 0; i < captions.Length; i++)
                this.Controls.Add(new System.Windows.Forms.Label { Text = captions[i], Location = new System.Drawing.Point(20, 73 + i * 35), Size = new System.Drawing.Size(85, 22) });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblOrderId, this.lblPriMoney, this.txtMoney, this.txtReason, this.txtAccount, this.txtPassword, this.lblTip, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 285);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退款";
        }

        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Label lblPriMoney;
        private System.Windows.Forms.TextBox txtMoney;
        private System.Windows.Forms.TextBox txtReason;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
