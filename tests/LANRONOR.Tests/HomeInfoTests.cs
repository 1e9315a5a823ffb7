/*
 * Exercises HomeInfo's modes, its file list, and its compress and extract workers by calling
 * private handlers by name and reading private controls through App.Get. Files reach the form
 * through drag-and-drop events built by Drop. Each worker run is followed by App.Wait on the
 * form's own thread field, so the assertions see its end state. App.Folder makes a folder whose
 * files contain their own names, and later checks rely on this for sizes and contents. The
 * compressor under App.Dir and Control.CheckForIllegalCrossThreadCalls are process-wide, so tests
 * that change them restore them in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ListControls;
using Xunit;

namespace LANRONOR.Tests
{
    /// <summary>
    /// Shares the app collection with AccountTests so that the two classes never run in parallel
    /// over the same settings.
    /// </summary>
    [Collection("app")]
    public class HomeInfoTests
    {
        private static bool Shown(HomeInfo home, string panel)
        {
            return ((Control)App.Get(home, panel)).Visible;
        }

        /// <summary>
        /// Wraps the paths in a DataObject under the given format and raises the named drop handler
        /// with Copy as both the allowed and the chosen effect; tests pass either
        /// DataFormats.FileDrop or the literal System.String[] format.
        /// </summary>
        private static void Drop(HomeInfo home, string handler, string format, params string[] paths)
        {
            DataObject data = new DataObject(format, paths);
            App.Call(home, handler, home, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Clicks the compress button and blocks until the thread_yasuo worker ends, so callers can
        /// assert on its result straight away.
        /// </summary>
        private static void Compress(HomeInfo home)
        {
            App.Call(home, "ucMerge2_MouseClick_1", home, App.LeftClick());
            App.Wait((Thread)App.Get(home, "thread_yasuo"));
        }

        [Fact]
        public void EachModeShowsItsPanelAndText()
        {
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home())
                {
                    Assert.StartsWith("Word压缩", ((Label)App.Get(home, "lblTxt")).Text);
                    Assert.False(Shown(home, "plimg") || Shown(home, "plimg_vip"));

                    // upbImage_Click serves every mode button and the sender decides the mode:
                    // upbZip shows the extract panel pl_decom, while ucDeCom shows pl_yasuo.
                    App.Call(home, "upbImage_Click", App.Get(home, "upbZip"), EventArgs.Empty);
                    Assert.True(Shown(home, "pl_decom") && !Shown(home, "pl_yasuo"));
                    Assert.StartsWith("解压文件", ((Label)App.Get(home, "lblTxt")).Text);

                    App.Call(home, "upbImage_Click", App.Get(home, "ucDeCom"), EventArgs.Empty);
                    Assert.True(Shown(home, "pl_yasuo") && !Shown(home, "pl_decom"));
                    Assert.Equal("压缩文件", ((Label)App.Get(home, "lblTxt")).Text);

                    App.Call(home, "upbImage_Click", App.Get(home, "upbImage"), EventArgs.Empty);
                    Assert.True(Shown(home, "plimg") && Shown(home, "plimg_vip") && !Shown(home, "pl_yasuo_view"));
                    Assert.StartsWith("图片压缩", ((Label)App.Get(home, "lblTxt")).Text);

                    App.Call(home, "upbImage_Click", App.Get(home, "upbWord"), EventArgs.Empty);
                    Assert.False(Shown(home, "plimg"));
                }
            });
        }

        [Fact]
        public void DroppedFilesAreListedOnceAndDeleteRemovesThem()
        {
            string dir = App.Folder("report.docx", "notes.txt");
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home("upbWord"))
                {
                    ListViewPlus list = (ListViewPlus)App.Get(home, "listViewPlus1");
                    string doc = Path.Combine(dir, "report.docx");
                    // Word mode keeps only documents, so notes.txt is left out of the first drop;
                    // the second drop repeats report.docx and is refused with one warning instead
                    // of adding a second row.
                    Drop(home, "listViewPlus1_DragDrop", DataFormats.FileDrop, doc, Path.Combine(dir, "notes.txt"));
                    var warned = App.Answering(DialogResult.OK, () => Drop(home, "listViewPlus1_DragDrop", "System.String[]", doc));

                    Assert.Single(warned);
                    Assert.Single(list.Items);
                    // The columns are the name, the size, an empty third column and the extension
                    // with a leading space; 11B is the 11 characters of report.docx written as its
                    // content.
                    Assert.Equal(new[] { "report.docx", "11B", "", " docx" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text));

                    // The delete handler takes only the row index; removing the last row also
                    // empties lstviews and switches the list to View.List.
                    App.Call(home, "listViewPlus1_OnDeleteButtonClicked", 0);
                    Assert.Empty(list.Items);
                    Assert.Empty(home.lstviews);
                    Assert.Equal(View.List, list.View);
                }
            });
        }

        [Fact]
        public void DroppedFolderAddsOnlyFilesOfTheMode()
        {
            // Only a.png and b.JPG should be taken: an upper-case extension still counts, c.txt
            // and d.docx are not images, and sub/e.png shows that subfolders are not searched.
            string dir = App.Folder("a.png", "b.JPG", "c.txt", "d.docx");
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            File.WriteAllText(Path.Combine(dir, "sub", "e.png"), "e");
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home("upbImage"))
                {
                    Drop(home, "listViewPlus1_DragDrop", "System.String[]", dir);

                    Assert.Equal(new[] { "a.png", "b.JPG" }, home.lstviews.Select(Path.GetFileName).OrderBy(n => n));
                }
            });
        }

        [Fact]
        public void SelectedImageShowsItsOwnSizeThenItsStoredProportion()
        {
            string dir = App.Folder();
            foreach (var size in new[] { new System.Drawing.Size(200, 100), new System.Drawing.Size(400, 300) })
            {
                using (System.Drawing.Bitmap image = new System.Drawing.Bitmap(size.Width, size.Height))
                {
                    image.Save(Path.Combine(dir, size.Width + ".png"), System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home("upbImage"))
                {
                    ListViewPlus list = (ListViewPlus)App.Get(home, "listViewPlus1");
                    Func<string> boxes = () => ((TextBox)App.Get(home, "txtWidth")).Text + "x" + ((TextBox)App.Get(home, "txtHeight")).Text;
                    Drop(home, "listViewPlus1_DragDrop", "System.String[]", Path.Combine(dir, "200.png"), Path.Combine(dir, "400.png"));
                    list.Items[1].Selected = true;
                    Assert.Equal("400x300", boxes());

                    list.Items[1].Selected = false;
                    ((TextBox)App.Get(home, "txtProportion")).Text = "50";
                    Assert.Equal("100x50", boxes());

                    list.Items[1].Selected = true;
                    // Selecting the second image again now shows its stored proportion, with
                    // 400x300 becoming 200x150, instead of its own size.
                    Assert.Equal("200x150", boxes());
                }
            });
        }

        [Fact]
        public void MinimiseShowsTheTrayIconAndItsDoubleClickRestores()
        {
            // Minimising needs a window manager, and xvfb-run starts none.
            Process wm = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });
            try
            {
                App.Keeping(() =>
                {
                    using (HomeInfo home = App.Home())
                    {
                        NotifyIcon tray = (NotifyIcon)App.Get(home, "notifyIcon");
                        // The click is repeated until the window manager, starting, takes it.
                        Func<FormWindowState, Action, bool> reaches = (state, act) =>
                        {
                            // Repeats the action every 500 ms for up to 20 seconds, pumping
                            // messages with DoEvents so the window state can change, then reports
                            // whether the state was reached.
                            DateTime end = DateTime.Now.AddSeconds(20);
                            while (home.WindowState != state && DateTime.Now < end)
                            {
                                act();
                                Thread.Sleep(500);
                                Application.DoEvents();
                            }
                            return home.WindowState == state;
                        };
                        Assert.True(reaches(FormWindowState.Minimized, () => App.Call(home, "pbMini_MouseClick", home, App.LeftClick())));
                        Assert.True(tray.Visible);
                        Assert.NotNull(tray.Icon);

                        App.Call(home, "notifyIcon_MouseDoubleClick", tray, App.LeftClick());
                        // The double-click has already been sent, so the wait only pumps messages
                        // until the window is Normal; the tray icon must then be hidden.
                        Assert.True(reaches(FormWindowState.Normal, () => { }));
                        Assert.False(tray.Visible);
                    }
                });
            }
            finally
            {
                wm.Kill();
            }
        }

        [Fact]
        public void CompressPacksDroppedFilesBesideThemAndUsesAFreeRun()
        {
            string dir = App.Folder("a.txt", "b.txt");
            string compressor = Path.Combine(App.Dir, "tool", "7z");
            App.Keeping(() =>
            {
                // Clearing Compress360count resets the free runs before the form is built; one
                // successful run then leaves App.TrialCount at 4.
                Common.WTRegedit("Compress360count", "");
                using (HomeInfo home = App.Home("ucDeCom"))
                {
                    Func<string> state = () => ((Label)App.Get(home, "label18")).Text;
                    // The worker must reach the controls through the window's own thread.
                    Control.CheckForIllegalCrossThreadCalls = true;
                    try
                    {
                        // Dropping on pl_yasuo stages the files on the thread_yasuo_add worker,
                        // which must finish before compressing.
                        Drop(home, "pl_yasuo_DragDrop", DataFormats.FileDrop, Path.Combine(dir, "a.txt"), Path.Combine(dir, "b.txt"));
                        App.Wait((Thread)App.Get(home, "thread_yasuo_add"));
                        Compress(home);

                        // With several files and the default output, the archive lands beside them
                        // and is named after their folder, as dir/<folder name>.zip.
                        string archive = Path.Combine(dir, Path.GetFileName(dir) + ".zip");
                        Assert.Equal(new[] { "a.txt", "b.txt" }, Directory.GetFiles(App.Unzip(archive)).Select(Path.GetFileName).OrderBy(n => n));
                        Assert.Equal(4, App.TrialCount);
                        Assert.True(((Control)App.Get(home, "lkOpenYasuoURL")).Visible);
                        Assert.Equal("压缩完成", state());

                        // A second start has nothing staged: the compressor warns, and that is shown.
                        Compress(home);
                        Assert.Equal("压缩失败", state());

                        // Without the compressor the error is shown and the controls come back.
                        File.Move(compressor, compressor + ".off");
                        // With the compressor renamed away, the error comes up as a single dialog
                        // and ucYasuo is enabled again.
                        var shown = App.Answering(DialogResult.OK, () => Compress(home));
                        Assert.Single(shown);
                        Assert.True(((Control)App.Get(home, "ucYasuo")).Enabled);
                    }
                    finally
                    {
                        // Both are restored even on failure: the cross-thread check is
                        // process-wide, and later tests need the compressor in place.
                        Control.CheckForIllegalCrossThreadCalls = false;
                        if (File.Exists(compressor + ".off"))
                        {
                            File.Move(compressor + ".off", compressor);
                        }
                    }
                }
            });
        }

        [Fact]
        public void CompressWithPasswordAtMaximumIntoTheChosenFolder()
        {
            string dir = App.Folder("photo.bmp");
            string output = App.Folder();
            App.Keeping(() =>
            {
                using (HomeInfo home = App.Home("ucDeCom"))
                {
                    Drop(home, "pl_yasuo_DragDrop", DataFormats.FileDrop, Path.Combine(dir, "photo.bmp"));
                    App.Wait((Thread)App.Get(home, "thread_yasuo_add"));
                    ((RadioButton)App.Get(home, "radioButton2")).Checked = true;
                    ((ucAddress)App.Get(home, "ucYasuoURL")).OutText = output;
                    ((RadioButton)App.Get(home, "rdoYasuoB")).Checked = true;
                    ((TextBox)App.Get(home, "txtPwd")).Text = "s3cret";
                    // The four settings above are read when the run starts, so they must be set
                    // before Compress.
                    Compress(home);

                    string archive = Path.Combine(output, "photo.zip");
                    // The archive must be encrypted and must open with the same password, giving
                    // back the file whose content is its own name.
                    Assert.True(ZipExample.IsZipEncrypted(archive));
                    Assert.Equal("photo.bmp", File.ReadAllText(Path.Combine(App.Unzip(archive, "s3cret"), "photo.bmp")));
                }
            });
        }

        [Fact]
        public void ExtractUnpacksArchivesBesideThemOrIntoTheChosenFolder()
        {
            string dir = App.Folder("one.txt", "two.txt");
            string output = App.Folder();
            App.Keeping(() =>
            {
                Common.WTRegedit("Compress360count", "");
                using (HomeInfo home = App.Home("upbZip"))
                {
                    // Two archives are built with the bundled compressor: one.zip without a
                    // password and two.zip with the password key.
                    ZipCommon.Run7z("a -tzip \"" + dir + "/one.zip\" \"" + dir + "/one.txt\"");
                    ZipCommon.Run7z("a -tzip -pkey \"" + dir + "/two.zip\" \"" + dir + "/two.txt\"");
                    home.list_packgenames.Add(Path.Combine(dir, "one.zip"));
                    App.Call(home, "ucmOk_MouseClick", home, App.LeftClick());
                    App.Wait((Thread)App.Get(home, "thread_jieya"));
                    // With the default output, an archive is unpacked beside itself into a folder
                    // named after it, here dir/one.
                    Assert.True(File.Exists(Path.Combine(dir, "one", "one.txt")));

                    // Replacing entry 0 keeps a single archive in the list; rdb2 with
                    // ucJieyaAddress sends the output to the chosen folder, again into a subfolder
                    // named two.
                    home.list_packgenames[0] = Path.Combine(dir, "two.zip");
                    ((RadioButton)App.Get(home, "rdb2")).Checked = true;
                    ((ucAddress)App.Get(home, "ucJieyaAddress")).OutText = output;
                    ((TextBox)App.Get(home, "txtJieYaPwd")).Text = "key";
                    App.Call(home, "ucmOk_MouseClick", home, App.LeftClick());
                    App.Wait((Thread)App.Get(home, "thread_jieya"));
                    Assert.Equal("two.txt", File.ReadAllText(Path.Combine(output, "two", "two.txt")));
                    Assert.True(((Control)App.Get(home, "linkLabel3")).Visible);

                    // A wrong password is shown as a failure, with the worker reaching the
                    // controls through the window's own thread.
                    ((TextBox)App.Get(home, "txtJieYaPwd")).Text = "wrong";
                    Control.CheckForIllegalCrossThreadCalls = true;
                    try
                    {
                        App.Call(home, "ucmOk_MouseClick", home, App.LeftClick());
                        App.Wait((Thread)App.Get(home, "thread_jieya"));
                    }
                    finally
                    {
                        Control.CheckForIllegalCrossThreadCalls = false;
                    }
                    // A wrong password ends as 解压失败 and the OK button is enabled again, with the
                    // worker's failure path updating the controls through the window's thread.
                    Assert.Equal("解压失败", ((Label)App.Get(home, "lblPross")).Text);
                    Assert.True(((Control)App.Get(home, "ucmOk")).Enabled);
                }
            });
        }

        [Fact]
        public void RunPastTheFreeCountIsRefused()
        {
            string dir = App.Folder("a.txt");
            App.Keeping(() =>
            {
                App.TrialCount = 1;
                using (HomeInfo home = App.Home("ucDeCom"))
                {
                    Drop(home, "pl_yasuo_DragDrop", DataFormats.FileDrop, Path.Combine(dir, "a.txt"));
                    App.Wait((Thread)App.Get(home, "thread_yasuo_add"));
                    Compress(home);
                    // The first archive is deleted so that its absence after the second run proves
                    // nothing was written.
                    File.Delete(Path.Combine(dir, "a.zip"));

                    // The refused run asks through a MessageBoxForm titled 提示; answering No leaves
                    // no archive and keeps the count at 0.
                    var asked = App.Answering(DialogResult.No, () => Compress(home));

                    Assert.Equal(new[] { "MessageBoxForm:提示" }, asked);
                    Assert.False(File.Exists(Path.Combine(dir, "a.zip")));
                    Assert.Equal(0, App.TrialCount);
                }
            });
        }

        [Fact]
        public void StartRestoresTheSavedFolderAndMode()
        {
            App.Keeping(() =>
            {
                Ini_config ini = new Ini_config("Configuration.ini");
                ini.Write_ini("InitDir", "/srv/out", "Node");
                ini.Write_ini("NcSelect", "9", "Node");
                using (HomeInfo home = App.Home())
                {
                    // The saved folder fills txtPath, and NcSelect 9 starts the form in compress
                    // mode with pl_yasuo shown.
                    Assert.Equal("/srv/out", ((ucAddress)App.Get(home, "txtPath")).OutText);
                    Assert.True(Shown(home, "pl_yasuo"));
                    Assert.Equal("压缩文件", ((Label)App.Get(home, "lblTxt")).Text);
                }
            });
        }
    }
}
