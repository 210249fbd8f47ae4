using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Plugin.OnlineOrder.Controls;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    partial class OnlineOrderListFrm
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

        /// <summary>
        /// 顶部订单类型菜单与按钮，搜索栏，订单列表，分页栏，加载遮罩
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tmMonitor = new Timer(components) { Interval = 30000 };
            pnlTop = new Panel { Dock = DockStyle.Top, Height = 44, BackColor = Color.FromArgb(45, 45, 45), Padding = new Padding(6, 6, 6, 0) };
            flpMenu = new ScrollFlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            pnlTop.Controls.Add(flpMenu);

            pnlSearch = new Panel { Dock = DockStyle.Top, Size = new Size(960, 44) };
            txtSearch = new TextBox { Location = new Point(10, 10), Width = 200 };
            pnlPayStatus = new FlowLayoutPanel { Location = new Point(220, 8), Size = new Size(250, 30) };
            lblSearch = NewButton("搜 索", "save", 70);
            lblSearch.Location = new Point(470, 6);
            lblCallMsg = new Label { Location = new Point(550, 6), Size = new Size(220, 32), ForeColor = Color.White, BackColor = Color.FromArgb(230, 80, 60), TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand, Visible = false };
            lblMonitor = NewButton("开始监测", "save", 90);
            lblMonitor.Location = new Point(784, 6);
            lblSetting = NewButton("设 置", "cancel", 70);
            lblSetting.Location = new Point(880, 6);
            lblMonitor.Anchor = lblSetting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            pnlSearch.Controls.AddRange(new Control[] { txtSearch, pnlPayStatus, lblSearch, lblCallMsg, lblMonitor, lblSetting });

            lvOrderList = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false, GridLines = true, HideSelection = false };
            lvOrderList.Columns.Add("订单号", 120);
            lvOrderList.Columns.Add("下单时间", 150);
            lvOrderList.Columns.Add("顾客", 90);
            lvOrderList.Columns.Add("电话", 110);
            lvOrderList.Columns.Add("金额", 80, HorizontalAlignment.Right);
            lvOrderList.Columns.Add("付款状态", 80, HorizontalAlignment.Center);
            lvOrderList.Columns.Add("订单状态", 90, HorizontalAlignment.Center);

            pnlPage = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            lblPrev = NewButton("上一页", "cancel", 70);
            lblPrev.Location = new Point(10, 4);
            lblPageInfo = new Label { Location = new Point(90, 4), Size = new Size(180, 32), TextAlign = ContentAlignment.MiddleCenter };
            lblNext = NewButton("下一页", "cancel", 70);
            lblNext.Location = new Point(280, 4);
            lblMsg = new Label { Location = new Point(370, 4), Size = new Size(500, 32), ForeColor = Color.FromArgb(230, 80, 60), TextAlign = ContentAlignment.MiddleLeft };
            pnlPage.Controls.AddRange(new Control[] { lblPrev, lblPageInfo, lblNext, lblMsg });

            pnlMask = new Label { Text = "数据加载中...", Size = new Size(200, 60), Location = new Point(350, 200), BackColor = Color.FromArgb(240, 240, 240), TextAlign = ContentAlignment.MiddleCenter, Visible = false };

            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.White;
            ClientSize = new Size(960, 600);
            Font = new Font("微软雅黑", 9F);
            Controls.Add(pnlMask);
            Controls.Add(lvOrderList);
            Controls.Add(pnlPage);
            Controls.Add(pnlSearch);
            Controls.Add(pnlTop);
            Name = "OnlineOrderListFrm";
            Text = "线上订单";
        }

        private static Label NewButton(string text, string tag, int width)
        {
            var label = new Label { Text = text, Tag = tag, Size = new Size(width, 32), ForeColor = Color.White, TextAlign = ContentAlignment.MiddleCenter, Cursor = Cursors.Hand };
            label.BackColor = tag == "cancel" ? Color.FromArgb(106, 106, 106) : Color.FromArgb(52, 162, 32);
            return label;
        }

        private Timer tmMonitor;
        private Panel pnlTop;
        private ScrollFlowLayoutPanel flpMenu;
        private Label lblMonitor;
        private Label lblSetting;
        private Panel pnlSearch;
        private TextBox txtSearch;
        private FlowLayoutPanel pnlPayStatus;
        private Label lblSearch;
        private Label lblCallMsg;
        private ListView lvOrderList;
        private Panel pnlPage;
        private Label lblPrev;
        private Label lblPageInfo;
        private Label lblNext;
        private Label lblMsg;
        private Label pnlMask;
    }
}
