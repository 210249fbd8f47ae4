/*
 * Holds one Form reference in the settable Frm property.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Interface
{
    public class FrmDataObject
    {
        public Form Frm { get; set; }
    }
}
