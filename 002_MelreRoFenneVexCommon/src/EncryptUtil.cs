/*
 * Hashes text with MD5 over its UTF-8 bytes and returns 32 lower-case hex characters; CashService
 * uses it for refund passwords.
 */
using System.Security.Cryptography;
using System.Text;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// 加密帮助类
  /// </summary>
  public static class EncryptUtil
  {
    /// <summary>
    /// MD5加密，返回UTF-8字节的32位小写十六进制串
    /// </summary>
    public static string Md5(string str)
    {
      using (var md5 = MD5.Create())
      {
        var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(str));
        var sb = new StringBuilder();
        foreach (var b in bytes)
        {
          // x2 pads each byte to two digits, so 0x0A becomes "0a".
          sb.Append(b.ToString("x2"));
        }
        return sb.ToString();
      }
    }
  }
}
