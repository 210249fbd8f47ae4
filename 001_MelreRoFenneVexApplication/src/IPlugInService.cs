using System.Collections.Generic;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Model;

namespace MelreRo.FenneVex.Application
{
    /// <summary>
    /// Plugin management service. Install and update take a file download address, but uninstall
    /// takes the plugin name, so callers must keep the name from the listed PlugInModel entries to
    /// remove a plugin later.
    /// </summary>
    public interface IPlugInService : IService
    {

        /// <summary>
        /// 查询插件列表
        /// </summary>
        /// <returns>插件列表</returns>
        ResultModel<IList<PlugInModel>> GetPlugInList();

        /// <summary>
        /// 安装插件
        /// </summary>
        /// <param name="downUrl">文件下载地址</param>
        ResultModel<bool> InstallPlugIn(string downUrl);

    
        /// <summary>
        /// 卸载插件
        /// </summary>
        /// <param name="name">插件名称</param>
         ResultModel<bool> UninstallPlugIn(string name);


        /// <summary>
        /// 更新插件
        /// </summary>
        /// <param name="downUrl">文件下载地址</param>
         ResultModel<bool> UpdatePlugIn(string downUrl);
        
   

    }
}
