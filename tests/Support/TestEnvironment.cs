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

        private static void StartServer()
        {
            var info = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0", Path.Combine(RepoRoot, "stubs", "BackOfficeServer", "server.py")))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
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
