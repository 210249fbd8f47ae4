using System;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Winform通知服务
    /// </summary>
    public interface IWinformNotifyService : IService
    {
        /// <summary>
        /// 通知支付超时
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyPayTimeout(IntPtr hWnd, int wParam = 0);

        /// <summary>
        /// 通知取消支付
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyPayCancel(IntPtr hWnd, int wParam = 0);

        /// <summary>
        /// 通知支付成功
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <param name="lParam">参数2</param>
        /// <returns>返回码</returns>
        int NotifyPaySuccess(IntPtr hWnd, int wParam = 0, int lParam = 0);

        /// <summary>
        /// 通知前台窗体状态
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyCustomerFrmStatus(IntPtr hWnd, int wParam = 0);

        /// <summary>
        /// 通知前台窗体操作
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <param name="lParam">参数2</param>
        /// <returns>返回码</returns>
        int NotifyCustomerFrmAction(IntPtr hWnd, int wParam = 0, int lParam = 0);

        /// <summary>
        /// 通知微收银窗体状态
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyMiniFrmStatus(IntPtr hWnd, int wParam = 0);

        /// <summary>
        /// 通知更新导航
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyUpdateNavigate(IntPtr hWnd, int wParam = 0);

        /// <summary>
        /// 通知插件提示更新关闭
        /// </summary>
        /// <param name="hWnd">窗体句柄</param>
        /// <param name="wParam">参数1</param>
        /// <returns>返回码</returns>
        int NotifyPluginUpdateTipClose(IntPtr hWnd, int wParam = 0);
    }
}
