/*
 * A Label that paints a one-pixel rounded border on top of its normal rendering. After the base
 * label has handled each WM_PAINT, WndProc gets a Graphics for the window and DrawBorder strokes
 * the outline that CreatePath builds from the current RoundeStyle and Radius. Changing
 * BorderColor, Radius or RoundeStyle calls Invalidate, which queues a repaint and so redraws the
 * border.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
   public class LabelEx:System.Windows.Forms.Label
   {
        /// <summary>
        /// Win32 paint message id, checked in WndProc after base processing.
        /// </summary>
        private const int WM_PAINT = 0x00f;

        /// <summary>
        /// These field defaults must match the DefaultValue attributes on the properties, because
        /// the designer uses those attributes to decide whether a value needs saving.
        /// </summary>
        private Color _borderColor = Color.FromArgb(23, 169, 254);

        private int _radius = 10;

        private RoundStyle _roundeStyle = RoundStyle.All;

        /// <summary>
        /// 创建构造
        /// </summary>
        public LabelEx()
        {

        }



        #region 方法名: CreatePath(创建路径)
        /// <summary>
        /// 方法名: CreatePath 
        /// </summary>
        /// <param name="rect">矩形区域</param>
        /// <param name="radius">圆角大小</param>
        /// <param name="style">圆角样式</param>
        /// <param name="correction">是否为Paint事件，如果是，则为true, 否则为false</param>
        /// <returns>返回路径</returns>
        /// <remarks>GraphicsPath graphicsPath = CreatePath(new Rectangle(0, 0, 100, 20), 20, RoundStyle.Right, true);</remarks>
        public GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            // Each arc's bounding box is radius by radius, so the visible corner curve has a
            // radius of radius/2. For rect (0,0,100,20) with radius 10, style All and n 0, the
            // boxes sit at (0,0), (90,0), (90,10) and (0,10); with correction true, the right and
            // bottom boxes move in one pixel, to x 89 and y 9.
            GraphicsPath graphicsPath = new GraphicsPath();
            // 如果是Paint事件创建路径,画出的图像才能显示完整边框
            // 非Paint事件创建路径,画出的图像才是包含边框的图像
            int n = correction ? 1 : 0;
            // AddArc joins each new arc to the previous end point with a straight line, so the
            // sides between corners are added implicitly; explicit AddLine calls are needed only
            // where a whole side stays square.
            switch (style)
            {
                case RoundStyle.None:
                    {
                        // 直角
                        graphicsPath.AddRectangle(rect);
                        // None ignores both radius and correction.
                        break;
                    }
                case RoundStyle.All:
                    {
                        // Angles run clockwise from the left (180) through top (270), right (0)
                        // and bottom (90), so the four arcs trace the top-left, top-right,
                        // bottom-right and bottom-left corners in that order.
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Y, radius, radius, 270, 90);
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Bottom - radius - n, radius, radius, 0, 90);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - n, radius, radius, 90, 90);
                        break;
                    }
                case RoundStyle.Left:
                    {
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        // Left rounds only the left corners; the right edge is one straight line
                        // from top to bottom.
                        graphicsPath.AddLine(rect.Right - n, rect.Y, rect.Right - n, rect.Bottom - n);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - n, radius, radius, 90, 90);
                        break;
                    }
                case RoundStyle.Right:
                    {
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Y, radius, radius, 270, 90);
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Bottom - radius - n, radius, radius, 0, 90);
                        graphicsPath.AddLine(rect.X, rect.Bottom - n, rect.X, rect.Y);
                        break;
                    }
                case RoundStyle.Top:
                    {
                        graphicsPath.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Y, radius, radius, 270, 90);
                        graphicsPath.AddLine(rect.Right - n, rect.Bottom - n, rect.X, rect.Bottom - n);
                        break;
                    }
                case RoundStyle.Bottom:
                    {
                        graphicsPath.AddArc(rect.Right - radius - n, rect.Bottom - radius - n, radius, radius, 0, 90);
                        graphicsPath.AddArc(rect.X, rect.Bottom - radius - n, radius, radius, 90, 90);
                        graphicsPath.AddLine(rect.X, rect.Y, rect.Right - n, rect.Y);
                        break;
                    }
            }
            // CloseFigure adds the final side, from the end of the last segment back to the start
            // of the first.
            graphicsPath.CloseFigure();
            return graphicsPath;
        }
        #endregion

        #region 属性:BorderColor(控件边框颜色)
        /// <summary>
        /// 控件边框颜色
        /// </summary>
        [Description("控件边框颜色"), DefaultValue(typeof(Color), "23, 169, 254")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                _borderColor = value;
                // Invalidate only marks the label for repainting, so the new colour appears on the
                // next WM_PAINT.
                Invalidate();
            }
        }
        #endregion

        #region 属性:Radius(圆角弧度大小)
        /// <summary>
        /// 圆角弧度大小
        /// </summary>
        [Description("圆角弧度大小"), DefaultValue(typeof(int), "10")]
        public int Radius
        {
            get { return _radius; }
            set
            {
                _radius = value;
                Invalidate();
            }
        }
        #endregion

        #region 属性:RoundeStyle(圆角方位样式)
        public RoundStyle RoundeStyle
        {
            get { return _roundeStyle; }
            set
            {
                _roundeStyle = value;
                Invalidate();
            }
        }
        #endregion

        #region 方法名: WndProc(重绘时绘制圆角边框)
        /// <summary>
        /// 重绘时绘制圆角边框.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            try
            {

            
            // The base paints the label first, so the border drawn afterwards stays on top;
            // drawing it before would let the label's own painting cover it.
            base.WndProc(ref m);
            if (m.Msg == WM_PAINT)
            {
                // A Radius of 0 or less skips the border entirely, even for RoundStyle.None, which
                // does not use the radius.
                if (Radius > 0)
                {
                    // 绘制边框
                    using (Graphics g = Graphics.FromHwnd(Handle))
                    {
                        // The rectangle starts at (0,0) because Graphics.FromHwnd draws in client
                        // coordinates over the whole label.
                        DrawBorder(g, new Rectangle { Width = Width, Height = Height }, RoundeStyle, Radius);
                    }
                }
            }
                }
            catch (System.Exception ex)
            {
                // Any exception during painting or border drawing is shown in a message box
                // instead of leaving WndProc.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 枚举:RoundStyle(圆角样式)
        /// <summary>
        /// 圆角样式
        /// </summary>
        public enum RoundStyle
        {
            None,
            All,
            Left,
            Right,
            Top,
            Bottom
        }
        #endregion

        #region 方法名: DrawBorder(绘制边框)
        /// <summary>
        /// 方法名: DrawBorder 
        /// </summary>
        /// <param name="g">Graphics</param>
        /// <param name="rect">矩形区域</param>
        /// <param name="roundStyle">圆角样式</param>
        /// <param name="radius">圆角大小</param>
        /// <returns>无</returns>
        private void DrawBorder(Graphics g, Rectangle rect, RoundStyle roundStyle, int radius)
        {
            // 画边框
            rect.Width -= 1;
            // Shrinking by one keeps the right and bottom strokes inside the client area: a label
            // 100 wide has pixel columns 0 to 99, and a one-pixel pen at x = 100 would fall
            // outside.
            rect.Height -= 1;
            // correction is false because the one-pixel shrink above already makes the adjustment
            // that correction would apply.
            using (GraphicsPath path = CreatePath(rect, radius, roundStyle, false))
            {
                using (Pen pen = new Pen(BorderColor))
                {
                    g.DrawPath(pen, path);
                }
            }
        }
        #endregion
   }
}
