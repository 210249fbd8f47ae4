using System.Windows.Forms;

namespace MelreRo.FenneVex.PluginApi
{
    /// <summary>
    /// 插件窗体基类，宿主把它嵌入主窗体
    /// </summary>
    public class BaseForm : Form
    {
    }
}
