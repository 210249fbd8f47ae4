/*
 * A menu item control made of a title label and a hidden tip label with a badge image. Clicks on
 * either label are re-raised as the control's own Click, and the public methods set the title, tip
 * text, tip visibility and back colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelreRo.FenneVex.Resources;

namespace MelreRo.FenneVex.Plugin.OnlineOrder.Controls
{
    public partial class UCMenuControl : UserControl
    {
        public event EventHandler OnMenuClickHandler;

        public UCMenuControl()
        {
            // InitializeComponent must run first, since InitStyle and InitEvent use the labels it
            // creates.
            InitializeComponent();
            InitStyle();
            InitEvent();
        }


        private void InitEvent()
        {
            this.lblTitle.Click += LblTitle_Click;
            lblTip.Click += LblTitle_Click;
        }


        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        private void LblTitle_Click(object sender, EventArgs e)
        {
            // The labels cover the control's surface, so without this forwarding a click on them
            // would never raise the control's Click event.
            OnClick(e);
        }

        private void InitStyle()
        {
            lblTip.BackgroundImage = ImagesContainer.GetImage("icon_tip.png");
        }

        public void SetTitleValue(string title = "")
        {
            lblTitle.Text = title;
        }

        public void SetTipValue(string num)
        {
            lblTip.Text = num;
        }

        public void ShowTip()
        {
            lblTip.Visible = true;
        }

        public void HideTip()
        {
            lblTip.Visible = false;
        }

        public void SetBackColor(Color color)
        {
            BackColor = color;
        }
    }
}
