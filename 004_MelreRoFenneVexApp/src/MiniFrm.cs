using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 悬浮小窗口，单击显示主窗口
    /// </summary>
    public class MiniFrm : Form
    {
        private readonly Label lblShowMain;

        /// <param name="showMain">显示主窗口的方法</param>
        public MiniFrm(Action showMain)
        {
            lblShowMain = new Label
            {
                Name = "lblShowMain",
                Dock = DockStyle.Fill,
                Text = "商家助手",
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.White,
                Cursor = Cursors.Hand
            };
            lblShowMain.Click += (sender, e) => showMain();
            Controls.Add(lblShowMain);

            Font = new Font("Microsoft YaHei", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            BackColor = Color.FromArgb(50, 150, 28);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(100, 40);
            var area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 20, area.Bottom - Height - 20);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
