using System;
using System.Diagnostics;
using System.IO;
using MelreRo.FenneVex.Application;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MelreRo.FenneVex.Tests.Support
{
    /// <summary>
    /// One back-office server stand-in and one program folder (the shipped Config files) for the whole run.
    /// </summary>
    public static class TestEnvironment
    {
        public const string ShopKey = "shopkey-001";
        public const string ShopSecret = "shopsecret-001";

        private static readonly object Locker = new object();
        private static Process _server;

        public static string RepoRoot { get; } = FindRepoRoot();
        public static string ServerUrl { get; private set; }
        public static string ProgramFolder { get; private set; }

        /// <summary>
        /// Starts the stand-in and inits GlobalCacheService from a copy of the shipped Config pointing at it.
        /// </summary>
        public static void Init()
        {
            lock (Locker)
            {
                if (_server == null)
                {
                    StartServer();
                    ProgramFolder = Path.Combine(Path.GetTempPath(), "fennevex-tests-" + Guid.NewGuid().ToString("N"));
                    var config = Path.Combine(ProgramFolder, "Config");
                    Directory.CreateDirectory(config);
                    foreach (var file in Directory.GetFiles(Path.Combine(RepoRoot, "004_MelreRoFenneVexApp", "Config")))
                    {
                        File.Copy(file, Path.Combine(config, Path.GetFileName(file)));
                    }
                    Directory.CreateDirectory(Path.Combine(ProgramFolder, "Data"));
                    GlobalCacheService.Instance.Init(ProgramFolder);
                }
                var programConfig = GlobalCacheService.Instance.ProgramConfig;
                programConfig.ServerUrl = ServerUrl;
                programConfig.PlugInServerUrl = ServerUrl;
                programConfig.Key = ShopKey;
                programConfig.SecretKey = ShopSecret;
                programConfig.LfKey = ShopKey;
                programConfig.LfSecretKey = ShopSecret;
            }
        }

        /// <summary>
        /// Pumps the UI messages until the condition holds (or fails after the timeout).
        /// </summary>
        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                System.Windows.Forms.Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// A private member of a form, as the form's own code reaches it.
        /// </summary>
        public static T Private<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Clicks a control as the mouse does (labels and picture boxes have no PerformClick).
        /// </summary>
        public static void Click(System.Windows.Forms.Control control)
        {
            typeof(System.Windows.Forms.Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A click as the mouse makes it: button down and up posted to the control's window, so it
        /// happens only if the window was made on a thread that pumps messages (the test's).
        /// </summary>
        public static void PostClick(System.Windows.Forms.Control control, System.Windows.Forms.MouseButtons button = System.Windows.Forms.MouseButtons.Left)
        {
            // WM_LBUTTONDOWN/UP (MK_LBUTTON) or WM_RBUTTONDOWN/UP (MK_RBUTTON), at 10,10
            var left = button == System.Windows.Forms.MouseButtons.Left;
            MelreRo.FenneVex.Common.Win32Utils.PostMessage(control.Handle, left ? 0x201 : 0x204, left ? 1 : 2, 0x000A000A);
            MelreRo.FenneVex.Common.Win32Utils.PostMessage(control.Handle, left ? 0x202 : 0x205, 0, 0x000A000A);
        }

        /// <summary>
        /// Points the receipt printer stand-in (FENNEVEX_LPT_DIR) at a new empty folder; the path of its LPT1.prn.
        /// </summary>
        public static string NewLptFile()
        {
            var folder = Path.Combine(ProgramFolder, "lpt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("FENNEVEX_LPT_DIR", folder);
            return Path.Combine(folder, "LPT1.prn");
        }

        /// <summary>
        /// What reached the printer file so far, as GB2312 text (empty before the first receipt).
        /// </summary>
        public static string Printed(string lptFile)
        {
            return File.Exists(lptFile) ? System.Text.Encoding.GetEncoding("GB2312").GetString(File.ReadAllBytes(lptFile)) : string.Empty;
        }

        /// <summary>
        /// A test-only call of the stand-in (/test/&lt;area&gt;/&lt;action&gt;), its reply {status, info, data}.
        /// </summary>
        public static Newtonsoft.Json.Linq.JObject ServerTest(string area, string action, string query = "")
        {
            using (var client = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
            {
                return Newtonsoft.Json.Linq.JObject.Parse(client.DownloadString(string.Format("{0}/test/{1}/{2}?{3}", ServerUrl, area, action, query)));
            }
        }

        private static void StartServer()
        {
            var info = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0 --exit-with-stdin", Path.Combine(RepoRoot, "stubs", "BackOfficeServer", "server.py")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true,
            };
            _server = Process.Start(info);
            var line = _server.StandardOutput.ReadLine() ?? "";
            ServerUrl = line.Substring(line.IndexOf("http://", StringComparison.Ordinal)).Trim();
            AppDomain.CurrentDomain.ProcessExit += (sender, args) =>
            {
                try { _server.Kill(); } catch (InvalidOperationException) { }
            };
        }

        private static string FindRepoRoot()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "MelreRo.FenneVex.sln")))
            {
                dir = dir.Parent;
            }
            return dir.FullName;
        }
    }
}
