/*
 * Holds shared helpers for the member plugin. They cover label-based green buttons with hover and
 * press colours, a borderless dialog header, and showing or hiding the main window's mask layer by
 * message. There are also image thumbnails, status and time text, key filtering for amount boxes,
 * and a modal numeric keypad that writes back to a TextBox. PayOrder charges a member's balance
 * through IMemberService and then prints a receipt from the same numbers. The helpers keep no
 * state besides constants.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Member.Common
{
    /// <summary>
    /// 会员插件公共方法
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 主窗体遮罩层消息（wParam/lParam 0 显示，1 隐藏）
        /// </summary>
        private const int WM_USER_SHOWOPAQUELAYER = 1133;

        /// <summary>
        /// 按钮绿色
        /// </summary>
        private static readonly Color BtnColor = Color.FromArgb(50, 150, 28);

        #region 按钮样式（按钮均为绿色，不读 Tag）

        /// <summary>
        /// 按钮鼠标移入
        /// </summary>
        public static void BtnMouseEnter(object sender, EventArgs e)
        {
            // Hover and mouse-up use the same lighter green, mouse-down a darker one, and leaving
            // restores BtnColor.
            SetBackColor(sender, Color.FromArgb(58, 178, 36));
        }

        /// <summary>
        /// 按钮鼠标离开
        /// </summary>
        public static void BtnMouseLeave(object sender, EventArgs e)
        {
            SetBackColor(sender, BtnColor);
        }

        /// <summary>
        /// 按钮鼠标按下
        /// </summary>
        public static void BtnMouseDown(object sender, MouseEventArgs e)
        {
            SetBackColor(sender, Color.FromArgb(42, 134, 22));
        }

        /// <summary>
        /// 按钮鼠标抬起
        /// </summary>
        public static void BtnMouseUp(object sender, MouseEventArgs e)
        {
            SetBackColor(sender, Color.FromArgb(58, 178, 36));
        }

        private static void SetBackColor(object sender, Color color)
        {
            // A sender that is not a Control is ignored.
            var control = sender as Control;
            if (control != null)
                control.BackColor = color;
        }

        /// <summary>
        /// 绿色按钮（Label），带上面的鼠标样式
        /// </summary>
        public static Label CreateButton(string text, int x, int y, int width, int height)
        {
            // A Label stands in for a button, and only the colour handlers are attached; the
            // caller adds its own Click handler.
            var button = new Label { Text = text, Size = new Size(width, height), Location = new Point(x, y), TextAlign = ContentAlignment.MiddleCenter, BackColor = BtnColor, ForeColor = Color.White, Cursor = Cursors.Hand };
            button.MouseEnter += BtnMouseEnter;
            button.MouseLeave += BtnMouseLeave;
            button.MouseDown += BtnMouseDown;
            button.MouseUp += BtnMouseUp;
            return button;
        }

        #endregion

        /// <summary>
        /// 弹窗外观：无边框、屏幕居中，顶部标题栏（标题、关闭按钮，点关闭调用 onClose）；在窗体控件都加好后调用
        /// </summary>
        public static void InitDialog(Form form, string title, Action onClose)
        {
            var pnlHeader = new Panel { Dock = DockStyle.Top, Height = 38, BackgroundImage = ImagesContainer.GetImage("box_tbg.png") };
            var pbClose = new PictureBox { Dock = DockStyle.Right, Width = 30, Cursor = Cursors.Hand, BackColor = Color.Transparent, Tag = "icon_close_{0}.png", BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png") };
            // The close icon only calls onClose; closing or hiding the form is up to the caller.
            pbClose.Click += (sender, args) => onClose();
            pbClose.MouseEnter += NavigateStyleTool.MouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.MouseLeave;
            pnlHeader.Controls.Add(pbClose);
            pnlHeader.Controls.Add(new Label { Text = title, AutoSize = true, BackColor = Color.Transparent, ForeColor = Color.White, Location = new Point(12, 9), Font = new Font("Microsoft YaHei", 12F) });
            form.Controls.Add(pnlHeader);
            form.BackColor = Color.FromArgb(248, 248, 248);
            form.Font = new Font("Microsoft YaHei", 9F);
            form.FormBorderStyle = FormBorderStyle.None;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Text = title;
        }

        #region 主窗体遮罩层

        /// <summary>
        /// 显示主窗体遮罩层
        /// </summary>
        /// <param name="handle">主窗体句柄</param>
        public static void SetOpaqueLayerFrmShow(IntPtr handle)
        {
            Win32Utils.SendMessage(handle, WM_USER_SHOWOPAQUELAYER, 0, 0);
        }

        /// <summary>
        /// 隐藏主窗体遮罩层
        /// </summary>
        /// <param name="handle">主窗体句柄</param>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            // Hiding sends 1 in both wParam and lParam, where showing sends 0 and 0.
            Win32Utils.SendMessage(handle, WM_USER_SHOWOPAQUELAYER, 1, 1);
        }

        #endregion

        /// <summary>
        /// 缩略图：按比例缩放后居中放进 size 大小的白底图片
        /// </summary>
        public static Image GetImageThumb(Image image, Size size)
        {
            var thumb = new Bitmap(size.Width, size.Height);
            // The smaller ratio makes the whole image fit. For example, 400x200 into 100x100 gives
            // a scale of 0.25, so a 100x50 image is drawn at (0, 25) on white. Smaller images are
            // scaled up the same way.
            var scale = Math.Min((float)size.Width / image.Width, (float)size.Height / image.Height);
            var width = (int)(image.Width * scale);
            var height = (int)(image.Height * scale);
            using (var g = Graphics.FromImage(thumb))
            {
                g.Clear(Color.White);
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, (size.Width - width) / 2, (size.Height - height) / 2, width, height);
            }
            return thumb;
        }

        /// <summary>
        /// 会员状态文字：1 正常，2 已过期，0 已冻结
        /// </summary>
        public static string GetMemberStatus(int? status)
        {
            // Null or any other value gives an empty string.
            switch (status)
            {
                case 0:
                    return "已冻结";
                case 1:
                    return "正常";
                case 2:
                    return "已过期";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unix 时间（秒）转为 "yyyy-MM-dd HH:mm:ss"；空或 0 为空串
        /// </summary>
        public static string ConvertTimeToString(string time)
        {
            int seconds;
            // Null, non-numeric text and 0 all give an empty string.
            if (!int.TryParse(time, out seconds) || seconds == 0)
            {
                return string.Empty;
            }
            return UnixTimeUtil.UnixTimeToDateTime(seconds);
        }

        /// <summary>
        /// 金额输入：只收数字、一个小数点和退格；收下的键先调用 onReset
        /// </summary>
        public static void CheckInputKeyChar(object sender, Action onReset, KeyPressEventArgs e)
        {
            var textBox = sender as TextBox;
            var isDot = e.KeyChar == '.';
            // Digits, backspace and '.' get through, and anything else is dropped. A second '.' is
            // dropped when the text already has one, e.g. "12.5". The caret position and the
            // number of decimals are not checked.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && !isDot)
            {
                e.Handled = true;
                return;
            }
            if (isDot && textBox != null && textBox.Text.Contains("."))
            {
                e.Handled = true;
                return;
            }
            // onReset runs for every key that gets through, backspace included.
            if (onReset != null)
            {
                onReset();
            }
        }

        /// <summary>
        /// 在 point 处弹出数字键盘（模态），确定后把输入写回文本框
        /// </summary>
        public static void ShowKeyboardDialog(TextBox textBox, Point point)
        {
            // The keypad opens owned by the TextBox's form and starts from its current text.
            // Closing it without OK leaves the TextBox unchanged.
            using (var keyboard = new KeyboardFrm(textBox.Text) { Location = point })
            {
                if (keyboard.ShowDialog(textBox.FindForm()) == DialogResult.OK)
                {
                    textBox.Text = keyboard.Value;
                }
            }
        }

        /// <summary>
        /// 会员消费：余额扣 DiscAmount 减去 otherAmount 和 mobileAmount 的部分，成功后打印消费小票
        /// </summary>
        /// <param name="memberService">会员服务</param>
        /// <param name="memberInfo">会员</param>
        /// <param name="tempPayOrder">待支付订单</param>
        /// <param name="otherAmount">现金等其他支付金额</param>
        /// <param name="mobileAmount">手机支付金额</param>
        /// <param name="orderId">手机支付订单号</param>
        /// <param name="payTypeEnum">手机支付方式</param>
        /// <returns>是否支付成功</returns>
        public static bool PayOrder(IMemberService memberService, MemberInfo memberInfo, TempPayOrder tempPayOrder, decimal otherAmount, decimal mobileAmount, string orderId, PayTypeEnum payTypeEnum)
        {
            // Without a member or an order it returns false before calling the service.
            if (memberInfo == null || tempPayOrder == null)
            {
                return false;
            }
            // The balance pays what cash and mobile don't: DiscAmount 100, otherAmount 30 and
            // mobileAmount 20 give 50 from the balance.
            var balance = tempPayOrder.DiscAmount - otherAmount - mobileAmount;
            int cardId;
            // A CardId that is not numeric is passed as 0.
            int.TryParse(memberInfo.CardId, out cardId);
            var result = memberService.PayOrder(memberInfo.Id, tempPayOrder.PayOrderAmount, tempPayOrder.CouponId, tempPayOrder.DiscAmount, balance, otherAmount, "", cardId, tempPayOrder.DiscDataInfo, mobileAmount, payTypeEnum, orderId);
            // No receipt is printed when the service reports failure.
            if (!result)
            {
                return false;
            }

            // One timestamp is used for both AddTime and PayTime on the receipt.
            var now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            var values = new Dictionary<string, string>();
            values.Add("OrderId", orderId);
            values.Add("AddTime", now);
            values.Add("PayStatus", "支付成功");
            values.Add("CardNum", memberInfo.CardNum);
            values.Add("Amount", tempPayOrder.PayOrderAmount.ToString("f2"));
            values.Add("DiscInfo", string.IsNullOrWhiteSpace(tempPayOrder.DiscDataInfo) ? "无" : tempPayOrder.DiscDataInfo);
            values.Add("YuEAmount", balance.ToString("f2"));
            values.Add("Money", otherAmount.ToString("f2"));
            values.Add("MobileMoney", mobileAmount.ToString("f2"));
            values.Add("DiscAmount", tempPayOrder.DiscAmount.ToString("f2"));
            // The remaining balance is worked out here from the member's Money before the charge,
            // e.g. 200 - 50 = 150.
            values.Add("BalMoney", (memberInfo.Money - balance).ToString("f2"));
            values.Add("PayTime", now);
            // The print result is not checked; true is returned once the payment succeeded.
            memberService.PrintVoucher(MemberTransTypeEnum.Pos, values);
            return true;
        }

        /// <summary>
        /// 数字键盘
        /// </summary>
        private class KeyboardFrm : Form
        {
            private readonly TextBox _tbValue;

            public string Value { get { return _tbValue.Text; } }

            public KeyboardFrm(string value)
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                Text = "数字键盘";
                ClientSize = new Size(196, 238);
                Font = new Font("Microsoft YaHei", 11F);
                // The box is read-only, so only the keypad buttons can change the value.
                _tbValue = new TextBox { Text = value, Location = new Point(4, 4), Width = 188, ReadOnly = true, BackColor = Color.White };
                Controls.Add(_tbValue);
                var keys = new[] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "←", "清空", "确定" };
                for (var i = 0; i < keys.Length; i++)
                {
                    // The first 12 keys form a 3-column grid: "." at i = 10 sits at x = 4 + 63 =
                    // 67, y = 34 + 3*40 = 154. The last two keys are wide and share the bottom row
                    // at x = 4 and x = 98.
                    var wide = i >= 12;
                    var button = new Button
                    {
                        Text = keys[i],
                        Size = new Size(wide ? 94 : 62, 38),
                        Location = wide ? new Point(4 + (i - 12) * 94, 196) : new Point(4 + i % 3 * 63, 34 + i / 3 * 40)
                    };
                    button.Click += KeyClick;
                    Controls.Add(button);
                }
            }

            private void KeyClick(object sender, EventArgs e)
            {
                var key = ((Button)sender).Text;
                switch (key)
                {
                    // Setting DialogResult closes the modal keypad, and ShowKeyboardDialog then
                    // copies Value back.
                    case "确定":
                        DialogResult = DialogResult.OK;
                        break;
                    case "清空":
                        _tbValue.Text = string.Empty;
                        break;
                    case "←":
                        if (_tbValue.Text.Length > 0)
                            _tbValue.Text = _tbValue.Text.Substring(0, _tbValue.Text.Length - 1);
                        break;
                    case ".":
                        // Only one decimal point is allowed in the value.
                        if (!_tbValue.Text.Contains("."))
                            _tbValue.Text += key;
                        break;
                    default:
                        _tbValue.Text += key;
                        break;
                }
            }
        }
    }
}
