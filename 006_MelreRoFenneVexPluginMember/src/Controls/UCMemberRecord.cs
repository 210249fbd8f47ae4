/*
 * Displays member consumption, recharge and score records in one paged list, switching between the
 * three kinds with tab labels whose Tag strings ("consumeRecord", "rechRecord", "scoRecord") act
 * as the keys in every switch in the class. Loading starts from the control's Load event.
 * GetDataList fetches a page from IMemberService on a background task, then hands binding back to
 * the UI thread through InvokeAction. The fields _currentNavigateName, _keyWord and _page are the
 * query state every fetch reads, and the same _page object is given to the pager. Double-clicking
 * a row shows its details in a message box, and the right-click menu prints a voucher for
 * consumption and recharge rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    public partial class UCMemberRecord : UserControl
    {
        #region 启动

        private IMemberService _memberService;
        private IAppContext _appContext;
        /// <summary>
        /// Invoked by the back label and by the Escape key; when nothing is assigned, going back
        /// does nothing.
        /// </summary>
        public Action ResultAction;
        /// <summary>
        /// Page size 12 here; InitData assigns this object to ucPager.Page, replacing the
        /// designer's page of size 14, so the pager and every service call share this one instance.
        /// </summary>
        private Page _page = new Page() { CurrentPage = 1, PageSize = 12 };
        private string _keyWord = string.Empty;
        /// <summary>
        /// Starts on the consumption tab, matching the designer, which colors lblConsume green and
        /// leaves only pnlLvEHeader visible.
        /// </summary>
        private string _currentNavigateName = "consumeRecord";
        /// <summary>
        /// True only from InitData until the next BindCtrSource call, which reads it to keep focus
        /// in the keyword box after the first load and then clears it.
        /// </summary>
        private bool _isFirst = false;
        public UCMemberRecord(IAppContext appContext, IMemberService memberService)
        {
            // InitializeComponent must run first because InitStyle and InitEvent set properties
            // and handlers on the designer's controls; no data is fetched until the Load event.
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            InitStyle();
            InitEvent();
        }

        private void InitData()
        {
            // The keyword box gets focus and _isFirst is raised before the first fetch, so the
            // first bind leaves the focus there instead of moving it to the list.
            tbKeyWord.Focus();
            _isFirst = true;
            //设置表单的名称
            SetFormTitleInfo(_currentNavigateName);
            //设置消费记录默认列表
            GetDataList(_currentNavigateName);
            //加载分页
            ucPager.Page = _page;
            // The page-change handler is attached here, inside InitData, which runs from the Load
            // event; it refetches the current tab with the stored keyword and the shared _page.
            ucPager.OnPageChanged += (o, args) =>
            {
                GetDataList(_currentNavigateName);
            };
        }

        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitStyle()
        {
            //设置样式
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // Colors and icons are set in code rather than in the designer; the search label
            // shares the back label's white text.
            lblBackBtn.BackColor = Color.FromArgb(40, 45, 29);
            lblBackBtn.ForeColor = lblSearch.ForeColor = Color.White;
            lblSyncData.Image = ImagesContainer.GetImage("icon_refresh.png");
            lblSearch.BackColor = Color.FromArgb(50, 150, 28);
            picSearch.BackgroundImage = ImagesContainer.GetImage("icon_search.png");
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Load is the entry point for the first data fetch, through MemberRegisterFrm_Load and
            // InitData.
            Load += MemberRegisterFrm_Load;
            pnlHeaderContent.Paint += pnlHeaderContent_Paint;
            lblBackBtn.Click += lblBackBtn_Click;
            //查询
            lblSearch.Click += (sender, args) =>
            {
                // Search is blocked only when the rule list holds key 10 with Value 0. A null or
                // empty rule list, or one without key 10, lets the search through. Refresh and
                // paging skip this check.
                List<UserPowerInfo> ruleList = GlobalCacheService.Instance.Session.Rule_list;
                if (ruleList != null && ruleList.Count > 0)
                {
                    UserPowerInfo visble = ruleList.FirstOrDefault(t => t.Key == 10);
                    if (visble != null && visble.Value == 0)
                    {
                        MessageBox.Show("提示：您还有未拥有改权限功能，请联系客服！", "提示");
                        return;
                    }
                }
                lblSearch_Click(sender, args);
            };
            //刷新
            lblSyncData.Click += (sender, args) => { GetDataList(_currentNavigateName); };
            //详情
            lvList.DoubleClick += DetailClick;
            // A right-click opens the print menu, but only when a row is selected.
            lvList.MouseClick += LvList_MouseClick;
            TMSPrintRecord.Click += TMSPrintRecord_Click;
            // All three tab labels share one handler, which tells them apart by their Tag strings.
            lblConsume.Click += NavigateMenu;
            lblRecharge.Click += NavigateMenu;
            lblScore.Click += NavigateMenu;
        }

        private void LvList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ListView lv = (ListView)sender;
                ListView.SelectedIndexCollection lvSic = lv.SelectedIndices;
                if (lvSic.Count == 0) return;
                // The menu opens at the screen cursor position, not at a point relative to the
                // list.
                cmsRightCatalog.Show(Cursor.Position);
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// 导航菜单栏
        /// </summary>
        private void NavigateMenu(object sender, EventArgs e)
        {
            // The Tag is the tab key used by every switch; clicking the tab that is already active
            // returns early, so the list is not fetched again.
            string currentNavigateName = ((Control)sender).Tag.ToString();
            if (_currentNavigateName == currentNavigateName) return;
            _currentNavigateName = currentNavigateName;
            //修改导航样式
            NavigateStyle(_currentNavigateName);
            //说装载内容
            NavigateContent(_currentNavigateName);
        }

        //装载内容
        private void NavigateContent(string currentNavigateName)
        {
            //清空记录表单
            SetLivewClear();
            //加载记录表单
            GetDataList(currentNavigateName);
            //设置表单名称
            SetFormTitleInfo(currentNavigateName);
        }

        //导航样式
        private void NavigateStyle(string currentNavigateName)
        {
            // ctr.Tag.ToString() is called on each child, so every control in plNavigate needs a
            // Tag; the three labels there all have one. The chosen tab turns green and the others
            // gray, with the same font for both.
            foreach (Control ctr in plNavigate.Controls)
            {
                if (ctr.Tag.ToString() == currentNavigateName)
                {
                    ctr.BackColor = Color.FromArgb(57, 171, 35);
                    ctr.Font = new Font("Microsoft YaHei", 11F);
                }
                else
                {
                    ctr.BackColor = Color.Gray;
                    ctr.Font = new Font("Microsoft YaHei", 11F);
                }
            }
        }


        /// <summary>
        /// 装载记录
        /// </summary>
        private void GetDataList(string currentNavigateName)
        {
            // Shows the loading label over the list and disables the pager panel, since pageShow
            // defaults to false, until the fetch finishes.
            SetMaskLayerVisible(true);
            // The service call runs off the UI thread, and every control access after it goes
            // through InvokeAction. A faulted task is observed by the chained ContinueWith calls.
            Task.Factory.StartNew(() =>
            {
                ResultModel<MemberRecordInfo> rspModel = new ResultModel<MemberRecordInfo>();
                // The tab key passed in, not the field, picks the service call and the columns, so
                // a fetch keeps the tab it started with. All three calls read the same _keyWord
                // and _page.
                switch (currentNavigateName)
                {
                    //消费记录
                    case "consumeRecord":
                        rspModel = _memberService.GetMemberExpenseLog(_keyWord, _page);
                        break;
                    //储值记录
                    case "rechRecord":
                        rspModel = _memberService.GetMemberRechargeLog(_keyWord, _page);
                        break;
                    //积分记录
                    case "scoRecord":
                        rspModel = _memberService.GetMemberScoreLog(_keyWord, _page);
                        break;
                }
                // On a failed result the list is cleared and the service message is shown.
                // SetLivewClear leaves the mask hidden and the pager disabled.
                if (rspModel.Result != ResultCode.Success)
                {
                    InvokeAction(() =>
                    {
                        //清空数据
                        SetLivewClear();
                        MessageBox.Show(rspModel.Message, "提示");
                    });
                    return;
                }
                //数据为空
                if (rspModel.Data.List == null || rspModel.Data.List.Count == 0)
                {
                    // An empty page is cleared the same way, but without a message.
                    InvokeAction(SetLivewClear);
                    return;
                }
                InvokeAction(() =>
                {
                    try
                    {
                        //显示数据
                        BindCtrSource(rspModel.Data.List, currentNavigateName);
                        //绑定分页
                        ucPager.DrawControl(false);
                        // Only a fully successful bind enables the pager panel again; if binding
                        // throws, the mask is hidden but the pager stays disabled.
                        SetMaskLayerVisible(false, true);
                    }
                    catch (Exception)
                    {
                        //绑定分页
                        ucPager.DrawControl(false);
                        SetMaskLayerVisible(false);
                    }
                });
            }).ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => { t.Dispose(); });
        }

        //绑定ListView数据源
        private void BindCtrSource(IEnumerable<MemberRecordItem> list, string currentNavName)
        {
            // 删除左边图标图片，调整高度
            var oldImageList = lvList.SmallImageList;
            // In a Details view the row height follows the small image size, so a 1×25 image list
            // makes every row 25 pixels tall with no visible icon. The old list is disposed only
            // after it has been replaced.
            lvList.SmallImageList = new System.Windows.Forms.ImageList();
            if (oldImageList != null) oldImageList.Dispose();
            lvList.SmallImageList.ImageSize = new System.Drawing.Size(1, 25);
            //列表为空的判断
            if (list == null)
            {
                SetLivewClear();
                return;
            }
            // Built-in headers are turned off below. The label panels from the designer act as
            // headers, and each data column takes the width of its matching label, so the columns
            // line up under them.
            lvList.Visible = true;
            //网格线
            lvList.GridLines = false;
            //是否可多行选择
            lvList.FullRowSelect = true;
            //视图 行列模式
            lvList.View = System.Windows.Forms.View.Details;
            lvList.Scrollable = true;
            //多选
            lvList.MultiSelect = false;
            //头部格式 无头部
            lvList.HeaderStyle = ColumnHeaderStyle.None;
            //清除
            lvList.Columns.Clear();

            //隐藏表ID
            lvList.Columns.Add("编号ID", 0, HorizontalAlignment.Center);
            // Layout is a 0-width ID column, then the tab's visible columns, then a 0-width note
            // column: consumption gives 1+9+1 = 11 columns, recharge 10 and score 9. The item
            // switch below must add cells in the same order.
            switch (currentNavName)
            {
                case "consumeRecord":
                    lvList.Columns.Add("会员卡号", lblCNumHand.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("会员名称", lblNameHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("消费金额", lblExpenseHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("优惠金额", lblActualExpenseHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("支付方式", lblPaymentHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("账户余额", lblOtherMoneyHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("获得积分", lblScoreHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("类型", lblPayTypeHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("日期", lblDateHead.Width, HorizontalAlignment.Center);
                    break;
                //储值记录
                case "rechRecord":
                    lvList.Columns.Add("会员卡号", lblRMemNumHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("会员名称", lblRNameHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("存储金额", lblRMoneyHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("赠送金额", lblRSendMoneyHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("赠送积分", lblRSendScoreHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("基本余额", lblROtherMoneyHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("赠送余额", lblRSendOtherMoneyHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("日期", lblRDateHead.Width, HorizontalAlignment.Center);
                    break;
                case "scoRecord":
                    lvList.Columns.Add("会员卡号", lblSNumHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("会员名称", lblSNameHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("积分变化", lblSScoreChangeHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("剩余积分", lblSOtherScoreHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("类型", lblSTypeHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("授予理由", lblSResonHead.Width, HorizontalAlignment.Center);
                    lvList.Columns.Add("日期", lblSDateHead.Width, HorizontalAlignment.Center);
                    break;
            }
            // Hidden note column; it receives parm.Info for every row.
            lvList.Columns.Add("备注", 0, HorizontalAlignment.Center);
            lvList.BeginUpdate();
            //清空原数据
            lvList.Items.Clear();
            if (list.Any())
            {
                var x = 0;
                foreach (var parm in list)
                {
                    var listItem = new ListViewItem();
                    // Text fills the hidden ID column, and Tag keeps the whole record, which
                    // DetailClick and TMSPrintRecord_Click read back.
                    listItem.Text = parm.Id.ToString();
                    listItem.Tag = parm;
                    switch (currentNavName)
                    {
                        case "consumeRecord":
                            listItem.SubItems.Add(parm.CardNum);
                            listItem.SubItems.Add(parm.Truename);
                            listItem.SubItems.Add(parm.Expense.ToString());
                            listItem.SubItems.Add(parm.Actualexpense.ToString());
                            listItem.SubItems.Add(GetPayment(parm.Payby));
                            listItem.SubItems.Add(parm.Leftmoney.ToString());
                            listItem.SubItems.Add(parm.Score.ToString());
                            // Type is turned into an int before the lookup, so a non-numeric Type
                            // would throw inside Convert.ToInt32.
                            listItem.SubItems.Add(GetConsumptionType(Convert.ToInt32(parm.Type)));
                            break;
                        case "rechRecord":
                            listItem.SubItems.Add(parm.CardNum);
                            listItem.SubItems.Add(parm.Truename);
                            listItem.SubItems.Add(parm.Realmoneyin.ToString());
                            listItem.SubItems.Add(parm.Freemoneyin.ToString());
                            listItem.SubItems.Add(parm.Freescorein.ToString());
                            listItem.SubItems.Add(parm.Leftmoney.ToString());
                            listItem.SubItems.Add(parm.Leftfreemoney.ToString());
                            break;
                        case "scoRecord":
                            listItem.SubItems.Add(parm.CardNum);
                            listItem.SubItems.Add(parm.Truename);
                            listItem.SubItems.Add(parm.Change.ToString());
                            listItem.SubItems.Add(parm.Leftscore.ToString());
                            listItem.SubItems.Add(parm.Type);
                            listItem.SubItems.Add(parm.Reason);
                            break;
                    }
                    // Date and note are added after the switch for every tab, filling the last
                    // visible date column and the hidden note column. For a consumption row that
                    // is text + 7 cells + date + note = 10 cells against 11 columns, so its date
                    // lands under "类型" — the type column, and the date column stays empty.
                    // Recharge (10) and score (9) match their column counts exactly.
                    listItem.SubItems.Add(Common.Utils.ConvertTimeToString(parm.Time.ToString()));
                    listItem.SubItems.Add(parm.Info);

                    // Rows 0, 2, 4 and so on get a light gray background; odd rows keep the
                    // default.
                    if (x % 2 == 0)
                    {
                        listItem.BackColor = Color.FromArgb(249, 249, 249);
                    }

                    x++;
                    // The pause below runs on the UI thread inside BeginUpdate, so a 12-row page
                    // adds about 60 ms before the list is redrawn.
                    lvList.Items.Add(listItem);
                    //每项话费5毫秒
                    System.Threading.Thread.Sleep(5);
                }
            }
            lvList.EndUpdate();

            // The first bind after Load leaves focus in the keyword box; later binds move it to
            // the list.
            if (!_isFirst) lvList.Focus();
            else tbKeyWord.Focus();
            _isFirst = false;
            //选择第一行，且不能使用listItem[0].Font = new Font(item.Font, FontStyle.Underline);
            lvList.Items[0].Selected = true;
        }

        /// <summary>
        /// 清空表格数据
        /// </summary>
        private void SetLivewClear()
        {
            // Resets the pager, hides the mask and keeps the pager panel disabled. ListView.Clear
            // removes columns as well as items, so BindCtrSource rebuilds the columns each time.
            ucPager.SetPageWhereInit();
            SetMaskLayerVisible();
            //清空数据
            lvList.Clear();
        }

        //获取被选中的项
        private ListViewItem GetCurrentListSelectRow()
        {
            var lv = lvList;
            ListView.SelectedIndexCollection lvSic = lv.SelectedIndices;
            // A row is returned only when exactly one is selected; with MultiSelect off, that is
            // the single selected row, and otherwise the result is null.
            if (lvSic.Count == 1 && lv.Items.Count >= lvSic[0])
            {
                return lv.Items[lvSic[0]];
            }
            return null;
        }

        //列表双击事件
        private void DetailClick(object sender, EventArgs e)
        {
            ListViewItem listItem = GetCurrentListSelectRow();
            if (listItem == null) return;
            StringBuilder strInfo = new StringBuilder();
            // The Tag was set in BindCtrSource, so it holds the row's record.
            MemberRecordItem memberRecord = listItem.Tag as MemberRecordItem;
            // Date and name come first, the tab's own fields follow and the note comes last, each
            // line ending in CRLF for the message box.
            strInfo.AppendFormat("日期：{0}\r\n", Common.Utils.ConvertTimeToString(memberRecord.Time));
            strInfo.AppendFormat("会员名称：{0}\r\n", memberRecord.Truename);
            // Branches on the current tab field, not on anything stored in the record.
            switch (_currentNavigateName)
            {
                case "consumeRecord":
                    strInfo.AppendFormat("消费金额：{0}\r\n", memberRecord.Expense);
                    strInfo.AppendFormat("优惠金额：{0}\r\n", memberRecord.Actualexpense);
                    strInfo.AppendFormat("支付方式：{0}\r\n", GetPayment(memberRecord.Payby));
                    // Consumption details also show how much was taken from the base and gift
                    // accounts, which have no list column.
                    strInfo.AppendFormat("消耗基本账户：{0}\r\n", memberRecord.Costmoney);
                    strInfo.AppendFormat("消耗赠送账户：{0}\r\n", memberRecord.Costfreemoney);
                    strInfo.AppendFormat("基本账户余额：{0}\r\n", memberRecord.Leftmoney);
                    strInfo.AppendFormat("赠送账户余额：{0}\r\n", memberRecord.Leftfreemoney);
                    strInfo.AppendFormat("获得积分：{0}\r\n", memberRecord.Score);
                    strInfo.AppendFormat("类型：{0}\r\n", GetConsumptionType(Convert.ToInt32(memberRecord.Type)));
                    break;
                case "rechRecord":
                    // Recharge details add the rule title, which is not among the list columns.
                    strInfo.AppendFormat("储值规则：{0}\r\n", memberRecord.Title);
                    strInfo.AppendFormat("储值金额：{0}\r\n", memberRecord.Realmoneyin);
                    strInfo.AppendFormat("赠送金额：{0}\r\n", memberRecord.Freemoneyin);
                    strInfo.AppendFormat("赠送积分：{0}\r\n", memberRecord.Freescorein);
                    strInfo.AppendFormat("基本账户余额：{0}\r\n", memberRecord.Leftmoney);
                    strInfo.AppendFormat("赠送账户余额：{0}\r\n", memberRecord.Leftfreemoney);
                    break;
                case "scoRecord":
                    strInfo.AppendFormat("授予理由：{0}\r\n", memberRecord.Reason);
                    strInfo.AppendFormat("积分变化：{0}\r\n", memberRecord.Change);
                    strInfo.AppendFormat("剩余积分:{0}\r\n", memberRecord.Leftscore);
                    strInfo.AppendFormat("类型：{0}\r\n", memberRecord.Type);
                    break;
            }
            strInfo.AppendFormat("备注：{0}\r\n", memberRecord.Info);
            MessageBox.Show(strInfo.ToString(), "订单详细");
        }

        private void MemberRegisterFrm_Load(object sender, EventArgs e)
        {
            // InitData runs each time Load fires.
            InitData();
        }

        private void lblSearch_Click(object sender, EventArgs e)
        {
            // The keyword is stored only here. Refresh, paging and tab switches reuse the last
            // searched keyword, not whatever is in the box.
            SetSearchWhereInfo(tbKeyWord.Text.Trim());
            // The pager is reset through SetPageWhereInit before the fetch, so a new search does
            // not keep the old page position.
            ucPager.SetPageWhereInit();
            GetDataList(_currentNavigateName);
        }

        private void lblBackBtn_Click(object sender, EventArgs e)
        {
            if (ResultAction != null) ResultAction();
        }


        private void pnlHeaderContent_Paint(object sender, PaintEventArgs e)
        {
            var highLightBorderColor = Color.FromArgb(220, 220, 220);
            var normalBorderColor = Color.Transparent;
            // Only the bottom edge gets a 1-pixel light gray line; the other three edges have
            // width 0 and a transparent color.
            ControlPaint.DrawBorder(e.Graphics, pnlHeaderContent.ClientRectangle,
                normalBorderColor, 0, ButtonBorderStyle.Solid,
                normalBorderColor, 0, ButtonBorderStyle.Solid,
                normalBorderColor, 0, ButtonBorderStyle.Solid,
                highLightBorderColor, 1, ButtonBorderStyle.Solid);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                // Escape acts like the back label, passing a null sender and args, which
                // lblBackBtn_Click does not read.
                lblBackBtn_Click(null, null);
                return true;
            }
            if (keyData == Keys.Return)
            {
                // Enter is consumed and does nothing, so it does not reach the focused control;
                // searching needs a click on the search label.
                return true;
            }
            return false;
        } //键盘事件
        #endregion

        #region 业务方法

        /// <summary>
        /// 设置查询条件
        /// </summary>
        private void SetSearchWhereInfo(string keyWord = "")
        {
            // With the default empty string, the next fetch runs with no keyword.
            _keyWord = keyWord;
        }

        /// <summary>
        /// 设置表单的名称
        /// </summary>
        private void SetFormTitleInfo(string currentNavName)
        {
            // Despite the name, this only decides which header panel is visible, one per tab; an
            // unknown key changes nothing.
            switch (currentNavName)
            {
                case "consumeRecord":
                    SetListHeadVisble(true);
                    break;
                case "rechRecord":
                    SetListHeadVisble(false, true);
                    break;
                case "scoRecord":
                    SetListHeadVisble(false, false, true);
                    break;
            }
        }

        /// <summary>
        /// 设置隐藏可显示表单
        /// </summary>
        private void SetListHeadVisble(bool consumption = false, bool recharge = false, bool score = false)
        {
            pnlLvEHeader.Visible = consumption;
            pnlLvRHeader.Visible = recharge;
            pnlLvSHeader.Visible = score;
        }

        /// <summary>
        /// 设置遮罩层显示
        /// </summary>
        /// <param name="maskLayerShow">遮罩层Label</param>
        /// <param name="pageShow">分页panel</param>
        private void SetMaskLayerVisible(bool maskLayerShow = false, bool pageShow = false)
        {
            // With no arguments it hides the mask and disables the pager; (true) shows the mask
            // and disables the pager; (false, true) hides the mask and enables the pager.
            lblMaskLayer.Visible = maskLayerShow;
            pnlPage.Enabled = pageShow;
        }

        /// <summary>
        /// 获取支付方式
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private string GetPayment(object sender)
        {
            var result = string.Empty;
            // Null or empty text gives an empty string; anything else goes through
            // Convert.ToInt32, so non-numeric text throws a FormatException.
            if (sender == null || string.IsNullOrEmpty(sender.ToString())) return result;
            // Only Cash and ValueCard have labels; any other code returns an empty string.
            switch (Convert.ToInt32(sender))
            {
                //线下票据
                case (int)PaymentEnum.Cash:
                    result = "线下支付";
                    break;
                //储值卡
                case (int)PaymentEnum.ValueCard:
                    result = "储值支付";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取消费记录类型
        /// </summary>
        /// <param name="sender"></param>
        /// <returns></returns>
        private string GetConsumptionType(object sender)
        {
            var result = string.Empty;
            if (sender == null || string.IsNullOrEmpty(sender.ToString())) return result;
            switch (Convert.ToInt32(sender))
            {
                //线下消费
                case (int)MemberTransTypeEnum.OffLine:
                    result = "线下消费";
                    break;
                //在线卡商城
                case (int)MemberTransTypeEnum.Online:
                    result = "在线商城";
                    break;
                //卡在线商城
                case (int)MemberTransTypeEnum.OffOn:
                    result = "在线商城";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 滞后
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // BeginInvoke queues the action on the UI thread and returns at once, so the
            // background task never waits for the binding to finish; the control's handle must
            // already exist.
            BeginInvoke(action);
        }

        #endregion

        #region 打印方法

        /// <summary>
        /// 储值打印：OrderId 订单号；CardNum 卡号；money 储值金额；mobileMoney 赠送金额；rechargeMoney 充值金额 Rule储值规则；payTime 支付时间；
        /// </summary>
        private void PrintRechargeRecord(string orderId = "", string cardNum = "", string printRuleTitle = "",
            decimal? money = 0.00M, decimal? mobileMoney = 0.00M, decimal? rechargeMoney = 0.00M, string payTime = "")
        {
            // The keys are the field names handed to PrintVoucher with the Charge type.
            var values = new Dictionary<string, string>();
            values.Add("OrderId", orderId);
            // AddTime is the print date only, while PayTime carries the record's own time.
            values.Add("AddTime", DateTime.Now.ToString("yyyy-MM-dd"));
            values.Add("PayStatus", "支付成功");
            values.Add("CardNum", cardNum);
            values.Add("Rule", string.IsNullOrWhiteSpace(printRuleTitle) ? "无" : printRuleTitle);
            values.Add("Money", money.ToString());
            values.Add("MobileMoney", mobileMoney.ToString());
            values.Add("RechargeMoney", rechargeMoney.ToString());
            // These are nullable decimals: if any of the three amounts is null the total is null,
            // and BalMoney becomes an empty string.
            var totalAmountValue = rechargeMoney + money;
            var discAmountValue = totalAmountValue + mobileMoney;
            values.Add("BalMoney", discAmountValue.ToString());
            values.Add("PayTime", payTime);
            _memberService.PrintVoucher(MemberTransTypeEnum.Charge, values);
        }

        /// <summary>
        /// 消费打印:OrderId 订单号；CardNum 卡号；payOrderAmount 支付金额；discDataInfo 折扣信息；balancePay 余额支付；cashPay 现金支付；mobilePay 微信支付；discAmount 优惠金额；payTime 支付时间；
        /// </summary>
        private void PrintPayRecord(string orderId = "", string cardNum = "", decimal? payOrderAmount = 0.00M,
            string discDataInfo = "", decimal? balancePay = 0.00M, decimal? cashPay = 0.00M, decimal? mobilePay = 0.00M,
            decimal? discAmount = 0.00M, string balMoney = "", string payTime = "")
        {
            var values = new Dictionary<string, string>();
            values.Add("OrderId", orderId);
            // Here AddTime includes the clock time, unlike the recharge voucher.
            values.Add("AddTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            values.Add("PayStatus", "支付成功");
            values.Add("CardNum", cardNum);
            values.Add("Amount", payOrderAmount.ToString());
            values.Add("DiscInfo", discDataInfo);
            values.Add("YuEAmount", balancePay.ToString());
            values.Add("Money", cashPay.ToString());
            values.Add("MobileMoney", mobilePay.ToString());
            values.Add("BalMoney", balMoney.ToString());
            values.Add("DiscAmount", discAmount.ToString());
            values.Add("PayTime", payTime);
            // Sent with the Pay type, so the service can tell this voucher from a recharge.
            _memberService.PrintVoucher(MemberTransTypeEnum.Pay, values);
        }

        private void TMSPrintRecord_Click(object sender, EventArgs e)
        {
            var listItem = GetCurrentListSelectRow();
            if (listItem == null) return;
            MemberRecordItem memberRecord = listItem.Tag as MemberRecordItem;
            // The score tab has no case, so printing from it does nothing.
            switch (_currentNavigateName)
            {
                //消费记录
                case "consumeRecord":
                    //卡号
                    var cardNum = memberRecord.CardNum;
                    //订单金额
                    var payOrderAmount = memberRecord.Expense;
                    var payType = "XF";
                    var payedMoney = memberRecord.Realmoneyin;
                    var payTime = Common.Utils.ConvertTimeToString(memberRecord.Time.ToString());

                    // The order number is a prefix plus the Id padded to six digits, so Id 42
                    // gives "XF000042". The balance, cash, mobile and discount amounts are all
                    // passed as zero, and the discount text and balance as empty strings.
                    PrintPayRecord(string.Format("{0}{1:D6}", payType, memberRecord.Id), cardNum, payOrderAmount, "", 0.00M, 0.00M, 0.00M, 0.00M, "", payTime);
                    break;
                //储值记录
                case "rechRecord":
                    // Recharge rows print with the "CZ" prefix and the record's rule title,
                    // recharge amount and gift amount.
                    var cardNum2 = memberRecord.CardNum;
                    var printRuleTitle = memberRecord.Title;
                    var payType2 = "CZ";
                    var rechargeMoney = memberRecord.Realmoneyin;
                    var mobileMoney = memberRecord.Freemoneyin;
                    var mobileScore = memberRecord.Freescorein;
                    var baseRemainAmount = memberRecord.Leftmoney;
                    var remainAmount = memberRecord.Leftfreemoney;
                    var payTime2 = Common.Utils.ConvertTimeToString(memberRecord.Time.ToString());

                    // Money is passed as 0, so the printed BalMoney is rechargeMoney plus the gift
                    // money. Example: 200 with 30 given gives 230.
                    PrintRechargeRecord(string.Format("{0}{1:D6}", payType2, memberRecord.Id), cardNum2, printRuleTitle, 0.00M, mobileMoney, rechargeMoney, payTime2);
                    break;
            }
        }

        #endregion
    }
}
