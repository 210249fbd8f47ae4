/*
 * Serves UI images by name as freshly drawn solid-colour bitmaps, sized from a name-to-size table.
 * InitImageContainer must run first; before that, GetImage finds no names and returns null. After
 * it, each GetImage call creates a new Bitmap and picks the fill colour from the name alone.
 */
using System.Collections.Generic;
using System.Drawing;

namespace MelreRo.FenneVex.Resources
{
    /// <summary>
    /// 图片资源容器。原图缺失，每个名称对应一张按尺寸生成的浅色占位图。
    /// </summary>
    public static class ImagesContainer
    {
        /// <summary>
        /// Starts empty rather than null, so a GetImage call before initialisation returns null
        /// instead of throwing.
        /// </summary>
        private static Dictionary<string, Size> _images = new Dictionary<string, Size>();

        /// <summary>
        /// 初始化图片容器（WelcomFrm 启动时调用一次）
        /// </summary>
        public static void InitImageContainer()
        {
            // Filled in a local dictionary and assigned at the end, so a second call replaces the
            // whole table rather than adding to the old one.
            var images = new Dictionary<string, Size>();
            //窗体图标、登录窗体
            images["48x48.ico"] = new Size(48, 48);
            images["login_bg.png"] = new Size(600, 165);
            images["login_ico.png"] = new Size(23, 23);
            images["icon_minimize_normal.png"] = new Size(30, 40);
            images["icon_minimize_active.png"] = new Size(30, 40);
            images["icon_close_normal.png"] = new Size(30, 40);
            images["icon_close_active.png"] = new Size(30, 40);
            //弹窗标题栏及关闭按钮
            images["box_tbg.png"] = new Size(450, 40);
            images["btn_close_normal.png"] = new Size(40, 40);
            images["btn_close_active.png"] = new Size(40, 40);
            //小图标
            images["icon_tip.png"] = new Size(20, 20);
            images["icon_search.png"] = new Size(20, 20);
            images["icon_refresh.png"] = new Size(16, 16);
            images["keyboard.png"] = new Size(32, 32);
            images["icon_check.png"] = new Size(16, 16);
            images["icon_checked.png"] = new Size(16, 16);
            //扫码支付
            images["result_bg.jpg"] = new Size(290, 340);
            images["icon_tiperror.png"] = new Size(231, 231);
            images["icon_tipsuccess.png"] = new Size(231, 231);
            images["icon_tipcancel.png"] = new Size(231, 231);
            images["qr_alipay.png"] = new Size(300, 300);
            images["qr_weixin.png"] = new Size(300, 300);
            images["qr_baidu.png"] = new Size(300, 300);
            // Three payment names times three states give nine button entries, such as
            // "btn_wx_nolink.jpg", all 238 by 60.
            foreach (var pay in new[] { "alipay", "wx", "baidu" })
            {
                foreach (var state in new[] { "normal", "nolink", "active" })
                {
                    images[string.Format("btn_{0}_{1}.jpg", pay, state)] = new Size(238, 60);
                }
            }
            //小票logo
            foreach (var logo in new[] { "logo_alipay", "logo_wxpay", "logo_baidu" })
            {
                images[logo + ".jpg"] = new Size(200, 60);
                images[logo + "_b.bmp"] = new Size(200, 60);
            }
            _images = images;
        }

        /// <summary>
        /// 获取图片，每次返回一张新图；名称不存在时返回 null
        /// </summary>
        /// <param name="name">图片文件名，如 "icon_close_normal.png"</param>
        public static Image GetImage(string name)
        {
            Size size;
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (name == null || !_images.TryGetValue(name, out size))
                return null;
            // A new Bitmap is made on every call, so the caller owns it and repeated calls never
            // share one instance.
            var image = new Bitmap(size.Width, size.Height);
            using (var g = Graphics.FromImage(image))
            {
                // The match includes the dot, so "icon_close_active.png" gets the first colour,
                // "btn_alipay_nolink.jpg" the second, and any other name, such as "box_tbg.png",
                // the third.
                g.Clear(name.Contains("_active.") ? Color.FromArgb(214, 228, 242)
                    : name.Contains("_nolink.") ? Color.FromArgb(236, 236, 236)
                    : Color.FromArgb(242, 246, 250));
            }
            return image;
        }
    }
}
