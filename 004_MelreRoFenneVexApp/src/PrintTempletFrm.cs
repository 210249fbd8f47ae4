/*
 * An empty 400×300 form titled as the print template, centred on screen and kept off the taskbar,
 * with no controls or behaviour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 打印模板
    /// </summary>
    public class PrintTempletFrm : Form
    {
        public PrintTempletFrm()
        {
            Text = "打印模板";
            Font = new Font("Microsoft YaHei", 9F);
            ClientSize = new Size(400, 300);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
