/*
 * Drives the compress and extract windows the way a second, right-click-style start would. Paths
 * are first staged by calling the program's RunForm while the named mutex is held. The window is
 * then shown and its start handler invoked directly, and results are checked on disk and in the
 * state label. Compress tests empty the "ziptemp" staging folder first, so items left by earlier
 * runs are not packed too. Extract archives are built with Run7z, and the trial test sets
 * App.TrialCount to zero and answers the prompt with No.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WinCompress360;
using Xunit;

namespace LANRONOR.Tests
{
    [Collection("app")]
    public class RightClickTests
    {
        /// <summary>
        /// The compress tests expect the window to pack everything staged in this folder.
        /// </summary>
        private static readonly string Staging = Path.Combine(App.Dir, "ziptemp");

        /// <summary>A "-y" start while the window holds the mutex: it only stages its item.</summary>
        private static void StageAsSecondStart(params string[] paths)
        {
            bool created;
            // The mutex is held across every RunForm call, so each call sees a running instance.
            using (Mutex held = new Mutex(false, "WinCompress360", out created))
            {
                foreach (string path in paths)
                {
                    // The cast to object passes the whole string array as one argument instead of
                    // letting it spread into a params object list.
                    App.Call(typeof(HomeInfo).Assembly.GetType("LANRONOR.Program"), "RunForm", (object)new[] { "-y", path });
                }
            }
        }

        private static void Start(Form window)
        {
            window.Show();
            // The handler is called with the window as sender, and the assertions that follow read
            // its results straight away.
            App.Call(window, "btnStart_Click", window, EventArgs.Empty);
        }

        private static string State(Form window)
        {
            return ((Label)App.Get(window, "lblState")).Text;
        }

        [Fact]
        public void CompressWindowPacksEveryStagedItemIntoOneArchive()
        {
            string dir = App.Folder("a.txt");
            Directory.CreateDirectory(Path.Combine(dir, "pics"));
            File.WriteAllText(Path.Combine(dir, "pics", "p.png"), "p");
            App.Keeping(() =>
            {
                if (Directory.Exists(Staging))
                {
                    ZipCommon.CleartDir(Staging);
                }
                // Both the file and the folder are staged, while the window's own "-y" argument
                // names only a.txt, yet the archive must also hold pics/p.png.
                StageAsSecondStart(Path.Combine(dir, "a.txt"), Path.Combine(dir, "pics"));
                using (WinZip360 window = new WinZip360(new[] { "-y", Path.Combine(dir, "a.txt") }))
                {
                    Start(window);

                    // With several items the archive is named after the containing folder and
                    // written inside it, so a folder ".../x" gives ".../x/x.zip".
                    string unpacked = App.Unzip(Path.Combine(dir, Path.GetFileName(dir) + ".zip"));
                    Assert.True(File.Exists(Path.Combine(unpacked, "a.txt")) && File.Exists(Path.Combine(unpacked, "pics", "p.png")));
                    Assert.Equal("压缩完成", State(window));
                }
            });
        }

        [Fact]
        public void CompressWindowNamesOneItemAfterItAndEncrypts()
        {
            string dir = App.Folder("report.txt");
            App.Keeping(() =>
            {
                if (Directory.Exists(Staging))
                {
                    ZipCommon.CleartDir(Staging);
                }
                // With a single staged item the archive takes that item's name without its
                // extension, so report.txt gives report.zip in the same folder.
                StageAsSecondStart(Path.Combine(dir, "report.txt"));
                using (WinZip360 window = new WinZip360(new[] { "-y", Path.Combine(dir, "report.txt") }))
                {
                    ((TextBox)App.Get(window, "txtPwd")).Text = "pw";
                    ((RadioButton)App.Get(window, "rdoMax")).Checked = true;
                    // The password and maximum level are set before start; the archive must then
                    // be encrypted and open only with "pw".
                    Start(window);

                    Assert.True(ZipExample.IsZipEncrypted(Path.Combine(dir, "report.zip")));
                    Assert.True(File.Exists(Path.Combine(App.Unzip(Path.Combine(dir, "report.zip"), "pw"), "report.txt")));
                }
            });
        }

        [Fact]
        public void ExtractWindowUnpacksBesideTheArchiveAndNeedsTheRightPassword()
        {
            string dir = App.Folder("doc.txt");
            // The archive is built beside doc.txt with the password "right".
            ZipCommon.Run7z("a -tzip -pright \"" + dir + "/doc.zip\" \"" + dir + "/doc.txt\"");
            App.Keeping(() =>
            {
                using (DepZip360 window = new DepZip360(new[] { "-j", Path.Combine(dir, "doc.zip") }))
                {
                    ((TextBox)App.Get(window, "txtPwd")).Text = "wrong";
                    // A wrong password must leave the failure text in the state label, and the
                    // same window is then run again with the right password.
                    Start(window);
                    Assert.Equal("解压失败，请检查密码", State(window));

                    ((TextBox)App.Get(window, "txtPwd")).Text = "right";
                    Start(window);

                    Assert.Equal("解压完成", State(window));
                    // targetPath is read back from the window itself to find where it extracted.
                    Assert.Equal("doc.txt", File.ReadAllText(Path.Combine((string)App.Get(window, "targetPath"), "doc.txt")));
                }
            });
        }

        [Fact]
        public void RunPastTheFreeCountIsRefused()
        {
            string dir = App.Folder("doc.txt");
            ZipCommon.Run7z("a -tzip \"" + dir + "/doc.zip\" \"" + dir + "/doc.txt\"");
            App.Keeping(() =>
            {
                // With no trial runs left, start must raise one prompt; answering No leaves no
                // extracted folder and the counter stays at zero.
                App.TrialCount = 0;
                using (DepZip360 window = new DepZip360(new[] { "-j", Path.Combine(dir, "doc.zip") }))
                {
                    window.Show();
                    var asked = App.Answering(DialogResult.No, () => Start(window));

                    // The recorded prompt is expected as its form type name and caption.
                    Assert.Equal(new[] { "MessageBoxForm:提示" }, asked);
                    Assert.False(Directory.Exists(Path.Combine(dir, "doc")));
                    Assert.Equal(0, App.TrialCount);
                }
            });
        }
    }
}
