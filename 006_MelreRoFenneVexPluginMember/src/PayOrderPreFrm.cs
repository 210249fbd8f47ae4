/*
 * Shows a borderless dialog where a member's payment amount is entered and one of three kinds of
 * option is picked: none ("无"), member discount, or one of the member's card coupons. The dialog
 * then shows the price after the option and the amount still to pay. On Load the member details
 * and one option label per row are built. Each edit of the amount, or click on an option, first
 * clears the amounts through SetCtrAmount. It then calls a service on a background task and
 * applies the result on the UI thread, again through SetCtrAmount, which rebuilds _tempPayOrder
 * and the amount labels. lblNext_Click reads those labels back and either pays at once through
 * Utils.PayOrder or hands _tempPayOrder to the modal PayOrderFrm.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Plugin.Member.Controls;

namespace MelreRo.FenneVex.Plugin.Member
{
    /// <summary>
    /// 优惠方案选择 消费界面
    /// </summary>
    public partial class PayOrderPreFrm : Form
    {
        /// <summary>
        /// Used to load the coupon list and both discount calculations, and passed on to
        /// Utils.PayOrder and PayOrderFrm.
        /// </summary>
        private IMemberService _memberService = null;

        /// <summary>
        /// 折扣Label索引
        /// </summary>
        private int _tempLabelIndex = 0;

        private MemberInfo _memberInfo = null;
        private IAppContext _appContext = null;

        /// <summary>
        /// Replaced by a new object on every SetCtrAmount call, so it always holds the amounts last
        /// shown. It stays null only until the first such call.
        /// </summary>
        private TempPayOrder _tempPayOrder = null;

        /// <summary>
        /// Guards lblNext_Click against a second run, from a click or the Enter key, while a
        /// payment task is still working.
        /// </summary>
        private bool _isLockStatus = false;

        /// <summary>
        /// Static, so every instance of this form shares the drag offset. DragFormDown sets it and
        /// DragFormMove reads it.
        /// </summary>
        private static int _formX = 0;
        private static int _formY = 0;

        /// <summary>
        /// Position in this list is what _tempLabelIndex refers to. Position 0 is "无", 1 is member
        /// discount, and 2 onward are coupons in Id order.
        /// </summary>
        List<Label> _listCouponsLabel = new List<Label>();

        /// <summary>
        /// 构造函数
        /// </summary>
        public PayOrderPreFrm(IAppContext appContext, IMemberService memberService, MemberInfo memberInfo)
        {
            // Must run before InitStyle and InitEvent, which both use the designer-created
            // controls.
            InitializeComponent();
            _appContext = appContext;

            _memberService = memberService;
            _memberInfo = memberInfo;

            InitStyle();
            InitEvent();
        }

        /// <summary>
        /// 初始化样式
        /// </summary>
        private void InitStyle()
        {
            // These flags make the form paint itself double-buffered, which cuts flicker on this
            // custom-drawn borderless window.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            pnlAmount.SetBackColor(Color.White);
            lblTrueName.ForeColor = lblCardNum.ForeColor = lblMoneyText.ForeColor = lblMoney.ForeColor = Color.FromArgb(50, 150, 28);
            lblNext.BackColor = lblCancel.BackColor = Color.FromArgb(50, 150, 28);
            lblNext.ForeColor = lblFormTitle.ForeColor = lblCancel.ForeColor = Color.White;

            // Images are looked up by file name from ImagesContainer.
            pnlHeader.BackgroundImage = ImagesContainer.GetImage("box_tbg.png");

            pbClose.BackgroundImage = ImagesContainer.GetImage("icon_close_normal.png");
            picPayMoneyKeyboard.BackgroundImage = ImagesContainer.GetImage("keyboard.png");

            
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Member and coupon data are loaded when the form loads, not in the constructor.
            Load += new EventHandler(PayOrderFrm_Load);

            // Both the header panel and its title label start and continue a drag, so the window
            // can be moved from either.
            pnlHeader.MouseDown += new MouseEventHandler(DragFormDown);
            pnlHeader.MouseMove += new MouseEventHandler(DragFormMove);
            lblFormTitle.MouseDown += new MouseEventHandler(DragFormDown);
            lblFormTitle.MouseMove += new MouseEventHandler(DragFormMove);

            lblNext.Click += new EventHandler(lblNext_Click);
            // Shared Utils handlers give the label-style buttons their hover and press looks.
            lblNext.MouseEnter += new EventHandler(Utils.BtnMouseEnter);
            lblNext.MouseLeave += new EventHandler(Utils.BtnMouseLeave);
            lblNext.MouseDown += new MouseEventHandler(Utils.BtnMouseDown);
            lblNext.MouseUp += new MouseEventHandler(Utils.BtnMouseUp);

            lblCancel.Click += new EventHandler(FormCancelClick);
            lblCancel.MouseEnter += new EventHandler(Utils.BtnMouseEnter);
            lblCancel.MouseLeave += new EventHandler(Utils.BtnMouseLeave);
            lblCancel.MouseDown += new MouseEventHandler(Utils.BtnMouseDown);
            lblCancel.MouseUp += new MouseEventHandler(Utils.BtnMouseUp);

            // The close icon and the Cancel label end in the same FormCancelClick.
            pbClose.Click += new EventHandler(FormCancelClick);
            pbClose.MouseEnter += new EventHandler(NavigateStyleTool.MouseEnter);
            pbClose.MouseLeave += new EventHandler(NavigateStyleTool.MouseLeave);
            pbClose.MouseDown += new MouseEventHandler(NavigateStyleTool.MouseDown);
            pbClose.MouseUp += new MouseEventHandler(NavigateStyleTool.MouseUp);

            // Every text change resets the chosen option and recalculates. KeyPress hands each
            // typed character to Utils.CheckInputKeyChar.
            tbPayMoney.TextChanged += new EventHandler(tbPayMoney_TextChanged);
            picPayMoneyKeyboard.Click += new EventHandler(picPayMoneyKeyboard_Click);
            tbPayMoney.KeyPress += new KeyPressEventHandler(tbPayMoney_KeyPress);
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            // Shows an overlay on the main window. CloseForm hides it again.
            Utils.SetOpaqueLayerFrmShow(_appContext.MainHandle);

            // With no member, the labels keep their blank designer text and no option rows are
            // built.
            if (_memberInfo != null)
            {
                lblTrueName.Text = _memberInfo.Truename.Trim();
                lblCardNum.Text = _memberInfo.CardNum.Trim();
                // "f2" gives two decimals, e.g. 12.5 shows as "12.50".
                lblMoney.Text = _memberInfo.Money.ToString("f2");
            }

            GetCouponsDataList();
        }

        /// <summary>
        /// 获取优惠方案列表
        /// </summary>
        private void GetCouponsDataList()
        {
            // The panel still scrolls through AutoScroll, but both bars are hidden.
            pnlCouponsDataList.HorizontalScroll.Visible = false;
            pnlCouponsDataList.VerticalScroll.Visible = false;

            if (_memberInfo != null)
            {
                // Rows 0 and 1 are the fixed options, so coupon rows and their names start at 2
                // (lblCoupons2, lblCoupons3, ...).
                int index = 2;
                // Both fixed options carry a null Tag. lblCoupons_MouseClick sends them to
                // GetMemDiscAmount, which tells them apart by _tempLabelIndex.
                Label lblCoupons0 = new Label { Width = pnlCouponsDataList.Width - 30, Height = 30, TabIndex = 1, TextAlign = ContentAlignment.MiddleLeft, Image = ImagesContainer.GetImage("icon_check.png"), ImageAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(181, 181, 181), ForeColor = Color.White, Text = string.Format("　　{0}", "无"), Tag = null, Cursor = Cursors.Hand, Name = "lblCoupons0" };
                Label lblCoupons1 = new Label { Width = pnlCouponsDataList.Width - 30, Height = 30, TabIndex = index, TextAlign = ContentAlignment.MiddleLeft, Image = ImagesContainer.GetImage("icon_check.png"), ImageAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(181, 181, 181), ForeColor = Color.White, Text = string.Format("　　{0}", "会员折扣"), Tag = null, Cursor = Cursors.Hand, Name = "lblCoupons1" };
                lblCoupons0.MouseClick += new MouseEventHandler(lblCoupons_MouseClick);
                lblCoupons0.Location = new Point(10, 0); 
                lblCoupons1.MouseClick += new MouseEventHandler(lblCoupons_MouseClick);
                // Rows are 35 px apart, a 30 px height plus a 5 px gap. The same rule places
                // coupon rows below at (30+5)*index, so index 2 sits at y=70.
                lblCoupons1.Location = new Point(10, 35);
                _listCouponsLabel.Add(lblCoupons0);
                _listCouponsLabel.Add(lblCoupons1);

                // This call runs on the UI thread during Load. If it does not succeed, only the
                // two fixed rows are shown.
                ResultModel<List<CouponInfo>> list = _memberService.GetCardCouponListByMemId(_memberInfo.Id);
                if (list.Result == ResultCode.Success)
                {
                    // Sorting by Id keeps the row order, and so each row's index, the same between
                    // loads.
                    var listTemp = list.Data.OrderBy(t => t.Id).ToList();
                    if (listTemp.Count > 0)
                    {
                        // Each coupon row shows its title and Conditionprice, e.g. a price of 100
                        // gives "(满100)". The full-width spaces leave room for the check image,
                        // and Tag keeps the CouponInfo for the click handler.
                        foreach (var label in listTemp.Select(item => new Label { Width = pnlCouponsDataList.Width - 30, Height = 30, TextAlign = ContentAlignment.MiddleLeft, Image = ImagesContainer.GetImage("icon_check.png"), ImageAlign = ContentAlignment.MiddleLeft, BackColor = Color.FromArgb(181, 181, 181), ForeColor = Color.White, Text = string.Format("　　{0}(满{1})", item.Title, item.Conditionprice), Tag = item, Cursor = Cursors.Hand, Name = string.Format("lblCoupons{0}", index.ToString()) }))
                        {
                            label.MouseClick += new MouseEventHandler(lblCoupons_MouseClick);
                            label.Location = new Point(10, (label.Height + 5) * index);
                            _listCouponsLabel.Add(label);
                            index++;
                        }
                    }
                }

                if (_listCouponsLabel != null && _listCouponsLabel.Count > 0)
                {
                    pnlCouponsDataList.Controls.AddRange(_listCouponsLabel.ToArray());

                    // Marks the row at _tempLabelIndex as chosen. That is row 0 ("无") on first
                    // load.
                    _listCouponsLabel[_tempLabelIndex].Image = ImagesContainer.GetImage("icon_checked.png");
                    _listCouponsLabel[_tempLabelIndex].BackColor = Color.FromArgb(50, 150, 28);

                }
            }
        }

        /// <summary>
        /// Marks the row whose Name equals lblName as checked and stores its position in
        /// _tempLabelIndex, and unchecks every other row. If no name matches, all rows end
        /// unchecked and _tempLabelIndex keeps its old value.
        /// </summary>
        private void SetLabelBackColor(string lblName)
        {
            if (_listCouponsLabel != null && _listCouponsLabel.Count > 0)
            {
                int index = 0;
                foreach (var label in _listCouponsLabel)
                {
                    if (label.Name.Equals(lblName))
                    {
                        _tempLabelIndex = index;

                        label.Image = ImagesContainer.GetImage("icon_checked.png");
                        label.BackColor = Color.FromArgb(50, 150, 28);
                    }
                    else
                    {
                        label.Image = ImagesContainer.GetImage("icon_check.png");
                        label.BackColor = Color.FromArgb(181, 181, 181);
                    }

                    index++;
                }
            }
        }

        /// <summary>
        /// 支付金额时间改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPayMoney_TextChanged(object sender, EventArgs e)
        {
            // Clearing the amounts and going back to "无" first means any edit drops a discount or
            // coupon chosen earlier. A valid amount is then shown unchanged by GetMemDiscAmount's
            // row-0 branch.
            SetCtrAmount();
            SetLabelBackColor("lblCoupons0");

            bool result = ValidDataInput(tbPayMoney);
            if (!result)
            {
                return;
            }

            Thread.Sleep(10);
            GetMemDiscAmount();
        }

        /// <summary>
        /// 获取会员折扣后的金额
        /// </summary>
        private void GetMemDiscAmount()
        {
            // A blank box counts as 0. Callers validate the text first, as decimal.Parse throws on
            // text it cannot read.
            decimal payMoney = decimal.Parse(!string.IsNullOrWhiteSpace(tbPayMoney.Text.Trim()) ? tbPayMoney.Text.Trim() : "0");
            // For "无" all three amounts equal the entered sum, e.g. 88 gives discounted 88 and
            // still-to-pay 88, with no service call.
            if (_tempLabelIndex == 0)
            {
                SetCtrAmount(payMoney, payMoney, payMoney);
                return;
            }

            // With no member, a member-discount row does nothing here, so the cleared amounts
            // stay.
            if (null != _memberInfo)
            {
                // The back end call runs off the UI thread. Results come back through
                // InvokeAction. If the form was closed meanwhile, Invoke throws and the task ends
                // in the faulted continuation. A reply for a row or sum changed since is dropped.
                int index = _tempLabelIndex;
                string text = tbPayMoney.Text;
                Task.Factory.StartNew(() =>
                {
                    var rspModel = _memberService.MemcComputeDiscount(_memberInfo.Id, payMoney);
                    // A failure reply only shows a message box, and the amounts stay as they were
                    // before the call.
                    if (rspModel.Result == ResultCode.Failure)
                    {
                        InvokeAction(() =>
                        {
                            MessageBox.Show(rspModel.Message, "提示");
                        });
                        return;
                    }

                    // A reply without data puts its message in the footer line instead.
                    if (null == rspModel.Data)
                    {
                        InvokeAction(() =>
                        {
                            ShowCtrMessage(string.Format("提示：{0}！", rspModel.Message));
                        });
                        return;
                    }

                    // A null ActualPrice becomes 0 in _tempPayOrder through SetCtrAmount.
                    decimal? actualPrice = rspModel.Data.ActualPrice;
                    InvokeAction(() =>
                    {
                        if (_tempLabelIndex != index || tbPayMoney.Text != text) return;
                        // Discounted price and still-to-pay are both the service's ActualPrice.
                        // The description joins the rate, e.g. rate 8.5 gives "会员折扣8.5折".
                        SetCtrAmount(payMoney, actualPrice, actualPrice, "会员折扣" + rspModel.Data.Discountrate.ToString() + "折");
                    });
                }).ContinueWith(t =>
                {
                    var exception = t.Exception;
                    return;
                }, TaskContinuationOptions.OnlyOnFaulted).
                ContinueWith(t => t.Dispose());
            }
        }

        /// <summary>
        /// 根据优惠方案获取计算后的金额
        /// </summary>
        /// <param name="couponInfo"></param>
        private void GetMemCouponsAmount(CouponInfo couponInfo)
        {
            decimal payMoney = decimal.Parse(!string.IsNullOrWhiteSpace(tbPayMoney.Text.Trim()) ? tbPayMoney.Text.Trim() : "0");

            // A coupon with a Discountmoney larger than the sum is refused before any service
            // call. For example, 20 off on a sum of 15 puts the selection back on "无" and shows a
            // message.
            if (couponInfo.Discountmoney != null)
            {
                if (payMoney < couponInfo.Discountmoney.GetValueOrDefault() && null != couponInfo.Discountmoney)
                {
                    SetLabelBackColor("lblCoupons0");
                    ShowCtrMessage(string.Format("提示：{0}！", "您输入的消费金额小于抵用金额"));
                    return;
                }
            }


            if (null != _memberInfo)
            {
                // As for the member discount, a reply for a row or sum changed since is dropped.
                int index = _tempLabelIndex;
                string text = tbPayMoney.Text;
                Task.Factory.StartNew(() =>
                {
                    // A coupon with no Id is sent as 0.
                    var rspModel = _memberService.CalcComputeDiscount(_memberInfo.Id, payMoney, couponInfo.Id ?? 0);
                    if (rspModel.Result == ResultCode.Failure)
                    {
                        InvokeAction(() =>
                        {
                            MessageBox.Show(rspModel.Message, "提示");
                        });
                        return;
                    }

                    // A reply without data also puts the selection back on "无".
                    if (null == rspModel.Data)
                    {
                        InvokeAction(() =>
                        {
                            SetLabelBackColor("lblCoupons0");
                            ShowCtrMessage(string.Format("提示：{0}", rspModel.Message));
                        });
                        return;
                    }

                    decimal? actualPrice = rspModel.Data.ActualPrice;
                    InvokeAction(() =>
                    {
                        if (_tempLabelIndex != index || tbPayMoney.Text != text) return;
                        // The description reads "满", the condition price, "元" and then the title.
                        // The coupon Id goes into _tempPayOrder.CouponId for the payment.
                        SetCtrAmount(payMoney, actualPrice, actualPrice, "满" + couponInfo.Conditionprice.ToString() + "元" + couponInfo.Title, couponInfo.Id);
                    });
                }).ContinueWith(t =>
                {
                    var exception = t.Exception;
                    return;
                }, TaskContinuationOptions.OnlyOnFaulted).
                ContinueWith(t => t.Dispose());
            }
        }

        /// <summary>
        /// FORLoad事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PayOrderFrm_Load(object sender, EventArgs e)
        {
            InitData();
        }

        /// <summary>
        /// picPayMoneyKeyboard_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picPayMoneyKeyboard_Click(object sender, EventArgs e)
        {
            // Amounts are cleared before the keyboard opens. After it closes they are worked out
            // again for "无", as after a change of the sum, also when the sum was left as it was.
            SetCtrAmount();
            // Places the keyboard just below the amount box, using the form's screen position plus
            // the box's offset inside the form, shifted 4 px left and 25 px down.
            Point point = new Point(Location.X + tbPayMoney.Location.X - 4, Location.Y + tbPayMoney.Location.Y + pnlContainer.Location.Y + 25);
            Utils.ShowKeyboardDialog(tbPayMoney, point);
            SetLabelBackColor("lblCoupons0");
            // Invalid text is reported by ValidDataInput, and no recalculation happens.
            if (ValidDataInput(tbPayMoney)) GetMemDiscAmount();
        }

        /// <summary>
        /// 支付金额TextBox KeyPress事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbPayMoney_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The callback clears the amounts and the footer message. When it is called is decided
            // by Utils.CheckInputKeyChar.
            Utils.CheckInputKeyChar(sender, () =>
            {
                SetCtrAmount();
                ShowCtrMessage("");
            }, e);
        }

        /// <summary>
        /// 优惠方案坚定事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblCoupons_MouseClick(object sender, MouseEventArgs e)
        {
            Label lblCoupons = sender as Label;
            if (lblCoupons == null)
            {
                return;
            }

            // An empty, badly formed or zero amount stops here before any row changes. For
            // example, "0.00" converts to 0 and is refused.
            bool result = ValidDataInput(tbPayMoney);
            if (!result)
            {
                return;
            }

            if (Convert.ToDecimal(tbPayMoney.Text.Trim()) == 0)
            {
                ShowCtrMessage("提示：消费金额不能为0元！");
                tbPayMoney.Focus();
                SetCtrAmount();
                return;
            }

            // The row is marked before calculating, so the index that the Get methods capture is
            // the new row's.
            SetLabelBackColor(lblCoupons.Name);
            // A null Tag means row 0 or 1. Coupon rows carry their CouponInfo.
            if (lblCoupons.Tag == null)
            {
                GetMemDiscAmount();
            }
            else
            {
                CouponInfo coupon = lblCoupons.Tag as CouponInfo;
                if (coupon != null)
                {
                    GetMemCouponsAmount(coupon);
                }
            }

          
        }

        /// <summary>
        /// 下一步事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblNext_Click(object sender, EventArgs e)
        {
            // ProcessCmdKey also calls this with null arguments when Enter is pressed, so the lock
            // covers the keyboard path too.
            if (_isLockStatus) return;
            SetLockStatus(true);

            bool result = ValidDataInput(tbPayMoney);
            if (!result)
            {
                SetLockStatus(false);
                return;
            }

            if (Convert.ToDecimal(tbPayMoney.Text.Trim()) == 0)
            {
                ShowCtrMessage("提示：消费金额不能为0元！");
                tbPayMoney.Focus();
                SetCtrAmount();
                SetLockStatus(false);
                return;
            }

            // The amounts are read back from the label text, i.e. the result of the last
            // SetCtrAmount call, not from _tempPayOrder.
            decimal discAmount = Convert.ToDecimal(lblDiscAmount.Text.Trim());
            decimal otherAmount = Convert.ToDecimal(lblOtherAmount.Text.Trim());

            // A zero price after discount, or nothing left to pay, is paid here at once with
            // otherAmount. For example, a coupon that brings 50 down to 0 pays 0 without opening
            // PayOrderFrm. Any other case goes to the order form.
            if (discAmount == 0 || otherAmount == 0)
            {
                Task.Factory.StartNew(() =>
                {
                    var result2 = Utils.PayOrder(_memberService, _memberInfo, _tempPayOrder, otherAmount, 0, "", 0);

                    InvokeAction(() =>
                    {
                        ShowCtrMessage(result2 ? "提示：消费成功！" : "提示：消费失败！");
                    });

                    // The 500 ms pause keeps the result message visible before the lock is
                    // released and, on success, the form closes.
                    Thread.Sleep(500);

                    InvokeAction(() =>
                    {
                        SetLockStatus(false);
                    });

                    // On failure the form stays open with the failure message, so the user can try
                    // again.
                    if (result2)
                    {
                        InvokeAction(CloseForm);
                    }
                }).ContinueWith(t =>
                {
                    var exception = t.Exception;
                    return;
                }, TaskContinuationOptions.OnlyOnFaulted).
                ContinueWith(t => t.Dispose());
            }
            else
            {
                // The lock is released before the modal order form opens.
                if (_tempPayOrder != null)
                {
                    SetLockStatus(false);
                    ShowPayOrderFrm(_tempPayOrder);
                }
                else
                {
                    SetLockStatus(false);
                }
            }



        }

        /// <summary>
        /// 取消按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormCancelClick(object sender, EventArgs e)
        {
            // Handles both the Cancel label and the close icon.
            CloseForm();
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void CloseForm()
        {
            // Every way out, including after a successful payment here or in PayOrderFrm, sets
            // DialogResult.Cancel and then disposes the form.
            Utils.SetOpaqueLayerFrmHide(_appContext.MainHandle);//增加取消操作

            DialogResult = DialogResult.Cancel;
            Dispose();
        }

        /// <summary>
        /// 输入数据验证
        /// </summary>
        /// <returns></returns>
        private bool ValidDataInput(TextBox sender)
        {
            // Clearing first means a passing check leaves no old message behind.
            ShowCtrMessage("");

            string payMoney = sender.Text.Trim();
            bool result = true;
            string msg = "";

            // Empty text and text rejected by RegexUtil.IsMoney2 both fail. A failure shows the
            // message, focuses the box and clears the amounts.
            if (string.IsNullOrWhiteSpace(payMoney))
            {
                msg = "消费金额不能为空";
                result = false;
            }
            else if (!RegexUtil.IsMoney2(payMoney))
            {
                msg = "消费金额格式不正确";
                result = false;
            }

            if (!result)
            {
                ShowCtrMessage(string.Format("提示：{0}！", msg));
                sender.Focus();
                SetCtrAmount();
            }

            return result;
        }

        /// <summary>
        /// 设置控件金额值
        /// </summary>
        /// <param name="discAmount"></param>
        /// <param name="otherAmount"></param>
        private void SetCtrAmount(decimal? payAmount = 0, decimal? discAmount = 0, decimal? otherAmount = 0, string discDataInfo = "", int? couponId = 0)
        {
            //设置临时WX支付订单
            _tempPayOrder = new TempPayOrder();
            // Null becomes 0, and values are rounded to two places with Math.Round's default
            // to-even rule, e.g. 12.345 gives 12.34 and 12.355 gives 12.36.
            _tempPayOrder.DiscAmount = discAmount == null ? 0 : Math.Round(discAmount.Value, 2);
            _tempPayOrder.OtherAmount = otherAmount == null ? 0 : Math.Round(otherAmount.Value, 2);
            _tempPayOrder.PayOrderAmount = payAmount == null ? 0 : Math.Round(payAmount.Value, 2);
            _tempPayOrder.DiscDataInfo = discDataInfo;
            _tempPayOrder.CouponId = couponId ?? 0;

            // "下一步" shows when there is a non-zero discounted price or no sum, and "确定" otherwise.
            // A coupon that brings a sum to 0 therefore shows "确定", matching the direct-payment
            // branch of lblNext_Click.
            lblNext.Text = (discAmount != null && discAmount != 0) || payAmount == 0 ? "下一步" : "确定";
            // "F" uses the current culture's default number of decimals, so a cleared amount shows
            // as 0.00 where that number is two.
            lblDiscAmount.Text = string.Format("{0:F}", discAmount);
            lblOtherAmount.Text = string.Format("{0:F}", otherAmount);
        }

        /// <summary>
        /// 设置相关操作后展示的信息
        /// </summary>
        /// <param name="msg"></param>
        private void ShowCtrMessage(string msg = "")
        {
            lblMsg.Text = msg;
        }

        private void SetLockStatus(bool status = false)
        {
            _isLockStatus = status;
        }

        /// <summary>
        /// 展示订单页
        /// </summary>
        /// <param name="tempPayOrder"></param>
        private void ShowPayOrderFrm(TempPayOrder tempPayOrder = null)
        {
            // Clears the footer message before the order form opens.
            ShowCtrMessage("");

            if (_memberInfo != null)
            {
                // Shown modal and on top. An OK result also closes this form, and any other result
                // leaves it open to choose again.
                PayOrderFrm dialog = new PayOrderFrm(_appContext, _memberService, _memberInfo, tempPayOrder) { TopMost = true };
                DialogResult result = dialog.ShowDialog();
                dialog.Dispose();
                switch (result)
                {
                    case DialogResult.OK:
                        CloseForm();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormDown(object sender, MouseEventArgs e)
        {
            // Stores the cursor's offset inside the form. For example, a press at (5,5) on the
            // title at (12,9) stores 16 and 13.
            _formX = e.X + ((Control)sender).Left - 1;//取得鼠标坐标并减去边框的宽度
            _formY = e.Y + ((Control)sender).Top - 1;
        }

        /// <summary>
        /// 窗体移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DragFormMove(object sender, MouseEventArgs e)
        {
            // Moves only while the left button is held, keeping the stored offset under the
            // cursor.
            if (e.Button == MouseButtons.Left)
            {
                Left = (Cursor.Position.X - _formX);
                Top = (Cursor.Position.Y - _formY);
            }
        }

        /// <summary>
        /// Invoke runs the action on the UI thread and blocks the background task until it
        /// finishes.
        /// </summary>
        private void InvokeAction(Action action)
        {
            Invoke(action);
        }

        /// <summary>
        /// 直接截获命令(如"Ctrl + P"等)
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter anywhere in the form acts as the Next button and is consumed. Other keys
            // return false.
            if (keyData == Keys.Return)
            {
                lblNext_Click(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 窗体阴影
        /// </summary> 
        protected override CreateParams CreateParams
        {
            get
            {
                // The window class style asks Windows to draw a drop shadow around this borderless
                // form.
                const int CS_DROPSHADOW = 0x20000;
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }
    }
}
