/*
 * Runs the welcome dialog, then the login dialog, and starts the main window's message loop only
 * if both return DialogResult.Yes. Any other result ends the program at once.
 */
using System;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：欢迎界面（授权） → 登录 → 主窗口
        /// </summary>
        [STAThread]
        static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            if (new WelcomFrm().ShowDialog() != DialogResult.Yes)
                return;

            if (new LoginFrm().ShowDialog() != DialogResult.Yes)
                return;

            System.Windows.Forms.Application.Run(new MainFrm());
        }
    }
}
