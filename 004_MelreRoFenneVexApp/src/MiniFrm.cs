/*
 * Builds a small always-on-top green tile in the lower-right corner of the primary screen.
 * Pressing the left button records the start point, and moving the mouse moves the whole window.
 * Releasing the button runs showMain only if no move happened. A right click stores the window's
 * screen bounds in the program config and saves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 悬浮小窗口：单击显示主窗口，左键拖动，右键把自身的屏幕区域存为抓屏坐标（ProgramConfig.XYWH）
    /// </summary>
    public class MiniFrm : Form
    {
        private readonly Label lblShowMain;

        /// <summary>
        /// 左键按下时鼠标的屏幕位置与窗口位置；松开前移动过则不算单击
        /// </summary>
        private Point _mouseDownAt;
        private Point _locationAtDown;
        private bool _dragged;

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
            lblShowMain.MouseDown += (sender, e) =>
            {
                // Screen coordinates are used because the label moves with the window, so
                // coordinates relative to the label would keep shifting during a drag.
                _mouseDownAt = Cursor.Position;
                _locationAtDown = Location;
                // Reset on every press so that an earlier drag does not block the next click.
                _dragged = false;
            };
            lblShowMain.MouseMove += (sender, e) =>
            {
                if (e.Button != MouseButtons.Left || Cursor.Position == _mouseDownAt)
                    return;
                _dragged = true;
                // The window follows the cursor's offset from the press point. For example, with
                // the press at (500,300) and the window at (400,280), a cursor at (510,305) puts
                // the window at (410,285).
                Location = new Point(_locationAtDown.X + Cursor.Position.X - _mouseDownAt.X, _locationAtDown.Y + Cursor.Position.Y - _mouseDownAt.Y);
            };
            lblShowMain.MouseClick += (sender, e) =>
            {
                if (e.Button == MouseButtons.Left && !_dragged)
                    showMain();
                else if (e.Button == MouseButtons.Right)
                    SaveCaptureArea();
            };
            Controls.Add(lblShowMain);

            Font = new Font("Microsoft YaHei", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            BackColor = Color.FromArgb(50, 150, 28);
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(100, 40);
            var area = Screen.PrimaryScreen.WorkingArea;
            // Manual start position keeps this location, 20 pixels in from the working area's
            // edges. A working area ending at 1920,1040 gives (1800,980).
            Location = new Point(area.Right - Width - 20, area.Bottom - Height - 20);
        }

        /// <summary>
        /// 抓屏坐标 "X,Y,W,H"：本窗口的屏幕区域
        /// </summary>
        private void SaveCaptureArea()
        {
            // With the window at (1800,980), this stores "1800,980,100,40".
            GlobalCacheService.Instance.ProgramConfig.XYWH = string.Format("{0},{1},{2},{3}", Left, Top, Width, Height);
            GlobalCacheService.Instance.SaveConfig(SaveConfigEnum.ProgramSave);
        }

        /// <summary>
        /// The tile can be shown without taking focus from the window the user is working in.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
