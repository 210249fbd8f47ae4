/*
 * Forwards behavior, event and error messages, each with an optional exception, unchanged to the
 * matching Log4NetHelper method, so callers depend only on this class.
 */
using System;

using Phansy.Log4NetUtility;

namespace MelreRo.FenneVex.Common
{
  public static class LogUtil
  {
    public static void BehaviorLog(string logStr, Exception exception = null)
    {
      Log4NetHelper.BehaviorLog(logStr, exception);
    }
    public static void EventLog(string logStr, Exception exception = null)
    {
      Log4NetHelper.EventLog(logStr, exception);
    }
    public static void ErrorLog(string logStr, Exception exception = null)
    {
      Log4NetHelper.ErrorLog(logStr, exception);
    }
  }
}
