namespace MelreRo.FenneVex.App
{
    partial class LoginFrm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.plTop = new System.Windows.Forms.Panel();
            this.plTitle = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.pbMin = new System.Windows.Forms.PictureBox();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.plButtom = new System.Windows.Forms.Panel();
            this.lblMsg = new System.Windows.Forms.Label();
            this.plPwd = new System.Windows.Forms.Panel();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.plName = new System.Windows.Forms.Panel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblBtnLogin = new System.Windows.Forms.Label();
            this.ckbAutoLogin = new System.Windows.Forms.CheckBox();
            this.ckbRememberPwd = new System.Windows.Forms.CheckBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.CMSSystemSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TSMIResetKey = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMIExit = new System.Windows.Forms.ToolStripMenuItem();
            this.plTop.SuspendLayout();
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.plButtom.SuspendLayout();
            this.plPwd.SuspendLayout();
            this.plName.SuspendLayout();
            this.CMSSystemSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.BackColor = System.Drawing.Color.LightGray;
            this.plTop.Controls.Add(this.plTitle);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(600, 165);
            this.plTop.TabIndex = 10;
            // 
            // plTitle
            // 
            this.plTitle.BackColor = System.Drawing.Color.Transparent;
            this.plTitle.Controls.Add(this.pbLogo);
            this.plTitle.Controls.Add(this.pbMin);
            this.plTitle.Controls.Add(this.pbClose);
            this.plTitle.Controls.Add(this.lblApplicationName);
            this.plTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTitle.Location = new System.Drawing.Point(0, 0);
            this.plTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plTitle.Name = "plTitle";
            this.plTitle.Size = new System.Drawing.Size(600, 40);
            this.plTitle.TabIndex = 12;
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(17, 11);
            this.pbLogo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(23, 23);
            this.pbLogo.TabIndex = 4;
            this.pbLogo.TabStop = false;
            // 
            // pbMin
            // 
            this.pbMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMin.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbMin.Location = new System.Drawing.Point(540, 0);
            this.pbMin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbMin.Name = "pbMin";
            this.pbMin.Size = new System.Drawing.Size(30, 40);
            this.pbMin.TabIndex = 3;
            this.pbMin.TabStop = false;
            this.pbMin.Tag = "icon_minimize_{0}.png";
            // 
            // pbClose
            // 
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pbClose.Location = new System.Drawing.Point(570, 0);
            this.pbClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(30, 40);
            this.pbClose.TabIndex = 1;
            this.pbClose.TabStop = false;
            this.pbClose.Tag = "icon_close_{0}.png";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Font = new System.Drawing.Font("Microsoft YaHei", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblApplicationName.ForeColor = System.Drawing.Color.White;
            this.lblApplicationName.Location = new System.Drawing.Point(45, 13);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(99, 20);
            this.lblApplicationName.TabIndex = 0;
            this.lblApplicationName.Text = "商家助手登录";
            // 
            // plButtom
            // 
            this.plButtom.Controls.Add(this.lblMsg);
            this.plButtom.Controls.Add(this.plPwd);
            this.plButtom.Controls.Add(this.plName);
            this.plButtom.Controls.Add(this.lblBtnLogin);
            this.plButtom.Controls.Add(this.ckbAutoLogin);
            this.plButtom.Controls.Add(this.ckbRememberPwd);
            this.plButtom.Controls.Add(this.lblPwd);
            this.plButtom.Controls.Add(this.lblName);
            this.plButtom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plButtom.Location = new System.Drawing.Point(0, 165);
            this.plButtom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plButtom.Name = "plButtom";
            this.plButtom.Size = new System.Drawing.Size(600, 225);
            this.plButtom.TabIndex = 1;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(230, 196);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 17);
            this.lblMsg.TabIndex = 7;
            // 
            // plPwd
            // 
            this.plPwd.BackColor = System.Drawing.Color.White;
            this.plPwd.Controls.Add(this.tbPwd);
            this.plPwd.Location = new System.Drawing.Point(230, 67);
            this.plPwd.Name = "plPwd";
            this.plPwd.Size = new System.Drawing.Size(204, 32);
            this.plPwd.TabIndex = 6;
            // 
            // tbPwd
            // 
            this.tbPwd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbPwd.Location = new System.Drawing.Point(6, 9);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.Size = new System.Drawing.Size(186, 16);
            this.tbPwd.TabIndex = 1;
            this.tbPwd.Tag = "pwd";
            this.tbPwd.Text = "请输入密码";
            // 
            // plName
            // 
            this.plName.BackColor = System.Drawing.Color.White;
            this.plName.Controls.Add(this.tbName);
            this.plName.Location = new System.Drawing.Point(230, 22);
            this.plName.Name = "plName";
            this.plName.Size = new System.Drawing.Size(204, 32);
            this.plName.TabIndex = 5;
            // 
            // tbName
            // 
            this.tbName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbName.Location = new System.Drawing.Point(6, 8);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(186, 16);
            this.tbName.TabIndex = 0;
            this.tbName.Tag = "name";
            this.tbName.Text = "请输入用户名";
            // 
            // lblBtnLogin
            // 
            this.lblBtnLogin.Font = new System.Drawing.Font("Microsoft YaHei", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBtnLogin.Location = new System.Drawing.Point(229, 148);
            this.lblBtnLogin.Name = "lblBtnLogin";
            this.lblBtnLogin.Size = new System.Drawing.Size(133, 37);
            this.lblBtnLogin.TabIndex = 4;
            this.lblBtnLogin.Text = "立即登录";
            this.lblBtnLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbAutoLogin
            // 
            this.ckbAutoLogin.AutoSize = true;
            this.ckbAutoLogin.Location = new System.Drawing.Point(334, 112);
            this.ckbAutoLogin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbAutoLogin.Name = "ckbAutoLogin";
            this.ckbAutoLogin.Size = new System.Drawing.Size(75, 21);
            this.ckbAutoLogin.TabIndex = 3;
            this.ckbAutoLogin.Text = "自动登录";
            this.ckbAutoLogin.UseVisualStyleBackColor = true;
            this.ckbAutoLogin.Visible = false;
            // 
            // ckbRememberPwd
            // 
            this.ckbRememberPwd.AutoSize = true;
            this.ckbRememberPwd.Location = new System.Drawing.Point(232, 112);
            this.ckbRememberPwd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckbRememberPwd.Name = "ckbRememberPwd";
            this.ckbRememberPwd.Size = new System.Drawing.Size(75, 21);
            this.ckbRememberPwd.TabIndex = 2;
            this.ckbRememberPwd.Text = "记住密码";
            this.ckbRememberPwd.UseVisualStyleBackColor = true;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPwd.Location = new System.Drawing.Point(155, 73);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(69, 20);
            this.lblPwd.TabIndex = 0;
            this.lblPwd.Text = "密　码：";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft YaHei", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblName.Location = new System.Drawing.Point(155, 26);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(69, 20);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "用户名：";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // CMSSystemSet
            // 
            this.CMSSystemSet.BackColor = System.Drawing.Color.White;
            this.CMSSystemSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSMIResetKey,
            this.TSMIExit});
            this.CMSSystemSet.Name = "CMSSystemSet";
            this.CMSSystemSet.Size = new System.Drawing.Size(153, 70);
            // 
            // TSMIResetKey
            // 
            this.TSMIResetKey.Name = "TSMIResetKey";
            this.TSMIResetKey.Size = new System.Drawing.Size(152, 22);
            this.TSMIResetKey.Tag = "reset";
            this.TSMIResetKey.Text = "初始化Key";
            // 
            // TSMIExit
            // 
            this.TSMIExit.Name = "TSMIExit";
            this.TSMIExit.Size = new System.Drawing.Size(152, 22);
            this.TSMIExit.Tag = "exit";
            this.TSMIExit.Text = "退出";
            // 
            // LoginFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(600, 390);
            this.Controls.Add(this.plButtom);
            this.Controls.Add(this.plTop);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LoginFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "管理助手登录";
            this.plTop.ResumeLayout(false);
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.plButtom.ResumeLayout(false);
            this.plButtom.PerformLayout();
            this.plPwd.ResumeLayout(false);
            this.plPwd.PerformLayout();
            this.plName.ResumeLayout(false);
            this.plName.PerformLayout();
            this.CMSSystemSet.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
