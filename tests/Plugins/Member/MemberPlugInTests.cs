/*
 * Tests each job of the member plug-in by building its forms and views directly in the shared main
 * window and driving them with clicks and key presses. Each test then checks the controls and the
 * server state through MemberService. Asynchronous loads are awaited with WaitFor, which pumps
 * messages on the test thread. Modal dialogs are answered from a background thread that OnDialog
 * starts before the click that opens them. Receipts are read back from the LPT file, and NewMember
 * gives each test a fresh member of its own.
 */
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Plugin.Member.Common;
using MelreRo.FenneVex.Plugin.Member.Controls;
using MelreRo.FenneVex.Plugin.Member.Controls.Camera;
using Xunit;
using static MelreRo.FenneVex.Tests.Support.TestEnvironment;

namespace MelreRo.FenneVex.Plugin.Member.Tests
{
    /// <summary>
    /// Each job of the member plug-in through its own forms, MemberService, MemberRepository and the stand-in
    /// </summary>
    public class MemberPlugInTests : MemberTestBase
    {
        [Fact]
        public void MemberList_ShowsSearchesAndFilters()
        {
            var member = NewMember("3");
            // TopLevel must be false before the form can be added as a child control of the main
            // window; the form then loads its first page asynchronously.
            var form = new MemberPlugIn { AppContext = MainWindow }.CreatePlugInForm();
            form.TopLevel = false;
            MainWindow.Controls.Add(form);
            form.Show();
            var grid = Private<DataGridView>(form, "dgvDataList");
            // Column 1 holds the card number; seeded member 88000001 shows once the first page has
            // arrived, and row 0 is then checked in columns 3 and 7.
            WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => "88000001".Equals(r.Cells[1].Value)), "first page");
            Assert.Equal("张三", grid.Rows[0].Cells[3].Value);
            Assert.Equal("正常", grid.Rows[0].Cells[7].Value);

            // card strip: 普通卡 shows only level-3 members
            var nav = Private<Panel>(form, "pnlNav");
            Label card = null;
            WaitFor(() => (card = nav.Controls.Find("lblCardType3", true).OfType<Label>().FirstOrDefault()) != null, "card strip");
            Assert.Equal("普通卡", card.Text);
            MouseClick(card);
            // only level-3 rows, the new member among them
            WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => member.CardNum.Equals(r.Cells[1].Value))
                && grid.Rows.Cast<DataGridViewRow>().Where(r => r.Cells[1].Value != null).All(r => "3".Equals(r.Cells[2].Value)), "card filter");

            // a keyword with one hit opens that member's detail
            Private<TextBox>(form, "tbKeyWord").Text = member.Truename;
            // Key calls ProcessCmdKey directly; true means the form handled Enter and started the
            // search, which with a single hit opens the detail in the mask container.
            Assert.True(Key(form, Keys.Return));
            var mask = Private<Panel>(form, "plMaskContainer");
            WaitFor(() => mask.Visible && mask.Controls.OfType<UCMemberDetail>().Any(), "detail");
            var info = Private<Label>(mask.Controls[0], "lblInfo");
            WaitFor(() => info.Text.Contains(member.CardNum), "detail text");
            Assert.Contains("账户余额：0.00", info.Text);

            // back to the list; a blank pager number does nothing
            Click(Private<Label>(mask.Controls[0], "lblBackBtn"));
            Assert.False(mask.Visible);
            var pager = Private<UCPager>(form, "ucPager");
            // An empty second number means the result fits on one page; clicking that label must
            // leave the view as it is and raise nothing.
            WaitFor(() => Private<Label>(pager, "lblNum2").Text == "", "one page");
            Click(Private<Label>(pager, "lblNum2"));
        }

        [Fact]
        public void MemberList_WithoutTheListRight_ShowsTheMaskAndIgnoresEnter()
        {
            // Setting right key 8 to 0 keeps the entry but turns the right off; the form then
            // shows its cover panel and does not handle Enter.
            GlobalCacheService.Instance.Session.Rule_list.First(r => r.Key == 8).Value = 0;
            var form = new MemberPlugIn { AppContext = MainWindow }.CreatePlugInForm();
            form.TopLevel = false;
            MainWindow.Controls.Add(form);
            form.Show();
            System.Windows.Forms.Application.DoEvents();

            Assert.True(Private<Panel>(form, "pnlPersionMaker").Visible);
            Assert.False(Key(form, Keys.Return));
        }

        [Fact]
        public void Pager_KeepsTheCurrentPageInView()
        {
            // 280 items at 14 per page give 20 pages over five number labels; shown() wraps the
            // label with the green back color, the current page, in brackets.
            var pager = ShowView(new UCPager { Page = new Page { CurrentPage = 1, PageSize = 14, DataCount = 280 } });
            pager.DrawControl();
            var numbers = Enumerable.Range(1, 5).Select(i => Private<Label>(pager, "lblNum" + i)).ToArray();
            System.Func<string> shown = () => string.Join(" ", numbers.Select(l => l.BackColor == System.Drawing.Color.FromArgb(11, 148, 0) ? "[" + l.Text + "]" : l.Text));
            Assert.Equal("[1] 2 ... 19 20", shown());

            // Previous from the second-to-last number leaves the gap for the last five
            Click(numbers[3]);
            // Label 4 goes to page 19, and Previous moves to 18; the labels switch to the last
            // five pages, 16 to 20, with no gap.
            Click(Private<Label>(pager, "lblPre"));
            Assert.Equal("16 17 [18] 19 20", shown());
            // back to page 3, then Next past the last number shown moves the window on
            for (var page = 18; page > 3; page--)
                Click(Private<Label>(pager, "lblPre"));
            // Fifteen Previous clicks step from 18 down to 3, which sits first in a window of 3 to
            // 7.
            Assert.Equal("[3] 4 5 6 7", shown());
            for (var page = 3; page < 8; page++)
                Click(Private<Label>(pager, "lblNext"));
            // Five Next clicks step from 3 to 8; since 8 lies past 7, the window moves on by one
            // to 4 to 8.
            Assert.Equal("4 5 6 7 [8]", shown());
        }

        [Fact]
        public void Register_WithCameraPhoto_AddsTheMember()
        {
            var view = ShowView(new UCMemberRegister(MainWindow, Service));
            var back = false;
            view.ResultAction = () => back = true;
            var cardType = Private<ComboBox>(view, "cbCardType");
            var cardNum = Private<TextBox>(view, "tbCardNum");
            // The three card types and a generated eight-digit card number load asynchronously and
            // must be in place before the form is filled.
            WaitFor(() => cardType.Items.Count == 3 && cardNum.Text.Length == 8, "card types and number");

            cardType.SelectedIndex = 1;
            Private<TextBox>(view, "tbName").Text = "新会员";
            Private<TextBox>(view, "tbTel").Text = "13911112222";
            Private<RadioButton>(view, "rbGirl").Checked = true;
            Click(Private<Label>(view, "lblPhoto"));
            CameraFrm camera = null;
            WaitFor(() => (camera = (CameraFrm)OpenForm(f => f is CameraFrm)) != null, "camera form");
            var cameraControl = Private<CameraControl>(camera, "cameraControl");
            // The photo can be taken only once the camera is created, reports a 640-pixel width
            // and returns a snapshot.
            WaitFor(() => cameraControl.CameraCreated && cameraControl.Resolution.Width == 640 && cameraControl.SnapshotSourceImage() != null, "camera opened");
            Assert.Equal("Virtual Camera", Private<ComboBox>(camera, "cbCameraList").Text);
            Click(Private<Label>(camera, "lblOK"));
            // The notify text and creation flag go into the failure message, so a camera that
            // never opened can be told from a form that did not close.
            Assert.True(camera.IsDisposed, Private<Label>(camera, "lblNotifyMsg").Text + " created=" + cameraControl.CameraCreated);
            Assert.Equal(new System.Drawing.Size(200, 200), Private<PictureBox>(view, "picPortrait").Image.Size);

            var number = cardNum.Text;
            Click(Private<Label>(view, "lblRegister"));
            WaitFor(() => back, "back to the list");

            var member = Service.GetMemberDetail(number);
            Assert.Equal(ResultCode.Success, member.Result);
            Assert.Equal(new object[] { "新会员", "13911112222", "银卡", 2, 0m }, new object[] { member.Data.Truename, member.Data.Tel, member.Data.Cardname, member.Data.Level, member.Data.Money });
            Assert.StartsWith("/uploads/member/", member.Data.Portrait);
            // The last segment of the portrait path is the uploaded file name; the server is
            // queried with it and must answer status 1.
            Assert.Equal(1, (int)ServerTest("member", "upload", "name=" + member.Data.Portrait.Split('/').Last())["status"]);
            // the same card number is refused now
            Assert.Equal("会员卡号已存在", Service.Register(number, "2", "重复").Message);
        }

        [Fact]
        public void Consume_WithCoupon_TakesTheDiscountedAmountAndPrintsTheReceipt()
        {
            // Recharge rule 2 gives this member a balance of 230; SendPlatPass then adds the
            // coupon shown in the third row.
            var member = NewMember("3", 2);
            Assert.Equal(230m, member.Money);
            Assert.Equal(ResultCode.Success, Service.SendPlatPass(member.Id, 11, "").Result);
            var frm = new PayOrderPreFrm(MainWindow, Service, member);
            frm.Show(MainWindow);
            var coupon = Private<System.Collections.Generic.List<Label>>(frm, "_listCouponsLabel");
            WaitFor(() => coupon.Count == 3, "coupon rows");
            Assert.Contains("满100减20", coupon[2].Text);

            var sum = Private<TextBox>(frm, "tbPayMoney");
            var discAmount = Private<Label>(frm, "lblDiscAmount");
            sum.Text = "120";
            // the keyboard closed on the same sum leaves the amounts worked out
            var keyboard = OnDialog<Form>(dialog => dialog.DialogResult = DialogResult.OK, "数字键盘");
            Click(Private<PictureBox>(frm, "picPayMoneyKeyboard"));
            keyboard.Join();
            Assert.Equal("120.00", discAmount.Text);
            // a member-discount reply that comes after the sum changed is dropped
            MouseClick(coupon[1]);
            // The second row requests a member discount on 120, but the sum changes to 100 first;
            // the one-second pumped wait lets any reply arrive, and 100.00 must remain.
            sum.Text = "100";
            var until = System.DateTime.Now.AddSeconds(1);
            WaitFor(() => System.DateTime.Now > until);
            Assert.Equal("100.00", discAmount.Text);

            sum.Text = "120";
            MouseClick(coupon[2]);
            // The coupon takes 20 off 120, which reaches its threshold of 100, giving 100.00.
            WaitFor(() => discAmount.Text == "100.00", "coupon discount");

            // PayOrderFrm opens modally: pay the rest from the balance there
            string[] shown = null;
            // PayOrderFrm opens modally from lblNext, so the background thread reads its fields
            // and clicks OK while the test thread is blocked in Click.
            var payDialog = OnDialog<PayOrderFrm>(dialog =>
            {
                shown = new[] { Private<TextBox>(dialog, "tbBalancePay").Text, Private<Label>(dialog, "lblCashPay").Text };
                Click(Private<Label>(dialog, "lblOK"));
            });
            Click(Private<Label>(frm, "lblNext"));
            payDialog.Join();
            Assert.Equal(new[] { "100.00", "0.00" }, shown);
            Assert.True(frm.IsDisposed);

            var after = Service.GetMemberDetail(member.CardNum).Data;
            // The 100 comes entirely from the 230 balance, leaving 130. The score rises by the 100
            // paid, and the used coupon is gone.
            Assert.Equal(130m, after.Money);
            Assert.Equal(member.Avail_score + 100, after.Avail_score);
            Assert.Empty(Service.GetCardCouponListByMemId(member.Id).Data);
            var receipt = Printed();
            Assert.Contains("会员卡号：" + member.CardNum, receipt);
            Assert.Contains("优惠方式：满100元满100减20", receipt);
            Assert.Contains("余额支付：100.00", receipt);
            Assert.Contains("折后金额：100.00", receipt);
            Assert.Contains("账户余额：130.00", receipt);
        }

        [Fact]
        public void Consume_WithMemberDiscount_PaysTheRestInCash()
        {
            var member = NewMember("1", 1);
            // A 200 order at 8.8 gives 176; the service check turning 100 into 88 confirms the
            // same rate.
            var order = new TempPayOrder { PayOrderAmount = 200, DiscAmount = 176, OtherAmount = 176, DiscDataInfo = "会员折扣8.8折" };
            Assert.Equal(88m, Service.MemcComputeDiscount(member.Id, 100).Data.ActualPrice);
            var dialog = new PayOrderFrm(MainWindow, Service, member, order);
            dialog.Show(MainWindow);
            // Rule 1 left a balance of 110, so the dialog puts all 110 on the balance and 176 −
            // 110 = 66 in cash; typing 200 is flagged as more than the balance.
            Assert.Equal("110.00", Private<TextBox>(dialog, "tbBalancePay").Text);
            Assert.Equal("66.00", Private<Label>(dialog, "lblCashPay").Text);
            Private<TextBox>(dialog, "tbBalancePay").Text = "200";
            Assert.Equal("提示：会员余额不足！", Private<Label>(dialog, "lblMsg").Text);
            Private<TextBox>(dialog, "tbBalancePay").Text = "110";
            Click(Private<Label>(dialog, "lblOK"));
            WaitFor(() => dialog.DialogResult == DialogResult.OK, "paid");

            Assert.Equal(0m, Service.GetMemberDetail(member.CardNum).Data.Money);
            Assert.Contains("现金支付：66.00", Printed());
        }

        [Fact]
        public void SendCoupon_Platform_GivesTheMemberTheCoupon()
        {
            var member = NewMember("2");
            var frm = new SendCouponsFrm(MainWindow, Service, member);
            frm.Show(MainWindow);
            var labels = Private<System.Collections.Generic.List<Label>>(frm, "_listPlatfromLabel");
            WaitFor(() => labels.Count == 3, "platform coupons");
            MouseClick(labels[2]);

            // OK on the send form opens the remarks dialog modally; the background thread fills in
            // the remark and confirms, and the send form then closes itself.
            var remarks = OnDialog<PlatpassRemarksFrm>(dialog =>
            {
                Private<TextBox>(dialog, "tbRemarks").Text = "生日礼券";
                Click(Private<Label>(dialog, "lblOK"));
            });
            Click(Private<Label>(frm, "lblOK"));
            WaitFor(() => frm.IsDisposed, "sent and closed");
            remarks.Join();

            var coupons = Service.GetCardCouponListByMemId(member.Id).Data;
            Assert.Equal(new[] { "满200减50" }, coupons.Select(c => c.Title).ToArray());
            // wrong condition: 150 does not reach 200
            var wrong = Service.CalcComputeDiscount(member.Id, 150, coupons[0].Id ?? 0);
            Assert.Equal(ResultCode.Failed, wrong.Result);
            Assert.Equal("消费金额未满200元，不能使用该优惠券", wrong.Message);
            Assert.Equal(150m, Service.CalcComputeDiscount(member.Id, 200, coupons[0].Id ?? 0).Data.ActualPrice);
        }

        [Fact]
        public void SendCoupon_WeChat_NeedsABoundMember()
        {
            var bound = Service.GetMemberDetail("88000004").Data;
            Assert.Equal(ResultCode.Success, Service.SendWxpass("pWx0000000001", bound.Wecha_Id).Result);
            Assert.Equal(ResultCode.Success, Service.SendAlipass("2018010100001", bound.Open_Id).Result);
            // An empty WeChat id is refused with a message, while the ids stored on member
            // 88000004 are accepted.
            var unbound = Service.SendWxpass("pWx0000000001", "");
            Assert.Equal(ResultCode.Failed, unbound.Result);
            Assert.Equal("会员未绑定微信", unbound.Message);
        }

        [Fact]
        public void Detail_RechargeScoreAndPayPassword()
        {
            var member = NewMember("3");
            var view = ShowView(new UCMemberDetail(MainWindow, Service, member.CardNum));
            var info = Private<Label>(view, "lblInfo");
            var rules = Private<ComboBox>(view, "cbRule");
            var message = Private<Label>(view, "lblMsg");
            WaitFor(() => info.Text.Contains(member.CardNum) && rules.Items.Count == 3 && Private<ComboBox>(view, "cbReason").Items.Count == 4, "detail");

            // The second rule takes a zero balance to 230 and adds 200 available points.
            rules.SelectedIndex = 1;
            Click(Private<Label>(view, "lblRecharge"));
            WaitFor(() => message.Text == "提示：充值成功：充200送30" && info.Text.Contains("账户余额：230.00"), "recharge");
            Assert.Contains("可用积分：200", info.Text);

            Private<TextBox>(view, "tbScore").Text = "15";
            // Sending 15 points gives 215. Deducting 300 is refused as more than available, and
            // deducting 15 returns to 200.
            Click(Private<Label>(view, "lblSendScore"));
            WaitFor(() => info.Text.Contains("可用积分：215"), "score added");
            Private<TextBox>(view, "tbScore").Text = "300";
            Click(Private<Label>(view, "lblDelScore"));
            WaitFor(() => message.Text == "提示：会员积分不足", "too many points");
            Private<TextBox>(view, "tbScore").Text = "15";
            Click(Private<Label>(view, "lblDelScore"));
            WaitFor(() => info.Text.Contains("可用积分：200"), "score deducted");

            Private<TextBox>(view, "tbPayPwd").Text = "123456";
            Click(Private<Label>(view, "lblSetPayPwd"));
            WaitFor(() => message.Text == "提示：支付密码设置成功", "pay password");

            var log = Service.GetMemberScoreLog(member.CardNum, new Page { CurrentPage = 1, PageSize = 10 }).Data.List;
            // The newest entry comes first, so the deduction is listed before the gift.
            Assert.Equal(new[] { "扣减", "赠送" }, log.Take(2).Select(r => r.Type).ToArray());
        }

        [Fact]
        public void Records_ShowTheLogsAndPrintThem()
        {
            var member = NewMember("3", 1);
            Assert.True(Service.PayOrder(member.Id, 50, 0, 50, 50));
            var view = ShowView(new UCMemberRecord(MainWindow, Service));
            var list = Private<ListView>(view, "lvList");
            WaitFor(() => list.Items.Count > 0, "expense log");

            Private<TextBox>(view, "tbKeyWord").Text = member.CardNum;
            // a rule list without the record right (key 10) does not stop the search
            GlobalCacheService.Instance.Session.Rule_list.RemoveAll(r => r.Key == 10);
            Click(Private<Label>(view, "lblSearch"));
            WaitFor(() => list.Items.Count == 1 && list.Items[0].SubItems[1].Text == member.CardNum, "search");
            Assert.Equal(new[] { "50", "0", "储值支付", "50", "50", "线下消费" }, Enumerable.Range(3, 6).Select(i => list.Items[0].SubItems[i].Text).ToArray());
            list.Items[0].Selected = true;
            Private<ToolStripMenuItem>(view, "TMSPrintRecord").PerformClick();
            var consume = (MemberRecordItem)list.Items[0].Tag;
            // The number is a prefix plus the record id padded to six digits, so id 42 prints as
            // XF000042; each Printed call reads the LPT file again.
            Assert.Contains("单号：XF" + consume.Id.Value.ToString("D6"), Printed());
            Assert.Contains("支付时间：" + Utils.ConvertTimeToString(consume.Time), Printed());

            Click(Private<Label>(view, "lblRecharge"));
            // The recharge log shows the rule-1 recharge with 100 in its amount column, and its
            // receipt gives rule 充100送10 and a balance of 110.
            WaitFor(() => list.Items.Count == 1 && list.Items[0].SubItems[3].Text == "100", "recharge log");
            list.Items[0].Selected = true;
            Private<ToolStripMenuItem>(view, "TMSPrintRecord").PerformClick();
            var receipt = Printed();
            Assert.Contains("会员充值", receipt);
            Assert.Contains("充值规则：充100送10", receipt);
            Assert.Contains("会员卡号：" + member.CardNum, receipt);
            Assert.Contains("单号：CZ" + ((MemberRecordItem)list.Items[0].Tag).Id.Value.ToString("D6"), receipt);
            Assert.Contains("移动支付：10", receipt);
            Assert.Contains("账户余额：110", receipt);

            Click(Private<Label>(view, "lblScore"));
            WaitFor(() => list.Items.Count == 2, "score log");
        }

        [Fact]
        public void Service_MapsTheServerErrors()
        {
            var unknown = Service.GetMemberDetail("00000000");
            Assert.Equal(ResultCode.Failed, unknown.Result);
            Assert.Equal("会员不存在", unknown.Message);

            var page = new Page { CurrentPage = 2, PageSize = 2 };
            var list = Service.GetMemberList(page);
            Assert.Equal(ResultCode.Success, list.Result);
            Assert.Equal(2, list.Data.List.Count);
            // GetMemberList fills DataCount on the Page passed in; page 2 of size 2 starts at the
            // third seeded card number.
            Assert.True(page.DataCount >= 5);
            Assert.Equal("88000003", list.Data.List[0].CardNum);
            Assert.Equal(new[] { "88000002" }, Service.GetMemberList(new Page { CurrentPage = 1, PageSize = 10 }, "", "李四").Data.List.Select(m => m.CardNum).ToArray());

            // Both calls return false for member 2. Deducting 1000 points is refused with the
            // shortage message.
            Assert.False(Service.PayOrder(2, 10, 0, 10, 10));
            Assert.False(Service.Recharge(2, 99));
            Assert.Equal("会员积分不足", Service.MemberDelscore(1000, "", 2, 1).Message);
        }

        [Fact]
        public void Utils_StatusTimeAndKeys()
        {
            Assert.Equal(new[] { "已冻结", "正常", "已过期", "" }, new int?[] { 0, 1, 2, null }.Select(Utils.GetMemberStatus).ToArray());
            Assert.Equal("", Utils.ConvertTimeToString("0"));
            // A time of "0" gives an empty string, while a real timestamp is converted from Unix
            // seconds by UnixTimeUtil.
            Assert.Equal(MelreRo.FenneVex.Common.UnixTimeUtil.UnixTimeToDateTime(1735700000), Utils.ConvertTimeToString("1735700000"));
            var box = new TextBox { Text = "1.5" };
            var reset = 0;
            var dot = new KeyPressEventArgs('.');
            Utils.CheckInputKeyChar(box, () => reset++, dot);
            var letter = new KeyPressEventArgs('a');
            Utils.CheckInputKeyChar(box, () => reset++, letter);
            var digit = new KeyPressEventArgs('7');
            Utils.CheckInputKeyChar(box, () => reset++, digit);
            // With "1.5" already in the box, a second dot and a letter are swallowed and a digit
            // passes; across the three keys the reset callback runs once.
            Assert.Equal(new[] { true, true, false }, new[] { dot.Handled, letter.Handled, digit.Handled });
            Assert.Equal(1, reset);
        }
    }
}
