using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 开通会员窗口。支付不在本程序中完成：“我已支付”向官网查询当前登录用户是否已是会员。
    /// </summary>
    public class PaymentInfo : Form
    {
        private readonly string encoding;
        private readonly Form owner;
        private Label lblOffer;
        private Button btnPaid;

        public PaymentInfo(string encoding, Form owner)
        {
            this.encoding = encoding;
            this.owner = owner;
            this.InitializeComponent();
        }

        private void btnPaid_Click(object sender, EventArgs e)
        {
            string uid = new Ini_config("Configuration.ini").Read_ini("loginkey", "Node");
            if (Common.GetUser(uid) != "lanronor_success")
            {
                MessageBox.Show("尚未查询到您的支付，会员未开通", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Login.ShowMember(this.owner, true);
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblOffer = new Label();
            this.btnPaid = new Button();
            this.SuspendLayout();
            // 
            // lblOffer
            // 
            this.lblOffer.Location = new Point(20, 20);
            this.lblOffer.Name = "lblOffer";
            this.lblOffer.Size = new Size(320, 80);
            this.lblOffer.Text = "开通会员，不限次数压缩、解压文件，并解锁全部功能。\r\n请在官网完成支付后点击“我已支付”。";
            // 
            // btnPaid
            // 
            this.btnPaid.Location = new Point(120, 110);
            this.btnPaid.Name = "btnPaid";
            this.btnPaid.Size = new Size(100, 30);
            this.btnPaid.Text = "我已支付";
            this.btnPaid.Click += new EventHandler(this.btnPaid_Click);
            // 
            // PaymentInfo
            // 
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.lblOffer);
            this.Controls.Add(this.btnPaid);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PaymentInfo";
            this.ShowInTaskbar = false;
            this.Text = "开通会员";
            this.ResumeLayout(false);
        }
    }
}
