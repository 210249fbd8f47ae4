/*
 * Manages plug-ins as folders under PlugIns in the application's base directory and fetches the
 * plug-in list from the repository. The list call follows the shared check sequence and
 * deserializes Data into PlugInModel objects. Install and update both go through DownloadPlugIn,
 * which takes the folder and file name from the last two URL path segments, while uninstall
 * deletes the folder named directly. GetPlugInPath is the single place that builds the folder
 * path, so install and uninstall agree on the location.
 */
using System;
using System.Collections.Generic;
using System.IO;

using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;

using Newtonsoft.Json;
using MelreRo.FenneVex.Common;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// 插件管理服务
    /// </summary>
    public class PlugInService : IPlugInService
    {
        /// <summary>
        /// 插件管理仓储
        /// </summary>
        private IPlugInRepository _plugInRepository;

        /// <summary>
        /// 构造函数依赖注入
        /// </summary>
        /// <param name="plugInRepository"></param>
        public PlugInService(IPlugInRepository plugInRepository)
        {
            this._plugInRepository = plugInRepository;
        }

        /// <summary>
        /// 获取插件列表
        /// </summary>
        /// <returns></returns>
        public ResultModel<IList<PlugInModel>> GetPlugInList()
        {
            // A null response, a non-success Result, a Status other than 1 and a failed
            // deserialization each return early with their own ResultCode.
            var _responseModel = _plugInRepository.GetPlugInList();
            if (_responseModel == null)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.Failure,
                    Message = "无法获取插件列表,请刷新再次获取!"
                };
            }
            if (_responseModel.Result != RepositoryCode.Successed)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.Failure,
                    Message = _responseModel.Info
                };
            }

            if (_responseModel.Status != 1)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.Exception,
                    Message = _responseModel.Info
                };
            }

            // A null result from JsonHelper.Deserialize is reported as ConvertFailure with the
            // same retry message as a null response.
            var list = JsonHelper.Deserialize<List<PlugInModel>>(_responseModel.Data);
            if (list == null)
            {
                return new ResultModel<IList<PlugInModel>>
                {
                    Result = ResultCode.ConvertFailure,
                    Message = "无法获取插件列表,请刷新再次获取!"
                };
            }

            return new ResultModel<IList<PlugInModel>>
            {
                Result = ResultCode.Successed,
                Data = list
            };
        }

        /// <summary>
        /// 安装插件：把下载地址上的插件文件下载到 PlugIns\插件名\ 下
        /// </summary>
        /// <param name="downUrl">文件下载地址，形如 .../插件名/文件名</param>
        public ResultModel<bool> InstallPlugIn(string downUrl)
        {
            return DownloadPlugIn(downUrl, "安装");
        }

        /// <summary>
        /// 卸载插件：删除 PlugIns\插件名 文件夹
        /// </summary>
        /// <param name="name">插件名称</param>
        public ResultModel<bool> UninstallPlugIn(string name)
        {
            try
            {
                var directoryInfo = new DirectoryInfo(GetPlugInPath(name));
                if (directoryInfo.Exists)
                {
                    // Delete(true) removes the folder with all its files and subfolders. A folder
                    // that does not exist still yields success, so a second uninstall also returns
                    // Successed.
                    directoryInfo.Delete(true);
                }
                return new ResultModel<bool> { Result = ResultCode.Successed, Data = true };
            }
            catch (Exception ex)
            {
                // Any exception, such as an IO error while deleting, is logged and returned as
                // Exception, with Data left at its default false.
                LogUtil.ErrorLog("卸载插件异常", ex);
                return new ResultModel<bool> { Result = ResultCode.Exception, Message = "卸载插件失败！" };
            }
        }

        /// <summary>
        /// 更新插件：重新下载插件文件覆盖原文件
        /// </summary>
        /// <param name="downUrl">文件下载地址</param>
        public ResultModel<bool> UpdatePlugIn(string downUrl)
        {
            return DownloadPlugIn(downUrl, "更新");
        }

        private ResultModel<bool> DownloadPlugIn(string downUrl, string action)
        {
            try
            {
                // Example: a URL whose path is /files/Demo/demo.dll gives Segments '/', 'files/',
                // 'Demo/', 'demo.dll'. fileName becomes demo.dll, and the folder becomes
                // PlugIns\Demo once the trailing slash is trimmed. Escaped characters such as %20
                // are unescaped in both names.
                var segments = new Uri(downUrl).Segments;
                var fileName = Uri.UnescapeDataString(segments[segments.Length - 1]);
                // A URL with fewer than two segments makes Length - 2 negative and throws, and the
                // catch turns this into the Failure result below. A malformed URL throws
                // UriFormatException, with the same outcome.
                var path = GetPlugInPath(Uri.UnescapeDataString(segments[segments.Length - 2].TrimEnd('/')));
                // CreateDirectory does nothing when the folder already exists, so an update writes
                // into the folder made at install.
                Directory.CreateDirectory(path);
                if (HttpWebRequestHelper.Download(downUrl, Path.Combine(path, fileName)))
                {
                    return new ResultModel<bool> { Result = ResultCode.Successed, Data = true };
                }
            }
            catch (Exception ex)
            {
                LogUtil.ErrorLog(action + "插件异常", ex);
            }
            // Reached both when Download returns false and after a caught exception. action fills
            // in the message; for example, 更新 gives 更新插件出错了!
            return new ResultModel<bool> { Result = ResultCode.Failure, Message = string.Format("{0}插件出错了!", action) };
        }

        private static string GetPlugInPath(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlugIns", name);
        }
    }
}
