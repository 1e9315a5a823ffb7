/*
 * Tells the user when their membership ends. Renew opens PaymentInfo as a modal window, passing
 * the stored encoding and the owner form. That owner is the form given to the constructor, not
 * this dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 会员到期提醒。
    /// </summary>
    public class ExpireTips : Form
    {
        private readonly Form owner;
        private readonly string encoding;
        private Label lblTips;
        private Button btnRenew;
        private Button btnClose;

        public ExpireTips(Form owner, int type, string buytype, string encoding, string expiredate)
        {
            this.owner = owner;
            this.encoding = encoding;
            this.InitializeComponent();
            this.lblTips.Text = "您的会员将于 " + expiredate + " 到期，请及时续费。";
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            PaymentInfo pay = new PaymentInfo(this.encoding, this.owner);
            pay.StartPosition = FormStartPosition.CenterParent;
            // The reminder stays open after the payment window closes.
            pay.ShowDialog();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTips = new Label();
            this.btnRenew = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Location = new Point(20, 20);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(300, 40);
            // 
            // btnRenew
            // 
            this.btnRenew.Location = new Point(60, 70);
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.Size = new Size(100, 30);
            this.btnRenew.Text = "立即续费";
            this.btnRenew.Click += new EventHandler(this.btnRenew_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(180, 70);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ExpireTips
            // 
            this.ClientSize = new Size(340, 120);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnRenew);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExpireTips";
            this.Text = "会员到期提醒";
            this.ResumeLayout(false);
        }
    }
}
