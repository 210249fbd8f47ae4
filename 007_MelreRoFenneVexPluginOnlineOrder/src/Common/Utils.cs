/*
 * Static helpers for the online-order WinForms screens. They run work off the UI thread and
 * marshal results back, convert raw values such as Unix timestamps, bind and read combo boxes and
 * radio-button groups, turn numeric status codes into display labels, recolour buttons on mouse
 * events, and send the opaque-layer message to a parent window. BindOrderStatusCtr and
 * GetRdobtnCtrVal work as a pair: the first stores each status Key in a radio button's Tag, and
 * the second reads the checked Tag back as an int. The only shared state is the message-id
 * constant.
 */
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Drawing;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Common
{
    public class Utils
    {
        /// <summary>
        /// Message id passed to Win32Utils.SendMessage by both opaque-layer methods; the receiving
        /// window must check for this same value, so both sides change together.
        /// </summary>
        private const int WM_USER_SHOWOPAQUELAYER = 1133;

        /// <summary>
        /// 列表加载时候加载动画及数据
        /// </summary>
        /// <param name="control"></param>
        /// <param name="mainAction"></param>
        /// <param name="seconds"></param>
        public static void TaskAction(Control control,Action mainAction, int seconds=0)
        {
                // The delay and the hand-off run on a thread-pool task, so the caller returns at
                // once; mainAction itself never runs on this worker.
                Task.Factory.StartNew(() =>
                {
                    // Thread.Sleep takes milliseconds, so passing 500 waits half a second before
                    // the UI call is queued; 0 skips the wait.
                    if (seconds != 0)
                        Thread.Sleep(seconds);
                    // BeginInvoke queues mainAction on the control's UI thread and returns without
                    // waiting, so an exception thrown by mainAction is raised on the UI thread,
                    // not in this task; the task faults only if the queueing itself fails.
                    control.BeginInvoke(mainAction);
                }).ContinueWith(t =>
                {
                    // Reading Exception marks the fault as observed so it is not re-raised as an
                    // unobserved task exception; nothing else is done with it. The last
                    // continuation disposes this continuation task and runs even when this one is
                    // cancelled because the task did not fault.
                    var exception = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => t.Dispose());
        }

        /// <summary>
        /// 委托线程调用，需在主线程进度组件调用
        /// </summary>
        /// <param name="control"></param>
        /// <param name="action"></param>
        private static void InvokeAction(Control control, Action action)
        {
                // Invoke is synchronous: the worker thread blocks until the UI thread has run the
                // action, so in TaskDataList the mask is already hidden before the task completes
                // and the fault continuation starts.
                control.Invoke(action);
        }

        /// <summary>
        /// Call this on the UI thread, because maskLayer.Visible is set directly here. mAction runs
        /// on a worker thread and must not touch controls. The mask is hidden even if mAction
        /// throws, and the error is then shown in a message box.
        /// </summary>
        public static void TaskDataList(Control maskLayer, Action mAction)
        {
            // Setting Visible here, before the task is started, guarantees the mask is up before
            // mAction can begin.
            maskLayer.Visible = true;
            Task.Factory.StartNew(() =>
            {
                // The finally hides the mask on both paths, but the exception still propagates, so
                // the task faults and the continuation below runs.
                try
                {
                    mAction();
                }
                finally
                {
                    InvokeAction(maskLayer, () =>
                    {
                        maskLayer.Visible = false;
                    });
                }
            }).ContinueWith(t =>
            {
                var exception = t.Exception;
                // GetBaseException unwraps the AggregateException to the innermost error, so the
                // box shows mAction's own message rather than the aggregate wrapper text.
                InvokeAction(maskLayer, () => MessageBox.Show(exception.GetBaseException().Message, "提示"));
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => t.Dispose());
        }

        /// <summary>
        /// unix时间戳格式化为时间字符串
        /// </summary>
        /// <param name="dateTime">unix时间</param>
        /// <param name="defValue">默认字符串</param>
        /// <param name="format">时间格式化字符串</param>
        /// <returns>格式化好的时间字符串</returns>
        public static string ConvertDateTime(Object dateTime, String defValue = "", string format = "yyyy-MM-dd HH:mm:ss")
        {
            // Null, blank, "0" and the literal text "null" all count as no time and yield
            // defValue, so a zero timestamp prints as the default, empty unless the caller passes
            // one.
            if (dateTime == null || string.IsNullOrWhiteSpace(dateTime.ToString()) || dateTime.ToString().Equals("0") || dateTime.ToString().Equals("null"))
                return defValue;
            // The value goes through its string form into int.Parse, so non-numeric text throws
            // FormatException and a number beyond Int32 range throws OverflowException;
            // UnixTimeUtil's string result is parsed back into a DateTime and re-formatted with
            // format.
            return DateTime.Parse(UnixTimeUtil.UnixTimeToDateTime(int.Parse(dateTime.ToString()))).ToString(format);
        }

        /// <summary>
        /// Converts a boxed value to T through Convert.ChangeType, returning default(T) for null or
        /// blank input: ConvertToType&lt;int&gt;("") gives 0 and ConvertToType&lt;int&gt;("12")
        /// gives 12. Text that is not a valid T, such as "abc" for int, throws FormatException, and
        /// a value that is not IConvertible throws InvalidCastException.
        /// </summary>
        public static T ConvertToType<T>(object sender)
        {
            if (sender == null || string.IsNullOrWhiteSpace(sender.ToString()))
            {
                return default(T);
            }
            return (T)Convert.ChangeType(sender, typeof(T));
        }

        /// <summary>
        /// 下拉框数据绑定
        /// </summary>
        /// <param name="control">Form表单下拉框控件</param>
        /// <param name="source">数据源</param>
        /// <param name="selectValue">选中项的值</param>
        /// <param name="value">value标识</param>
        /// <param name="display">显示标识</param>
        public static void BindDdlCtrData(Control control, Object source, string selectValue = "0", string value = "key", string display = "val")
        {
            try
            {
                // A control that is not a ComboBox makes the method return before anything is
                // bound.
                var comBox = control as ComboBox;
                var bSource = new BindingSource {DataSource = source};
                if (comBox == null)
                    return;
                comBox.DataSource = bSource;
                comBox.ValueMember = value;
                comBox.DisplayMember = display;
                // Index 0 is the fallback: a blank selectValue, an item type not listed below, or
                // no match all select the first item.
                var indexSelect = 0;
                if (!string.IsNullOrWhiteSpace(selectValue.Trim()))
                {
                    var i = 0;
                    // The loop has no break, so if several items match, the last one wins; i
                    // counts every item, matched or not, so it always equals the current item's
                    // index.
                    foreach (var it in comBox.Items)
                    {
                        // Each supported model type is matched on its own member, OnlineOrderTable
                        // on Id, OnlineOrderStatus on Key and OnlineOrderDelivery on Dtel, all
                        // compared as text against the trimmed selectValue.
                        if (it is OnlineOrderTable)
                        {
                            var item = it as OnlineOrderTable;
                            if (item.Id != null)
                            {
                                if (item.Id.ToString().Equals(selectValue.Trim()))
                                {
                                    indexSelect = i;
                                }
                            }
                        }
                        else if (it is OnlineOrderStatus)
                        {
                            var item = it as OnlineOrderStatus;
                            if (item.Key.ToString().Equals(selectValue.Trim()))
                            {
                                indexSelect = i;
                            }
                        }
                        else if (it is OnlineOrderDelivery)
                        {
                            var item = it as OnlineOrderDelivery;
                            if (item.Dtel.Equals(selectValue.Trim()))
                            {
                                indexSelect = i;
                            }
                        }
                        i++;
                    }
                }
                // On an empty source index 0 is out of range and throws
                // ArgumentOutOfRangeException; the empty catch discards that and any other
                // failure, such as a null selectValue, so the combo box keeps whatever binding was
                // applied so far.
                comBox.SelectedIndex = indexSelect;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Adds one RadioButton per status to control, with Val as its text and Key as its Tag,
        /// then checks those whose Tag text equals selectVal; a null list adds nothing.
        /// </summary>
        public static void BindOrderStatusCtr(Control control,IEnumerable<OnlineOrderStatus> list = null,string selectVal="-1")
        {
            if(list==null)
                return;
            var ctr = list.Select(item => new RadioButton() {Text = item.Val, Tag = item.Key, Width = 75}).ToArray<RadioButton>();
            control.Controls.AddRange(ctr);
            if(control.Controls.Count<=0)
                return;
            // The scan covers every child of control, including children added earlier;
            // non-RadioButton children become null and are filtered out below. With the default
            // "-1" nothing is checked unless some status Key is -1.
            var radioBtnSingle = from itemCtr in control.Controls.Cast<object>()
                select itemCtr as RadioButton;
            foreach (var rBtn  in radioBtnSingle.Where(rBtn=> rBtn!=null && rBtn.Tag.ToString().Trim().Equals(selectVal.Trim())))
            {
                // Radio buttons in one container check exclusively by default (AutoCheck), so if
                // several Tags match, the last one checked is the one left checked.
                rBtn.Checked = true;
            }

        }

        /// <summary>
        /// 获取控件中选中的值
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static int GetRdobtnCtrVal(Control control)
        {
            // Only direct children of control are searched; the Tag of the first checked
            // RadioButton, as stored by BindOrderStatusCtr, is converted to int, and -1 means none
            // is checked. A Tag that is not numeric text throws FormatException.
            var radioBtn = from itemCtr in control.Controls.Cast<object>()
                let btn = itemCtr as RadioButton
                where btn != null
                select btn;
            var returnBtn = radioBtn.FirstOrDefault(t => t.Checked);
            if (returnBtn == null)
                return -1;
            return Convert.ToInt32(returnBtn.Tag.ToString());
        }

        /// <summary>
        /// 将付款状态格式为字符串
        /// </summary>
        /// <param name="payStatus">支付状态</param>
        /// <returns>支付状态字符串</returns>
        public static string GetPayStatus(int? payStatus)
        {
            var status = string.Empty;
            // Null and any code other than 0 or 1 return an empty string, the same fallback used
            // by every status mapper below.
            switch (payStatus)
            {
                case 0:
                    status = "未付款";
                    break;
                case 1:
                    status = "已付款";
                    break;
                default:
                    return string.Empty;
            }
            return status;
        }

        /// <summary>
        /// 将订单状态格式为字符串
        /// </summary>
        /// <param name="orderStatus">订单状态</param>
        /// <returns>订单状态字符串</returns>
        public static string GetOrderStatus(int? orderStatus)
        {
            var status = string.Empty;
            // Handles codes 0 to 4 only; 1 to 3 share labels with GetHotelOrderStatus, while 0 and
            // 4 differ and 5 to 7 exist only there, so GetOrderStatus(5) is empty but
            // GetHotelOrderStatus(5) is not.
            switch (orderStatus)
            {
                case 0:
                    status = "待确认";
                    break;
                case 1:
                    status = "已确认";
                    break;
                case 2:
                    status = "已取消";
                    break;
                case 3:
                    status = "已过期";
                    break;
                case 4:
                    status = "已结账";
                    break;
                default:
                    return string.Empty;
            }
            return status;
        }

        /// <summary>
        /// 将订单状态格式为酒店的状态格式
        /// </summary>
        /// <param name="orderStatus">订单状态</param>
        /// <returns>订单状态字符串</returns>
        public static string GetHotelOrderStatus(int? orderStatus)
        {
            var status = string.Empty;
            switch (orderStatus)
            {
                case 0:
                    status = "未确认";
                    break;
                case 1:
                    status = "已确认";
                    break;
                case 2:
                    status = "已取消";
                    break;
                case 3:
                    status = "已过期";
                    break;
                case 4:
                    status = "用户入住";
                    break;
                case 5:
                    status = "付款成功";
                    break;
                case 6:
                    status = "到期离店";
                    break;
                case 7:
                    status = "等待付款";
                    break;
                default:
                    return string.Empty;
            }
            return status;
        }

        /// <summary>
        /// 将配送状态格式化为字符串
        /// </summary>
        /// <param name="dcadrtype">1到店自提2送货上门</param>
        /// <returns>配送状态字符串</returns>
        public static string GetDcAdrType(int? dcadrtype)
        {
            var status = string.Empty;
            // Code 1 gives the pick-up-in-store label and 2 the home-delivery label; 0, null and
            // anything else give an empty string.
            switch (dcadrtype)
            {
                case 1:
                    status = "到店自取";
                    break;
                case 2:
                    status = "送货上门";
                    break;
                default:
                    return string.Empty;
            }
            return status;
        }


        /// <summary>
        /// Maps 0 and 1 to the not-shipped and shipped labels; anything else, null included, gives
        /// an empty string.
        /// </summary>
        public static string GetSentStatus(int? status)
        {
            var result = string.Empty;
            switch (status)
            {
                case 0:
                    result = "未发货";
                    break;
                case 1:
                    result = "已发货";
                    break;
                default:
                    return string.Empty;
            }
            return result;
        }

        public static bool IsNumber(string data = "")
        {
            // Blank input returns false before the regex runs, but data itself is not trimmed, so
            // " 12" passes this check and then fails the pattern. A null argument throws
            // NullReferenceException at Trim.
            if (string.IsNullOrWhiteSpace(data.Trim()))
                return false;
            // The pattern is anchored, so every character must be a digit: "a1" returns false.
            var regex = new System.Text.RegularExpressions.Regex(@"^[0-9]+$");
            // Signs and decimal points are not digits, so "-5" and "1.5" both return false.
            var match = regex.Match(data);
            return match.Success;
        }

        /// <summary>
        /// 按钮系列鼠标抬起
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">eventArgs</param>
        public static void BtnMouseUp(object sender, MouseEventArgs e)
        {
            // Tag selects the palette: "cancel" gives grey shades and anything else green. Every
            // control wired to these handlers needs a non-null Tag, since Tag.ToString() is called
            // on it.
            var control = sender as Control;
            if (control != null)
                control.BackColor = control.Tag.ToString() == "cancel" ? Color.FromArgb(133, 133, 133) : Color.FromArgb(58, 178, 36);
        }

        /// <summary>
        /// 按钮系列鼠标点击
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">eventArgs</param>
        public static void BtnMouseDown(object sender, MouseEventArgs e)
        {

            // Pressing gives a darker green than hover (42,134,22 against 50,150,28); for cancel
            // buttons, press and leave share 106,106,106.
            var control = sender as Control;
            if (control != null)
                control.BackColor = control.Tag.ToString() == "cancel" ? Color.FromArgb(106, 106, 106) : Color.FromArgb(42, 134, 22);
        }
        /// <summary>
        /// 按钮鼠标离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void BtnMouseLeave(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
                control.BackColor = control.Tag.ToString() == "cancel" ? Color.FromArgb(106, 106, 106) : Color.FromArgb(52, 162, 32);
        }


        /// <summary>
        /// 按钮系列鼠标移入
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">eventArgs</param>
        public static void BtnMouseEnter(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
                control.BackColor = control.Tag.ToString() == "cancel" ? Color.FromArgb(85, 85, 85) : Color.FromArgb(50, 150, 28);
        }

        #region 关闭或显示父级窗体
        /// <summary>
        /// 关闭主窗体操作
        /// </summary>
        /// <param name="handle">Form Handle对象</param>
        public static void SetOpaqueLayerFrmHide(IntPtr handle)
        {
            // Sends message 1133 with both parameters set to 1 to the window behind handle; the
            // receiving window decides what the flags mean, so hide and show differ only in these
            // values.
            Win32Utils.SendMessage(handle, WM_USER_SHOWOPAQUELAYER, 1, 1);
        }

        /// <summary>
        /// 将父级窗体再次显示出来操作
        /// </summary>
        /// <param name="handle">Form Handle对象</param>
        public static void SetOpaqueLayerFrmShow(IntPtr handle)
        {
            // Same message with both parameters set to 0, the counterpart of
            // SetOpaqueLayerFrmHide.
            Win32Utils.SendMessage(handle, WM_USER_SHOWOPAQUELAYER, 0, 0);
        }
        #endregion
    }
}
