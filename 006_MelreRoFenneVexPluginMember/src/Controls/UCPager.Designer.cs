namespace MelreRo.FenneVex.Plugin.Member.Controls
{
    partial class UCPager
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPage = new System.Windows.Forms.Panel();
            this.lblFirst = new System.Windows.Forms.Label();
            this.lblPre = new System.Windows.Forms.Label();
            this.lblNum1 = new System.Windows.Forms.Label();
            this.lblNum2 = new System.Windows.Forms.Label();
            this.lblNum3 = new System.Windows.Forms.Label();
            this.lblNum4 = new System.Windows.Forms.Label();
            this.lblNum5 = new System.Windows.Forms.Label();
            this.lblNext = new System.Windows.Forms.Label();
            this.lblLast = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblPageTotalCount = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pnlPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = System.Drawing.Color.Transparent;
            this.pnlPage.Controls.Add(this.lblFirst);
            this.pnlPage.Controls.Add(this.lblPre);
            this.pnlPage.Controls.Add(this.lblNum1);
            this.pnlPage.Controls.Add(this.lblNum2);
            this.pnlPage.Controls.Add(this.lblNum3);
            this.pnlPage.Controls.Add(this.lblNum4);
            this.pnlPage.Controls.Add(this.lblNum5);
            this.pnlPage.Controls.Add(this.lblNext);
            this.pnlPage.Controls.Add(this.lblLast);
            this.pnlPage.Controls.Add(this.label13);
            this.pnlPage.Controls.Add(this.lblPageTotalCount);
            this.pnlPage.Controls.Add(this.label28);
            this.pnlPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPage.Location = new System.Drawing.Point(0, 0);
            this.pnlPage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(663, 25);
            this.pnlPage.TabIndex = 10;
            // 
            // lblFirst
            // 
            this.lblFirst.AutoSize = true;
            this.lblFirst.BackColor = System.Drawing.Color.Gainsboro;
            this.lblFirst.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblFirst.Location = new System.Drawing.Point(415, 3);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(32, 17);
            this.lblFirst.TabIndex = 47;
            this.lblFirst.Tag = "1";
            this.lblFirst.Text = "首页";
            // 
            // lblPre
            // 
            this.lblPre.AutoSize = true;
            this.lblPre.BackColor = System.Drawing.Color.Gainsboro;
            this.lblPre.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPre.Location = new System.Drawing.Point(451, 3);
            this.lblPre.Name = "lblPre";
            this.lblPre.Size = new System.Drawing.Size(17, 17);
            this.lblPre.TabIndex = 46;
            this.lblPre.Tag = "2";
            this.lblPre.Text = "<";
            // 
            // lblNum1
            // 
            this.lblNum1.AutoSize = true;
            this.lblNum1.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum1.Location = new System.Drawing.Point(471, 4);
            this.lblNum1.Name = "lblNum1";
            this.lblNum1.Size = new System.Drawing.Size(15, 17);
            this.lblNum1.TabIndex = 45;
            this.lblNum1.Tag = "1";
            this.lblNum1.Text = "1";
            // 
            // lblNum2
            // 
            this.lblNum2.AutoSize = true;
            this.lblNum2.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum2.Location = new System.Drawing.Point(496, 4);
            this.lblNum2.Name = "lblNum2";
            this.lblNum2.Size = new System.Drawing.Size(15, 17);
            this.lblNum2.TabIndex = 44;
            this.lblNum2.Tag = "2";
            this.lblNum2.Text = "2";
            // 
            // lblNum3
            // 
            this.lblNum3.AutoSize = true;
            this.lblNum3.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum3.Location = new System.Drawing.Point(521, 4);
            this.lblNum3.Name = "lblNum3";
            this.lblNum3.Size = new System.Drawing.Size(15, 17);
            this.lblNum3.TabIndex = 43;
            this.lblNum3.Tag = "3";
            this.lblNum3.Text = "3";
            // 
            // lblNum4
            // 
            this.lblNum4.AutoSize = true;
            this.lblNum4.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum4.Location = new System.Drawing.Point(546, 4);
            this.lblNum4.Name = "lblNum4";
            this.lblNum4.Size = new System.Drawing.Size(15, 17);
            this.lblNum4.TabIndex = 42;
            this.lblNum4.Tag = "4";
            this.lblNum4.Text = "4";
            // 
            // lblNum5
            // 
            this.lblNum5.AutoSize = true;
            this.lblNum5.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNum5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNum5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblNum5.Location = new System.Drawing.Point(573, 4);
            this.lblNum5.Name = "lblNum5";
            this.lblNum5.Size = new System.Drawing.Size(15, 17);
            this.lblNum5.TabIndex = 41;
            this.lblNum5.Tag = "5";
            this.lblNum5.Text = "5";
            // 
            // lblNext
            // 
            this.lblNext.AutoSize = true;
            this.lblNext.BackColor = System.Drawing.Color.Gainsboro;
            this.lblNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNext.Location = new System.Drawing.Point(600, 4);
            this.lblNext.Name = "lblNext";
            this.lblNext.Size = new System.Drawing.Size(17, 17);
            this.lblNext.TabIndex = 40;
            this.lblNext.Tag = "3";
            this.lblNext.Text = ">";
            // 
            // lblLast
            // 
            this.lblLast.AutoSize = true;
            this.lblLast.BackColor = System.Drawing.Color.Gainsboro;
            this.lblLast.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLast.Location = new System.Drawing.Point(620, 4);
            this.lblLast.Name = "lblLast";
            this.lblLast.Size = new System.Drawing.Size(32, 17);
            this.lblLast.TabIndex = 39;
            this.lblLast.Tag = "4";
            this.lblLast.Text = "尾页";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(74, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 17);
            this.label13.TabIndex = 17;
            this.label13.Text = "条记录   ";
            // 
            // lblPageTotalCount
            // 
            this.lblPageTotalCount.AutoSize = true;
            this.lblPageTotalCount.Location = new System.Drawing.Point(38, 3);
            this.lblPageTotalCount.Name = "lblPageTotalCount";
            this.lblPageTotalCount.Size = new System.Drawing.Size(15, 17);
            this.lblPageTotalCount.TabIndex = 16;
            this.lblPageTotalCount.Text = "0";
            this.lblPageTotalCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(12, 3);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(20, 17);
            this.label28.TabIndex = 15;
            this.label28.Text = "共";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UCPager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPage);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "UCPager";
            this.Size = new System.Drawing.Size(663, 25);
            this.pnlPage.ResumeLayout(false);
            this.pnlPage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblPageTotalCount;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.Label lblPre;
        private System.Windows.Forms.Label lblNum1;
        private System.Windows.Forms.Label lblNum2;
        private System.Windows.Forms.Label lblNum3;
        private System.Windows.Forms.Label lblNum4;
        private System.Windows.Forms.Label lblNum5;
        private System.Windows.Forms.Label lblNext;
        private System.Windows.Forms.Label lblLast;
    }
}
