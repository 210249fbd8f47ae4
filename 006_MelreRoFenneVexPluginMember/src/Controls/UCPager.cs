/*
 * A WinForms paging bar that shows the record count, first/previous/next/last buttons and a
 * sliding window of five page-number labels, with the current page highlighted. Each click updates
 * the shared Page object. Previous and Next first slide the window through SetPageNumPrev or
 * SetPageNumNext. DrawControl then rewrites the labels, enables the buttons and colours the
 * current number. Only click paths pass true to DrawControl, which raises OnPageChanged so the
 * host can load Page.CurrentPage. The host sets Page.DataCount and calls DrawControl or
 * SetPageWhereInit to refresh the bar without raising the event.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MelreRo.FenneVex.Domain.Model;
namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    /// <summary>
    /// 用户控件分页使用
    /// </summary>
    public partial class UCPager : UserControl
    {
        /// <summary>
        /// The bar starts on page 1 with 14 rows per page. The host can replace the whole object
        /// through the Page property, which does not redraw the bar.
        /// </summary>
        Page _page = new Page() { CurrentPage = 1, PageSize = 14 };

        /// <summary>
        /// This is the backing delegate for OnPageChanged. DrawControl invokes it with null
        /// EventArgs.
        /// </summary>
        EventHandler ef;


        /// <summary>
        /// 页码事件
        /// </summary>
        public event EventHandler OnPageChanged
        {
            add { ef += value; }
            remove { ef -= value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public UCPager()
        {
            InitializeComponent();

            InitEvent();
        }
        /// <summary>
        /// 分页对象
        /// </summary>
        public Page Page { get { return _page; } set { _page = value; } }

        /// <summary>
        /// 初始化分页事件
        /// </summary>
        private void InitEvent()
        {
            // The four navigation labels share one handler that tells them apart by Tag: 1 is
            // first, 2 is previous, 3 is next and 4 is last.
            lblPre.Click += new EventHandler(LblPageNumClick);
            lblNext.Click += new EventHandler(LblPageNumClick);
            lblFirst.Click += new EventHandler(LblPageNumClick);
            lblLast.Click += new EventHandler(LblPageNumClick);

            // The number labels are read by Text rather than Tag, because the window slides and
            // the text holds the actual page number.
            lblNum1.Click += new EventHandler(LblNumClick);
            lblNum2.Click += new EventHandler(LblNumClick);
            lblNum3.Click += new EventHandler(LblNumClick);
            lblNum4.Click += new EventHandler(LblNumClick);
            lblNum5.Click += new EventHandler(LblNumClick);
        }

        /// <summary>
        /// Page 重置
        /// </summary>
        public void SetPageWhereInit()
        {
            // Resets to page 1 with no records and redraws without raising the event.
            _page.CurrentPage = 1;
            _page.DataCount = 0;
            lblNum1.BackColor = Color.Transparent;

            // With DataCount 0 the page count is 0, so the labels read 1 to 5, every button is
            // disabled and label 1 gets the normal background instead of green.
            DrawControl();
        }

        /// <summary>
        /// 页总数
        /// </summary>
        private int PageCount
        {
            get
            {
                // A zero PageSize yields 0 pages instead of dividing by zero.
                if (_page.PageSize == 0)
                {
                    return 0;
                }

                // This is ceiling division: 29 records at 14 per page gives 2 remainder 1, so 3
                // pages. 28 records give exactly 2, and 0 records give 0.
                var i = _page.DataCount % _page.PageSize == 0 ? _page.DataCount / _page.PageSize : _page.DataCount / _page.PageSize + 1;
                return i;
            }
        }

        /// <summary>
        /// 数据页码
        /// </summary>
        private void LblNumClick(object sender, EventArgs e)
        {
            var c = sender as Label;
            if (c == null)
            {
                return;
            }

            // The gap label and the blank labels used when there are fewer than five pages stand
            // for no page.
            if (c.Text == "..." || c.Text == "")
            {
                return;
            }

            // Clicking the page already shown does nothing and raises no event.
            if (_page.CurrentPage.ToString().Equals(c.Text.ToString()))
            {
                return;
            }

            // The window is not slid here. Clicking 20 in "1 2 ... 19 20" shows 16 to 20 through
            // the last-page branch, while clicking 19 keeps the labels and only moves the
            // highlight.
            _page.CurrentPage = int.Parse(c.Text);


            DrawControl(true);
        }

        /// <summary>
        /// page标签页切换
        /// </summary>
        private void LblPageNumClick(object sender, EventArgs e)
        {
            var c = sender as Label;
            if (c == null)
            {
                return;
            }

            // int.Parse needs a numeric Tag, and the designer sets 1 to 4 on the four navigation
            // labels.
            switch (int.Parse(c.Tag.ToString()))
            {
                case 1:
                    _page.CurrentPage = 1;
                    break;
                case 2:
                    // The window slides after CurrentPage changes, because SetPageNumPrev compares
                    // the new page with the labels' existing numbers.
                    _page.CurrentPage = Math.Max(1, _page.CurrentPage - 1);
                    SetPageNumPrev();
                    break;
                case 3:
                    // The page is clamped to PageCount so it never passes the last page.
                    _page.CurrentPage = Math.Min(PageCount, _page.CurrentPage + 1);
                    SetPageNumNext();
                    break;
                case 4:
                    // First and Last need no slide, because DrawControl's first-page and last-page
                    // branches rebuild the labels when more than five pages exist.
                    _page.CurrentPage = PageCount;
                    break;
            }

            DrawControl(true);
        }
        /// <summary>
        /// 绘制控件
        /// </summary>
        public void DrawControl(bool callEvent = false)
        {
            // This label shows DataCount, the number of records, not the number of pages.
            lblPageTotalCount.Text = _page.DataCount.ToString();

            // Texts are set before the highlight because SetlblPageNumStatus finds the current
            // page by reading the label texts.
            SetFormLblNumCtrText();
            SetlblPageNumStatus();

            if (callEvent && ef != null)
            {
                this.ef(this, null);
            }
        }

        /// <summary>
        /// Every flag defaults to false, so calling with no arguments disables all four buttons.
        /// </summary>
        private void SetFormCtrEnabled(bool firstStatus = false, bool preSatus = false, bool nextSatus = false, bool lastStatus = false)
        {
            lblFirst.Enabled = firstStatus;
            lblPre.Enabled = preSatus;
            lblNext.Enabled = nextSatus;
            lblLast.Enabled = lastStatus;
        }

        /// <summary>
        /// 设置标签页显示值
        /// </summary>
        private void SetFormLblNumCtrText()
        {
            #region 当前页修改
            // The first-page test runs before the last-page test, so a single page is handled here
            // with every button off.
            if (_page.CurrentPage == 1)
            {
                SetFormCtrEnabled(false, false, true, true);

                switch (PageCount)
                {
                    // With no records the labels still read 1 to 5, but nothing can be navigated.
                    case 0:
                        SetLblNumValue("1", "2", "3", "4", "5");
                        SetFormCtrEnabled(false, false, false, false);
                        break;
                    case 1:
                        SetLblNumValue("1", "", "", "", "");
                        SetFormCtrEnabled(false, false, false, false);
                        break;
                    case 2:
                        SetLblNumValue("1", "2", "", "", "");
                        break;
                    case 3:
                        SetLblNumValue("1", "2", "3", "", "");
                        break;
                    case 4:
                        SetLblNumValue("1", "2", "3", "4", "");
                        break;
                    case 5:
                        SetLblNumValue("1", "2", "3", "4", "5");
                        break;
                    default:
                        // More than five pages show the first two and last two around a gap: 20
                        // pages give "1 2 ... 19 20".
                        SetLblNumValue("1", "2", "...", (PageCount - 1).ToString(), PageCount.ToString());
                        break;
                }
                return;
            }

            if (_page.CurrentPage == PageCount)
            {
                SetFormCtrEnabled(true, true, false, false);

                // With five or fewer pages every page is already listed, so the labels are left
                // alone. Otherwise the final five are shown: page 20 of 20 gives "16 17 18 19 20".
                if (PageCount > 5)
                {
                    var v1 = (_page.CurrentPage - 4).ToString();
                    var v2 = (_page.CurrentPage - 3).ToString();
                    var v3 = (_page.CurrentPage - 2).ToString();
                    var v4 = (_page.CurrentPage - 1).ToString();
                    var v5 = (_page.CurrentPage).ToString();

                    SetLblNumValue(v1, v2, v3, v4, v5);
                }

                return;
            }

            // A middle page enables all four buttons and keeps the label texts, which Previous and
            // Next have already slid.
            SetFormCtrEnabled(true, true, true, true);
            #endregion
        }

        /// <summary>
        /// 设置标签数值
        /// </summary>
        private void SetLblNumValue(string num1 = "1", string num2 = "2", string num3 = "3", string num4 = "4", string num5 = "5")
        {
            lblNum1.Text = num1;
            lblNum2.Text = num2;
            lblNum3.Text = num3;
            lblNum4.Text = num4;
            lblNum5.Text = num5;
        }

        /// <summary>
        /// 设置当前页码样式
        /// </summary>
        private void SetlblPageNumStatus()
        {
            int num1;
            // A blank or gap label fails to parse and leaves 0.
            int.TryParse(lblNum1.Text.Trim(), out num1);

            int num2;
            int.TryParse(lblNum2.Text.Trim(), out num2);

            int num3;
            int.TryParse(lblNum3.Text.Trim(), out num3);

            int num4;
            int.TryParse(lblNum4.Text.Trim(), out num4);

            int num5;
            int.TryParse(lblNum5.Text.Trim(), out num5);

            var aheadcolor = SystemColors.ActiveCaptionText;
            var backColor = SystemColors.Control;
            var selectedColor = Color.FromArgb((int)11, (int)148, (int)0);

            // Labels are checked in order, and only the first whose number equals CurrentPage
            // turns green with light text while the other four get normal colours. If no label
            // matches, the colours stay as they were.
            if (_page.CurrentPage == num1)
            {
                lblNum1.BackColor = PageCount == 0 ? backColor : selectedColor;
                lblNum1.ForeColor = backColor;

                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = aheadcolor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = backColor;
                return;
            }

            if (_page.CurrentPage == num2)
            {
                lblNum2.BackColor = selectedColor;
                lblNum2.ForeColor = backColor;

                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = aheadcolor;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = backColor;
                return;
            }

            if (_page.CurrentPage == num3)
            {
                lblNum3.BackColor = selectedColor;
                lblNum3.ForeColor = backColor;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = aheadcolor;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = backColor;
                return;
            }

            if (_page.CurrentPage == num4)
            {
                lblNum4.BackColor = selectedColor;
                lblNum4.ForeColor = backColor;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor = aheadcolor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = backColor;
                return;
            }

            if (_page.CurrentPage == num5)
            {
                lblNum5.BackColor = selectedColor;
                lblNum5.ForeColor = backColor;

                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = aheadcolor;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = backColor;
                return;
            }
        }

        /// <summary>
        /// 设置分页控件页码 往前切换
        /// </summary>
        private void SetPageNumPrev()
        {
            int num1 = 0;
            int.TryParse(lblNum1.Text.Trim(), out num1);

            // A page inside the gap (Previous from the second-to-last number) shows the final five:
            // going to 18 of 20 turns 1 2 ... 19 20 into 16 17 18 19 20.
            if (lblNum3.Text == "..." && _page.CurrentPage > int.Parse(lblNum2.Text))
            {
                SetLblNumValue((PageCount - 4).ToString(), (PageCount - 3).ToString(), (PageCount - 2).ToString(), (PageCount - 1).ToString(), PageCount.ToString());
                return;
            }

            // Nothing moves while the new page is still at or after the first label, for example
            // going from 6 to 5 in "4 5 6 7 8".
            if (_page.CurrentPage >= num1)
            {
                return;
            }

            // With a gap, only the first two numbers move down: going to 2 turns "3 4 ... 19 20"
            // into "2 3 ... 19 20".
            if (lblNum3.Text == "...")
            {
                var val1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : "";
                var val2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : "";
                SetLblNumValue(val1, val2, lblNum3.Text, lblNum4.Text, lblNum5.Text);

                return;
            }

            // Without a gap all five move down by one: going to 3 turns "4 5 6 7 8" into "3 4 5 6
            // 7". Blank labels stay blank, so int.Parse never sees empty text.
            var v1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : "";
            var v2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : "";
            var v3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (int.Parse(lblNum3.Text) - 1).ToString() : "";
            var v4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (int.Parse(lblNum4.Text) - 1).ToString() : "";
            var v5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (int.Parse(lblNum5.Text) - 1).ToString() : "";

            SetLblNumValue(v1, v2, v3, v4, v5);
        }

        /// <summary>
        /// 设置分页控件页码 往后切换
        /// </summary>
        private void SetPageNumNext()
        {
            // When the new page is exactly four before the end, the window becomes the final five:
            // going to 16 of 20 turns "15 16 ... 19 20" into "16 17 18 19 20".
            if (PageCount - 4 == _page.CurrentPage)
            {
                var v1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (_page.CurrentPage).ToString() : "";
                var v2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (_page.CurrentPage + 1).ToString() : "";
                var v3 = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (_page.CurrentPage + 2).ToString() : "";
                var v4 = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (_page.CurrentPage + 3).ToString() : "";
                var v5 = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (_page.CurrentPage + 4).ToString() : "";

                SetLblNumValue(v1, v2, v3, v4, v5);

                if (_page.CurrentPage + 1 == int.Parse(lblNum1.Text))
                {
                    lblNum1.BackColor = Color.FromArgb((int)11, (int)148, (int)0);
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                }

                return;
            }

            // Earlier in a gap window, the first two numbers move so the new page comes first:
            // going to 3 turns "1 2 ... 19 20" into "3 4 ... 19 20".
            if (lblNum3.Text == "...")
            {
                // While the new page is still one of the first two labels, as when going from 1 to
                // 2, nothing moves.
                if (_page.CurrentPage <= int.Parse(lblNum2.Text))
                {
                    return;
                }

                var val1 = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (_page.CurrentPage).ToString() : "";
                var val2 = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (_page.CurrentPage + 1).ToString() : "";
                SetLblNumValue(val1, val2, lblNum3.Text, lblNum4.Text, lblNum5.Text);

                // The new page now matches label 1, so SetlblPageNumStatus, run later by
                // DrawControl, applies these same colours.
                lblNum1.BackColor = Color.FromArgb((int)11, (int)148, (int)0);
                lblNum1.ForeColor = SystemColors.Control;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
            }

            // Past the last number of a full window every number moves up by one, as SetPageNumPrev
            // moves them down: going to 8 turns 3 4 5 6 7 into 4 5 6 7 8.
            int num5;
            if (int.TryParse(lblNum5.Text.Trim(), out num5) && _page.CurrentPage > num5)
            {
                SetLblNumValue((_page.CurrentPage - 4).ToString(), (_page.CurrentPage - 3).ToString(), (_page.CurrentPage - 2).ToString(), (_page.CurrentPage - 1).ToString(), _page.CurrentPage.ToString());
            }
        }
    }
}
