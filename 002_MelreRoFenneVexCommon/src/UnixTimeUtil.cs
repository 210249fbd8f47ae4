/*
 * Converts between Unix seconds, stored in an int, and DateTime values, going through the
 * machine's local time zone.
 */
using System;
using System.Globalization;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// Unix时间戳（秒）与本地时间的转换
  /// </summary>
  public static class UnixTimeUtil
  {
    /// <summary>
    /// 时间戳转为本地时间字符串 "yyyy-MM-dd HH:mm:ss"
    /// </summary>
    public static string UnixTimeToDateTime(int unixTime)
    {
      // The invariant culture keeps the date and time separators fixed whatever the system culture
      // is.
      return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime
        .ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// 时间转为时间戳；未指定时区的时间按本地时间处理
    /// </summary>
    public static int GetUnixTime(DateTime dateTime)
    {
      // The unchecked cast wraps any second count above Int32.MaxValue to a negative number.
      return (int)new DateTimeOffset(dateTime).ToUnixTimeSeconds();
    }
  }
}
