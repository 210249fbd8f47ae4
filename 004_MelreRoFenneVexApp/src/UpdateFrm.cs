/*
 * Builds a fixed-size prompt that asks whether to update, with the new version in its title. The
 * caller reads the choice from ShowDialog's result.
 */
using MelreRo.FenneVex.App.UpdateInfo;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRo.FenneVex.App
{
    /// <summary>
    /// 发现新版本提示：更新返回 Yes，取消返回 No
    /// </summary>
    public class UpdateFrm : Form
    {
        public UpdateFrm(AppUpdater appUpdater)
        {
            var lblMessage = new Label
            {
                Text = "发现新版本，是否更新？",
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleCenter,
                Location = new Point(12, 20),
                Size = new Size(276, 40)
            };
            var btnUpdate = new Button
            {
                Text = "更新",
                DialogResult = DialogResult.Yes,
                Location = new Point(60, 75),
                Size = new Size(75, 27)
            };
            var btnCancel = new Button
            {
                Text = "取消",
                DialogResult = DialogResult.No,
                Location = new Point(165, 75),
                Size = new Size(75, 27)
            };

            // NewVersion is filled only by AppUpdater.CheckForUpdate, so the title shows a version
            // only if that ran first. Otherwise it is null, and the concatenation leaves the title
            // ending after the space.
            Text = "版本更新 " + appUpdater.NewVersion;
            Font = new Font("Microsoft YaHei", 9F);
            ClientSize = new Size(300, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            // Enter returns Yes and Esc returns No. Closing through the title-bar button gives
            // Cancel, so callers should treat anything but Yes as no update.
            AcceptButton = btnUpdate;
            CancelButton = btnCancel;
            Controls.Add(lblMessage);
            Controls.Add(btnUpdate);
            Controls.Add(btnCancel);
        }
    }
}
