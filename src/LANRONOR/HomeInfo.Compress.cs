/*
 * Implements the compression tab of the HomeInfo form: dropped files and folders are copied on a
 * background thread into a "temp" staging folder beside the executable, and an output name is
 * derived from them. The start button checks a trial counter in the registry unless isReg is set,
 * then starts a worker thread that runs an external archiver over the staging folder's contents.
 * The archive goes to the source folder or to a chosen folder. The worker then lowers the counter
 * and empties the staging folder. dest_name, directory_url and yasuodizhi carry state between the
 * drop, the start and the open-result link, so a drop must come before a start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Web;
using System.Threading;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using System.Net.NetworkInformation;
using System.Management;
using LitJson;
using ListControls;

namespace LANRONOR
{
    public  partial class HomeInfo : Form
    {
        /// <summary>
        /// The start handler needs dest_name, which only funYasuoDragDrop fills. When isReg is
        /// false, the run is gated on the registry counter, and a run is refused once that counter
        /// reaches zero.
        /// </summary>
        private void ucMerge2_MouseClick_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (string.IsNullOrWhiteSpace(dest_name))
                {
                    MessageBox.Show("请先添加文件");
                    return;
                }
                if (!isReg)
                {
                    string num = Common.GetRegistData("Compress360count");
                    string token = ini.Read_ini("loginkey", "Node");
                    int count = 0;
                    // TryParse leaves count at 0 for text that is not a number. Only a missing or
                    // blank value is seeded to 5, so a first run gets five uses and any other
                    // unparseable value blocks at once.
                    int.TryParse(num, out count);
                    if (string.IsNullOrWhiteSpace(num))
                    {
                        Common.WTRegedit("Compress360count", "5");
                        count = 5;
                    }
                    // With no uses left, the Yes answer opens Login when no login key is stored,
                    // and PaymentInfo otherwise. Both answers then return without compressing.
                    if (count <= 0)
                    {
                        DialogResult dr = MessageBox.Show("您的免费试用次数已用完，是否开通会员将解除所有限制？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        if (dr == DialogResult.Yes)
                        {
                            string func_name = ini.Read_ini("loginkey", "Node");
                            if (string.IsNullOrWhiteSpace(func_name))
                            {
                                Login l = new Login(encoding, this, 1);
                                l.StartPosition = FormStartPosition.CenterParent;
                                l.ShowDialog();
                            }
                            else
                            {
                                PaymentInfo p = new PaymentInfo(encoding, this);
                                p.StartPosition = FormStartPosition.CenterParent;
                                p.ShowDialog();
                            }
                        }
                        return;
                    }
                }
                // The start button is disabled before the thread starts, so a quick second click
                // cannot start a second run.
                ucYasuo.Enabled = false;
                // The thread is started without an argument, and funYasuoThread does not read its
                // obj parameter.
                thread_yasuo = new Thread(new ParameterizedThreadStart(funYasuoThread));
                thread_yasuo.IsBackground = true;
                thread_yasuo.Start();
            }
        }

        /// <summary>
        /// The worker runs off the UI thread, so every change to a control is marshalled through
        /// Invoke. It builds the output path, runs the archiver and waits for it, then lowers the
        /// trial counter.
        /// </summary>
        private void funYasuoThread(object obj)
        {
            string temp = System.AppDomain.CurrentDomain.BaseDirectory;
            temp = Path.Combine(temp, "temp" + Path.DirectorySeparatorChar);
            try
            {
                this.Invoke(new Action(() =>
                {
                    label18.Text = "正在压缩";
                    label18.ForeColor = Color.Red;
                    ucMerge1.Enabled = false;
                    this.AllowDrop = false;
                    ucPicClearBar1.Enabled = false;
                }));
                string dest;
                // directory_url holds the full path of the last dropped item, so its directory
                // name is the folder that item sat in. For example, "D:\photos\a.jpg" puts the
                // archive in "D:\photos".
                if (radioButton1.Checked == true)
                {
                    dest = Path.GetDirectoryName(directory_url) + "\\" + dest_name;
                }
                else
                {
                    dest = ucYasuoURL.OutText + "\\" + dest_name;
                }
                // This collapses doubled separators after the first character, so a network path
                // keeps its leading "\\". For example, a chosen folder of "D:\" plus "\name" gives
                // "D:\\name", which becomes "D:\name".
                if (dest.Contains(@"\\"))
                {
                    dest = dest.Substring(0, 1) + dest.Substring(1).Replace(@"\\", @"\");
                }

                // The extension comes from the ddlYauoSux text. The archiver is still always told
                // to write the zip type through -tZip.
                string endType = "." + ddlYauoSux.Text;
                dest = dest + endType;
                //若已存在同名文件，则在文件名后追加时间数字
                while (File.Exists(dest))
                {
                    string destfilename = Path.GetDirectoryName(dest) + "\\" + Path.GetFileNameWithoutExtension(dest);
                    // The suffix is the sum of hour, minute, second and millisecond, not a
                    // timestamp. For example, 10:30:15.500 gives 10+30+15+500 = 555, so
                    // "report.zip" becomes "report_555.zip". A suffixed name that exists too gets
                    // a further suffix.
                    dest = destfilename + "_" + (DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond) + endType;
                }
                // yasuodizhi is set before the archiver runs, so the open link points at this path
                // even when compression later fails.
                yasuodizhi = dest;

                // This is the archiver's compression-level switch: 5 by default and 9 when
                // rdoYasuoB is checked. With dest "D:\photos\a.zip" and the staging folder
                // "C:\app\temp\", the arguments read: -tZip a "D:\photos\a.zip" "C:\app\temp\"*
                // -mx5. The wildcard puts the staging folder's contents, not the folder itself, at
                // the archive root.
                string mulu = "-mx5";
                if (rdoYasuoB.Checked == true)
                {
                    mulu = "-mx9";
                }
                //判断是否有压缩密码
                string argu = string.Format(" -tZip a {0} {1}* {2}", "\"" + dest + "\"", "\"" + temp + "\"", mulu);
                // A non-empty password adds a quoted -p switch, so a password with spaces stays
                // one argument.
                if (txtPwd.Text != "")
                {
                    argu = string.Format(" -tZip a {0} {1}* {2} \"-p{3}\"", "\"" + dest + "\"", "\"" + temp + "\"", mulu, txtPwd.Text);
                }


                // Get7zURL supplies the executable path. Output and error are redirected and no
                // console window is shown. Output lines go to packge_OutputDataReceived.
                ProcessStartInfo startInfo = new ProcessStartInfo { FileName = Get7zURL(), UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, 
                    Arguments = argu, CreateNoWindow = true };
                process = new Process();
                process.StartInfo = startInfo;
                using (process)
                {
                    this.process.OutputDataReceived += packge_OutputDataReceived;
                    process.Start();

                    // Both streams are read asynchronously, so the child cannot stall on a full
                    // pipe while WaitForExit blocks this thread.
                    process.BeginOutputReadLine();
                    process.BeginErrorReadLine();

                    process.WaitForExit();    //等待压缩文件完成

                    // Only exit code 0 counts as success. Success also reveals the open-result
                    // link through UpdateButton.
                    bool done = process.ExitCode == 0;
                    this.Invoke(new Action(() =>
                    {
                        label18.Text = done ? "压缩完成" : "压缩失败";
                    }));
                    if (done)
                    {
                        UpdateButton();
                    }
                    // The counter is lowered after every archiver run, whatever its exit code and
                    // whether or not isReg is set. A thrown exception skips this step.
                    string num = Common.GetRegistData("Compress360count");
                    int count = 0;
                    int.TryParse(num, out count);
                    count--;
                    Common.WTRegedit("Compress360count", count.ToString());
                }

            }
            catch (Exception x)
            {
                // The error message is shown from the UI thread, because the MessageBox would
                // otherwise belong to the worker thread.
                this.Invoke(new Action(() =>
                {
                    label18.Text = "压缩失败";
                    MessageBox.Show(x.Message);
                }));
            }
            finally
            {
                // The controls come back and the staging folder is emptied whether compression
                // finished or threw. A second run finds the folder already gone.
                this.Invoke(new Action(() =>
                {
                    label18.ForeColor = Color.Red;
                    ucYasuo.Enabled = true;
                    ucMerge1.Enabled = true;
                    this.AllowDrop = true;
                    ucPicClearBar1.Enabled = true;
                }));
                if (Directory.Exists(temp))
                {
                    CleartDir(temp);
                }
            }
        }

        /// <summary>
        /// UpdateButton can be called from any thread. InvokeRequired sends the call to the UI
        /// thread when it comes from the worker.
        /// </summary>
        private void UpdateButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    lkOpenYasuoURL.Visible = true;
                }));
            }
            else
            {
                lkOpenYasuoURL.Visible = true;
            }
        }
        /// <summary>
        /// Choosing the custom folder enables the path box and opens the folder browser on every
        /// click. Cancelling keeps the earlier path.
        /// </summary>
        private void radioButton2_Click(object sender, EventArgs e)
        {
            ucYasuoURL.Enabled = true;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ucYasuoURL.OutText = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Switching back to the source folder only disables the box. OutText keeps its value, but
        /// funYasuoThread ignores it while radioButton1 is checked.
        /// </summary>
        private void radioButton1_Click(object sender, EventArgs e)
        {
            ucYasuoURL.Enabled = false;
        }

        /// <summary>
        /// A click on the panel switches to custom-folder mode in code and then offers the same
        /// folder browser.
        /// </summary>
        private void pl_yasuo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ucYasuoURL.Enabled = true;
                radioButton1.Checked = false;
                radioButton2.Checked = true;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    ucYasuoURL.OutText = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Explorer's "/select," argument opens the containing folder with the archive highlighted.
        /// Any exception from the launch is ignored.
        /// </summary>
        private void lkOpenYasuoURL_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    if (!string.IsNullOrWhiteSpace(yasuodizhi))
                    {
                        string localPath = string.Format("/select,{0}", "\"" + yasuodizhi + "\"");  //定位文件
                        Process.Start("explorer.exe", localPath);

                    }
                    else
                        MessageBox.Show("压缩未完成");
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// The drop worker empties and recreates the staging folder first, so each drop replaces
        /// what was there before. Every item is copied in: folders recursively through CopyFolder,
        /// and files with overwrite and their attributes reset to Normal. dest_name and
        /// directory_url are overwritten for each item, so the last item decides both.
        /// </summary>
        private void funYasuoDragDrop(object obj)
        {
            string[] filenames = (string[])obj;
            if (filenames != null)
            {
                try
                {
                    string temp = System.AppDomain.CurrentDomain.BaseDirectory;
                    temp = Path.Combine(temp, "temp\\");
                    if (Directory.Exists(temp))
                    {
                        CleartDir(temp);
                    }
                    if (!Directory.Exists(temp)) //如果不存在就创建temp文件夹　　
                    {
                        Directory.CreateDirectory(temp);
                    }
                    string fileNames = "";
                    foreach (string item in filenames)
                    {

                        string newFileName = temp + Path.GetFileName(item);
                        if (Directory.Exists(item))//如果是一个文件夹
                        {
                            DirectoryInfo ChildDir = new DirectoryInfo(item);
                            string fileName = ChildDir.Name;
                            string newChildDir = temp + fileName;
                            if (!Directory.Exists(newChildDir))
                            {
                                Directory.CreateDirectory(newChildDir);
                            }
                            CopyFolder(item, newChildDir);//递归
                        }
                        else
                        {
                            File.Copy(item, newFileName, true);
                            File.SetAttributes(newFileName, FileAttributes.Normal);//去除文件的只读模式
                        }
                        dest_name = item;
                        directory_url = item;

                        fileNames = fileNames + Path.GetFileName(item) + ",";
                    }

                    // The label lists the items' file names joined by commas. For example,
                    // "a.jpg,b.jpg".
                    this.Invoke(new Action(() =>
                    {
                        lblYasuoFiles.Text = fileNames.TrimEnd(',');
                    }));

                    // For several items, the name is the folder holding the last item. For
                    // example, dropping "D:\photos\a.jpg" and "D:\photos\b.jpg" gives "photos". A
                    // single "D:\photos\a.jpg" gives "a". A parent is null only for a drive root
                    // such as "D:\", and the name of a root is "", which makes the start button
                    // ask for files again.
                    if (filenames != null && filenames.Length > 1)
                    {
                        DirectoryInfo NowFolder = new DirectoryInfo(dest_name);
                        DirectoryInfo parentDir = NowFolder.Parent;

                        if (parentDir != null)
                        {
                            string FatherDir = parentDir.Name;//大注解：如果这个文件夹不是在磁盘根目录下，此为这级文件的上级目录名
                            dest_name = FatherDir;
                        }
                        else
                            dest_name = Path.GetFileNameWithoutExtension(dest_name);
                    }
                    else
                        dest_name = Path.GetFileNameWithoutExtension(dest_name);
                }
                catch (Exception x)
                {
                    // A file that cannot be copied, such as a locked one, leaves nothing to pack.
                    dest_name = "";
                    this.Invoke(new Action(() =>
                    {
                        lblYasuoFiles.Text = "无";
                        MessageBox.Show(x.Message);
                    }));
                }
            }
        }
        /// <summary>
        /// The work moves to a background thread, so large copies do not freeze the form.
        /// </summary>
        private void pl_yasuo_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped names are read here, while the drop's data is valid. The string-array
            // format is tried first, and the standard file-drop format is the fallback.
            string[] filenames = (string[])e.Data.GetData("System.String[]");
            if (filenames == null)
            {
                filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
            }
            thread_yasuo_add = new Thread(new ParameterizedThreadStart(funYasuoDragDrop));
            thread_yasuo_add.IsBackground = true;
            thread_yasuo_add.Start(filenames);
        }

        /// <summary>
        /// CopyFolder copies files first, then recurses into each subfolder, and returns 1 on
        /// success and 0 at the first failure. File.Copy is called without overwrite, so an
        /// existing target file throws, shows its message and stops the copy. When called from
        /// funYasuoDragDrop, that message box runs on the worker thread.
        /// </summary>
        public int CopyFolder(string sourceFolder, string destFolder)
        {
            try
            {
                //如果目标路径不存在,则创建目标路径
                if (!System.IO.Directory.Exists(destFolder))
                {
                    System.IO.Directory.CreateDirectory(destFolder);
                }
                //得到原文件根目录下的所有文件
                string[] files = System.IO.Directory.GetFiles(sourceFolder);
                foreach (string file in files)
                {
                    string name = System.IO.Path.GetFileName(file);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    System.IO.File.Copy(file, dest);//复制文件
                }
                //得到原文件根目录下的所有文件夹
                string[] folders = System.IO.Directory.GetDirectories(sourceFolder);
                foreach (string folder in folders)
                {
                    string name = System.IO.Path.GetFileName(folder);
                    string dest = System.IO.Path.Combine(destFolder, name);
                    if (CopyFolder(folder, dest) == 0)//构建目标路径,递归复制文件
                    {
                        return 0;
                    }
                }
                return 1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return 0;
            }
        }
        /// <summary>
        /// File drops are offered as copies. Other data falls back to whatever effect the source
        /// allows.
        /// </summary>
        private void pl_yasuo_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Clearing resets the name, labels and password, hides the open link and empties the
        /// staging folder. yasuodizhi keeps its last value, but the link that uses it is hidden
        /// until the next successful run.
        /// </summary>
        private void ucPicClearBar1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dest_name = "";
                lblYasuoFiles.Text = "无";
                label18.Text = "无";
                label18.ForeColor = Color.Black;
                lkOpenYasuoURL.Visible = false;
                txtPwd.Text = "";
                string temp = System.AppDomain.CurrentDomain.BaseDirectory;
                temp = Path.Combine(temp, "temp\\");
                if (Directory.Exists(temp))
                {
                    CleartDir(temp);
                }
            }
        }
        /// <summary>
        /// The ServiceTips dialog is shown modally and kept on top, and any exception while opening
        /// it is ignored.
        /// </summary>
        private void label27_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try {
                    ServiceTips st = new ServiceTips();
                    st.TopMost = true;
                    st.StartPosition = FormStartPosition.CenterScreen;
                    st.ShowDialog();
                }
                catch (Exception x)
                {

                }


            }
        }

        /// <summary>
        /// This is the standard designer disposal. The components container is released only on an
        /// explicit dispose, and then the base Form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
