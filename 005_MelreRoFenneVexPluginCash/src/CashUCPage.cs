/*
 * Drives a pager strip of five numbered labels plus first, previous, next and last labels, and
 * reports the chosen page back through a callback. InitEvent has to run first: it wires the label
 * clicks and stores the GetDataList callback. ShowControl has to run before any click, because it
 * stores the Page that the click handlers read and change. ShowControl fills in the total count,
 * lays out the numbers, highlights the label that matches the current page and disables the
 * navigation labels that would leave the page range. Between calls the numbered labels keep their
 * own state, since SetFormLblText only rewrites them on the first or last page and the previous
 * and next handlers shift them in place.
 */
using System;
using System.Windows.Forms;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Common.Enum;
using System.Drawing;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Module.MobilePay.Application;
using MelreRo.FenneVex.Module.MobilePay.Domain.Model;


namespace MelreRo.FenneVex.Plugin.Cash
{
    public partial class CashUCPage : UserControl
    {
        public CashUCPage()
        {
            InitializeComponent();

        }
        /// <summary>
        /// 初始化事件
        /// </summary>
        /// <param name="getDataList"></param>
        public void InitEvent(GetDataList getDataList)
        {
            // Each call adds another subscription, so calling InitEvent twice makes each click run
            // its handler twice and ask for data twice.
            lblPre.Click += new EventHandler(lblPageNumClick);
            lblNext.Click += new EventHandler(lblPageNumClick);
            lblFirst.Click += new EventHandler(lblPageNumClick);
            lblLast.Click += new EventHandler(lblPageNumClick);

            // The numbered labels share lblNumClick, which takes the target page from the label's
            // text, not its Tag, because the previous and next shifts change the text and leave
            // the Tag alone.
            lblNum1.Click += new EventHandler(lblNumClick);
            lblNum2.Click += new EventHandler(lblNumClick);
            lblNum3.Click += new EventHandler(lblNumClick);
            lblNum4.Click += new EventHandler(lblNumClick);
            lblNum5.Click += new EventHandler(lblNumClick);

            // The click handlers call this delegate with no null check, so a click before
            // InitEvent throws.
            _getDataList = getDataList;
        }

        /// <summary>
        /// 控制控件的展示
        /// </summary>
        /// <param name="page"></param>
        public void ShowControl(Page page)
        {
            // Kept for the click handlers, which read CurrentPage and the page size from it and
            // set CurrentPage on it.
            _page = page;
            int pageCount = GetPageCount(page);
            lblPageTotalCount.Text = page.DataCount.ToString();


            // All four navigation labels are enabled first because the checks below only ever
            // disable them; without this reset, a label disabled on an earlier page would stay
            // disabled. The text is written before the highlight because SetLblPageNumsSta reads
            // the label text that SetFormLblText writes.
            setFormEnabled();
            SetFormLblText(page);
            SetLblPageNumsSta(page);

            // With no data or a single page, for example 8 rows at 10 per page, there is nowhere
            // to move, so all four are disabled.
            if (pageCount <= 1)
            {
                lblFirst.Enabled = false;
                lblPre.Enabled = false;
                lblNext.Enabled = false;
                lblLast.Enabled = false;
                return;
            }

            // On page 1 of several, only first and previous are disabled, and the early return
            // leaves next and last enabled.
            if (page.CurrentPage == 1)
            {
                lblFirst.Enabled = false;
                lblPre.Enabled = false;
                return;
            }

            // On the last page only next and last are disabled; any page strictly between the
            // first and last keeps all four enabled.
            if (page.CurrentPage == pageCount)
            {
                lblNext.Enabled = false;
                lblLast.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// 获取页数
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public int GetPageCount(Page page)
        {
            // A page size of zero yields 0 pages instead of dividing by zero, and ShowControl then
            // treats it like a single page.
            if (page.PageSize == 0)
                return 0;

            // This is ceiling division: 23 rows at 10 per page give 23 / 10 = 2 with remainder 3,
            // so 3 pages, while 20 rows give exactly 2.
            int pageCount = page.DataCount % page.PageSize == 0 ? page.DataCount / page.PageSize : (page.DataCount / page.PageSize) + 1;

            return pageCount;
        }

        /// <summary>
        /// 重新设定相关文字
        /// </summary>
        /// <param name="page"></param>
        public void SetCtrSetText(Page page)
        {
            // Resets the passed Page as well as the labels, leaving the strip blank with all
            // navigation disabled until the next ShowControl.
            page.DataCount = 0;
            page.CurrentPage = 1;
            lblNum1.Text = lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
            lblFirst.Enabled = lblLast.Enabled = lblPre.Enabled = lblNext.Enabled = false;
        }

        /// <summary>
        /// 设置Enabled 值
        /// </summary>
        private void setFormEnabled()
        {
            lblFirst.Enabled = true;
            lblPre.Enabled = true;
            lblNext.Enabled = true;
            lblLast.Enabled = true;
        }

        /// <summary>
        /// 给相关Lbl文本控件赋值
        /// </summary>
        /// <param name="page"></param>
        private void SetFormLblText(Page page)
        {
            // Only two cases rewrite the numbers: the first page, and the last page when there are
            // more than five; on any other page the labels keep what earlier calls or the previous
            // and next shifts put there.
            int pageCount = GetPageCount(page);

            if (page.CurrentPage == 1)
            {
                switch (pageCount)
                {
                    // Zero pages blanks every number.
                    case 0:
                        lblNum1.Text = lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        return;
                    // From one to five pages, exactly that many numbers are listed and the
                    // remaining labels are blanked.
                    case 1:
                        lblNum1.Text = "1";
                        lblNum2.Text = lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        return;
                    case 2:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = lblNum4.Text = lblNum5.Text = string.Empty;
                        return;
                    case 3:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = lblNum5.Text = string.Empty;
                        return;
                    case 4:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = "4";
                        lblNum5.Text = string.Empty;
                        return;
                    case 5:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "3";
                        lblNum4.Text = "4";
                        lblNum5.Text = "5";
                        return;
                    // More than five pages gives the gapped layout, for example 1 2 ... 9 10 for
                    // 10 pages; the "..." text is what the shifts and the number click test for.
                    default:
                        lblNum1.Text = "1";
                        lblNum2.Text = "2";
                        lblNum3.Text = "...";
                        lblNum4.Text = (pageCount - 1).ToString();
                        lblNum5.Text = pageCount.ToString();
                        return;
                }
            }

            // On the last of more than five pages the last five are listed, for example page 10 of
            // 10 shows 6 7 8 9 10.
            if (page.CurrentPage == pageCount && pageCount > 5)
            {
                lblNum1.Text = (page.CurrentPage - 4).ToString();
                lblNum2.Text = (page.CurrentPage - 3).ToString();
                lblNum3.Text = (page.CurrentPage - 2).ToString();
                lblNum4.Text = (page.CurrentPage - 1).ToString();
                lblNum5.Text = page.CurrentPage.ToString();
            }
        }

        /// <summary>
        /// 刷新页数的状态
        /// </summary>
        /// <param name="page"></param>
        private void SetLblPageNumsSta(Page page)
        {
            // TryParse leaves 0 for a blank label or "...", so those labels never match a current
            // page of 1 or more.
            int currentNum1;
            int.TryParse(lblNum1.Text.Trim(), out currentNum1);
            int currentNum2;
            int.TryParse(lblNum2.Text.Trim(), out currentNum2);
            int currentNum3;
            int.TryParse(lblNum3.Text.Trim(), out currentNum3);
            int currentNum4;
            int.TryParse(lblNum4.Text.Trim(), out currentNum4);
            int currentNum5;
            int.TryParse(lblNum5.Text.Trim(), out currentNum5);

            // The first label whose number equals CurrentPage gets the highlight colours and the
            // other four are reset; if no label matches, the colours are left as they were.
            if (page.CurrentPage == currentNum1)
            {
                lblNum1.BackColor = Color.FromArgb(11, 148, 0);
                lblNum1.ForeColor = SystemColors.Control;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                return;
            }

            if (page.CurrentPage == currentNum2)
            {
                lblNum2.BackColor = Color.FromArgb(11, 148, 0);
                lblNum2.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum1.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
                return;
            }

            if (page.CurrentPage == currentNum3)
            {
                lblNum3.BackColor = Color.FromArgb(11, 148, 0);
                lblNum3.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum1.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control; ;
                return;
            }

            if (page.CurrentPage == currentNum4)
            {
                lblNum4.BackColor = Color.FromArgb(11, 148, 0);
                lblNum4.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum1.BackColor = lblNum5.BackColor = SystemColors.Control;
                return;
            }

            if (page.CurrentPage == currentNum5)
            {
                lblNum5.BackColor = Color.FromArgb(11, 148, 0);
                lblNum5.ForeColor = SystemColors.Control;
                lblNum1.ForeColor = lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum1.BackColor = SystemColors.Control;
                return;
            }
        }

        /// <summary>
        /// 设置分页显示数值（上一页）
        /// </summary>
        /// <param name="page"></param>
        private void SetPageNumP(Page page)
        {
            // Runs after the callback for the previous page and reads CurrentPage as the page
            // holds it then; the numbers shift only when that page has dropped below the first
            // number shown.
            int currentNum1 = 0;
            int.TryParse(lblNum1.Text.Trim(), out currentNum1);

            if (page.CurrentPage < currentNum1)
            {
                // In the gapped layout only the two leading numbers shift, for example 3 4 ... 9
                // 10 with page 2 becomes 2 3 ... 9 10, and the "..." and the tail stay fixed.
                if (lblNum3.Text == "...")
                {
                    lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : string.Empty;
                    lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : string.Empty;
                    return;
                }

                // Otherwise every number steps down by one, for example 6 7 8 9 10 with page 5
                // becomes 5 6 7 8 9; blank labels stay blank.
                lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (int.Parse(lblNum1.Text) - 1).ToString() : string.Empty;
                lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (int.Parse(lblNum2.Text) - 1).ToString() : string.Empty;
                lblNum3.Text = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (int.Parse(lblNum3.Text) - 1).ToString() : string.Empty;
                lblNum4.Text = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (int.Parse(lblNum4.Text) - 1).ToString() : string.Empty;
                lblNum5.Text = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (int.Parse(lblNum5.Text) - 1).ToString() : string.Empty;
            }
        }

        /// <summary>
        /// 设置分页显示数值（下一页）
        /// </summary>
        /// <param name="page"></param>
        private void SetPageNumNext(Page page)
        {
            // Taken from the page as it stands after the callback, just like the current page
            // below.
            var pageCount = GetPageCount(page);
            // The host has already moved to the next page, so this is the page that Next left.
            var currentPage = page.CurrentPage - 1;

            // When Next leaves the page five before the last, the last five pages are shown. For
            // example, page 5 to 6 of 10 gives 6 to 10, and the first of them is highlighted.
            if ((pageCount - 5) == currentPage)
            {
                lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (currentPage + 1).ToString() : string.Empty;
                lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (currentPage + 2).ToString() : string.Empty;
                lblNum3.Text = !string.IsNullOrWhiteSpace(lblNum3.Text.Trim()) ? (currentPage + 3).ToString() : string.Empty;
                lblNum4.Text = !string.IsNullOrWhiteSpace(lblNum4.Text.Trim()) ? (currentPage + 4).ToString() : string.Empty;
                lblNum5.Text = !string.IsNullOrWhiteSpace(lblNum5.Text.Trim()) ? (currentPage + 5).ToString() : string.Empty;

                // lblNum1 was just set to currentPage + 1, so for any non-blank first label this
                // check holds and the first label is highlighted.
                if ((currentPage + 1) == int.Parse(lblNum1.Text))
                {
                    lblNum1.BackColor = Color.FromArgb(11, 148, 0);
                    lblNum1.ForeColor = SystemColors.Control;
                    lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                    lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control; ;
                    return;
                }
                return;
            }

            // In the "..." layout the first two numbers slide forward only once Next leaves the
            // second number. For example, 1 2 ... 9 10, Next from page 2 to 3, becomes 3 4 ... 9 10.
            if (lblNum3.Text == "...")
            {
                // Leaving page 1 while 1 2 ... is shown gives currentPage 1, which is below the 2
                // already on screen, so the numbers stay put.
                if (currentPage < int.Parse(lblNum2.Text))
                {
                    return;
                }


                lblNum1.Text = !string.IsNullOrWhiteSpace(lblNum1.Text.Trim()) ? (currentPage + 1).ToString() : string.Empty;
                lblNum2.Text = !string.IsNullOrWhiteSpace(lblNum2.Text.Trim()) ? (currentPage + 2).ToString() : string.Empty;

                lblNum1.BackColor = Color.FromArgb(11, 148, 0);
                lblNum1.ForeColor = SystemColors.Control;
                lblNum2.ForeColor = lblNum3.ForeColor = lblNum4.ForeColor = lblNum5.ForeColor = SystemColors.ActiveCaptionText;
                lblNum2.BackColor = lblNum3.BackColor = lblNum4.BackColor = lblNum5.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// 按页码数字展示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblNumClick(object sender, EventArgs e)
        {
            var label = sender as Label;
            if (label == null)
                return;
            // The "..." placeholder and a blank number are not pages and are ignored.
            if (label.Text == "..." || label.Text == string.Empty)
                return;
            // At this point the text is a page number, since the placeholders returned above.
            var page = Convert.ToInt32(label.Text);
            // Clicking the page that is already current does not ask for data again.
            if (_page.CurrentPage == page)
                return;
            // CurrentPage is set here before the callback, unlike lblPageNumClick, which passes
            // the target page without setting it.
            _page.CurrentPage = int.Parse(label.Text);

            // Only the page number is passed, so isResetCtr keeps its default of false.
            _getDataList(page);

        }

        /// <summary>
        /// 按首页、上一页、下一页、尾页跳转
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblPageNumClick(object sender, EventArgs e)
        {
            // Computed before the callback from the page as ShowControl last stored it; the
            // last-page action uses it as its target.
            var pageCount = GetPageCount(_page);

            //首页/上一页/下一页/尾页
            var lbl = sender as Label;
            // The Tag values set in the designer pick the action: 1 first, 2 previous, 3 next, 4
            // last; a label whose tag is not a number throws here.
            switch (int.Parse(lbl.Tag.ToString()))
            {
                case 1://首页
                    _getDataList(1);
                    break;
                case 2://上一页
                    // The page is not checked against 1 here; ShowControl disables previous on
                    // page 1 and next on the last page, and a disabled label raises no Click.
                    _getDataList(_page.CurrentPage - 1);
                    // The number shift runs after the callback, so it sees whatever CurrentPage
                    // the callback left on the page.
                    SetPageNumP(_page);
                    break;
                case 3://下一页
                    _getDataList(_page.CurrentPage + 1);
                    SetPageNumNext(_page);
                    break;
                case 4://尾页
                    _getDataList(pageCount);
                    break;
            }
        }
    }
}
