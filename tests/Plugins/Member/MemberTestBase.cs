using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using BindingFlags = System.Reflection.BindingFlags;
using System.Threading;
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Domain.Enum;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Plugin.Member.Tests
{
    /// <summary>
    /// The stand-in server, a logged-in clerk with every member right, the LPT folder, a main window
    /// (IAppContext) and the real MemberService. The forms live on the test thread; WaitFor pumps it.
    /// </summary>
    public abstract class MemberTestBase : IDisposable
    {
        protected readonly Holder MainWindow = new Holder { ShowInTaskbar = false, Size = new System.Drawing.Size(760, 620) };
        protected readonly MemberService Service;
        private readonly string _lptFile;

        protected MemberTestBase()
        {
            TestEnvironment.Init();
            ImagesContainer.InitImageContainer();
            var cache = GlobalCacheService.Instance;
            cache.ShopConfig = new ShopConfig { ShopName = "演示店", NickName = "演示" };
            cache.PrintConfig.PrintName = "LPT1";
            cache.Session = new UserEntity
            {
                Id = 1,
                LoginName = "admin",
                Rule_list = new[] { 8, 9, 10, 11, 15, 19, 20, 21 }.Select(k => new UserPowerInfo { Key = k, Value = 1 }).ToList()
            };
            _lptFile = TestEnvironment.NewLptFile();
            Service = new MemberService(new MemberRepository(new CommonResultRepository()));
            MainWindow.Show();
        }

        public void Dispose()
        {
            foreach (var form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Concat(new Form[] { MainWindow }).ToList())
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// A new member of card type cardId, registered through the service, recharged by the rules given
        /// </summary>
        protected MemberInfo NewMember(string cardId = "3", params int[] ruleIds)
        {
            var cardNum = Service.GenerateCardNum();
            var name = "测试" + cardNum.Substring(cardNum.Length - 4);
            Assert.Equal(ResultCode.Success, Service.Register(cardNum, cardId, name, GenderEnum.Boy, "139" + cardNum).Result);
            var member = Service.GetMemberDetail(cardNum).Data;
            foreach (var ruleId in ruleIds)
            {
                Assert.True(Service.Recharge(member.Id, ruleId));
            }
            return Service.GetMemberDetail(cardNum).Data;
        }

        /// <summary>
        /// Shows a sub-view in the main window as MemberListFrm's mask container does
        /// </summary>
        protected T ShowView<T>(T view) where T : Control
        {
            MainWindow.Controls.Add(view);
            view.BringToFront();
            System.Windows.Forms.Application.DoEvents();
            return view;
        }

        protected string Printed()
        {
            return TestEnvironment.Printed(_lptFile);
        }

        /// <summary>
        /// An open form (dialogs open on other threads, so the list may change while it is read)
        /// </summary>
        protected static Form OpenForm(Func<Form, bool> match)
        {
            try
            {
                return System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => !f.IsDisposed && f.Visible && match(f));
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs action on a form (of that caption, if given) that opens modally while the test thread is blocked or pumping
        /// </summary>
        protected static Thread OnDialog<T>(Action<T> action, string caption = null) where T : Form
        {
            var thread = new Thread(() =>
            {
                T form = null;
                for (var i = 0; i < 1500 && (form = OpenForm(f => f is T && (caption == null || f.Text == caption)) as T) == null; i++)
                    Thread.Sleep(20);
                if (form != null)
                    form.Invoke(new Action(() => action(form)));
            });
            thread.Start();
            return thread;
        }

        protected static void MouseClick(Control control, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new MouseEventArgs(button, 1, 1, 1, 0) });
        }

        protected static bool Key(Control control, Keys key)
        {
            var msg = new Message();
            return (bool)control.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { msg, key });
        }

        /// <summary>
        /// Waits up to 30 s, pumping the test thread's messages (the forms live on it)
        /// </summary>
        protected static void WaitFor(Func<bool> condition, string what = "")
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!Holds(condition) && DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "timed out: " + what);
        }

        /// <summary>
        /// The condition, false while the controls it reads are being rebuilt
        /// </summary>
        private static bool Holds(Func<bool> condition)
        {
            try
            {
                return condition();
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }

        /// <summary>
        /// The main window: its handle is the overlay target of the plug-in's dialogs
        /// </summary>
        protected class Holder : Form, IAppContext
        {
            public IntPtr MainHandle
            {
                get { return Handle; }
            }
        }
    }
}
