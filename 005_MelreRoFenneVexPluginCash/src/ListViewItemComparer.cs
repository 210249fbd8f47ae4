using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Common.Enum;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public class ListViewItemComparer : IComparer
    {
        /// <summary>
        /// Orders rows by the time in column 5 (the water list's 下单时间), newest first; y minus x gives the descending order.
        /// </summary>
        public int Compare(object x, object y)
        {
            var intNumx = 0;
            var intNumy = 0;
            try
            {
                intNumx = UnixTimeUtil.GetUnixTime(DateTime.Parse(((ListViewItem)x).SubItems[5].Text));//获取listview控件的列信息
                intNumy = UnixTimeUtil.GetUnixTime(DateTime.Parse(((ListViewItem)y).SubItems[5].Text));
            }
            catch { }

            return intNumy - intNumx;//倒叙排列
        }
    }//ListView的（listViw1）"处理加入时间"列排序
}
