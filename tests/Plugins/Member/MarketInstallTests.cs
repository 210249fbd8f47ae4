/*
 * Drives the host's main window end to end: it clears any earlier install of the member plug-in
 * and waits for its card in the market panel. It then clicks install and checks the DLL, the
 * navigation entry and the loaded form. That form is exercised through its list, register view and
 * camera dialog, and the folder is removed at the end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelreRo.FenneVex.App;
using MelreRo.FenneVex.App.UControl;
using MelreRo.FenneVex.Application;
using Xunit;
using static MelreRo.FenneVex.Tests.Support.TestEnvironment;

namespace MelreRo.FenneVex.Plugin.Member.Tests
{
    /// <summary>
    /// The host's plug-in market installs the member plug-in from the stand-in and loads it into the main window
    /// </summary>
    public class MarketInstallTests : MemberTestBase
    {
        [Fact]
        public void Market_InstallsTheMemberPlugIn_AndTheMainWindowLoadsIt()
        {
            var folder = Path.Combine(System.Windows.Forms.Application.StartupPath, "PlugIns", "Member");
            // A folder or navigation entry left from an earlier run would let the file and entry
            // checks below pass without any install, so both are cleared first.
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
            GlobalCacheService.Instance.NavigateConfig.Navigates.RemoveAll(n => n.Name == "Member");

            using (var main = new MainFrm())
            {
                main.Show();
                PlugInControl card = null;
                // The market cards appear asynchronously, so the lookup is retried inside WaitFor;
                // the assignment inside the lambda keeps the card that was found.
                WaitFor(() => (card = main.Controls.Find("flpPlugIns", true)[0].Controls.OfType<PlugInControl>()
                    .FirstOrDefault(c => c.PlugInModel.Name == "Member")) != null, "market card");
                Assert.True(card.PlugInModel.IsInstall);

                Click(Private<Label>(card, "lblInstall"));
                // The key appears in GetPluginForms only once the plug-in is both installed and
                // loaded.
                WaitFor(() => main.GetPluginForms().ContainsKey("Member"), "installed and loaded");
                Assert.True(File.Exists(Path.Combine(folder, "MelreRo.FenneVex.Plugin.Member.dll")));
                Assert.Contains(GlobalCacheService.Instance.NavigateConfig.Navigates, n => n.Name == "Member" && n.Path == "MelreRo.FenneVex.Plugin.Member.dll");

                main.ShowPlugIn("Member");
                var form = main.GetPluginForms()["Member"];
                Assert.Equal("MelreRo.FenneVex.Plugin.Member.MemberListFrm", form.GetType().FullName);
                Assert.True(form.Visible);
                var grid = Private<DataGridView>(form, "dgvDataList");
                WaitFor(() => grid.Rows.Cast<DataGridViewRow>().Any(r => "88000001".Equals(r.Cells[1].Value)), "member list");

                // the loaded plug-in opens its register view and the camera
                Click(Private<Label>(form, "lblMemRegister"));
                var mask = Private<Panel>(form, "plMaskContainer");
                WaitFor(() => mask.Visible && mask.Controls.Count == 1, "register view");
                Click(Private<Label>(mask.Controls[0], "lblPhoto"));
                Form camera = null;
                WaitFor(() => (camera = OpenForm(f => f.GetType().Name == "CameraFrm")) != null, "camera");
                var cameraControl = Private<Control>(camera, "cameraControl");
                // The camera control is reached without a typed reference, so CameraCreated is
                // read through reflection.
                WaitFor(() => (bool)cameraControl.GetType().GetProperty("CameraCreated").GetValue(cameraControl), "camera opened");
                Click(Private<Label>(camera, "lblCancel"));
                Assert.True(camera.IsDisposed);
            }
            Directory.Delete(folder, true);
        }
    }
}
