namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class CancelFrm
    {
        private void InitializeComponent()
        {
            this.lblContent = new System.Windows.Forms.Label { Location = new System.Drawing.Point(20, 15), Size = new System.Drawing.Size(320, 75) };
            this.btnOk = new System.Windows.Forms.Button { Name = "btnOk", Text = "确定", Location = new System.Drawing.Point(110, 100), Size = new System.Drawing.Size(100, 32), DialogResult = System.Windows.Forms.DialogResult.OK };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "取消", Location = new System.Drawing.Point(230, 100), Size = new System.Drawing.Size(100, 32), DialogResult = System.Windows.Forms.DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblContent, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "撤销订单";
        }

        private System.Windows.Forms.Label lblContent;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
