/*
 * Defines what a loaded plug-in exposes: a settable host context and a factory for its BaseForm.
 */
namespace MelreRo.FenneVex.PluginApi
{
    /// <summary>
    /// 插件入口：宿主设置AppContext后调用CreatePlugInForm创建插件主窗体
    /// </summary>
    public interface IPlugIn
    {
        IAppContext AppContext { get; set; }

        BaseForm CreatePlugInForm();
    }
}
