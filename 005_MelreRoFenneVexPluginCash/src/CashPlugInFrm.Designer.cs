namespace MelreRo.FenneVex.Plugin.Cash
{
    partial class CashPlugInFrm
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
            var font = new System.Drawing.Font("Microsoft YaHei", 10.5F);
            this.pnlNav = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Top, Height = 40, BackColor = System.Drawing.Color.FromArgb(85, 85, 85) };
            this.lblNavCash = NavLabel("lblNavCash", "收银", 0, font);
            this.lblNavWater = NavLabel("lblNavWater", "流水", 1, font);
            this.lblNavSettle = NavLabel("lblNavSettle", "结算", 2, font);
            this.pnlNav.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblNavCash, this.lblNavWater, this.lblNavSettle });

            this.pnlCash = new System.Windows.Forms.Panel { Name = "pnlCash", Dock = System.Windows.Forms.DockStyle.Fill, BackColor = System.Drawing.Color.White };
            this.txtAmount = new System.Windows.Forms.TextBox { Name = "txtAmount", Text = "0", ReadOnly = true, TabStop = false, TextAlign = System.Windows.Forms.HorizontalAlignment.Right, Font = new System.Drawing.Font("Microsoft YaHei", 22F), Location = new System.Drawing.Point(20, 50), Size = new System.Drawing.Size(335, 45) };
            this.lblPayTip = new System.Windows.Forms.Label { Name = "lblPayTip", Location = new System.Drawing.Point(20, 375), Size = new System.Drawing.Size(360, 50), Font = font };
            this.payChannel = new MelreRo.FenneVex.Module.MobilePay.PayChannelControl { Name = "payChannel", Location = new System.Drawing.Point(400, 15), Visible = false };
            this.pnlCash.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "收款金额(元)", Location = new System.Drawing.Point(20, 20), Size = new System.Drawing.Size(200, 25), Font = font }, this.txtAmount, this.lblPayTip, this.payChannel });

            this.pnlWater = new System.Windows.Forms.Panel { Name = "pnlWater", Dock = System.Windows.Forms.DockStyle.Fill, Visible = false };
            this.dtpStart = new System.Windows.Forms.DateTimePicker { Name = "dtpStart", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Location = new System.Drawing.Point(10, 8), Size = new System.Drawing.Size(160, 25) };
            this.dtpEnd = new System.Windows.Forms.DateTimePicker { Name = "dtpEnd", Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Location = new System.Drawing.Point(190, 8), Size = new System.Drawing.Size(160, 25) };
            this.btnSearch = new System.Windows.Forms.Button { Name = "btnSearch", Text = "查询", Location = new System.Drawing.Point(365, 6), Size = new System.Drawing.Size(75, 28) };
            this.btnSync = new System.Windows.Forms.Button { Name = "btnSync", Text = "同步", Location = new System.Drawing.Point(450, 6), Size = new System.Drawing.Size(75, 28) };
            this.lblWaterTip = new System.Windows.Forms.Label { Name = "lblWaterTip", Location = new System.Drawing.Point(540, 11), Size = new System.Drawing.Size(300, 22) };
            var pnlWaterTop = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            pnlWaterTop.Controls.AddRange(new System.Windows.Forms.Control[] { new System.Windows.Forms.Label { Text = "至", Location = new System.Drawing.Point(172, 11), Size = new System.Drawing.Size(18, 22) }, this.dtpStart, this.dtpEnd, this.btnSearch, this.btnSync, this.lblWaterTip });
            this.lvWater = new System.Windows.Forms.ListView { Name = "lvWater", Dock = System.Windows.Forms.DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            var waterColumns = new[] { "序号", "单号", "订单金额", "实收金额", "付款账户", "下单时间", "状态", "支付方式", "商户" };
            var waterWidths = new[] { 50, 170, 80, 80, 130, 150, 70, 80, 110 };
            for (var i = 0; i < 20; i++)
                this.lvWater.Columns.Add(i < waterColumns.Length ? waterColumns[i] : string.Empty, i < waterWidths.Length ? waterWidths[i] : 0);
            this.cashUCPage = new MelreRo.FenneVex.Plugin.Cash.CashUCPage { Name = "cashUCPage", Dock = System.Windows.Forms.DockStyle.Bottom, Height = 30 };
            this.pnlWater.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvWater, pnlWaterTop, this.cashUCPage });

            this.pnlSettle = new System.Windows.Forms.Panel { Name = "pnlSettle", Dock = System.Windows.Forms.DockStyle.Fill, Visible = false };
            this.btnSettle = new System.Windows.Forms.Button { Name = "btnSettle", Text = "交班结算", Location = new System.Drawing.Point(10, 6), Size = new System.Drawing.Size(100, 28) };
            this.btnReprint = new System.Windows.Forms.Button { Name = "btnReprint", Text = "补打结算单", Location = new System.Drawing.Point(120, 6), Size = new System.Drawing.Size(100, 28) };
            this.lblSettleTip = new System.Windows.Forms.Label { Name = "lblSettleTip", Location = new System.Drawing.Point(235, 11), Size = new System.Drawing.Size(400, 22) };
            var pnlSettleTop = new System.Windows.Forms.Panel { Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            pnlSettleTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnSettle, this.btnReprint, this.lblSettleTip });
            this.lvSettle = new System.Windows.Forms.ListView { Name = "lvSettle", Dock = System.Windows.Forms.DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false };
            var settleColumns = new[] { "开始时间", "结束时间", "成功笔数", "成功金额", "退款笔数", "退款金额", "打印" };
            var settleWidths = new[] { 150, 150, 80, 90, 80, 90, 70 };
            for (var i = 0; i < settleColumns.Length; i++)
                this.lvSettle.Columns.Add(settleColumns[i], settleWidths[i]);
            this.pnlSettle.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvSettle, pnlSettleTop });

            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pnlCash, this.pnlWater, this.pnlSettle, this.pnlNav });
            this.ClientSize = new System.Drawing.Size(1000, 620);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CashPlugInFrm";
            this.Text = "收银";
        }

        private static System.Windows.Forms.Label NavLabel(string name, string text, int index, System.Drawing.Font font)
        {
            return new System.Windows.Forms.Label { Name = name, Text = text, Font = font, ForeColor = System.Drawing.Color.White, Cursor = System.Windows.Forms.Cursors.Hand, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, Location = new System.Drawing.Point(index * 100, 0), Size = new System.Drawing.Size(100, 40) };
        }

        private System.Windows.Forms.Panel pnlNav;
        private System.Windows.Forms.Label lblNavCash;
        private System.Windows.Forms.Label lblNavWater;
        private System.Windows.Forms.Label lblNavSettle;
        private System.Windows.Forms.Panel pnlCash;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblPayTip;
        private MelreRo.FenneVex.Module.MobilePay.PayChannelControl payChannel;
        private System.Windows.Forms.Panel pnlWater;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.Label lblWaterTip;
        private System.Windows.Forms.ListView lvWater;
        private MelreRo.FenneVex.Plugin.Cash.CashUCPage cashUCPage;
        private System.Windows.Forms.Panel pnlSettle;
        private System.Windows.Forms.Button btnSettle;
        private System.Windows.Forms.Button btnReprint;
        private System.Windows.Forms.Label lblSettleTip;
        private System.Windows.Forms.ListView lvSettle;
    }
}
