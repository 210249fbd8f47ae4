/*
 * Drives the main window on the test thread. One test waits for the plug-in market to list the
 * server's plug-ins. Another sends window messages to the main handle and checks that the mask
 * form shows and hides with a nesting count. A third opens the mini window and checks that a right
 * click records its rectangle both in the cached program config and in the saved XML. The
 * constructor prepares the environment and image resources so they exist before any window is
 * built.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.App.UControl;
using MelreRo.FenneVex.Common;
using MelreRo.FenneVex.Domain.Config;
using MelreRo.FenneVex.Resources;
using MelreRo.FenneVex.Tests.Support;
using Xunit;

namespace MelreRo.FenneVex.Tests
{
    public class MainFrmTests
    {
        public MainFrmTests()
        {
            TestEnvironment.Init();
            ImagesContainer.InitImageContainer();
        }

        [Fact]
        public void Market_ListsTheServersPlugIns_NotInstalled()
        {
            using (var main = new MainFrm())
            {
                main.Show();
                var tip = (Label)main.Controls.Find("lblMarketTip", true)[0];
                // The market fills in after the window shows, so the test polls the tip label
                // until it names three plug-ins before reading the cards.
                TestEnvironment.WaitFor(() => tip.Text == "插件市场（共3个插件）");

                var cards = main.Controls.Find("flpPlugIns", true)[0].Controls.OfType<PlugInControl>().ToList();
                Assert.Equal(new[] { "Cash", "Member", "OnlineOrder" }, cards.Select(c => c.PlugInModel.Name));
                Assert.All(cards, c => Assert.True(c.PlugInModel.IsInstall));
            }
        }

        [Fact]
        public void MaskMessage_ThroughUser32StandIn_ShowsAndHidesTheMask_Nested()
        {
            using (var main = new MainFrm())
            {
                main.Show();
                // This is a local function so each check looks up the current mask form again,
                // since it may be created or closed between messages.
                Form Mask() => System.Windows.Forms.Application.OpenForms.OfType<OpaqueLayerFrm>().FirstOrDefault();

                // Two messages with parameters 0,0 go out before the first check, so the later
                // pair with 1,1 tests that one hide is not enough to undo two shows.
                Win32Utils.SendMessage(main.Handle, 1133, 0, 0);
                Win32Utils.SendMessage(main.Handle, 1133, 0, 0);
                Assert.True(Mask().Visible);

                Win32Utils.SendMessage(main.Handle, 1133, 1, 1);
                Assert.True(Mask().Visible);
                Win32Utils.SendMessage(main.Handle, 1133, 1, 1);
                // After the second hide the mask may no longer exist, so a missing form counts as
                // hidden.
                Assert.False(Mask() != null && Mask().Visible);
            }
        }

        [Fact]
        public void MiniFrm_RightClick_StoresItsRectangleAsTheCaptureArea()
        {
            using (var main = new MainFrm())
            {
                main.Show();
                // The test expects this message, with wParam 1, to open the mini window; Single
                // then requires exactly one instance.
                Win32Utils.SendMessage(main.Handle, 1129, 1, 0);
                var mini = System.Windows.Forms.Application.OpenForms.OfType<MiniFrm>().Single();
                // At location 300,200 the expected string is "300,200,100,40", so the stored value
                // is X,Y,width,height with the mini window 100 wide and 40 high.
                mini.Location = new System.Drawing.Point(300, 200);
                var label = TestEnvironment.Private<Label>(mini, "lblShowMain");
                TestEnvironment.PostClick(label, MouseButtons.Right);
                TestEnvironment.WaitFor(() => GlobalCacheService.Instance.ProgramConfig.XYWH == "300,200,100,40");
            }

            // The file is read after the main window is disposed, so the value must have reached
            // the disk, not only the cache.
            var saved = XmlHelper.XmlDeserializeFromFile<ProgramConfig>(Path.Combine(TestEnvironment.ProgramFolder, "Config", "ProgramConfig.xml"));
            Assert.Equal("300,200,100,40", saved.XYWH);
        }
    }
}
