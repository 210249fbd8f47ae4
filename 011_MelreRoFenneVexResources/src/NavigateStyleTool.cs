/*
 * Provides mouse event handlers that swap a control's picture between its normal and active image.
 * Enter and down select active, and leave and up select normal, so after a click the image returns
 * to normal while the pointer is still over the control. The background handlers set
 * Control.BackgroundImage and the image handlers set PictureBox.Image; both fetch a new bitmap
 * from ImagesContainer on every event.
 */
using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Resources
{
    /// <summary>
    /// 按钮图片样式切换。控件的 Tag 为图片名模板（如 "icon_close_{0}.png"），
    /// {0} 取 "normal"（常态）或 "active"（悬停、按下）。
    /// </summary>
    public static class NavigateStyleTool
    {
        private const string Normal = "normal";
        private const string Active = "active";

        /// <summary>
        /// 鼠标进入：背景图切换为 active
        /// </summary>
        public static void MouseEnter(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Active);
        }

        /// <summary>
        /// 鼠标离开：背景图切换为 normal
        /// </summary>
        public static void MouseLeave(object sender, EventArgs e)
        {
            SetBackgroundImage(sender, Normal);
        }

        /// <summary>
        /// 鼠标按下：背景图切换为 active
        /// </summary>
        public static void MouseDown(object sender, MouseEventArgs e)
        {
            SetBackgroundImage(sender, Active);
        }

        /// <summary>
        /// 鼠标弹起：背景图切换为 normal
        /// </summary>
        public static void MouseUp(object sender, MouseEventArgs e)
        {
            SetBackgroundImage(sender, Normal);
        }

        /// <summary>
        /// 鼠标进入：PictureBox 图片切换为 active
        /// </summary>
        public static void ImageMouseEnter(object sender, EventArgs e)
        {
            SetImage(sender, Active);
        }

        /// <summary>
        /// 鼠标离开：PictureBox 图片切换为 normal
        /// </summary>
        public static void ImageMouseLeave(object sender, EventArgs e)
        {
            SetImage(sender, Normal);
        }

        /// <summary>
        /// 鼠标按下：PictureBox 图片切换为 active
        /// </summary>
        public static void ImageMouseDown(object sender, MouseEventArgs e)
        {
            SetImage(sender, Active);
        }

        /// <summary>
        /// 鼠标弹起：PictureBox 图片切换为 normal
        /// </summary>
        public static void ImageMouseUp(object sender, MouseEventArgs e)
        {
            SetImage(sender, Normal);
        }

        private static void SetBackgroundImage(object sender, string state)
        {
            // Tag must be set, because a null Tag makes ToString throw, and a sender that is not a
            // Control fails the cast. For example, Tag "icon_close_{0}.png" with active asks for
            // "icon_close_active.png". A name that is not registered yields null and clears the
            // background.
            var control = (Control)sender;
            control.BackgroundImage = ImagesContainer.GetImage(string.Format(control.Tag.ToString(), state));
        }

        private static void SetImage(object sender, string state)
        {
            // Only PictureBox senders work here; any other sender makes the cast throw
            // InvalidCastException.
            var pictureBox = (PictureBox)sender;
            pictureBox.Image = ImagesContainer.GetImage(string.Format(pictureBox.Tag.ToString(), state));
        }
    }
}
