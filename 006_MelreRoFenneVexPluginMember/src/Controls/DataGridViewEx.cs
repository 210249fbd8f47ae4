/*
 * A DataGridView that turns on double-buffered, all-in-WM_PAINT drawing and repaints on every
 * resize, to reduce flicker.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    public class DataGridViewEx : System.Windows.Forms.DataGridView
    {
        public DataGridViewEx()
        {
            
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();
        }
    }
}
