/*
 * Drives the three start-up forms through their private controls, which are reached by name
 * through TestEnvironment.Private and reflection. The tests then check the files and global caches
 * the forms leave behind. Each test relies on TestEnvironment.Init having prepared the program's
 * state and on the image table being built before a form draws. GlobalCacheService.Instance is
 * shared by the whole process, so each test sets the values it depends on first.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    /// <summary>
    /// The start: WelcomFrm's key check, LoginFrm's login and its record, SettingFrm's print test.
    /// </summary>
    public class AppStartTests
    {
        public AppStartTests()
        {
            // xUnit constructs the class anew for each test, so this setup runs again before every
            // one.
            TestEnvironment.Init();
            ImagesContainer.InitImageContainer();
        }

        [Fact]
        public void WelcomFrm_EmptyKeyShowsKeyPanel_ValidKeyGivesYesAndIsSaved()
        {
            // An empty key is what the next assertions expect to route WelcomFrm to its key-entry
            // panel.
            GlobalCacheService.Instance.ProgramConfig.Key = "";
            using (var form = new WelcomFrm())
            {
                // Load would re-init the program from the test host's folder; TestEnvironment has done that step.
                form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "WelcomFrm_Load");
                // The CreateDelegate result equals the handler attached for the private
                // WelcomFrm_Load, so the removal above takes effect before Show raises Load.
                form.Show();
                // LoadingTask is private, so it is invoked by reflection on the shown form.
                typeof(WelcomFrm).GetMethod("LoadingTask", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { 4 });

                Assert.True(TestEnvironment.Private<Panel>(form, "plFirst").Visible);
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);

                TestEnvironment.Private<TextBox>(form, "txtKey").Text = TestEnvironment.ShopKey;
                TestEnvironment.Private<TextBox>(form, "txtSecretKey").Text = TestEnvironment.ShopSecret;
                TestEnvironment.Private<Button>(form, "btnSaveKey").PerformClick();
                // WaitFor is used instead of a direct assertion, so the result may be set some
                // time after the click returns.
                TestEnvironment.WaitFor(() => form.DialogResult == DialogResult.Yes);
            }

            // Reads the file back from disk after the form is disposed, which shows the key was
            // persisted and not only cached.
            var saved = XmlHelper.XmlDeserializeFromFile<ProgramConfig>(Path.Combine(TestEnvironment.ProgramFolder, "Config", "ProgramConfig.xml"));
            Assert.Equal(TestEnvironment.ShopKey, saved.Key);
            Assert.Equal("演示店", GlobalCacheService.Instance.ShopConfig.ShopName);
        }

        [Fact]
        public void LoginFrm_Login_GivesYesAndWritesTheRememberedRecord()
        {
            var record = Path.Combine(TestEnvironment.ProgramFolder, "Config", "loginlog.txt");
            // File.Delete does nothing when the file is absent, so this works on a first run too.
            File.Delete(record);
            using (var form = new LoginFrm())
            {
                // Set by reflection after construction but before Show, so Load and the later
                // record both use the test's path.
                typeof(LoginFrm).GetField("_filePath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, record);
                // first start: Load finds no remembered record yet
                form.Show();
                Assert.False(form.IsDisposed);
                TestEnvironment.Private<TextBox>(form, "tbName").Text = "admin";
                // A wrong password first must leave DialogResult unset; the same form is then
                // reused for the correct login.
                TestEnvironment.Private<TextBox>(form, "tbPwd").Text = "bad";
                TestEnvironment.Click(TestEnvironment.Private<Label>(form, "lblBtnLogin"));
                Assert.NotEqual(DialogResult.Yes, form.DialogResult);

                TestEnvironment.Private<TextBox>(form, "tbPwd").Text = "123456";
                TestEnvironment.Private<CheckBox>(form, "ckbRememberPwd").Checked = true;
                TestEnvironment.Click(TestEnvironment.Private<Label>(form, "lblBtnLogin"));

                Assert.Equal(DialogResult.Yes, form.DialogResult);
            }

            // Only the prefix is pinned; what follows the name is not checked.
            Assert.StartsWith("1,0,admin,", File.ReadAllText(record, Encoding.UTF8));
            Assert.Equal("admin", GlobalCacheService.Instance.Session.LoginName);
        }

        [Fact]
        public void SettingFrm_PrintTest_WritesEscPosToTheLptFile()
        {
            var lptFile = TestEnvironment.NewLptFile();
            // Logging in through UserService fills Session, whose Rule_list is edited next.
            new UserService(new Infrastructure.Repository.UserRepository(new Infrastructure.Repository.CommonResultRepository())).StaffLogin("admin", "123456");
            // LPT1 is set before the form is built, so the combo box preselects it, as asserted
            // below.
            GlobalCacheService.Instance.PrintConfig.PrintName = "LPT1";
            // a rule list without the LfKey right (17) locks nothing
            GlobalCacheService.Instance.Session.Rule_list.RemoveAll(r => r.Key == 17);

            using (var form = new SettingFrm(IntPtr.Zero))
            {
                form.Show();
                Assert.False(form.IsDisposed);
                Assert.Equal("LPT1", TestEnvironment.Private<ComboBox>(form, "cbPrinter").SelectedItem);
                TestEnvironment.Click(TestEnvironment.Private<Label>(form, "lblPrintTest"));

                Assert.Equal("提示:测试成功,可以正常使用", TestEnvironment.Private<Label>(form, "lblPrintTestTip").Text);
            }

            // The raw bytes are checked first, then the whole file is decoded as GB2312 to find
            // the test line.
            var bytes = File.ReadAllBytes(lptFile);
            Assert.Equal(new byte[] { 0x1B, 0x33 }, new[] { bytes[0], bytes[1] });
            Assert.Contains("打印机连接测试", Encoding.GetEncoding("GB2312").GetString(bytes));
        }
    }
}
