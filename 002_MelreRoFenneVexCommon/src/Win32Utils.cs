using System;
using System.Runtime.InteropServices;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// Windows消息
  /// </summary>
  public static class Win32Utils
  {
    /// <summary>
    /// 发送消息（同步）
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

    /// <summary>
    /// 投递消息（异步）
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "PostMessage")]
    public static extern int PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
  }
}
