/*
 * A Control that paints itself and draws only a one-pixel border, with each of the four sides in
 * its own colour. The constructor turns on custom painting, double buffering and transparent back
 * colours through InitStyle. SetBorderColor stores the side colours and OnPaint draws them over
 * the background that the base class paints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>
    /// 自定义Panel控件，不会遮挡上层Panel控件
    /// </summary>
    public class PanelEx : Control
    {
        /// <summary>
        /// All four sides start in the same colour until SetBorderColor replaces them.
        /// </summary>
        private Color _topColor = Color.FromArgb(141, 149, 171);
        private Color _rightColor = Color.FromArgb(141, 149, 171);
        private Color _buttomColor = Color.FromArgb(141, 149, 171);
        private Color _leftColor = Color.FromArgb(141, 149, 171);
        /// <summary>
        /// 构造函数
        /// </summary>
        public PanelEx()
        {
            InitStyle();
        }

        /// <summary>
        /// 初始化控件样式
        /// </summary>
        protected void InitStyle()
        {
            // UserPaint together with AllPaintingInWmPaint makes the control paint everything
            // itself during WM_PAINT. OptimizedDoubleBuffer draws off screen first so the border
            // does not flicker.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Without this style, setting BackColor to a colour with alpha below 255 throws, so
            // SetBackColor could not accept Color.Transparent.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// 设置控件上下左右部分显示颜色
        /// </summary>
        /// <param name="topColor"></param>
        /// <param name="rightColor"></param>
        /// <param name="buttomColor"></param>
        /// <param name="leftColor"></param>
        public void SetBorderColor(Color topColor, Color rightColor, Color buttomColor, Color leftColor)
        {
            // This only stores the colours, and they appear at the next repaint.
            _topColor = topColor;
            _rightColor = rightColor;
            _buttomColor = buttomColor;
            _leftColor = leftColor;
        }

        /// <summary>
        /// 设置背景颜色
        /// </summary>
        /// <param name="ctrBackColor"></param>
        public void SetBackColor(Color ctrBackColor)
        {
            this.BackColor = ctrBackColor;
        }

        #region dispose
        /// <summary>
        /// These empty overrides do not call the base, so MouseMove and MouseLeave handlers
        /// attached to this control are never raised.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
        }

        protected override void WndProc(ref Message m)
        {
            int msg = m.Msg;
            base.WndProc(ref m);
        }

        /// <summary>
        /// Each side is drawn one pixel wide and solid along ClientRectangle. base.OnPaint is not
        /// called, so Paint event handlers are not raised.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            //允许控件上下左右不同颜色显示
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, _leftColor, 1, ButtonBorderStyle.Solid, //左边
                                                                      _topColor, 1, ButtonBorderStyle.Solid, //上边
                                                                      _rightColor, 1, ButtonBorderStyle.Solid, //右边
                                                                      _buttomColor, 1, ButtonBorderStyle.Solid);//底边
        }
        #endregion dispose
    }
}
