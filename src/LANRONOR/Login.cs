/*
 * Logs in with a phone number. It posts the number to a login service and stores the login type,
 * key and nickname in the Node section of Configuration.ini. It then switches the owner's buttons
 * to the logged-in state, which happens only when the owner is a HomeInfo or MainInfo. A
 * membership check on the phone number then shows or hides the buy button. For type 1 it also
 * opens PaymentInfo after this form closes, when the user is not a member.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LANRONOR
{
    /// <summary>
    /// 登录窗口：手机号登录。type 为 1 时由试用次数用完打开，登录后不是会员则打开开通会员窗口。
    /// </summary>
    public class Login : Form
    {
        private readonly string encoding;
        private readonly Form owner;
        private readonly int type;
        private Label label1;
        private TextBox txtPhone;
        private Button btnLogin;

        public Login(string encoding, Form owner, int type)
        {
            this.encoding = encoding;
            this.owner = owner;
            this.type = type;
            this.InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string phone = this.txtPhone.Text.Trim();
            if (phone == "")
            {
                MessageBox.Show("请输入手机号", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            Ini_config ini = new Ini_config("Configuration.ini");
            // Passes the stored Node/by value, which is an empty string when it was never written.
            Common.SendPostRequest("http://www.vendor.example/login/RequestQQ.ashx", phone, this.encoding, phone, 3, ini.Read_ini("by", "Node"));
            ini.Write_ini("logintype", "3", "Node");
            ini.Write_ini("loginkey", phone, "Node");
            ini.Write_ini("nickname", phone, "Node");
            if (this.owner is HomeInfo home)
            {
                ShowLogin(home.btnActivate, home.btnUmlLogin, phone);
            }
            else if (this.owner is MainInfo main)
            {
                ShowLogin(main.btnActivate, main.btnUmlLogin, phone);
            }
            // Membership is true only when GetUser returns exactly 'lanronor_success'.
            bool member = Common.GetUser(phone) == "lanronor_success";
            ShowMember(this.owner, member);
            // This form closes before the payment dialog opens, so only PaymentInfo stays modal
            // for the user.
            this.Close();
            if (this.type == 1 && !member)
            {
                PaymentInfo pay = new PaymentInfo(this.encoding, this.owner);
                pay.StartPosition = FormStartPosition.CenterParent;
                pay.ShowDialog();
            }
        }

        private static void ShowLogin(ucPicNavigationBar btnActivate, ucPicNavigationBar btnUmlLogin, string phone)
        {
            btnActivate.Visible = false;
            btnUmlLogin.Visible = true;
            btnUmlLogin.ButtonText = phone;
            btnUmlLogin.ButtonImage = Properties.Resources.user;
        }

        /// <summary>
        /// 在主窗口上显示会员或非会员；其它窗口每次开始时自己查询会员。
        /// </summary>
        internal static void ShowMember(Form owner, bool member)
        {
            if (owner is HomeInfo home)
            {
                home.btnBuy.Visible = !member;
                if (member)
                {
                    home.isReg = true;
                    home.ViPSet();
                }
                else
                {
                    // Non-members get a page size of 5. HomeInfo keeps this per instance, while
                    // MainInfo's isReg and pageSizeNum are static, so every MainInfo shares them.
                    home.pageSizeNum = 5;
                }
            }
            else if (owner is MainInfo main)
            {
                main.btnBuy.Visible = !member;
                if (member)
                {
                    MainInfo.isReg = true;
                    main.ViPSet();
                }
                else
                {
                    MainInfo.pageSizeNum = 5;
                }
            }
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPhone = new TextBox();
            this.btnLogin = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 20);
            this.label1.Text = "手机号：";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new Point(80, 22);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(180, 21);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(80, 60);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(100, 30);
            this.btnLogin.Text = "登录";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // Login
            // 
            this.AcceptButton = this.btnLogin;
            this.ClientSize = new Size(290, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPhone);
            this.Controls.Add(this.btnLogin);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.ShowInTaskbar = false;
            this.Text = "登录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
