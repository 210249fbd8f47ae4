using System;

namespace MelreRo.FenneVex.PluginApi
{
    /// <summary>
    /// 宿主提供给插件的上下文
    /// </summary>
    public interface IAppContext
    {
        /// <summary>
        /// 主窗体句柄
        /// </summary>
        IntPtr MainHandle { get; }
    }
}
