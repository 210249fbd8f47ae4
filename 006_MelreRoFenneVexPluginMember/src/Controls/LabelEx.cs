/*
 * Custom control that paints only a one-pixel border, with a separate color for each side and all
 * four starting as the same gray. SetBorderColor and SetBackColor change the colors, the base
 * background paint fills BackColor, and OnPaint then draws the border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
     public class LabelEx : Control
    {
         private Color _topColor = Color.FromArgb(141, 149, 171);
         private Color _rightColor = Color.FromArgb(141, 149, 171);
         private Color _buttomColor = Color.FromArgb(141, 149, 171);
         private Color _leftColor = Color.FromArgb(141, 149, 171);
         public LabelEx()
        {
            InitStyle();
        }
        protected void InitStyle()
        {
            // With AllPaintingInWmPaint, both background and border are drawn during WM_PAINT, and
            // double buffering avoids flicker. Transparent-back support lets BackColor carry
            // alpha.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        public void SetBorderColor(Color topColor, Color rightColor, Color buttomColor, Color leftColor)
        {
            // There is no Invalidate call, so new colors show only on the next repaint.
            _topColor = topColor;
            _rightColor = rightColor;
            _buttomColor = buttomColor;
            _leftColor = leftColor;
        }
        public void SetBackColor(Color ctrBackColor)
        {
            BackColor = ctrBackColor;
        } 
        /// <summary>
        /// Base isn't called, so MouseMove subscribers receive no event, and OnMouseLeave below
        /// does the same for MouseLeave.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            base.OnPaintBackground(e);
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
        }
        /// <summary>
        /// Base isn't called, so Paint subscribers receive no event. DrawBorder takes the sides in
        /// left, top, right, bottom order, each one pixel wide.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // draw border
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, _leftColor, 1, ButtonBorderStyle.Solid, _topColor, 1, ButtonBorderStyle.Solid, _rightColor, 1, ButtonBorderStyle.Solid, _buttomColor, 1, ButtonBorderStyle.Solid);
        }
    }
}
