namespace MelreRo.FenneVex.Domain.Config
{
    /// <summary>
    /// 导航项（一个已安装的插件）
    /// </summary>
    public class Navigate
    {
        /// <summary>
        /// 插件名，也是 PlugIns 下的目录名
        /// </summary>
        public string Name { get; set; }

        public string ShowName { get; set; }

        public string Description { get; set; }

        public string NameSpace { get; set; }

        /// <summary>
        /// 插件 DLL 文件名
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// 图标文件名格式，{0} 为 normal/active
        /// </summary>
        public string Tag { get; set; }

        public int Sort { get; set; }

        public bool Active { get; set; }

        public bool IsDeamon { get; set; }
    }
}
