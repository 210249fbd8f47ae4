/*
 * Shows a refund dialog for one transaction row. It reads the order number from column 1 and the
 * paid amount from column 3, and fills in the full paid amount as the default refund. OK is set
 * only after the amount and the credentials pass the checks, and the caller then reads the trimmed
 * properties.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash
{
    /// <summary>
    /// 退款：输入退款金额、原因、超级账号与密码，确定后返回 DialogResult.OK
    /// </summary>
    public partial class RefundFrm : Form
    {
        /// <summary>
        /// 可退的最多金额（流水行的实收金额）
        /// </summary>
        private readonly float _maxMoney;

        /// <param name="item">流水行（1 单号，3 实收金额）</param>
        /// <param name="maxLength">退款金额最多的字符数</param>
        public RefundFrm(ListViewItem item, int maxLength)
        {
            InitializeComponent();
            // If column 3 does not parse, _maxMoney stays 0 and every refund amount is rejected.
            float.TryParse(item.SubItems[3].Text, NumberStyles.Float, CultureInfo.InvariantCulture, out _maxMoney);
            lblOrderId.Text = "单号：" + item.SubItems[1].Text;
            lblPriMoney.Text = "实收金额：" + item.SubItems[3].Text;
            txtMoney.MaxLength = maxLength;
            txtMoney.Text = item.SubItems[3].Text;
            btnOk.Click += btnOk_Click;
        }

        public string RefundMoney { get { return txtMoney.Text.Trim(); } }

        public string Reason { get { return txtReason.Text.Trim(); } }

        public string ShopAccount { get { return txtAccount.Text.Trim(); } }

        /// <summary>
        /// The password is returned as typed, not trimmed like the other fields.
        /// </summary>
        public string ShopPassword { get { return txtPassword.Text; } }

        private void btnOk_Click(object sender, EventArgs e)
        {
            float money;
            // The amount must be above zero and at most the paid amount; with 20.00 paid, 20.01 is
            // rejected. Only then are the account and password checked.
            if (!float.TryParse(RefundMoney, NumberStyles.Float, CultureInfo.InvariantCulture, out money) || money <= 0 || money > _maxMoney)
                lblTip.Text = "退款金额不正确";
            else if (string.IsNullOrEmpty(ShopAccount) || string.IsNullOrEmpty(ShopPassword))
                lblTip.Text = "请输入超级账号和密码";
            else
                DialogResult = DialogResult.OK;
        }
    }
}
