/*
 * Pairs a display text with a string value for combo box items, and finds an item by its value.
 */
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Common
{
    /// <summary>
    /// 下拉框选项：显示文本与值（下拉框未设 DisplayMember，显示 ToString 即文本）
    /// </summary>
    public class ListItem
    {
        public ListItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// 按值查找下拉框中的选项，没有则返回 null
        /// </summary>
        public static object FindByValue(ComboBox comboBox, string value)
        {
            // Entries that are not ListItem are skipped. The first item whose value is equal by
            // ordinal string comparison is returned, so duplicates resolve to the earliest.
            foreach (var item in comboBox.Items)
            {
                var listItem = item as ListItem;
                if (listItem != null && listItem.Value == value)
                {
                    return listItem;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
