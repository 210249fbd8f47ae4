/*
 * Checks that a string is a non-negative number with at most two decimal places: "12.5" passes,
 * while "12.505" and "-1" fail.
 */
using System.Text.RegularExpressions;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// 正则验证
  /// </summary>
  public static class RegexUtil
  {
    /// <summary>
    /// 是否为金额：非负数，最多两位小数，如 "12"、"0.5"、"12.50"
    /// </summary>
    public static bool IsMoney2(string str)
    {
      return Regex.IsMatch(str, @"^\d+(\.\d{1,2})?$");
    }
  }
}
