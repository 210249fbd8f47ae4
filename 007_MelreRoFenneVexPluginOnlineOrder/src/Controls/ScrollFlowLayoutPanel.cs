/*
 * A FlowLayoutPanel that takes focus when the mouse enters or clicks it, and scrolls a fixed step
 * on each wheel event.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
    public class ScrollFlowLayoutPanel : FlowLayoutPanel
    {

        protected override void OnMouseClick(MouseEventArgs e)
        {
            // 获得焦点.每次在用鼠标拖动滚动条时
            Focus();
            base.OnMouseClick(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            // 获得焦点.以便控件能够接收到鼠标消息
            Focus();
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// Each event moves 50 units regardless of the size of Delta, clamped to 0 and Maximum, and
        /// base is not called, so default scrolling does not add to it. With Value 30, one wheel-up
        /// step sets Value to 0.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                if (VerticalScroll.Maximum > (VerticalScroll.Value + 50))
                {
                    VerticalScroll.Value += 50;
                }
                else
                {
                    VerticalScroll.Value = VerticalScroll.Maximum;
                }
            }
            else
            {
                if (VerticalScroll.Value > 50)
                {
                    VerticalScroll.Value -= 50;
                }
                else
                {
                    VerticalScroll.Value = 0;
                }
            }
        }
    }
}
