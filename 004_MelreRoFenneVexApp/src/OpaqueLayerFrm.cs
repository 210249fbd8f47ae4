/*
 * A borderless, half-transparent black form with no taskbar entry. The caller must set its bounds,
 * since StartPosition is Manual and the constructor sets no size or location.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 弹窗打开时盖在主窗体上的半透明遮罩
    /// </summary>
    public class OpaqueLayerFrm : Form
    {
        public OpaqueLayerFrm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.Black;
            Opacity = 0.5;
            //不接收鼠标键盘，点击遮罩不会激活它而盖住弹窗
            Enabled = false;
        }

        /// <summary>
        /// 显示时不抢走弹窗的焦点
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }
    }
}
