using System;
using System.Runtime.InteropServices;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 窗口消息通知服务
    /// </summary>
    /// <remarks>
    /// 通过发送消息的api(如SendMessage,PostMessage)通知窗口
    /// </remarks>
    public class WinformNotifyService : IWinformNotifyService
    {
        /// <summary>
        /// 通过窗口句柄发送消息
        /// </summary>
        /// <param name="hWnd">窗口句柄</param>
        /// <param name="Msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <returns></returns>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// PostMessage queues the message and returns at once, while SendMessage waits for the
        /// target window to handle it. The customer and mini windows below are posted to; payment
        /// and update windows are sent to synchronously.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// 通知收银窗口二维码失效
        /// </summary>
        /// <param name="hWnd">需要通知的窗口句柄</param>
        /// <param name="wParam"></param>
        /// <returns></returns>
        public int NotifyPayTimeout(IntPtr hWnd, int wParam = 0)
        {
            // Message ids 1124 to 1131 are custom codes agreed with the receiving windows;
            // changing one here means changing the matching handler as well.
            return SendMessage(hWnd, 1124, wParam, 0);
        }

        /// <summary>
        /// 通知窗口取消支付
        /// </summary>
        /// <param name="hWnd">收银窗口句柄</param>
        /// <param name="wParam">支付类型1微信:2支付宝</param>
        /// <returns></returns>
        public int NotifyPayCancel(IntPtr hWnd, int wParam = 0)
        {
            // wParam carries the pay type, with 1 for WeChat Pay and 2 for Alipay.
            return SendMessage(hWnd, 1125, wParam, 0);
        }

        /// <summary>
        /// 通知收银窗口客户支付成功
        /// </summary>
        /// <param name="hWnd">需要通知的窗口句柄</param>
        /// <param name="wParam">订单id的高32位,0:表示仅通知窗口无参数</param>
        /// <param name="lParam">订单id的低32位,0:表示仅通知窗口无参数</param>
        /// <returns></returns>
        public int NotifyPaySuccess(IntPtr hWnd, int wParam=0, int lParam=0)
        {
            // A 64-bit order id is split across wParam (high 32 bits) and lParam (low 32 bits).
            // Both set to 0 means a plain notice with no order.
            return SendMessage(hWnd, 1126, wParam, lParam);
        }

        /// <summary>
        /// 通知客户窗口状态
        /// </summary>
        /// <param name="hWnd">客户窗口句柄</param>
        /// <param name="wParam">窗口状态</param>
        /// <returns></returns>
        public int NotifyCustomerFrmStatus(IntPtr hWnd, int wParam = 0)
        {
            // Posted rather than sent, so the caller never blocks on the customer window; the
            // return value only tells whether the message was queued.
            return PostMessage(hWnd, 1127, wParam, 0);
        }

        /// <summary>
        /// 通知客户窗口Action 
        /// </summary>
        /// <param name="hWnd">客户窗口句柄</param>
        /// <param name="wParam">Action说明</param>
        /// <param name="lParam">Action参数</param>
        /// <returns></returns>
        public int NotifyCustomerFrmAction(IntPtr hWnd, int wParam = 0, int lParam = 0)
        {
            return PostMessage(hWnd, 1128, wParam, lParam);
        }

        /// <summary>
        /// 通知迷你收银窗口状态
        /// </summary>
        /// <param name="hWnd">迷你收银窗口句柄</param>
        /// <param name="wParam">窗口状态</param>
        /// <returns></returns>
        public int NotifyMiniFrmStatus(IntPtr hWnd, int wParam = 0)
        {
            return PostMessage(hWnd, 1129, wParam, 0);
        }

        /// <summary>
        /// 通知应用更新导航
        /// </summary>
        /// <param name="hWnd">导航窗口句柄</param>
        /// <param name="wParam">需要检查更新项，1应用  2系统 3插件</param>
        /// <returns></returns>
        public int NotifyUpdateNavigate(IntPtr hWnd, int wParam = 0)
        {
            // wParam selects what to check: 1 for the app, 2 for the system, 3 for plug-ins.
            return SendMessage(hWnd, 1130, wParam, 0);
        }

        /// <summary>
        /// 通知关闭提示窗口
        /// </summary>
        /// <param name="hWnd">提示窗口句柄</param>
        /// <param name="wParam">1通知减一，0强制关闭</param>
        /// <returns></returns>
        public int NotifyPluginUpdateTipClose(IntPtr hWnd, int wParam = 0)
        {
            // wParam 1 lowers the tip window's count by one, while 0 forces it to close.
            return SendMessage(hWnd, 1131, wParam, 0);
        }
    }
}
