/*
 * Exposes the host's loaded plug-in windows through one dictionary accessor, looked up by name.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelreRo.FenneVex.PluginApi
{
    /// <summary>
    /// 持有已加载插件窗体的宿主窗体，键为插件名称
    /// </summary>
    public interface IPluginFormHolder
    {
        IDictionary<string, Form> GetPluginForms();
    }
}
