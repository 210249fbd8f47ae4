// Stand-in for Phansy.Log4NetUtility, the shop's log4net wrapper, which is not available.
// It keeps the wrapper's surface (Log4NetHelper.BehaviorLog/EventLog/ErrorLog) and hands each
// message to the log4net logger "Behavior", "Event" or "Error".
using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace Phansy.Log4NetUtility
{
  /// <summary>
  /// 日志帮助类
  /// </summary>
  public static class Log4NetHelper
  {
    private static readonly ILog _behaviorLog;
    private static readonly ILog _eventLog;
    private static readonly ILog _errorLog;

    static Log4NetHelper()
    {
      var assembly = typeof(Log4NetHelper).Assembly;
      var repository = LogManager.GetRepository(assembly);
      if (!repository.Configured)
      {
        // A log4net.config beside the program wins; otherwise one daily file under Log\.
        var baseDir = AppDomain.CurrentDomain.BaseDirectory;
        var configFile = new FileInfo(Path.Combine(baseDir, "log4net.config"));
        if (configFile.Exists)
        {
          XmlConfigurator.Configure(repository, configFile);
        }
        else
        {
          var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline%exception");
          layout.ActivateOptions();
          var appender = new RollingFileAppender
          {
            File = Path.Combine(baseDir, "Log") + Path.DirectorySeparatorChar,
            AppendToFile = true,
            RollingStyle = RollingFileAppender.RollingMode.Date,
            DatePattern = "yyyyMMdd'.log'",
            StaticLogFileName = false,
            LockingModel = new FileAppender.MinimalLock(),
            Layout = layout
          };
          appender.ActivateOptions();
          BasicConfigurator.Configure(repository, appender);
        }
      }
      _behaviorLog = LogManager.GetLogger(assembly, "Behavior");
      _eventLog = LogManager.GetLogger(assembly, "Event");
      _errorLog = LogManager.GetLogger(assembly, "Error");
    }

    /// <summary>
    /// 行为日志
    /// </summary>
    public static void BehaviorLog(string logStr, Exception exception = null)
    {
      _behaviorLog.Info(logStr, exception);
    }

    /// <summary>
    /// 事件日志
    /// </summary>
    public static void EventLog(string logStr, Exception exception = null)
    {
      _eventLog.Info(logStr, exception);
    }

    /// <summary>
    /// 错误日志
    /// </summary>
    public static void ErrorLog(string logStr, Exception exception = null)
    {
      _errorLog.Error(logStr, exception);
    }
  }
}
