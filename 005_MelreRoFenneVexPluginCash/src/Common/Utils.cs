/*
 * Static helpers for the cash plugin's forms: a delayed call that starts on a background task and
 * then runs on a control's UI thread, a summary builder that turns order items and scanned verify
 * codes into per-payment status rows for printing, and shared mouse handlers that recolour
 * buttons. GetPrintData keys its dictionary by payment string, and each value is a fixed sequence
 * of CashAmount rows; verify codes add one more key. The button handlers share one rule: a Tag of
 * "sure" picks a green palette and any other Tag a grey one, so every control wired to them needs
 * a non-null Tag.
 */
using MelreRo.FenneVex.Domain.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelreRo.FenneVex.Plugin.Cash.Common
{
    public class Utils
    {
        /// <summary>
        /// 并行线程执行
        /// </summary>
        /// <param name="control">窗体</param>
        /// <param name="mainAction">执行方法</param>
        /// <param name="seconds">延迟时间</param>
        public static void TaskAction(Control control, Action mainAction, int seconds = 0)
        {
            // The wait runs on a pool thread so the UI is not blocked; BeginInvoke then queues
            // mainAction on the control's thread without waiting for it, so mainAction's own
            // exceptions surface on the UI thread. Example: seconds 3 sleeps 3000 ms first.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                // 延迟执行
                if (seconds != 0) System.Threading.Thread.Sleep(seconds * 1000);
                // 执行主方法
                control.BeginInvoke(mainAction);
            }).ContinueWith(t =>
            {
                // Reading Exception marks a faulted task's exception as observed; the final
                // continuation runs whether this one ran or was cancelled, and disposes it.
                var ex = t.Exception;
            }, System.Threading.Tasks.TaskContinuationOptions.OnlyOnFaulted).ContinueWith(t => t.Dispose());
        }
        /// <summary>
        /// 获取打印数据
        /// </summary>
        /// <param name="list"></param>
        /// <param name="couponsList"></param>
        /// <returns></returns>
        public static Dictionary<string, List<CashAmount>> GetPrintData(IEnumerable<OrderItem> list, IEnumerable<VerifyCode> couponsList = null)
        {
            var dict = new Dictionary<string, List<CashAmount>>();
            // money stays 0, so the pending and failed rows always carry a TotalMoney of 0.
            var money = 0.00d;
            // GroupBy yields each distinct Payment once, so the dict.Add calls for payment groups
            // never clash; a null list throws here.
            var groupList = list.GroupBy(c => c.Payment).ToList();
            foreach (var orderItem in groupList)
            {
                List<CashAmount> pointlist = new List<CashAmount>();
                // Pending count: items of this payment with Is_Refund 0 and PayStatus 0.
                var count = list.Where(c => (c.Is_Refund == 0 && c.PayStatus == 0 && c.Payment == orderItem.Key)).Count();//待支付
                // All items with this payment key, whatever their status; every sum below runs
                // over this set.
                var sucessAmount = list.Where(c => c.Payment == orderItem.Key);//支付成功的
                switch (orderItem.Key)
                {
                    // The alipay, wxpay and bdpay branches build the same five rows in order:
                    // pending, success, failed, cancelled, refunded. Example: two alipay items
                    // with SuNum 1 and 2 and SuMoney 10.5 and null give a success row of
                    // TotalAmount 3 and TotalMoney 10.5, because Sum skips nulls.
                    case "alipay":
                        {
                            // 待支付
                            pointlist.Add(new CashAmount { PayStatus = "待付", TotalAmount = count, TotalMoney = (float)money });
                            // 支付审核成功
                            var sum1 = sucessAmount.Sum(c => c.SuNum);
                            // Sum over a nullable selector returns 0, not null, when every value
                            // is null, so Value does not throw; the result is then cast to float.
                            var sum11 = sucessAmount.Sum(c => c.SuMoney).Value;
                            pointlist.Add(new CashAmount { PayStatus = "成功", TotalAmount = sum1, TotalMoney = (float)sum11 });
                            // 支付审核失败
                            var sum2 = sucessAmount.Sum(c => c.FailNum);
                            pointlist.Add(new CashAmount { PayStatus = "失败", TotalAmount = sum2, TotalMoney = (float)money });
                            // 撤销
                            var sum3 = sucessAmount.Sum(c => c.CancelNum);
                            var sum33 = sucessAmount.Sum(c => c.CancelMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已撤", TotalAmount = sum3, TotalMoney = (float)sum33.Value });
                            // 退款
                            var sum4 = sucessAmount.Sum(c => c.RefundNum);
                            var sum44 = sucessAmount.Sum(c => c.RefundMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已退", TotalAmount = sum4, TotalMoney = (float)sum44.Value });
                        }
                        break;
                    case "wxpay":
                        {
                            // 待支付
                            pointlist.Add(new CashAmount { PayStatus = "待付", TotalAmount = count, TotalMoney = (float)money });
                            // 支付审核成功
                            var sum1 = sucessAmount.Sum(c => c.SuNum);
                            var sum11 = sucessAmount.Sum(c => c.SuMoney).Value;
                            pointlist.Add(new CashAmount { PayStatus = "成功", TotalAmount = sum1, TotalMoney = (float)sum11 });
                            // 支付审核失败
                            var sum2 = sucessAmount.Sum(c => c.FailNum);
                            pointlist.Add(new CashAmount { PayStatus = "失败", TotalAmount = sum2, TotalMoney = (float)money });
                            // 撤销
                            var sum3 = sucessAmount.Sum(c => c.CancelNum);
                            var sum33 = sucessAmount.Sum(c => c.CancelMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已撤", TotalAmount = sum3, TotalMoney = (float)sum33.Value });
                            // 退款
                            var sum4 = sucessAmount.Sum(c => c.RefundNum);
                            var sum44 = sucessAmount.Sum(c => c.RefundMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已退", TotalAmount = sum4, TotalMoney = (float)sum44.Value });
                        }
                        break;
                    case "bdpay":
                        {
                            // 待支付
                            pointlist.Add(new CashAmount { PayStatus = "待付", TotalAmount = count, TotalMoney = (float)money });
                            // 支付审核成功
                            var sum1 = sucessAmount.Sum(c => c.SuNum);
                            var sum11 = sucessAmount.Sum(c => c.SuMoney).Value;
                            pointlist.Add(new CashAmount { PayStatus = "成功", TotalAmount = sum1, TotalMoney = (float)sum11 });
                            // 支付审核失败
                            var sum2 = sucessAmount.Sum(c => c.FailNum);
                            pointlist.Add(new CashAmount { PayStatus = "失败", TotalAmount = sum2, TotalMoney = (float)money });
                            // 撤销
                            var sum3 = sucessAmount.Sum(c => c.CancelNum);
                            var sum33 = sucessAmount.Sum(c => c.CancelMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已撤", TotalAmount = sum3, TotalMoney = (float)sum33.Value });
                            // 退款
                            var sum4 = sucessAmount.Sum(c => c.RefundNum);
                            var sum44 = sucessAmount.Sum(c => c.RefundMoney);
                            pointlist.Add(new CashAmount { PayStatus = "已退", TotalAmount = sum4, TotalMoney = (float)sum44.Value });
                        }
                        break;
                }
                // A payment key matching no case is still added, with an empty row list.
                dict.Add(orderItem.Key, pointlist);
            }
            // 判断是否扫码过了
            if (couponsList == null || couponsList.Count() <= 0) return dict;
            // Status 1 counts as success and 0 as failure; any other status is in neither row.
            // Example: statuses 1, 1, 0, 2 give 2 successes and 1 failure.
            var sucess = couponsList.Count(c => c.Status == 1);//成功
            var failure = couponsList.Count(c => c.Status == 0);//失败
            var list1 = new List<CashAmount>();
            list1.Add(new CashAmount { PayStatus = "成功", TotalAmount = sucess, TotalMoney = 0 });
            list1.Add(new CashAmount { PayStatus = "失败", TotalAmount = failure, TotalMoney = 0 });
            // Verify-code rows carry no money; a payment group keyed hxpay would make this Add
            // throw.
            dict.Add("hxpay", list1);
            return dict;


        }
        /// <summary>
        /// Hover uses a lighter shade than the resting colour set on leave and mouse-up; Tag is
        /// read with ToString, so a control without a Tag throws.
        /// </summary>
        public static void BtnMouseEnter(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            ctl.BackColor = ctl.Tag.ToString() == "sure" ? System.Drawing.Color.FromArgb(58, 178, 36) : System.Drawing.Color.FromArgb(133, 133, 133);
        }

        public static void BtnMouseLeave(object sender, EventArgs e)
        {
            Control ctl = (Control)sender;
            ctl.BackColor = ctl.Tag.ToString() == "sure" ? System.Drawing.Color.FromArgb(52, 162, 32) : System.Drawing.Color.FromArgb(106, 106, 106);
        }
        /// <summary>
        /// Pressed: darkest green for "sure"; grey buttons get the same shade as on leave.
        /// </summary>
        public static void BtnMouseDown(object sender, MouseEventArgs e)
        {
            Control ctl = (Control)sender;
            ctl.BackColor = ctl.Tag.ToString() == "sure" ? System.Drawing.Color.FromArgb(45, 134, 29) : System.Drawing.Color.FromArgb(106, 106, 106);
        }
        /// <summary>
        /// Release restores the resting green, but grey buttons go darker than their leave shade.
        /// </summary>
        public static void BtnMouseUp(object sender, MouseEventArgs e)
        {
            Control ctl = (Control)sender;
            ctl.BackColor = ctl.Tag.ToString() == "sure" ? System.Drawing.Color.FromArgb(52, 162, 32) : System.Drawing.Color.FromArgb(85, 85, 85);
        }
    }
}
