/*
 * Shows a paged grid of members with a keyword search, a strip of card-type filter labels, and
 * buttons that open record, register, detail and pay views. On Load, InitData checks a permission
 * rule, starts a background loop that reports menu codes, builds the card-type strip on a worker
 * thread and requests the first page. GetDataList queries the service off the UI thread using the
 * shared fields _page, _cardId and _keyWord, then uses InvokeAction to bind rows, open the detail
 * view for a single hit, or clear the grid. Sub-views are placed in plMaskContainer, and their
 * ResultAction calls UnloadMaskContainer, which hides the container and reloads the list. The
 * flags _isSearchLock, _cardTypeNavStatus and _isBackStatus are set by the click handlers and read
 * by the search path to decide how a result is shown.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Plugin.Member.Controls;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 会员列表
    /// </summary>
    public partial class MemberListFrm : BaseForm
    {
        /// <summary>
        /// 会员服务
        /// </summary>
        IMemberService _memberService;

        /// <summary>
        /// 应用上下文
        /// </summary>
        IAppContext _appContext;

        /// <summary>
        /// 分页对象
        /// </summary>
        Page _page = new Page
        {
            CurrentPage = 1,
            PageSize = 14
        };

        /// <summary>
        /// 是否首次进入
        /// </summary>
        bool _isFirst;

        /// <summary>
        /// 卡Id
        /// </summary>
        string _cardId = string.Empty;

        /// <summary>
        /// 关键词
        /// </summary>
        string _keyWord = string.Empty;

        /// <summary>
        /// 卡类型标签集合
        /// </summary>
        List<Label> _listCardTypeLabel = new List<Label>();

        /// <summary>
        /// 临时标签索引
        /// </summary>
        int _tempLabelIndex = 0;

        /// <summary>
        /// 卡类型导航栏选择
        /// </summary>
        bool _cardTypeNavStatus = false;

        /// <summary>
        /// 返回状态
        /// </summary>
        bool _isBackStatus = false;

        /// <summary>
        /// 导航主容器
        /// </summary>
        Panel _pnlNavItem = new Panel() { Height = 34 };

        /// <summary>
        /// 是否查询锁定状态
        /// </summary>
        bool _isSearchLock = false;

        /// <summary>
        /// 本地Mac地址
        /// </summary>
        string _macAddress = string.Empty;

        /// <summary>
        /// 选择行索引
        /// </summary>
        int _lvIndex = 0;

        /// <summary>
        /// 其他业务服务
        /// </summary>
        IOtherService _otherService;

        /// <summary>
        /// 菜单操作码队列
        /// </summary>
        ConcurrentQueue<string> _menuActQueue;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="appContext">应用程序上下文</param>
        /// <param name="memberService">会员服务</param>
        public MemberListFrm(IAppContext appContext, IMemberService memberService)
        {
            // InitializeComponent must run first, because InitEvent and InitStyle both use
            // controls that it creates.
            InitializeComponent();
            this._memberService = memberService;
            this._appContext = appContext;
            // Only handlers are wired here; no data is loaded until the Load event calls InitData.
            InitEvent();
            InitStyle();
        }

        /// <summary>
        /// 初始样式
        /// </summary>
        void InitStyle()
        {
            //双缓存
            this.SetStyle(
              ControlStyles.UserPaint |
              ControlStyles.ResizeRedraw |
              ControlStyles.AllPaintingInWmPaint |
              ControlStyles.DoubleBuffer, true);

            //顶部查询
            var borderColor = Color.FromArgb(141, 149, 171);
            // The bordered white panel sits behind the keyword box and the search icon. The same
            // border colour is passed four times.
            pnlSearch.SetBackColor(Color.White);
            pnlSearch.SetBorderColor(borderColor, borderColor, borderColor, borderColor);
            // This green (50,150,28) is also used for the split bar and for the selected card-type
            // label.
            lblSearch.BackColor = Color.FromArgb(50, 150, 28);
            lblSearch.ForeColor = lblMemRegister.ForeColor = lblRecord.ForeColor = Color.White;
            // The register and record buttons share one blue background.
            lblMemRegister.BackColor = lblRecord.BackColor = Color.FromArgb(48, 151, 223);

            lblSplit.BackColor = Color.FromArgb(50, 150, 28);

            //图片
            picSearch.BackgroundImage = ImagesContainer.GetImage("icon_search.png");
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        void InitEvent()
        {
            // Load runs InitData, so the permission check and the first query happen once, before
            // the form is first shown.
            this.Load += MemberListFrm_Load;
            // Disposing on close sets IsDisposed, which ends the menu-report loop in
            // CheckMenuActionNum once its queue is empty.
            this.FormClosed += MemberListFrm_FormClosed;
            //查询
            lblSearch.Click += lblSearch_Click;
            // Hover and press visuals for the search button come from the shared Utils handlers.
            lblSearch.MouseEnter += Utils.BtnMouseEnter;
            lblSearch.MouseLeave += Utils.BtnMouseLeave;
            lblSearch.MouseDown += Utils.BtnMouseDown;
            lblSearch.MouseUp += Utils.BtnMouseUp;

            //导航
            lblNavLeft.Click += lblNavLeft_Click;
            // The arrow labels slide _pnlNavItem in 50-pixel steps inside pnlNav when the strip is
            // wider than the visible area.
            lblNavRight.Click += lblNavRight_Click;

            //搜索关键词
            tbKeyWord.KeyDown += tbKeyWord_KeyDown;

            //日志查询
            lblRecord.Click += TSMFormRecord_Click;

            //会员注册
            lblMemRegister.Click += lblMemRegister_Click;

            //SelectionChange
            dgvDataList.SelectionChanged += dgvDataList_SelectionChanged;

            //CellClick
            dgvDataList.CellClick += dgvDataList_CellClick;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        void InitData()
        {
            //如果无权限
            SetPersionMasker(false);
            var userPowerInfoList = GlobalCacheService.Instance.Session.Rule_list;
            if (userPowerInfoList != null && userPowerInfoList.Count > 0)
            {
                // The rule list comes from the session cache. When the list is null or empty, or
                // holds no key 8, no check is made and the screen opens. A value of 0 for key 8
                // covers the whole screen with the permission panel and loads nothing.
                var result = userPowerInfoList.FirstOrDefault(t => t.Key == 8);
                if (result != null && result.Value == 0)
                {
                    // Returning here leaves _otherService, _menuActQueue, the card-type strip and
                    // the pager binding unset, and no query is made.
                    SetPersionMasker(true);
                    return;
                }
            }

            // This service is used only by the reporting loop in CheckMenuActionNum.
            _otherService = new OtherService(new OtherRespository(new CommonResultRepository()));
            // The MAC address is read once and sent with every menu report.
            _macAddress = ComputerUtil.Instance.GetMacAddress();

            //计算菜单操作
            _menuActQueue = new ConcurrentQueue<string>();
            // The queue is created before the loop starts, because the loop reads it.
            CheckMenuActionNum();

            //初始化数据
            SetDataGridViewData();
            // Focus goes to the keyword box, so typing and then pressing Enter runs a search
            // through ProcessCmdKey.
            tbKeyWord.Focus();
            // While _isFirst is true, the first BindCtrSource keeps focus in the keyword box
            // instead of moving it to the grid. BindCtrSource then clears the flag.
            _isFirst = true;
            // The card-type strip loads on a worker thread while the member list is requested just
            // below, so the two server calls can overlap. Only the part of the strip work that
            // touches controls is marshalled to the UI thread.
            Task.Factory
                .StartNew(() =>
                {
                    GetCardTypeDataList();
                })
                .ContinueWith(t =>
                {
                    // Reading t.Exception marks the fault as observed, and nothing is shown to the
                    // user. This continuation is cancelled when the work succeeds. The next
                    // continuation runs in either case and disposes this continuation task.
                    var ex = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
            // The grid and the strip may appear in either order, because this call does not wait
            // for the card-type task.
            GetDataList();

            //绑定分页
            ucPager.Page = _page;
            // The pager was given _page just above, which replaces the Page object set by the
            // designer. The pager and GetDataList therefore share one paging object. Every page
            // change reloads with the current _cardId and _keyWord.
            ucPager.OnPageChanged += delegate(object o, EventArgs args)
            {
                GetDataList();
            };
        }

        /// <summary>
        /// 检测菜单操作次数
        /// </summary>
        void CheckMenuActionNum()
        {
            Task.Factory
                .StartNew(() =>
                {
                    // The string is reused for each dequeued code.
                    var data = string.Empty;
                    // The loop ends once the form is disposed and the queue is empty. It sends at
                    // most one menu code every 30 seconds, so four quick clicks take about two
                    // minutes to report. If Behavior throws, the task ends and later codes stay
                    // queued.
                    while (!IsDisposed || _menuActQueue.Count > 0)
                    {
                        // The null check guards against a queue that was never created. The Count
                        // check skips the send when nothing is waiting.
                        if (_menuActQueue != null
                            && _menuActQueue.Count > 0)
                        {
                            _menuActQueue.TryDequeue(out data);
                            // Each code is sent with the MAC address and the fixed channel value
                            // "pc".
                            _otherService.Behavior(_macAddress, "pc", data);
                        }
                        // The sleep also runs when the queue is empty, so a code queued just after
                        // a check waits up to 30 seconds before it is sent.
                        Thread.Sleep(30 * 1000);
                    }
                })
                .ContinueWith(t =>
                {
                    var ex = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        /// <summary>
        /// 列表左键点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvDataList_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is the hidden member ID filled by BindCtrSource. An empty value means the
            // row holds no bound member.
            var value = this.GetCurrentRow().Cells[0].Value;
            if (value != null && (!string.IsNullOrEmpty(value.ToString())))
            {
                var cellValue = dgvDataList.CurrentCell.Value;
                var index = this.GetCurrentRow().Index;
                var cardNum = dgvDataList.Rows[index].Cells[1].Value.ToString();
                var statusText = string.Empty;
                // The action is chosen by the text of the clicked cell. "查看" opens the detail
                // view, "消费" starts the pay flow, and a click on any other cell does nothing.
                if (cellValue.ToString().Trim().Equals("查看"))
                {
                    // Column 7 holds the status text, which MemberDetail uses to refuse expired
                    // members. Column 1 holds the card number.
                    statusText = dgvDataList.Rows[index].Cells[7].Value.ToString();
                    this.MemberDetail(cardNum, statusText);
                }
                else if (cellValue.ToString().Trim().Equals("消费"))
                {
                    // The pay flow fetches fresh member data on a worker thread instead of using
                    // the values in the row.
                    this.MemberPay(cardNum);
                }
                return;
            }
        }

        /// <summary>
        /// 行选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgvDataList_SelectionChanged(object sender, EventArgs e)
        {
            // The current row is null when the grid has been cleared, for example after
            // SetLivewClear.
            var currentRow = this.GetCurrentRow();
            if (currentRow == null)
            {
                return;
            }
            var value = currentRow.Cells[0].Value;
            if (value != null && (!string.IsNullOrEmpty(value.ToString())))
            {
                var index = this.GetCurrentRow().Index;
                // The last two columns are the "查看" and "消费" action cells. The default selection
                // text colour set in SetDataGridViewData would replace their blue, so it is set
                // back to blue on the selected row.
                var viewCell = dgvDataList.Rows[index].Cells[dgvDataList.ColumnCount - 1];
                var payCell = dgvDataList.Rows[index].Cells[dgvDataList.ColumnCount - 2];
                viewCell.Style.SelectionForeColor = payCell.Style.SelectionForeColor =
                    Color.FromArgb(0, 103, 177);
                return;
            }
            // A row without an ID value is left unselected.
            dgvDataList.ClearSelection();
        }

        /// <summary>
        /// 获取当前选中行
        /// </summary>
        /// <returns></returns>
        DataGridViewRow GetCurrentRow()
        {
            return dgvDataList.CurrentRow;
        }
        
        /// <summary>
        /// 消费记录列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TSMFormRecord_Click(object sender, EventArgs e)
        {
            // The record view is shown over the list. When it calls ResultAction,
            // UnloadMaskContainer hides it and reloads the list.
            var frm = new UCMemberRecord(_appContext, _memberService) { ResultAction = UnloadMaskContainer };
            this.LoadMaskContainer(frm);
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MemberListFrm_Load(object sender, EventArgs e)
        {
            // All data loading starts from this call.
            InitData();
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MemberListFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Dispose is called after the form has closed. Its IsDisposed flag is what the
            // reporting loop checks.
            this.Dispose();
        }

        /// <summary>
        /// 关键词Tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tbKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Tab in the keyword box moves focus straight to the search label.
                lblSearch.Focus();
            }
        }

        /// <summary>
        /// 设置控件控制
        /// </summary>
        /// <param name="tabIndex"></param>
        void SetCtrFocus(int tabIndex = 0)
        {
            //查询
            foreach (var control in this.Controls)
            {
                // Only the form's direct child controls are checked, and each one's Tag is
                // compared with the requested index.
                if (((Control)control).Tag.Equals(tabIndex))
                {
                    if (control is TextBox)
                    {
                        var tb = control as TextBox;
                        // A TextBox receives focus only when its TabIndex also equals the
                        // requested index.
                        if (tb.TabIndex == tabIndex)
                        {
                            tb.Focus();
                        }
                    }
                    else if (control is Label)
                    {
                        var lb = control as Label;
                        if (lb.TabIndex == tabIndex)
                        {
                            lb.BackColor = Color.Aqua;
                            lb.Focus();
                        }
                        else
                        {
                            lb.BackColor = SystemColors.Control;
                        }
                    }
                    continue;
                }
            }
        }

        void lblNavRight_Click(object sender, EventArgs e)
        {
            var pt = _pnlNavItem.Location;
            // Positions are relative to pnlNav, which sits at X 37 with width 613, so its right
            // edge is at 650. For example, with ten labels the strip is 700 wide. At X 0 the test
            // is 0+700+32 = 732 > 650, so the strip moves to -50. At -50 the test gives 682 and
            // the strip moves to -100. At -100 the test gives 632, so the strip stops there.
            if (pt.X + _pnlNavItem.Width + 32 > pnlNav.Location.X + pnlNav.Width)
            {
                _pnlNavItem.Location = new Point(_pnlNavItem.Location.X - 50, _pnlNavItem.Location.Y);
            }
        }

        void lblNavLeft_Click(object sender, EventArgs e)
        {
            var pt = _pnlNavItem.Location;
            // The test reduces to pt.X < 0, so the strip moves right by 50 until its left edge is
            // back at 0. From -100 it takes two clicks to reach 0.
            if (pt.X + pnlNav.Location.X < pnlNav.Location.X)
            {
                _pnlNavItem.Location = new Point(_pnlNavItem.Location.X + 50, _pnlNavItem.Location.Y);
            }
        }

        /// <summary>
        /// 设置操作码
        /// </summary>
        /// <param name="code"></param>
        void SetActionCode(string code = "")
        {
            // Codes are only queued here. The background loop sends at most one every 30 seconds.
            _menuActQueue.Enqueue(code);
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblSearch_Click(object sender, EventArgs e)
        {
            //锁定查询
            if (_isSearchLock)
            {
                // While a query started here is still running, further clicks and Enter presses
                // are ignored. The card-type click and UnloadMaskContainer do not check this lock.
                return;
            }
            // GetDataList releases the lock on the UI thread after it has cleared, shown or bound
            // the result.
            SetSearchStatusLock(true);

            //计算菜单次数
            SetActionCode("M2");

            //设置为条件查询
            _cardTypeNavStatus = false;
            // Clearing _isBackStatus lets a keyword search with exactly one hit open that member's
            // detail view directly.
            _isBackStatus = false;
            // The card filter is reset to empty, so a search from this button always covers all
            // card types.
            SetSearchWhereInfo("", tbKeyWord.Text.Trim());
            // "lblCardType0" is the "全部" label, so the highlight matches the cleared card filter.
            SetLabelBackColor("lblCardType0");
            // The pager is reset before the query so the new search starts from its initial page
            // state.
            ucPager.SetPageWhereInit();
            GetDataList();
        }

        /// <summary>
        /// 卡类型点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblCardType_MouseClick(object sender, MouseEventArgs e)
        {
            // Each strip label uses this handler, so the sender cast is checked before its Tag is
            // read.
            var label = sender as Label;
            if (label == null)
            {
                return;
            }
            // With this flag set, GetDataList binds even a single-member result instead of opening
            // its detail view.
            _cardTypeNavStatus = true;
            // The Tag holds the card type's CardId, or "" for "全部". The keyword currently typed
            // stays part of the filter.
            SetSearchWhereInfo(label.Tag.ToString(), tbKeyWord.Text.Trim());
            SetLabelBackColor(label.Name);
            // As with a search, the pager is reset so the filtered list starts fresh.
            ucPager.SetPageWhereInit();
            GetDataList();
        }

        /// <summary>
        /// 会员注册
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void lblMemRegister_Click(object sender, EventArgs e)
        {
            //如果无权限
            SetPersionMasker(false);
            var userPowerInfoList = GlobalCacheService.Instance.Session.Rule_list;
            if (userPowerInfoList != null && userPowerInfoList.Count > 0)
            {
                // Key 9 gates registration, with the same null, empty and missing-key rules as key
                // 8.
                var result = userPowerInfoList.FirstOrDefault(t => t.Key == 9);
                if (result != null && result.Value == 0)
                {
                    SetPersionMasker(true);
                    return;
                }
            }
            //计算菜单次数
            SetActionCode("M3");
            // Registration is opened only after the check passes and its menu code has been
            // queued.
            ShowRegisterFrm();
        }

        void lvList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 卸载事件
        /// </summary>
        void UnInstallEvent()
        {
        }

        /// <summary>
        /// 显示注册窗体
        /// </summary>
        void ShowRegisterFrm()
        {
            // The register view replaces whatever is in the mask container. Finishing it reloads
            // the list through UnloadMaskContainer.
            var frm = new UCMemberRegister(_appContext, _memberService) { ResultAction = UnloadMaskContainer };
            this.LoadMaskContainer(frm);
        }

        /// <summary>
        /// 显示详情窗体
        /// </summary>
        void ShowDetailFrm(string cardNum = "")
        {
            // The detail view receives the card number, and closing it returns through
            // UnloadMaskContainer.
            var frm = new UCMemberDetail(_appContext, _memberService, cardNum) { ResultAction = UnloadMaskContainer };
            this.LoadMaskContainer(frm);
        }

        /// <summary>
        /// 获取数据列表
        /// </summary>
        void GetDataList()
        {
            // The loading label covers the grid and the pager is disabled until a result arrives.
            SetMaskLayerVisible(true);
            var task = Task.Factory
                .StartNew(() =>
                {
                    // This runs on a worker thread and reads _page, _cardId and _keyWord as they
                    // are when it starts.
                    var rspModel = _memberService.GetMemberList(_page, _cardId, _keyWord);
                    // On a failed result the grid is cleared, the search lock is released and the
                    // service's message is shown.
                    if (rspModel.Result != ResultCode.Success)
                    {
                        InvokeAction(() =>
                        {
                            SetSearchStatusLock(false);
                            SetLivewClear();
                            MessageBox.Show(rspModel.Message, "提示");
                        });
                        return;
                    }
                    // An empty page clears the grid and hides the loading label. SetLivewClear
                    // leaves the pager disabled.
                    if (rspModel.Data.List == null
                        || rspModel.Data.List.Count == 0)
                    {
                        InvokeAction(() =>
                        {
                            SetSearchStatusLock(false);
                            SetLivewClear();
                        });
                        return;
                    }
                    InvokeAction(() =>
                    {
                        try
                        {
                            //map to list
                            if (!_cardTypeNavStatus)
                            {
                                // Example: a keyword search that matches one member opens its
                                // detail view, and the grid is not rebound. When the list reloads
                                // after that view closes, _isBackStatus is true, so the single row
                                // is bound instead of the detail view opening again.
                                if (rspModel.Data.List.Count == 1 && !_isBackStatus)
                                {
                                    var cardNum = rspModel.Data.List[0].CardNum;
                                    ShowDetailFrm(cardNum);
                                }
                                else
                                {
                                    // Results from a keyword search with zero or several hits, or
                                    // from any reload after a sub-view, are bound to the grid.
                                    this.BindCtrSource(rspModel.Data.List);
                                }
                            }
                            else
                            {
                                this.BindCtrSource(rspModel.Data.List);
                            }
                            // The selected-row index returns to the top for every bound result.
                            _lvIndex = 0;
                            ucPager.DrawControl(false);
                            // After a successful bind the loading label is hidden and the pager is
                            // enabled again.
                            SetMaskLayerVisible(false, true);
                        }
                        catch (Exception)
                        {
                            // If binding throws, the loading label is hidden but the pager stays
                            // disabled.
                            ucPager.DrawControl(false);
                            SetMaskLayerVisible(false, false);
                        }
                    });
                    InvokeAction(() =>
                    {
                        // This runs after the bind above has finished, because Invoke waits for
                        // the UI thread.
                        SetSearchStatusLock(false);
                    });
                })
                .ContinueWith(t =>
                {
                    var ex = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        /// <summary>
        /// 获取卡类型数据列表
        /// </summary>
        void GetCardTypeDataList()
        {
            // This runs on a worker thread. Only the InvokeAction block below touches controls.
            var rspModel = _memberService.GetCardList();
            // A CodeInvalid result or null data leaves the strip empty. Other result codes
            // continue as long as Data is present.
            if (rspModel.Result == ResultCode.CodeInvalid)
            {
                return;
            }
            if (rspModel.Data == null)
            {
                return;
            }
            // Card types are shown in ascending Id order.
            var modelList = rspModel.Data.OrderBy(t => t.Id).ToList();
            if (modelList.Count <= 0)
            {
                return;
            }

            this.InvokeAction(() =>
            {
                // The counter starts at 1, so "全部" is named lblCardType0 and the card types are
                // named lblCardType1 to lblCardTypeN. SetLabelBackColor matches labels by these
                // names.
                var index = 1;
                List<Control> tmp = new List<Control>();
                // The "全部" label has an empty Tag, which matches the empty card filter that
                // lblSearch_Click sets.
                Label lblCardType = new Label
                {
                    Width = 67,
                    Height = 30,
                    TabIndex = index,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BackColor = Color.FromArgb(181, 181, 181),
                    ForeColor = System.Drawing.Color.White,
                    Dock = DockStyle.Left,
                    Text = "全部",
                    Cursor = Cursors.Hand,
                    Tag = "",
                    Name = "lblCardType0"
                };
                // Every label in the strip, including "全部", shares one click handler.
                lblCardType.MouseClick += lblCardType_MouseClick;

                // A 3-pixel white panel follows each label as a separator.
                var pnlLeft = new Panel()
                {
                    Width = 3,
                    Dock = DockStyle.Left,
                    Height = 30,
                    TabIndex = lblCardType.TabIndex + 1,
                    Name = string.Format("split{0}", index),
                    BackColor = Color.White
                };
                Control[] cArr0 = new Control[2] { lblCardType, pnlLeft };
                tmp.AddRange(cArr0);
                // Only labels go into _listCardTypeLabel. Separators are excluded, so the list
                // index equals the label's position in the strip.
                _listCardTypeLabel.Add(lblCardType);

                foreach (var model in modelList)
                {
                    // Each label's Tag holds its CardId, which lblCardType_MouseClick passes to
                    // the query as the card filter.
                    var lblCard = new Label
                    {
                        Width = 67,
                        Height = 30,
                        TabIndex = index,
                        TextAlign = ContentAlignment.MiddleCenter,
                        BackColor = Color.FromArgb(181, 181, 181),
                        ForeColor = System.Drawing.Color.White,
                        Dock = DockStyle.Left,
                        Text = model.Cardname,
                        Tag = model.CardId,
                        Cursor = Cursors.Hand,
                        Name = "lblCardType" + index.ToString()
                    };
                    lblCard.MouseClick += lblCardType_MouseClick;
                    var pnl = new Panel()
                    {
                        Width = 3,
                        Dock = DockStyle.Left,
                        Height = 30,
                        TabIndex = lblCard.TabIndex + 1,
                        Name = string.Format("split{0}", index),
                        BackColor = Color.White
                    };
                    Control[] cArr1 = new Control[2] { lblCard, pnl };
                    tmp.AddRange(cArr1);
                    _listCardTypeLabel.Add(lblCard);
                    index++;
                }
                // Each label with its separator is 67 + 3 = 70 pixels wide. For example, "全部" plus
                // three card types gives 4 × 70 = 280, and the navigation arrows use this width.
                var width = 0;
                tmp.ForEach(t => { width += t.Width; });
                _pnlNavItem.Width = width;
                //需要反序载入
                for (int i = tmp.Count - 1; i >= 0; i--)
                {
                    // With DockStyle.Left, the control added last docks first at the far left.
                    // Adding in reverse therefore puts "全部" at the left, with the card types
                    // following in list order.
                    _pnlNavItem.Controls.Add(tmp[i]);
                }
                // The strip starts at X 0 inside pnlNav, and the arrow handlers move it from
                // there.
                pnlNav.Controls.Add(_pnlNavItem);

                if (_listCardTypeLabel != null && _listCardTypeLabel.Count > 0)
                {
                    // _tempLabelIndex is 0 at first, so "全部" starts highlighted. SetLabelBackColor
                    // keeps it up to date after later clicks.
                    _listCardTypeLabel[_tempLabelIndex].BackColor = Color.FromArgb(50, 150, 28);
                }
            });
        }

        /// <summary>
        /// 初始化数据列表
        /// </summary>
        void SetDataGridViewData()
        {
            // Rows alternate between white and a pale blue-grey.
            dgvDataList.RowsDefaultCellStyle.BackColor = Color.FromArgb(255, 255, 255);
            dgvDataList.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(229, 235, 238);
            dgvDataList.DefaultCellStyle.SelectionBackColor = Color.FromArgb(199, 199, 199);
            // Selected text keeps the normal colour, so a selection shows only as a grey
            // background. The selection handler restores blue on the action cells.
            dgvDataList.DefaultCellStyle.SelectionForeColor = dgvDataList.DefaultCellStyle.ForeColor;
            dgvDataList.RowTemplate.Height = 25;
        }

        /// <summary>
        /// 绑定源
        /// </summary>
        /// <param name="list"></param>
        void BindCtrSource(IEnumerable<MemberInfo> list)
        {
            // A null list clears the grid and the pager state instead of binding.
            if (list == null)
            {
                SetLivewClear();
                return;
            }
            //清空行列
            dgvDataList.ColumnHeadersVisible = false;
            dgvDataList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvDataList.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvDataList.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dgvDataList.Rows.Clear();
            // Columns are rebuilt on every bind as well as rows, so the column layout always
            // matches the code below.
            dgvDataList.Columns.Clear();

            // The column order is fixed: 0 ID, 1 card number, 2 level, 3 name, 4 phone, 5 score, 6
            // balance, 7 status, 8 "查看", 9 "消费". The click and selection handlers read cells by
            // these positions.
            List<DataGridViewColumn> colList = new List<DataGridViewColumn>();
            //ID
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "ID",
                ReadOnly = true,
                Visible = false
            });
            //卡号
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "卡号",
                ReadOnly = true,
                Visible = true,
                Width = lblCardHead.Width
            });
            //等级
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "等级",
                ReadOnly = true,
                Visible = true,
                Width = lblLevelHead.Width
            });
            // 姓名
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "姓名",
                ReadOnly = true,
                Visible = true,
                Width = lblNameHead.Width
            });
            // 联系电话
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "联系电话",
                ReadOnly = true,
                Visible = true,
                Width = lblTelHead.Width
            });

            //积分
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "积分",
                ReadOnly = true,
                Visible = true,
                Width = lblScoreHead.Width
            });
            //余额
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "余额",
                ReadOnly = true,
                Visible = true,
                Width = lblMoneyHead.Width
            });
            //状态
            colList.Add(new DataGridViewTextBoxColumn()
            {
                Name = "状态",
                ReadOnly = true,
                Visible = true,
                Width = lblStatusHead.Width
            });



            //查看
            var dgvView = new DataGridViewTextBoxColumn()
            {
                Name = "操作",
                ReadOnly = true,
                Visible = true,
                Width = 40
            };
            // The two action columns are 40 pixels each and use blue text so they stand out from
            // the data cells. Their widths add up to 80, close to the 76-pixel "操作" header. The
            // seven data columns before them sum to 563, which matches where that header starts.
            dgvView.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            colList.Add(dgvView);
            //消费
            var dgvPay = new DataGridViewTextBoxColumn()
            {
                Name = " ",
                ReadOnly = true,
                Visible = true,
                Width = 40
            };
            dgvPay.DefaultCellStyle.ForeColor = Color.FromArgb(0, 103, 177);
            colList.Add(dgvPay);

            // All columns are added at once before any row is inserted.
            dgvDataList.Columns.AddRange(colList.ToArray());
            List<string> rowDataList;
            if (list != null)
            {
                foreach (var t in list)
                {
                    rowDataList = new List<string>();
                    rowDataList.Add(t.Id.ToString());
                    rowDataList.Add(t.CardNum);
                    rowDataList.Add(t.Level.ToString());
                    rowDataList.Add(t.Truename);
                    rowDataList.Add(t.Tel);
                    rowDataList.Add(t.Avail_score.ToString());
                    // The balance is shown with two decimals, for example 12.5 becomes "12.50".
                    rowDataList.Add(t.Money.ToString("f2"));
                    var statusText = Utils.GetMemberStatus(t.Status);
                    // This status text is what MemberDetail compares with "已过期".
                    rowDataList.Add(statusText);
                    rowDataList.Add("查看");
                    rowDataList.Add("消费");
                    dgvDataList.Rows.Add(rowDataList.ToArray());
                    // This runs on the UI thread, so a full page of 14 rows blocks it for about
                    // 140 ms.
                    Thread.Sleep(10);
                }
            }
            // After the first bind, focus moves to the grid.
            if (_isFirst == false)
            {
                dgvDataList.Focus();
            }
            else
            {
                tbKeyWord.Focus();
            }
            _isFirst = false;
        }

        /// <summary>
        /// 消费
        /// </summary>
        /// <param name="cardNum"></param>
        void MemberPay(string cardNum = "")
        {
            // The pay flow starts without blocking the UI thread. Faults are observed and dropped
            // in the same way as the other background tasks.
            var task = Task.Factory
                .StartNew(() =>
                {
                    GetMemberDetailByCardNum(cardNum);
                })
                .ContinueWith(t =>
                {
                    var ex = t.Exception;
                }, TaskContinuationOptions.OnlyOnFaulted)
                .ContinueWith(t => { t.Dispose(); });
        }

        /// <summary>
        /// 获取会员详情
        /// </summary>
        void MemberDetail(string cardNum = "", string statusText = "")
        {
            // An expired member gets a message and no detail view.
            if (statusText.Trim().Equals("已过期"))
            {
                MessageBox.Show("提示：会员不存在！", "消息提示");
                return;
            }
            ShowDetailFrm(cardNum);

        }

        /// <summary>
        /// 根据卡Id获取会员详情
        /// </summary>
        void GetMemberDetailByCardNum(string cardNum)
        {
            // This runs on a worker thread. Both the pay form and the error message are marshalled
            // to the UI thread.
            var rspModel = _memberService.GetMemberDetail(cardNum);
            if (rspModel.Result == ResultCode.Success)
            {
                // The member data is captured here so the UI-thread action uses this response.
                var model = rspModel.Data;
                InvokeAction(() =>
                {
                    this.ShowPayOrderFrm(model);
                });
            }
            else
            {
                InvokeAction(() =>
                {
                    MessageBox.Show(string.Format("提示：{0}", rspModel.Message), "消息提示");
                });
            }
        }

        /// <summary>
        /// 显示支付窗体
        /// </summary>
        void ShowPayOrderFrm(MemberInfo memberInfo)
        {
            var userPowerInfoList = GlobalCacheService.Instance.Session.Rule_list;
            if (userPowerInfoList != null && userPowerInfoList.Count > 0)
            {
                // Key 11 gates the pay form. As with keys 8 and 9, it is checked only when the
                // rule list is non-empty and holds it.
                var result = userPowerInfoList.FirstOrDefault(t => t.Key == 11);
                if (result != null && result.Value == 0)
                {
                    MessageBox.Show("提示：您还有未拥有该权限功能！", "提示");
                    return;
                }
            }
            // Null member data opens nothing and shows no message.
            if (memberInfo != null)
            {
                var frm = new PayOrderPreFrm(_appContext, _memberService, memberInfo);
                // The pay form is modeless and owned by this form. TopMost keeps it above other
                // windows.
                frm.Show(this);
                frm.BringToFront();
                frm.TopMost = true;
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        void CloseForm()
        {
            //关闭窗体
            this.DialogResult = DialogResult.Cancel;

            //释放资源
            this.Dispose();
        }

        /// <summary>
        /// 设置查询加载锁
        /// </summary>
        void SetSearchStatusLock(bool status = false)
        {
            // The search lock is shared by lblSearch_Click and GetDataList.
            _isSearchLock = status;
        }

        /// <summary>
        /// 设置业务界面初始化
        /// </summary>
        void SetLivewClear()
        {
            // This resets the pager, hides the loading label, disables the pager and removes all
            // rows and columns.
            ucPager.SetPageWhereInit();
            SetMaskLayerVisible();
            dgvDataList.Rows.Clear();
            dgvDataList.Columns.Clear();
        }

        /// <summary>
        /// 加载窗体
        /// </summary>
        void LoadMaskContainer(Control control)
        {
            // Only one sub-view is shown at a time. The mask container fills the whole 688×560
            // client area.
            plMaskContainer.Controls.Clear();
            plMaskContainer.Controls.Add(control);
            plMaskContainer.Visible = true;
        }
        
        /// <summary>
        /// 卸载窗体
        /// </summary>
        void UnloadMaskContainer()
        {
            // The flag is set before the reload, so a one-member result is bound and the detail
            // view does not reopen.
            _isBackStatus = true;
            plMaskContainer.Controls.Clear();
            plMaskContainer.Visible = false;
            // Every return from a sub-view reloads the current page with the current filters.
            GetDataList();
        }

        /// <summary>
        /// Invoke
        /// </summary>
        /// <param name="action"></param>
        void InvokeAction(Action action)
        {
            // Invoke blocks the worker thread until the action has run on the UI thread.
            this.Invoke(action);
        }

        /// <summary>
        /// 设置遮罩层可见
        /// </summary>
        /// <param name="maskLayerShow"></param>
        /// <param name="pageShow"></param>
        void SetMaskLayerVisible(bool maskLayerShow = false, bool pageShow = false)
        {
            // Both arguments default to false, so a call with no arguments hides the label and
            // disables the pager.
            this.lblMaskLayer.Visible = maskLayerShow;
            this.pnlPage.Enabled = pageShow;
        }
        /// <summary>
        /// 设置标签集合前景
        /// </summary>
        /// <param name="lblName"></param>
        void SetLabelBackColor(string lblName)
        {
            if (_listCardTypeLabel == null || _listCardTypeLabel.Count <= 0)
            {
                return;
            }
            // The index grows only on labels that do not match. When a match is found, it equals
            // the match's position. For example, lblCardType2 follows two non-matching labels, so
            // the index is 2.
            var index = 0;
            _listCardTypeLabel.ForEach(t =>
            {
                if (t.Name.Equals(lblName))
                {
                    // If no label has the given name, every label turns grey and _tempLabelIndex
                    // keeps its old value.
                    _tempLabelIndex = index;
                    t.BackColor = Color.FromArgb(50, 150, 28);
                }
                else
                {
                    t.BackColor = Color.FromArgb(181, 181, 181);
                    index++;
                }
            });
        }

        /// <summary>
        /// 设置查询条件
        /// </summary>
        /// <param name="cardId">卡ID</param>
        /// <param name="keyWord">关键词</param>
        void SetSearchWhereInfo(string cardId = "", string keyWord = "")
        {
            // The search fields are read by the next GetDataList call.
            _cardId = cardId;
            _keyWord = keyWord;
        }

        /// <summary>
        /// 快捷键 Enter
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere in the form, including the grid or a sub-view, runs a search unless
            // the permission panel is showing.
            if (keyData == Keys.Return && !pnlPersionMaker.Visible)
            {
                this.lblSearch_Click(null, null);
                return true;
            }
            // Any other key returns false, leaving it to the focused control.
            return false;
        }

        /// <summary>
        /// 设置权限控制
        /// </summary>
        void SetPersionMasker(bool isShow=false)
        {
            // The panel covers the whole client area and was added first to the form's controls,
            // so it sits above everything else while it is visible.
            pnlPersionMaker.Visible = isShow;
        }
    }
}
