/*
 * Holds helpers for self-update. CheckForUpdate asks the configured update URL for the server's
 * version and compares it with the entry assembly's version. The other methods kill processes by
 * file name, read a file's version, download a file and delete a directory. NewVersion is set by
 * CheckForUpdate and read by the update prompt, while TempPath is fixed at construction under the
 * user's temp folder. Dispose holds nothing to release.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Infrastructure.Repository;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace MelreRo.FenneVex.App.UpdateInfo
{
    /// <summary>
    /// 程序更新：检测新版本、下载更新程序
    /// </summary>
    public class AppUpdater : IDisposable
    {
        /// <summary>
        /// 更新文件的临时目录
        /// </summary>
        public string TempPath { get; private set; }

        /// <summary>
        /// 服务器上的版本（CheckForUpdate 后有值）
        /// </summary>
        public string NewVersion { get; private set; }

        public AppUpdater()
        {
            // Only the path is built here; nothing creates the directory.
            TempPath = Path.Combine(Path.GetTempPath(), "MelreRo.FenneVex.Update");
        }

        /// <summary>
        /// 结束指定程序的进程
        /// </summary>
        /// <param name="exe">程序文件名，如 AutoUpdater.exe</param>
        public void KillApp(string exe)
        {
            // GetProcessesByName takes a name without extension, so "AutoUpdater.exe" becomes
            // "AutoUpdater". Every matching process is tried, and a failure on one is logged while
            // the loop goes on.
            foreach (var process in Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exe)))
            {
                try
                {
                    process.Kill();
                }
                catch (Exception ex)
                {
                    LogUtil.ErrorLog("结束进程失败:" + exe, ex);
                }
            }
        }

        /// <summary>
        /// 文件版本
        /// </summary>
        public string GetFileVersion(string path)
        {
            // FileVersion is null for a file without a version resource, so callers get an empty
            // string instead. A missing file throws FileNotFoundException.
            return FileVersionInfo.GetVersionInfo(path).FileVersion ?? string.Empty;
        }

        /// <summary>
        /// 下载更新程序文件
        /// </summary>
        public void DownAutoUpdateFile(string url, string savePath)
        {
            HttpWebRequestHelper.Download(url, savePath);
        }

        /// <summary>
        /// 检测新版本：服务器版本高于当前程序版本时返回 true；出错时不更新
        /// </summary>
        public bool CheckForUpdate()
        {
            try
            {
                var url = GlobalCacheService.Instance.ProgramConfig.UpdateUrl;
                // With no update URL configured, no request is made.
                if (String.IsNullOrEmpty(url))
                    return false;

                var responseModel = new CommonResultRepository().Request(url, new Dictionary<string, string>());
                // Only status 1 with non-empty data goes on to the version check.
                if (responseModel.Status != 1 || String.IsNullOrEmpty(responseModel.Data))
                    return false;

                NewVersion = JObject.Parse(responseModel.Data).Value<string>("version");
                var current = Assembly.GetEntryAssembly().GetName().Version;
                return new Version(NewVersion) > current;
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog("检测新版本失败", ex);
                return false;
            }
        }

        /// <summary>
        /// 删除目录及其内容
        /// </summary>
        public void DeleteDir(string path)
        {
            // The recursive delete removes all contents, and a missing folder is skipped instead
            // of throwing.
            if (Directory.Exists(path))
                Directory.Delete(path, true);
        }

        public void Dispose()
        {
        }
    }
}
