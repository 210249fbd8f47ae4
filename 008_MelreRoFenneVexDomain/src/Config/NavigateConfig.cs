/*
 * Wraps the installed plug-in Navigate entries in one list, which starts empty rather than null.
 */
using System.Collections.Generic;

namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 已安装插件的导航配置（Config\NavigateConfig.xml）
    /// </summary>
    public class NavigateConfig
    {
        public List<Navigate> Navigates { get; set; } = new List<Navigate>();
    }
}
