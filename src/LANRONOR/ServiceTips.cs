using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 客服提示。
    /// </summary>
    public class ServiceTips : Form
    {
        private Label lblTips;
        private Button btnClose;

        public ServiceTips()
        {
            this.InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTips = new Label();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTips
            // 
            this.lblTips.Location = new Point(20, 20);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new Size(300, 60);
            this.lblTips.Text = "使用中遇到问题或有任何建议，请联系客服。\r\n客服时间：工作日 9:00-18:00";
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(120, 90);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 30);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // ServiceTips
            // 
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceTips";
            this.Text = "联系客服";
            this.ResumeLayout(false);
        }
    }
}
