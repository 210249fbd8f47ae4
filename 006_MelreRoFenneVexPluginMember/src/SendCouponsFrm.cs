/*
 * A borderless dialog that shows one member's name and card number, lists the coupons of one kind
 * (platform, alipay or weixin) fetched from IMemberService, lets the user pick one and sends it to
 * that member. On Load, InitData shows the overlay over the main window and builds the list
 * through GetCardCouponPLatList. A tab click checks the session rule list, sets _cardCouponsType
 * and rebuilds the list on a worker task. Coupon clicks move _tempTabIndex, which indexes
 * _listPlatfromLabel. OK or Enter reads the chosen label's Tag and sends it under _isSendLock,
 * with every UI change marshalled through InvokeAction, until CloseForm hides the overlay and
 * disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.PluginApi;
using System.Globalization;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 卡劵发放
    /// </summary>
    public class SendCouponsFrm : Form
    {
        #region 全局变量定义

        /// <summary>
        /// 窗体拖拽坐标
        /// </summary>
        private static int _formX, _formY;

        /// <summary>
        /// 数据服务
        /// </summary>
        private IMemberService _memberService;

        /// <summary>
        /// 应用上下文
        /// </summary>
        private IAppContext _appContext;

        /// <summary>
        /// 会员卡收银 会员信息
        /// </summary>
        private MemberInfo _memberInfo;

        /// <summary>
        /// 发送锁
        /// </summary>
        private bool _isSendLock;

        /// <summary>
        /// 卡劵类型
        /// </summary>
        private CardCouponsTypeEnum _cardCouponsType = CardCouponsTypeEnum.PLATFORM_CARD;

        /// <summary>
        /// 当前选中的卡劵序号
        /// </summary>
        private int _tempTabIndex;

        /// <summary>
        /// 存储卡劵列表 Lable对象集合
        /// </summary>
        List<Label> _listPlatfromLabel = new List<Label>();
        #endregion

        #region 构造函数
        /// <summary>
        /// 卡劵发放
        /// </summary>
        /// <param name="appContext"></param>
        /// <param name="memberService"></param>
        /// <param name="memberInfo"></param>
        public SendCouponsFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo)
        {
            // InitializeComponent has to run first, because InitStyle and InitEvent use the
            // designer controls and would hit null fields without it.
            InitializeComponent();
            _appContext = appContext;
            _memberService = memberService;
            _memberInfo = memberInfo;
            // InitStyle paints the platform tab as the chosen one, which matches the PLATFORM_CARD
            // default of _cardCouponsType.
            InitStyle();
            InitEvent();
        }
        #endregion

        #region 事件

        /// <summary>
        /// 初始化相关事件
        /// </summary>
        private void InitEvent()
        {
            // Data is loaded on Load rather than in the constructor, so the overlay and the
            // service call only happen once the form is shown.
            Load += SendCouponsFrm_Load;

            // The title label sits inside the header, so both get the drag handlers; DragFormDown
            // adds the sender's own position so the offset comes out relative to the form either
            // way.
            pnlHeader.MouseDown += DragFormDown;
            lblFormTitle.MouseDown += DragFormDown;

            pnlHeader.MouseMove += DragFormMove;
            lblFormTitle.MouseMove += DragFormMove;

            // The border is drawn on every repaint of the coupon panel rather than set once.
            pnlCouponContent.Paint += PnlCouponContentPaint;
            // lblOK and lblCancel are labels acting as buttons; the Utils handlers give them hover
            // and press feedback.
            lblOK.Click += lblOK_Click;
            lblOK.MouseEnter += Utils.BtnMouseEnter;
            lblOK.MouseLeave += Utils.BtnMouseLeave;
            lblOK.MouseDown += Utils.BtnMouseDown;
            lblOK.MouseUp += Utils.BtnMouseUp;

            lblCancel.Click += FormCancelClick;
            lblCancel.MouseEnter += Utils.BtnMouseEnter;
            lblCancel.MouseLeave += Utils.BtnMouseLeave;
            lblCancel.MouseDown += Utils.BtnMouseDown;
            lblCancel.MouseUp += Utils.BtnMouseUp;

            // The close icon and the cancel label share FormCancelClick, so both end in CloseForm.
            pbClose.Click += FormCancelClick;
            pbClose.MouseEnter += NavigateStyleTool.MouseEnter;
            pbClose.MouseLeave += NavigateStyleTool.MouseLeave;
            pbClose.MouseDown += NavigateStyleTool.MouseDown;
            pbClose.MouseUp += NavigateStyleTool.MouseUp;

            // All three tabs share one handler, which branches on each tab's designer Tag string.
            lblPlatForm.Click += lblTabClick;
            lblAliPay.Click += lblTabClick;
            lblWeixin.Click += lblTabClick;
        }
        #endregion

        #region 方法

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // CloseForm hides this overlay again through SetOpaqueLayerFrmHide.
            Utils.SetOpaqueLayerFrmShow(_appContext.MainHandle);
            // Without member info, the name and card labels keep their blank designer text, and
            // lblOK_Click refuses to send.
            if (_memberInfo != null)
            {
                lblTrueName.Text = _memberInfo.Truename.Trim();
                lblCardNum.Text = _memberInfo.CardNum.Trim();
            }
            // From Load this runs on the UI thread, where InvokeAction runs its delegate at once;
            // tab clicks run it on a worker thread instead.
            GetCardCouponPLatList();
        }

        /// <summary>
        /// 初始样式
        /// </summary>
        private void InitStyle()
        {
            // These flags make the form paint double-buffered and repaint fully on resize, so the
            // custom border drawing does not flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            //标签栏选择背景颜色
            lblPlatForm.BackColor = Color.White;

            // Black text on the white background marks the selected tab; lblTabClick swaps these
            // colours between tabs later.
            lblPlatForm.ForeColor = lblPlatForm.ForeColor = ColorTranslator.FromHtml("#000000");
            lblTrueName.ForeColor = lblCardNum.ForeColor = ColorTranslator.FromHtml("#32961C");
            // The same green is used for the tab strip, the two buttons, the member text and the
            // selected coupon.
            pnlCouponsHeader.BackColor = lblOK.BackColor = lblCancel.BackColor = ColorTranslator.FromHtml("#32961C");
            pnlCouponsHeader.ForeColor = lblOK.ForeColor = lblFormTitle.ForeColor = lblCancel.ForeColor = ColorTranslator.FromHtml("#FFFFFF");

            pnlHeader.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");
            pbClose.BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png");
        }

        /// <summary>
        /// 绘制框线
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PnlCouponContentPaint(object sender, PaintEventArgs e)
        {

            // Draws a solid 1-pixel green line on each of the four sides of the panel's client
            // area.
            Color c = ColorTranslator.FromHtml("#32961C");
            ControlPaint.DrawBorder(e.Graphics, pnlCouponContent.ClientRectangle, c, 1, ButtonBorderStyle.Solid,
                                    c, 1, ButtonBorderStyle.Solid,
                                    c, 1, ButtonBorderStyle.Solid,
                                    c, 1, ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// 根据平台卡劵类型标识获取不同类型卡劵类型的ID标识
        /// </summary>
        /// <param name="cardCouponsType">卡劵类型状态</param>
        /// <param name="couponInfo">卡劵数据模型</param>
        /// <returns>平台卡劵类型标识获取不同类型卡劵类型的ID标识</returns>
        private string GetCouponTypeId(CardCouponsTypeEnum cardCouponsType, CouponInfo couponInfo)
        {
            // The result becomes the coupon label's Tag, and lblOK_Click sends it as the coupon
            // ID. For platform coupons it is ModelId as text, which the send path turns back into
            // an int with int.Parse. An enum value that no case matches gives an empty string.
            string couponTypeId = string.Empty;
            switch (cardCouponsType)
            {
                case CardCouponsTypeEnum.PLATFORM_CARD:
                    couponTypeId = couponInfo.ModelId.ToString();
                    break;
                case CardCouponsTypeEnum.ALI_CARD:
                    couponTypeId = couponInfo.Tpl_Id;
                    break;
                case CardCouponsTypeEnum.WX_CARD:
                    couponTypeId = couponInfo.Card_Id;
                    break;
            }
            return couponTypeId;
        }

        /// <summary>
        /// 根据平台卡劵类型标识获取不同类型卡劵类型的卡劵名称
        /// </summary>
        /// <param name="cardCouponsType">卡劵类型状态</param>
        /// <param name="couponInfo">卡劵数据模型</param>
        /// <returns>不同类型卡劵类型的卡劵名称</returns>
        private string GetCardTitle(CardCouponsTypeEnum cardCouponsType, CouponInfo couponInfo)
        {
            // Picks the title field for the current coupon kind; the label text is built from it,
            // and an unmatched kind gives an empty title.
            string CardTitle = string.Empty;
            switch (cardCouponsType)
            {
                case CardCouponsTypeEnum.PLATFORM_CARD:
                    CardTitle = couponInfo.Title;
                    break;
                case CardCouponsTypeEnum.ALI_CARD:
                    CardTitle = couponInfo.Grant_Title;
                    break;
                case CardCouponsTypeEnum.WX_CARD:
                    CardTitle = couponInfo.Card_Title;
                    break;
            }
            return CardTitle;
        }

        /// <summary>
        /// 获取卡劵数剧列表,默认为平台卡劵
        /// </summary>
        private void GetCardCouponPLatList()
        {
            //清除原有数据
            InvokeAction(() =>
            {
                // ToList takes a copy first, because disposing a child control removes it from the
                // Controls collection being walked.
                pnlCouponsDataList.Controls.Cast<Control>().ToList().ForEach(c => c.Dispose());
                // The label list and the selection index are reset together, so index 0 always
                // refers to the first label of the new list.
                _listPlatfromLabel.Clear();
                _tempTabIndex = 0;
            });

            // This failure result is what the user sees if _cardCouponsType matches none of the
            // cases below.
            ResultModel<List<CouponInfo>> rspModel = new ResultModel<List<CouponInfo>>() { Result = ResultCode.FAILED, Message = "未获取到数据！" };
            switch (_cardCouponsType)
            {
                case CardCouponsTypeEnum.PLATFORM_CARD:
                    // The service call runs on whatever thread called this method: the UI thread
                    // at load, a pool thread after a tab click.
                    rspModel = _memberService.GetCardCouponPLatList();
                    break;
                case CardCouponsTypeEnum.WX_CARD: 
                    rspModel = _memberService.GetWxpassList();
                    break;
                case CardCouponsTypeEnum.ALI_CARD: 
                    rspModel = _memberService.GetAlipassList();
                    break;
            }

            // On failure the list is already cleared, so it stays empty and lblOK_Click returns
            // early until a reload succeeds.
            if (rspModel.Result != ResultCode.SUCCESS)
            {
                InvokeAction(() =>
                {
                    MessageBox.Show(rspModel.Message, "提示");
                });
                return;
            }

            List<CouponInfo> modelList = rspModel.Data;
            // An empty result shows the note in lblMsg instead of a message box and leaves the
            // list empty.
            if (modelList.Count <= 0)
            {
                InvokeAction(() =>
                {
                    ShowCtrMessage(string.Format("提示：{0}", "未获取到数据信息！"));
                });
                return;
            }


            //对象初始化获取卡劵列表赋值、获取数据集合
            InvokeAction(() =>
            {
                // Names run lblcoupons1, lblcoupons2 and so on; SetLabelBackColor finds the
                // selection by Name, so names must stay unique within one load.
                int i = 1;
                //设置卡劵列表控件
                List<Control> listCoouponsLabel = new List<Control>();
                foreach (CouponInfo info in modelList)
                {
                    // Width 10 has no effect because Dock Top stretches the label across the
                    // panel; the leading spaces in Text leave room for the left-aligned check
                    // image.
                    var label = new Label()
                    {
                        Width = 10,
                        Height = 30,
                        TextAlign = ContentAlignment.MiddleLeft,
                        Image = ImagesContainer.GetImage("icon_check.png"),
                        ImageAlign = ContentAlignment.MiddleLeft,
                        BackColor = ColorTranslator.FromHtml("#B5B5B5"),
                        ForeColor = ColorTranslator.FromHtml("#FFFFFF"),
                        Dock = DockStyle.Top,
                        Text = String.Format("　　{0}", GetCardTitle(_cardCouponsType, info)),
                        Tag = GetCouponTypeId(_cardCouponsType, info),
                        Cursor = Cursors.Hand,
                        Name = String.Format("lblcoupons{0}", i.ToString(CultureInfo.InvariantCulture))
                    };

                    label.MouseClick += lblcoupons_MouseClick;
                    // Each coupon is followed by a white 5-pixel spacer panel, so the control list
                    // holds two entries per coupon.
                    Panel panelSplit = new Panel() { Width = 10, Dock = DockStyle.Top, Height = 5, Name = "split" + i, BackColor = Color.White };
                    Control[] controls = { label, panelSplit };
                    listCoouponsLabel.AddRange(controls);
                    //添加label对象放入管理List集合对象中
                    _listPlatfromLabel.Add(label);
                    i++;
                }
                //卡劵数据列表倒序
                for (int k = listCoouponsLabel.Count - 1; k >= 0; k--)
                {
                    // Docking lays out the last-added control first, so it takes the top edge.
                    // Adding in reverse restores the service's order: for [L1,S1,L2,S2] the adds
                    // go S2,L2,S1,L1, and L1 ends up on top, then S1, L2 and S2.
                    pnlCouponsDataList.Controls.Add(listCoouponsLabel[k]);
                }


                // The first coupon is highlighted to match _tempTabIndex of 0, so OK sends it
                // unless the user picks another.
                if (_listPlatfromLabel != null && _listPlatfromLabel.Count > 0)
                {
                    _listPlatfromLabel[_tempTabIndex].Image = ImagesContainer.GetImage("icon_checked.png");
                    _listPlatfromLabel[_tempTabIndex].BackColor = ColorTranslator.FromHtml("#32961C");
                }
            });
        }


        /// <summary>
        /// //手动强行设置选中和取消选中标签栏背景颜色
        /// </summary>
        /// <param name="lblName">选中标签栏的NAME值</param>
        private void SetLabelBackColor(string lblName)
        {
            // With no labels loaded there is nothing to repaint, and _tempTabIndex keeps its
            // value.
            if (_listPlatfromLabel == null || _listPlatfromLabel.Count <= 0)
            {
                return;
            }
            // tabIndex counts positions in _listPlatfromLabel, which follows the service's order,
            // so _tempTabIndex can index straight back into it when sending.
            int tabIndex = 0;
            foreach (Label label in _listPlatfromLabel)
            {
                // Every label is repainted: the match is checked and green, and all the others are
                // unchecked and grey.
                if (label.Name.Equals(lblName))
                {
                    _tempTabIndex = tabIndex;
                    label.Image = ImagesContainer.GetImage("icon_checked.png");
                    label.BackColor = ColorTranslator.FromHtml("#32961C");
                }
                else
                {
                    label.Image = ImagesContainer.GetImage("icon_check.png");
                    label.BackColor = ColorTranslator.FromHtml("#B5B5B5");
                }
                tabIndex++;
            }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 加载窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SendCouponsFrm_Load(object sender, EventArgs e)
        {
            // Loading is done here rather than in the constructor.
            InitData();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCancelClick(object sender, EventArgs e)
        {
            // Cancel and the close icon both end in CloseForm.
            CloseForm();
        }

        /// <summary>
        /// Tab标签栏点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTabClick(object sender, System.EventArgs e)
        {
            // The Tag values are the designer strings "platform", "alipay" and "weixin"; any other
            // Tag skips the switch but still reloads with the current type.
            Label label = sender as Label;
            if (label != null)
            {
                // 设置权限
                var listRule = GlobalCacheService.Instance.Session.Rule_list;

                switch (label.Tag.ToString())
                {
                    //微信卡劵
                    case "weixin":
                        // A null or empty rule list, or one without key 20, allows the tab. A
                        // value of 0 refuses it.
                        if (listRule != null && listRule.Count > 0)
                        {
                            var ryt02 = listRule.FirstOrDefault(t => t.Key == 20);
                            if (ryt02 != null && ryt02.Value == 0)
                            {
                                MessageBox.Show("提示：您还有未拥有改权限功能，请联系客服！", "提示");
                                return;
                            }
                        }
                        // The type changes only after the rule check passes, so a refused tab
                        // leaves both the list and the coupon kind as they were.
                        _cardCouponsType = CardCouponsTypeEnum.WX_CARD;
                        // The clicked tab goes white with black text, and the other two become
                        // transparent with white text so the green strip shows behind them.
                        label.BackColor = Color.White;
                        label.ForeColor = ColorTranslator.FromHtml("#000000");
                        lblAliPay.BackColor = lblPlatForm.BackColor = Color.Transparent;
                        lblAliPay.ForeColor = lblPlatForm.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                        break;
                    //支付宝卡劵
                    case "alipay":
                        // Same rule check as the weixin tab, against key 21.
                        if (listRule != null && listRule.Count > 0)
                        {
                            var ryt02 = listRule.FirstOrDefault(t => t.Key == 21);
                            if (ryt02 != null && ryt02.Value == 0)
                            {
                                MessageBox.Show("提示：您还有未拥有改权限功能，请联系客服！", "提示");
                                return;
                            }
                        }
                        _cardCouponsType = CardCouponsTypeEnum.ALI_CARD;
                        label.BackColor = Color.White;
                        label.ForeColor = ColorTranslator.FromHtml("#000000");
                        lblWeixin.BackColor = lblPlatForm.BackColor = Color.Transparent;
                        lblWeixin.ForeColor = lblPlatForm.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                        break;
                    //平台卡劵
                    case "platform":
                        // Same rule check, against key 19.
                        if (listRule != null && listRule.Count > 0)
                        {
                            var ryt05 = listRule.FirstOrDefault(t => t.Key == 19);
                            if (ryt05 != null && ryt05.Value == 0)
                            {
                                MessageBox.Show("提示：您还有未拥有改权限功能，请联系客服！", "提示");
                                return;
                            }
                        }
                        _cardCouponsType = CardCouponsTypeEnum.PLATFORM_CARD;
                        label.BackColor = Color.White;
                        label.ForeColor = ColorTranslator.FromHtml("#000000");
                        lblAliPay.BackColor = lblWeixin.BackColor = Color.Transparent;
                        lblAliPay.ForeColor = lblWeixin.ForeColor = ColorTranslator.FromHtml("#FFFFFF");
                        break;
                }

                // The reload runs on a pool task so the service call does not block the UI. The
                // first continuation runs only on a fault, and reading t.Exception marks the fault
                // as observed. The last continuation disposes the task it follows, whether that
                // ran or was cancelled.
                Task.Factory.StartNew(GetCardCouponPLatList)
                    .ContinueWith(t =>
                    {
                        var ex = t.Exception;
                    }, TaskContinuationOptions.OnlyOnFaulted)
                    .ContinueWith(t => t.Dispose());
            }
        }

        /// <summary>
        /// lable要选择的背景颜色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblcoupons_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the coupon labels built in GetCardCouponPLatList are wired to this handler.
            Label label = sender as Label;
            if (label != null)
            {
                SetLabelBackColor(label.Name);
            }
        }

        /// <summary>
        /// 确认发送
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblOK_Click(object sender, EventArgs e)
        {
            // _isSendLock blocks a second send while one is in progress, including repeated Enter
            // presses through ProcessCmdKey; each early return below clears it again.
            if (_isSendLock)
            {
                return;
            }
            SetSendStatusLock(true);

            // 设置权限
            var listRule = GlobalCacheService.Instance.Session.Rule_list;
            if (listRule != null && listRule.Count > 0)
            {
                // Same rule as the tabs: a key 15 of zero in a non-empty rule list refuses the
                // send.
                var ryt02 = listRule.FirstOrDefault(t => t.Key == 15);
                if (ryt02 != null && ryt02.Value == 0)
                {
                    MessageBox.Show("提示：您还有未拥有改权限功能，请联系客服！", "提示");
                    SetSendStatusLock(false);
                    return;
                }
            }

            // With no member the click does nothing, without any message.
            if (_memberInfo == null)
            {
                SetSendStatusLock(false);
                return;
            }

            // An empty or failed load leaves no label to send.
            if (_listPlatfromLabel == null || _listPlatfromLabel.Count <= 0)
            {
                SetSendStatusLock(false);
                return;
            }

            // The ID and its coupon type are read on the UI thread before the task starts, so later
            // clicks in the list or on the tabs do not change what gets sent.
            Label label = _listPlatfromLabel[_tempTabIndex];
            // The Tag holds the ID that GetCouponTypeId chose for this coupon kind.
            string id = label.Tag.ToString();
            CardCouponsTypeEnum cardCouponsType = _cardCouponsType;

            // The send runs off the UI thread; every control change inside goes back through
            // InvokeAction.
            Task.Factory.StartNew(() =>
            {
                // This result is shown when the kind matches no case, and also for a platform
                // coupon whose member Id or coupon ID is 0. Tracing ID "0": the dialog is skipped,
                // the switch breaks, and this message appears with the lock released.
                ResultModel<string> rspMsg = new ResultModel<string>() { Result = ResultCode.FAILED, Message = "卡券发放失败！" };
                switch (cardCouponsType)
                {
                    case CardCouponsTypeEnum.PLATFORM_CARD:
                        // id came from ModelId.ToString, so int.Parse gets back the number it was
                        // made from.
                        if (_memberInfo.Id != 0 && int.Parse(id) != 0)
                        {
                            // The remarks dialog has to be created and shown on the UI thread.
                            // Invoke blocks this worker until it closes, and the return then skips
                            // the generic result handling below.
                            InvokeAction(() =>
                            {
                                PlatpassRemarksFrm frm = new PlatpassRemarksFrm(_appContext, _memberService, _memberInfo, int.Parse(id))
                                {
                                    TopMost = true
                                };
                                DialogResult dialogResult = frm.ShowDialog();

                                switch (dialogResult)
                                {
                                    // This nested InvokeAction is already on the UI thread, so it
                                    // runs at once: the lock is released, then this form closes.
                                    case DialogResult.OK:
                                        InvokeAction(() =>
                                        {
                                            SetSendStatusLock(false);
                                            CloseForm();
                                        });
                                        break;
                                    // On Cancel the lock is released and this form stays open for
                                    // another choice.
                                    case DialogResult.Cancel:
                                        SetSendStatusLock(false);
                                        break;
                                }
                            });
                            return;
                        }
                        break;

                    case CardCouponsTypeEnum.WX_CARD:
                        // Weixin coupons go to the member's Wecha_Id, and alipay coupons go to
                        // Open_Id.
                        rspMsg = _memberService.SendWxpass(id, _memberInfo.Wecha_Id);
                        break;

                    case CardCouponsTypeEnum.ALI_CARD:
                        rspMsg = _memberService.SendAlipass(id, _memberInfo.Open_Id);
                        break;
                }

                // The lock is released before the message box, on the UI thread, so the user can
                // retry after dismissing it.
                if (rspMsg.Result != ResultCode.SUCCESS)
                {
                    InvokeAction(() =>
                    {
                        SetSendStatusLock(false);
                        MessageBox.Show(rspMsg.Message, "提示");
                    });
                    return;
                }

                // The success text shows in lblMsg. The worker then sleeps 500 ms so it stays
                // visible before the form closes, without freezing the UI.
                InvokeAction(() =>
                {
                    ShowCtrMessage("提示：卡券发放成功");
                });
                Thread.Sleep(500);
                InvokeAction(() =>
                {
                    SetSendStatusLock(false);
                });

                // CloseForm also hides the overlay that InitData showed.
                InvokeAction(CloseForm);

            }).ContinueWith(t =>
            {
                // Same pattern as the reload task: the fault is observed, then the continuation
                // task is disposed.
                var ex = t.Exception;
            }, TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => t.Dispose());
        }

        /// <summary>
        /// 设置发送状态
        /// </summary>
        /// <param name="status">状态 默认为 flase 非数据锁定状态</param>
        private void SetSendStatusLock(bool status = false)
        {
            // With no argument this releases the lock.
            _isSendLock = status;
        }

        /// <summary>
        /// 调用委托执行页面元素变化操作
        /// </summary>
        /// <param name="action"></param>
        private void InvokeAction(Action action)
        {
            // Control.Invoke runs the delegate on the thread that owns the form's handle and
            // blocks the caller until it finishes; called from that thread, it simply runs the
            // delegate directly.
            this.Invoke(action);
        }

        /// <summary>
        /// 显示控件信息提示文本
        /// </summary>
        /// <param name="msg">提示信息</param>
        private void ShowCtrMessage(string msg = "")
        {
            // lblMsg is the red auto-sized label in the footer; an empty string clears it.
            lblMsg.Text = msg;
        }

        /// <summary>
        /// 关闭当前弹出框
        /// </summary>
        private void CloseForm()
        {
            // Hides the overlay shown in InitData before the form goes away.
            Utils.SetOpaqueLayerFrmHide(_appContext.MainHandle);
            // Every close path here, success included, hands Cancel to a ShowDialog caller.
            DialogResult = DialogResult.Cancel;
            // Disposing closes the form and releases its controls through the Dispose override
            // below.
            this.Dispose();
        }


        /// <summary>
        /// 窗体上的控件设置右键菜单时，当用鼠标右键点击该控件时会出现在窗体拖动的BUG，故采用以下单击方式拖动解决
        /// 1、按下移动窗体开始拖动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DragFormDown(object sender, MouseEventArgs e)
        {
            // The grab offset inside the form (the pressed control's place added), minus 1. These
            // fields are static, so all instances share them.
            _formX = e.X + ((Control)sender).Left - 1;
            // Example: a press at (5,5) on the title label, which sits at (12,9) in a header
            // placed at the form's origin, gives _formX 16 and _formY 13.
            _formY = e.Y + ((Control)sender).Top - 1;
        }
        /// <summary>
        /// 2、移动新增窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DragFormMove(object sender, MouseEventArgs e)
        {
            // Only a left-button drag moves the form. Its top-left is the cursor's screen position
            // minus the grab offset, so a cursor at (500,300) with offset (16,13) puts the form at
            // 484, 287.
            if (e.Button == MouseButtons.Left)
            {
                this.Left = Cursor.Position.X - _formX;
                this.Top = Cursor.Position.Y - _formY;
            }
        }

        /// <summary>
        /// 窗体回车
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere on the form triggers a send; lblOK_Click never reads its sender or
            // event arguments, so null is passed for both.
            switch (keyData)
            {
                case Keys.Enter:
                    lblOK_Click(null, null);
                    // Returning true marks Enter as handled, so the focused control does not also
                    // receive it.
                    return true;
            }

            // Other keys return false, so they go on to normal key handling.
            return false;
        }

        #endregion

        #region 释放 不可视窗口
        /// <summary>
        /// 窗口阴影样式
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // CS_DROPSHADOW asks Windows for a drop shadow under the window, which gives the
                // borderless form an edge; the class style is read when the handle is created.
                const int CS_DROPSHADOW = 0x20000;
                CreateParams cp = base.CreateParams;
                {
                    cp.ClassStyle |= CS_DROPSHADOW;
                }
                return cp;
            }
        }

        /// <summary>
        /// 释放对象
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose; the base call releases the
            // window handle and the child controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null and the check in
        /// Dispose skips it.
        /// </summary>
        private IContainer components;
        private Panel pnlHeader;
        private Panel pnlFooter;
        private Panel pnlContainer;
        private Label lblTrueName;
        private Label label1;
        private Panel pnlCouponContent;
        private Panel pnlCouponsHeader;
        private Label lblWeixin;
        private Label lblAliPay;
        private Label lblPlatForm;
        private Label lblFormTitle;
        private PictureBox pbClose;
        private Label lblCancel;
        private Label lblOK;
        private Panel pnlCouponsDataList;
        private Label lblCardNum;
        private Label lblMsg;

        /// <summary>
        /// Lays out a 450 by 416 client area: a 38-pixel header at the top, a 78-pixel footer at
        /// the bottom and the 300-pixel container filling the space between. The tab labels get the
        /// Tag strings that lblTabClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlHeader = new Panel();
            this.pbClose = new PictureBox();
            this.lblFormTitle = new Label();
            this.pnlFooter = new Panel();
            this.lblMsg = new Label();
            this.lblCancel = new Label();
            this.lblOK = new Label();
            this.pnlContainer = new Panel();
            this.lblCardNum = new Label();
            this.lblTrueName = new Label();
            this.label1 = new Label();
            this.pnlCouponContent = new Panel();
            this.pnlCouponsDataList = new Panel();
            this.pnlCouponsHeader = new Panel();
            this.lblWeixin = new Label();
            this.lblAliPay = new Label();
            this.lblPlatForm = new Label();
            this.pnlHeader.SuspendLayout();
            ((ISupportInitialize)(this.pbClose)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.pnlContainer.SuspendLayout();
            this.pnlCouponContent.SuspendLayout();
            this.pnlCouponsHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pbClose);
            this.pnlHeader.Controls.Add(this.lblFormTitle);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Margin = new Padding(3, 4, 3, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(450, 38);
            this.pnlHeader.TabIndex = 14;
            // 
            // pbClose
            // 
            this.pbClose.BackColor = Color.Transparent;
            this.pbClose.Cursor = Cursors.Hand;
            this.pbClose.Dock = DockStyle.Right;
            this.pbClose.Location = new Point(420, 0);
            this.pbClose.Margin = new Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new Size(30, 38);
            this.pbClose.TabIndex = 6;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "icon_close_{0}.png";
            // 
            // lblFormTitle
            // 
            this.lblFormTitle.AutoSize = true;
            this.lblFormTitle.BackColor = Color.Transparent;
            this.lblFormTitle.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblFormTitle.Location = new Point(12, 9);
            this.lblFormTitle.Name = "lblFormTitle";
            this.lblFormTitle.Size = new Size(74, 21);
            this.lblFormTitle.TabIndex = 11;
            this.lblFormTitle.Text = "卡劵发放";
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.lblMsg);
            this.pnlFooter.Controls.Add(this.lblCancel);
            this.pnlFooter.Controls.Add(this.lblOK);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(0, 338);
            this.pnlFooter.Margin = new Padding(3, 4, 3, 4);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(450, 78);
            this.pnlFooter.TabIndex = 15;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(110, 44);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new Size(0, 21);
            this.lblMsg.TabIndex = 18;
            // 
            // lblCancel
            // 
            this.lblCancel.BackColor = SystemColors.Control;
            this.lblCancel.Cursor = Cursors.Hand;
            this.lblCancel.Location = new Point(242, 13);
            this.lblCancel.Name = "lblCancel";
            this.lblCancel.Size = new Size(83, 30);
            this.lblCancel.TabIndex = 4;
            this.lblCancel.Text = "取消";
            this.lblCancel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblOK
            // 
            this.lblOK.BackColor = SystemColors.Control;
            this.lblOK.Cursor = Cursors.Hand;
            this.lblOK.Location = new Point(112, 13);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new Size(83, 30);
            this.lblOK.TabIndex = 3;
            this.lblOK.Text = "确定";
            this.lblOK.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.lblCardNum);
            this.pnlContainer.Controls.Add(this.lblTrueName);
            this.pnlContainer.Controls.Add(this.label1);
            this.pnlContainer.Controls.Add(this.pnlCouponContent);
            this.pnlContainer.Dock = DockStyle.Fill;
            this.pnlContainer.Location = new Point(0, 38);
            this.pnlContainer.Margin = new Padding(3, 4, 3, 4);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new Size(450, 300);
            this.pnlContainer.TabIndex = 13;
            // 
            // lblCardNum
            // 
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblCardNum.Location = new Point(295, 18);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new Size(55, 21);
            this.lblCardNum.TabIndex = 1;
            this.lblCardNum.Text = "         ";
            // 
            // lblTrueName
            // 
            this.lblTrueName.AutoSize = true;
            this.lblTrueName.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.lblTrueName.Location = new Point(160, 18);
            this.lblTrueName.Name = "lblTrueName";
            this.lblTrueName.Size = new Size(55, 21);
            this.lblTrueName.TabIndex = 17;
            this.lblTrueName.Text = "         ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft YaHei", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(31, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(122, 21);
            this.label1.TabIndex = 10;
            this.label1.Text = "当前操作会员：";
            // 
            // pnlCouponContent
            // 
            this.pnlCouponContent.BackColor = Color.White;
            this.pnlCouponContent.Controls.Add(this.pnlCouponsDataList);
            this.pnlCouponContent.Controls.Add(this.pnlCouponsHeader);
            this.pnlCouponContent.Location = new Point(19, 52);
            this.pnlCouponContent.Name = "pnlCouponContent";
            this.pnlCouponContent.Size = new Size(412, 243);
            this.pnlCouponContent.TabIndex = 0;
            // 
            // pnlCouponsDataList
            // 
            this.pnlCouponsDataList.AutoScroll = true;
            this.pnlCouponsDataList.BackColor = Color.Transparent;
            this.pnlCouponsDataList.Location = new Point(16, 51);
            this.pnlCouponsDataList.Name = "pnlCouponsDataList";
            this.pnlCouponsDataList.Size = new Size(379, 184);
            this.pnlCouponsDataList.TabIndex = 2;
            // 
            // pnlCouponsHeader
            // 
            this.pnlCouponsHeader.Controls.Add(this.lblWeixin);
            this.pnlCouponsHeader.Controls.Add(this.lblAliPay);
            this.pnlCouponsHeader.Controls.Add(this.lblPlatForm);
            this.pnlCouponsHeader.Location = new Point(1, 1);
            this.pnlCouponsHeader.Name = "pnlCouponsHeader";
            this.pnlCouponsHeader.Size = new Size(411, 31);
            this.pnlCouponsHeader.TabIndex = 0;
            // 
            // lblWeixin
            // 
            this.lblWeixin.Cursor = Cursors.Hand;
            this.lblWeixin.Dock = DockStyle.Left;
            this.lblWeixin.Location = new Point(151, 0);
            this.lblWeixin.Name = "lblWeixin";
            this.lblWeixin.Size = new Size(64, 31);
            this.lblWeixin.TabIndex = 16;
            this.lblWeixin.Tag = "weixin";
            this.lblWeixin.Text = "微信卡劵";
            this.lblWeixin.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAliPay
            // 
            this.lblAliPay.Cursor = Cursors.Hand;
            this.lblAliPay.Dock = DockStyle.Left;
            this.lblAliPay.Location = new Point(74, 0);
            this.lblAliPay.Name = "lblAliPay";
            this.lblAliPay.Size = new Size(77, 31);
            this.lblAliPay.TabIndex = 15;
            this.lblAliPay.Tag = "alipay";
            this.lblAliPay.Text = "支付宝卡劵";
            this.lblAliPay.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblPlatForm
            // 
            this.lblPlatForm.Cursor = Cursors.Hand;
            this.lblPlatForm.Dock = DockStyle.Left;
            this.lblPlatForm.Location = new Point(0, 0);
            this.lblPlatForm.Name = "lblPlatForm";
            this.lblPlatForm.Size = new Size(74, 31);
            this.lblPlatForm.TabIndex = 0;
            this.lblPlatForm.Tag = "platform";
            this.lblPlatForm.Text = "平台劵";
            this.lblPlatForm.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // SendCouponsFrm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(248, 248, 248);
            this.ClientSize = new Size(450, 416);
            this.Controls.Add(this.pnlContainer);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.pnlHeader);
            this.DoubleBuffered = true;
            this.Font = new Font("Microsoft YaHei", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "SendCouponsFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SendCouponsFrm";
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((ISupportInitialize)(this.pbClose)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlContainer.ResumeLayout(false);
            this.pnlContainer.PerformLayout();
            this.pnlCouponContent.ResumeLayout(false);
            this.pnlCouponsHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
