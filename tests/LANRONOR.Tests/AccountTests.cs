/*
 * Drives the login, logout, payment and expiry flows against a VendorServer, mostly by building
 * account forms in-process and calling their private handlers by name through App.Call and
 * App.Get. Results are checked in three places: the Node section of Configuration.ini, what the
 * server recorded, and the visible state of HomeInfo or MainInfo. Steps that pop up dialogs run
 * inside App.Answering with the answer to give, and its result is compared against entries of the
 * form type:title.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LANRONOR.Tests
{
    /// <summary>
    /// The shared app collection keeps these tests from running in parallel with HomeInfoTests, and
    /// xUnit supplies the VendorServer through that collection.
    /// </summary>
    [Collection("app")]
    public class AccountTests
    {
        private readonly VendorServer server;

        public AccountTests(VendorServer server)
        {
            this.server = server;
        }

        /// <summary>
        /// The type argument goes straight to the Login constructor: 0 for an ordinary login, and 1
        /// below for a login that comes from an exhausted trial.
        /// </summary>
        private static Login LoginFor(Form owner, int type, string phone)
        {
            Login login = new Login("machine", owner, type);
            ((TextBox)App.Get(login, "txtPhone")).Text = phone;
            return login;
        }

        private static void Click(Form form, string handler)
        {
            App.Call(form, handler, form, EventArgs.Empty);
        }

        [Fact]
        public void LoginWithANumberShowsItAsANonMember()
        {
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home())
                {
                    Click(LoginFor(home, 0, "13900000001"), "btnLogin_Click");

                    Ini_config ini = new Ini_config("Configuration.ini");
                    // A login by number writes logintype 3 and stores the number as both the key
                    // and the nickname.
                    Assert.Equal(new[] { "3", "13900000001", "13900000001" }, new[] { ini.Read_ini("logintype", "Node"), ini.Read_ini("loginkey", "Node"), ini.Read_ini("nickname", "Node") });
                    Assert.Contains("uid=13900000001 type=3 nickname=13900000001", server.Logins());
                    Assert.Equal("13900000001", home.btnUmlLogin.ButtonText);
                    Assert.True(home.btnUmlLogin.Visible && home.btnBuy.Visible && !home.btnActivate.Visible);
                    // When logged in, the page size is 5; the logout test shows it falling back to
                    // 3.
                    Assert.Equal(5, home.pageSizeNum);

                    App.Call(home, "btnUmlLogin_MouseClick", home, App.LeftClick());
                    Assert.True(((Control)App.Get(home, "pl_view")).Visible);
                    // The ID label keeps the first ten of the eleven digits and appends two dots.
                    Assert.Equal("1390000000..", ((Label)App.Get(home, "lblID")).Text);
                    Assert.Equal("未开通", home.lblState.Text);
                }
            });
        }

        [Fact]
        public void BlankNumberIsRefusedAndTheFormStaysOpen()
        {
            App.Keeping(() =>
            {
                // A number made only of spaces counts as blank; Show() is needed so that Visible
                // can prove the form stayed open.
                using (Login login = LoginFor(null, 0, "  "))
                {
                    login.Show();
                    var told = App.Answering(DialogResult.OK, () => Click(login, "btnLogin_Click"));

                    Assert.Single(told);
                    Assert.True(login.Visible);
                    Assert.Equal("", new Ini_config("Configuration.ini").Read_ini("loginkey", "Node"));
                }
            });
        }

        [Fact]
        public void CopyIdAndLogOutFromTheDropDown()
        {
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home())
                {
                    Click(LoginFor(home, 0, "13900000002"), "btnLogin_Click");
                    App.Answering(DialogResult.OK, () => App.Call(home, "lklCopy_MouseClick", home, App.LeftClick()));
                    Assert.Equal("13900000002", Clipboard.GetText());

                    // The drop-down's log-out link clears loginkey and swaps the buttons back to
                    // activation.
                    App.Call(home, "linkLabel2_MouseClick", home, App.LeftClick());

                    Assert.Equal("", new Ini_config("Configuration.ini").Read_ini("loginkey", "Node"));
                    Assert.True(home.btnActivate.Visible && !home.btnUmlLogin.Visible && !home.btnBuy.Visible);
                    Assert.Equal(3, home.pageSizeNum);
                }
            });
        }

        [Fact]
        public void SavedLoginAtStartOpensTheAccountPanelAndLogsOut()
        {
            App.Keeping(() =>
            {
                // The program runs as its own process, so the saved login must be on disk under
                // App.Dir before it starts.
                string ini = Path.Combine(App.Dir, "Configuration.ini");
                File.WriteAllText(ini, "[Node]\nlogintype=3\nloginkey=13900000006\nnickname=13900000006\n");
                using (Process program = App.Start(server.Proxy))
                {
                    try
                    {
                        // The account button stands at (690, 4), 120 x 32; its panel's 退出登录 at (170, 270), 60 x 18.
                        App.ClickWhenShown("120x32+690+4");
                        App.ClickWhenShown("60x18+170+270");
                        // Polls every 200 ms, at most 50 times (about 10 s), until logging out has
                        // removed the saved key from the file.
                        for (int i = 0; i < 50 && File.ReadAllText(ini).Contains("loginkey=13900000006"); i++)
                        {
                            Thread.Sleep(200);
                        }
                        Assert.Equal("", new Ini_config("Configuration.ini").Read_ini("loginkey", "Node"));
                    }
                    finally
                    {
                        // The process is killed even on failure so that the program does not
                        // outlive the test.
                        program.Kill();
                    }
                }
            });
        }

        [Fact]
        public void PaymentCheckAnswersUnpaidUntilTheUserIsMarkedPaid()
        {
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home())
                {
                    Click(LoginFor(home, 0, "13900000003"), "btnLogin_Click");
                    var opened = App.Answering(DialogResult.Cancel, () => App.Call(home, "btnBuy_MouseClick", home, App.LeftClick()));
                    Assert.Equal(new[] { "PaymentInfo:开通会员" }, opened);

                    PaymentInfo pay = new PaymentInfo("machine", home);
                    // While the server still has the number unpaid, the check shows one notice and
                    // leaves isReg false.
                    var told = App.Answering(DialogResult.OK, () => Click(pay, "btnPaid_Click"));
                    Assert.Single(told);
                    Assert.False(home.isReg);

                    // Once the server marks the number paid, the same check turns on membership,
                    // enables the settings and VIP panels and hides the buy button.
                    server.Mark("paid", "13900000003");
                    Click(pay, "btnPaid_Click");

                    Assert.True(home.isReg);
                    Assert.True(((Control)App.Get(home, "plSet")).Enabled && ((Control)App.Get(home, "plimg_vip")).Enabled);
                    Assert.False(home.btnBuy.Visible);
                }
            });
        }

        [Fact]
        public void LoginFromAnExhaustedTrialOpensPaymentForANonMember()
        {
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home())
                {
                    // Login type 1 sends a non-member straight to the payment dialog, which is
                    // cancelled.
                    var opened = App.Answering(DialogResult.Cancel, () => Click(LoginFor(home, 1, "13900000004"), "btnLogin_Click"));

                    Assert.Equal(new[] { "PaymentInfo:开通会员" }, opened);
                }
            });
        }

        [Fact]
        public void StartOfAnExpiringMemberShowsExpireTips()
        {
            App.Keeping(() =>
            {
                Ini_config ini = new Ini_config("Configuration.ini");
                ini.Write_ini("logintype", "3", "Node");
                ini.Write_ini("loginkey", "13900000005", "Node");
                // The server state is set before MainInfo is built, because constructing it is
                // what shows the reminder; that is why the constructor runs inside App.Answering.
                server.Mark("paid", "13900000005");
                server.Mark("expire", "13900000005", "2027-01-01");
                try
                {
                    MainInfo main = null;
                    var shown = App.Answering(DialogResult.Cancel, () => main = new MainInfo());

                    Assert.Equal(new[] { "ExpireTips:会员到期提醒" }, shown);
                    Assert.True(MainInfo.isReg);
                    Assert.False(main.btnBuy.Visible);
                    main.Dispose();
                }
                finally
                {
                    // isReg is static on MainInfo, so it is reset here to keep membership from
                    // leaking into later tests.
                    MainInfo.isReg = false;
                }
            });
        }

        [Fact]
        public void ServiceLinkShowsServiceTips()
        {
            using (HomeInfo home = App.Home())
            {
                var shown = App.Answering(DialogResult.OK, () => App.Call(home, "label27_MouseClick", home, App.LeftClick()));

                Assert.Equal(new[] { "ServiceTips:联系客服" }, shown);
            }
        }
    }
}
