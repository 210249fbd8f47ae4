/*
 * A customer display that shows the shop name (or a welcome text), a QR code image, the amount due
 * and a status line. The constructor fills the first non-primary screen without a border when one
 * exists. Otherwise it opens a 480x600 window at the top-right of the primary working area, and
 * the form never takes focus when shown. SetAction switches between idle, awaiting payment,
 * success, timeout and cancelled. SetQrCode swaps in an in-memory copy of an image file so the
 * file itself is not held open.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 客显窗口：有第二块屏幕时全屏显示在第二块屏幕上，否则为普通窗口
    /// </summary>
    public class CustomerFrm : Form
    {
        private readonly Label lblTitle;
        private readonly PictureBox pbQrCode;
        private readonly Label lblMoney;
        private readonly Label lblResult;

        public CustomerFrm()
        {
            var shopConfig = GlobalCacheService.Instance.ShopConfig;
            lblTitle = new Label
            {
                Name = "lblTitle",
                Dock = DockStyle.Top,
                Height = 80,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Microsoft YaHei", 20F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134))),
                Text = shopConfig != null && !string.IsNullOrEmpty(shopConfig.ShopName) ? shopConfig.ShopName : "欢迎光临"
            };
            pbQrCode = new PictureBox { Name = "pbQrCode", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            lblMoney = new Label
            {
                Name = "lblMoney",
                Dock = DockStyle.Bottom,
                Height = 70,
                TextAlign = ContentAlignment.MiddleCenter,
                ForeColor = Color.FromArgb(230, 80, 30),
                Font = new Font("Microsoft YaHei", 24F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)))
            };
            lblResult = new Label
            {
                Name = "lblResult",
                Dock = DockStyle.Bottom,
                Height = 70,
                TextAlign = ContentAlignment.MiddleCenter,
                Font = new Font("Microsoft YaHei", 18F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)))
            };
            // Docked controls are laid out in reverse order of addition. lblResult takes the very
            // bottom, lblMoney sits above it, lblTitle takes the top, and pbQrCode fills the
            // remaining space.
            Controls.Add(pbQrCode);
            Controls.Add(lblTitle);
            Controls.Add(lblMoney);
            Controls.Add(lblResult);

            Text = "顾客显示";
            BackColor = Color.White;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            // With three or more monitors, the chosen screen is simply the first non-primary one
            // in Screen.AllScreens order.
            var screen = Screen.AllScreens.FirstOrDefault(s => !s.Primary);
            if (screen != null)
            {
                FormBorderStyle = FormBorderStyle.None;
                Bounds = screen.Bounds;
            }
            else
            {
                Size = new Size(480, 600);
                var area = Screen.PrimaryScreen.WorkingArea;
                // This aligns the window's right edge with the working area: a working area whose
                // right edge is 1920 gives X = 1440.
                Location = new Point(area.Right - Width, area.Top);
            }
            // The form starts idle, with no amount, the welcome text and no image.
            SetAction(0, null);
        }

        /// <summary>
        /// Returning true keeps focus on the cashier's window when this form is shown.
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        /// <summary>
        /// 显示收银动作：0空闲 1显示金额和二维码 2支付成功 3支付超时 4取消支付
        /// </summary>
        /// <param name="action">动作</param>
        /// <param name="data">动作1时为"金额,二维码图片路径"</param>
        public void SetAction(int action, string data)
        {
            switch (action)
            {
                case 1:
                    // The split limit of 2 keeps later commas in the path, so "12.50,qr,1.png"
                    // gives the amount "12.50" and the path "qr,1.png". Null data gives an empty
                    // amount and no image, and data without a comma clears the image.
                    var values = (data ?? string.Empty).Split(new[] { ',' }, 2);
                    lblMoney.Text = string.Format("应付金额：￥{0}", values[0]);
                    lblResult.Text = "请扫码付款";
                    SetQrCode(values.Length > 1 ? values[1] : null);
                    break;
                // Cases 2 to 4 leave lblMoney unchanged, so the last amount stays on screen.
                case 2:
                    lblResult.Text = "支付成功，谢谢惠顾！";
                    SetQrCode(null);
                    break;
                case 3:
                    lblResult.Text = "付款超时";
                    SetQrCode(null);
                    break;
                case 4:
                    lblResult.Text = "已取消付款";
                    SetQrCode(null);
                    break;
                default:
                    lblMoney.Text = string.Empty;
                    lblResult.Text = "欢迎光临";
                    SetQrCode(null);
                    break;
            }
        }

        /// <summary>
        /// 从文件流读入二维码图片（不锁定文件）
        /// </summary>
        private void SetQrCode(string path)
        {
            // The old image is detached before it is disposed, so the PictureBox never paints a
            // disposed image.
            var old = pbQrCode.Image;
            pbQrCode.Image = null;
            if (old != null)
            {
                old.Dispose();
            }
            // An empty or missing path leaves the picture blank.
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                return;
            }
            // FileShare.ReadWrite allows opening a file that another process still has open for
            // writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var image = Image.FromStream(stream))
            {
                // An image from Image.FromStream needs its stream to stay open. The Bitmap copy
                // stays valid after both using blocks dispose the stream and the source image.
                pbQrCode.Image = new Bitmap(image);
            }
        }
    }
}
