namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 插件市场中的插件
    /// </summary>
    public class PlugInModel
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string DisplayPicture { get; set; }

        public string Version { get; set; }

        /// <summary>
        /// 插件 DLL 文件名
        /// </summary>
        public string AssymbolName { get; set; }

        /// <summary>
        /// 图标文件名格式，{0} 为 normal/active
        /// </summary>
        public string Tag { get; set; }

        public string DownUrl { get; set; }

        public string Description { get; set; }

        public string NameSpace { get; set; }

        /// <summary>
        /// true 表示未安装（显示安装按钮）
        /// </summary>
        public bool IsInstall { get; set; }

        public bool IsUpdate { get; set; }

        public bool IsDeamon { get; set; }
    }
}
