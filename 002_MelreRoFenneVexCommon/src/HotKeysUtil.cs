/*
 * Wraps the user32 RegisterHotKey and UnregisterHotKey calls and parses hotkey text into the
 * modifier mask and virtual-key code they take. StringToHotKey's two values feed RegHotKey as
 * modifiers and vk, and the id used to register must be passed again to unregister.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// 系统热键
  /// </summary>
  public static class HotKeysUtil
  {
    private const uint MOD_ALT = 0x1;
    private const uint MOD_CONTROL = 0x2;
    private const uint MOD_SHIFT = 0x4;

    [DllImport("user32.dll", EntryPoint = "RegisterHotKey")]
    private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

    [DllImport("user32.dll", EntryPoint = "UnregisterHotKey")]
    private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    /// <summary>
    /// 注册热键
    /// </summary>
    public static bool RegHotKey(IntPtr hWnd, uint modifiers, uint vk, int id)
    {
      return RegisterHotKey(hWnd, id, modifiers, vk);
    }

    /// <summary>
    /// 注销热键
    /// </summary>
    public static bool UnregHotKey(IntPtr hWnd, int id)
    {
      return UnregisterHotKey(hWnd, id);
    }

    /// <summary>
    /// 把 "Ctrl + Alt + K"、"F11" 这样的文本转成 [修饰键, 虚拟键码]
    /// </summary>
    public static uint[] StringToHotKey(string hotKey)
    {
      uint modifiers = 0;
      uint vk = 0;
      // Parts are trimmed and matched case-sensitively. For example, "Ctrl + Alt + K" gives
      // modifiers 0x2|0x1 = 3 and vk Keys.K; empty parts from stray pluses are skipped.
      foreach (var item in hotKey.Split('+'))
      {
        var part = item.Trim();
        switch (part)
        {
          case "":
            break;
          case "Ctrl":
            modifiers |= MOD_CONTROL;
            break;
          case "Alt":
            modifiers |= MOD_ALT;
            break;
          case "Shift":
            modifiers |= MOD_SHIFT;
            break;
          default:
            // Enum.Parse throws on a name that isn't a Keys member. With several non-modifier
            // parts, the last one wins.
            vk = (uint)(Keys)System.Enum.Parse(typeof(Keys), part);
            break;
        }
      }
      return new[] { modifiers, vk };
    }
  }
}
