/*
 * Covers the INI settings wrapper, saving settings when the program closes, the registry trial
 * counter and the web service helpers. Service tests get a VendorServer fixture through the
 * constructor and mark users on it. The close test starts the program through that server's proxy
 * and clicks the close button by its screen geometry. The last test swaps the default web proxy so
 * service calls fail, and restores it in finally.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace LANRONOR.Tests
{
    [Collection("app")]
    public class SettingsAndServiceTests
    {
        private readonly VendorServer server;

        public SettingsAndServiceTests(VendorServer server)
        {
            this.server = server;
        }

        [Fact]
        public void IniValuesReadBackReplaceInPlaceAndMatchInAnyCase()
        {
            // The test expects Ini_config to resolve the bare name "IniTest.ini" to this path
            // under App.Dir.
            string file = Path.Combine(App.Dir, "IniTest.ini");
            File.Delete(file);
            // A missing file or key reads back as an empty string.
            Assert.Equal("", new Ini_config("IniTest.ini").Read_ini("Model", "Node"));

            new Ini_config("IniTest.ini").Write_ini("Model", "1", "Node");
            new Ini_config("IniTest.ini").Write_ini("nickname", "张三", "Node");
            // Writing "model" after "Model" must replace the existing line in place, taking the
            // new key's case and keeping its position before nickname.
            new Ini_config("IniTest.ini").Write_ini("model", "2", "Node");

            Ini_config ini = new Ini_config("IniTest.ini");
            Assert.Equal("2", ini.Read_ini("MODEL", "node"));
            Assert.Equal("张三", ini.Read_ini("nickname", "Node"));
            // Keys and section names match in any case, and a section that does not exist reads as
            // "".
            Assert.Equal("", ini.Read_ini("Model", "Other"));
            Assert.Equal(new[] { "[Node]", "model=2", "nickname=张三" }, File.ReadAllLines(file));
            File.Delete(file);
        }

        [Fact]
        public void CloseButtonEndsTheProgramAndSavesTheSettings()
        {
            App.Keeping(() =>
            {
                string ini = Path.Combine(App.Dir, "Configuration.ini");
                // Seeds three keys; after the close they must keep their order and values, with
                // NgMenu, by, FM and Model appended after them.
                File.WriteAllText(ini, "[Node]\nCType=1\nInitDir=/srv/kept\nNcSelect=9\n");
                using (Process program = App.Start(server.Proxy))
                {
                    try
                    {
                        // pbClosed stands at (930, 8), 24 x 24, in the main window's title bar.
                        App.ClickWhenShown("24x24+930+8");
                        // If the program has not exited within 20000 ms, the finally block kills
                        // it so it cannot outlive the test.
                        Assert.True(program.WaitForExit(20000), "the program still runs after its close button");
                    }
                    finally
                    {
                        if (!program.HasExited)
                        {
                            program.Kill();
                        }
                    }
                }
                Assert.Equal(new[] { "[Node]", "CType=1", "InitDir=/srv/kept", "NcSelect=9", "NgMenu=0", "by=0", "FM=0", "Model=2" }, File.ReadAllLines(ini));
            });
        }

        [Fact]
        public void TrialCounterRoundTripsThroughTheRegistry()
        {
            App.Keeping(() =>
            {
                // The value written is read back as a string, and a value that was never written
                // reads as "".
                Common.WTRegedit("Compress360count", "3");
                Assert.Equal("3", Common.GetRegistData("Compress360count"));
                Assert.Equal("", Common.GetRegistData("NoSuchValue"));
            });
        }

        [Fact]
        public void MembershipIsRefusedUntilTheUserIsMarkedPaid()
        {
            // Before marking, GetUser must answer something other than "lanronor_success", and
            // GetUserDate gives the "lanronor_null" sentinel.
            Assert.NotEqual("lanronor_success", Common.GetUser("svc-user"));
            Assert.Equal("lanronor_null", Common.GetUserDate("svc-user"));

            server.Mark("paid", "svc-user", "2030-01-31");

            Assert.Equal("lanronor_success", Common.GetUser("svc-user"));
            Assert.Equal("2030-01-31", Common.GetUserDate("svc-user"));
            // Even for a paid user, GetExpireDate here answers "lanronor_null".
            Assert.Equal("lanronor_null", Common.GetExpireDate("svc-user"));
        }

        [Fact]
        public void UserInfoIsParsedFromTheServiceAnswer()
        {
            // The token result feeds straight into Get_UserInfo, and the fields come from the
            // fixture server's answer.
            OAuthUser user = Common.Get_UserInfo(Common.GetRefreshTokenResult("refresh"), "openid1234");

            Assert.Equal("用户1234", user.nickname);
            Assert.StartsWith("http://", user.headimgurl);
        }

        [Fact]
        public void UnreachableServiceGivesTheAnswersCallersHandle()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Every request now goes through this proxy and fails, so each helper shows its
            // fallback answer.
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 9);
            try
            {
                Assert.NotEqual("lanronor_success", Common.GetUser("u"));
                Assert.Equal("lanronor_null", Common.GetUserDate("u"));
                Assert.Equal("lanronor_null", Common.GetProductUrl("1"));
                Assert.Equal("", Common.GetRefreshTokenResult("r"));
                Assert.Null(Common.Get_UserInfo("t", "u"));
            }
            finally
            {
                // Restoring the proxy keeps later tests in the collection reaching the fixture
                // server.
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
