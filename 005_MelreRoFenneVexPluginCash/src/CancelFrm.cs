/*
 * Fills the cancel-order confirmation with the order number and amount from the passed row. A row
 * with fewer than three sub-items throws.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 撤销(关闭)订单的确认，确定后返回 DialogResult.OK
    /// </summary>
    public partial class CancelFrm : Form
    {
        /// <param name="item">流水行（1 单号，2 订单金额）</param>
        public CancelFrm(ListViewItem item)
        {
            InitializeComponent();
            lblContent.Text = string.Format("确定撤销(关闭)该订单吗？\r\n单号：{0}\r\n订单金额：{1}", item.SubItems[1].Text, item.SubItems[2].Text);
        }
    }
}
