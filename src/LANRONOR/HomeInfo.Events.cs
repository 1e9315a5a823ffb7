using ListControls;
using LANRONOR.Properties;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Web;
using System.Windows.Forms;

namespace LANRONOR
{
    public partial class HomeInfo : Form
    {
        /// <summary>
        /// Turns a page-range string into a flat list of page numbers, in input order. Examples:
        /// "3" gives [3], "2-5" gives [2,3,4,5], "1,4-6" gives [1,4,5,6].
        /// </summary>
        public List<int> GetPage(string pageSet)
        {
            List<int> list = new List<int>();
            // Keyword selections and empty input return an empty list. Whatever handles those
            // keywords has to do so without a page list.
            if (!(pageSet == "所有" || pageSet == "" || string.IsNullOrEmpty(pageSet) || pageSet == "前5页" || pageSet == "前3页"))
            {
                // The four branches below cover the four combinations of "contains a dash" and
                // "contains a comma". The dash and comma-list branches handle pieces the same way,
                // so a change to one should be made in all.
                if (!pageSet.Contains("-"))
                {
                    if (pageSet.Contains(","))
                    {
                        string[] array = pageSet.Split(new char[]
                        {
                            ','
                        });
                        for (int i = 0; i < array.Length; i++)
                        {
                            if (!array[i].Contains("-"))
                            {
                                int item = 0;
                                // A piece that fails to parse still adds 0 rather than being
                                // skipped, so "1,x" gives [1,0]. Duplicates such as "2,2" are also
                                // kept.
                                int.TryParse(array[i], out item);
                                list.Add(item);
                            }
                            else
                            {
                                string[] array2 = array[i].Split(new char[]
                                {
                                    '-'
                                });
                                int num = 0;
                                int.TryParse(array2[0], out num);
                                int num2 = 0;
                                // A piece with no text after the dash, such as "4-", parses the
                                // end as 0. After the swap below, that gives every page from 0 to
                                // 4.
                                int.TryParse(array2[1], out num2);
                                // Reversed ranges are swapped, so "5-2" gives the same result as
                                // "2-5". Equal ends give a single page.
                                if (num >= num2)
                                {
                                    int num3 = num;
                                    num = num2;
                                    num2 = num3;
                                }
                                for (int j = num; j <= num2; j++)
                                {
                                    list.Add(j);
                                }
                            }
                        }
                    }
                    else
                    {
                        string[] array3 = pageSet.Split(new char[]
                        {
                            '-'
                        });
                        if (array3.Length > 1)
                        {
                            int num4 = 0;
                            int.TryParse(array3[0], out num4);
                            int num5 = 0;
                            int.TryParse(array3[1], out num5);
                            if (num4 >= num5)
                            {
                                int num6 = num4;
                                num4 = num5;
                                num5 = num6;
                            }
                            for (int k = num4; k <= num5; k++)
                            {
                                list.Add(k);
                            }
                        }
                        else
                        {
                            int num7 = 0;
                            int.TryParse(array3[0], out num7);
                            // This loop runs exactly once and adds the single parsed value.
                            for (int l = num7; l <= num7; l++)
                            {
                                list.Add(l);
                            }
                        }
                    }
                }
                else if (pageSet.Contains(","))
                {
                    string[] array4 = pageSet.Split(new char[]
                    {
                        ','
                    });
                    for (int m = 0; m < array4.Length; m++)
                    {
                        if (!array4[m].Contains("-"))
                        {
                            int item2 = 0;
                            int.TryParse(array4[m], out item2);
                            list.Add(item2);
                        }
                        else
                        {
                            string[] array5 = array4[m].Split(new char[]
                            {
                                '-'
                            });
                            int num8 = 0;
                            int.TryParse(array5[0], out num8);
                            int num9 = 0;
                            // Only the first two dash-separated parts are read, so "1-3-9" is
                            // treated as "1-3".
                            int.TryParse(array5[1], out num9);
                            if (num8 >= num9)
                            {
                                int num10 = num8;
                                num8 = num9;
                                num9 = num10;
                            }
                            for (int n = num8; n <= num9; n++)
                            {
                                list.Add(n);
                            }
                        }
                    }
                }
                else
                {
                    // With no comma present, the whole string is one piece. "7" gives [7], and
                    // "7-" gives 0 through 7.
                    string[] array6 = pageSet.Split(new char[]
                    {
                        '-'
                    });
                    if (array6.Length > 1)
                    {
                        int num11 = 0;
                        int.TryParse(array6[0], out num11);
                        int num12 = 0;
                        int.TryParse(array6[1], out num12);
                        if (num11 >= num12)
                        {
                            int num13 = num11;
                            num11 = num12;
                            num12 = num13;
                        }
                        for (int num14 = num11; num14 <= num12; num14++)
                        {
                            list.Add(num14);
                        }
                    }
                    else
                    {
                        int num15 = 0;
                        int.TryParse(array6[0], out num15);
                        for (int num16 = num15; num16 <= num15; num16++)
                        {
                            list.Add(num16);
                        }
                    }
                }
            }
            return list;
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            // Left-dragging the panel moves the borderless window through a native message.
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                HomeInfo.SendMessage(base.Handle, 274, 61449, 0);
            }
        }

        private void listViewPlus1_OnDeleteButtonClicked(int index)
        {
            if (index >= 0)
            {
                ItemInfomation itemInfomation = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
                // The path is removed from the duplicate guard before the row is removed, so the
                // same file can be added again.
                this.lstviews.Remove(itemInfomation.FileFullPath);
                this.listViewPlus1.RemoveFile(index);
                // Deleting any row aborts the word and ppt worker threads, even if they are
                // working on other rows.
                if (this.word_thread != null)
                {
                    this.word_thread.Abort();
                }
                if (this.ppt_thread != null)
                {
                    this.ppt_thread.Abort();
                }
                // The view goes back to the empty-state background and list mode only once the
                // last row is gone.
                if (this.listViewPlus1.Items.Count == 0)
                {
                    this.listViewPlus1.BackgroundImage = Resources.beijing;
                    this.listViewPlus1.View = View.List;
                    this.moveflag = 0;
                    if (this.thread != null)
                    {
                        this.thread.Abort();
                    }
                }
                if (this.listViewPlus1.IsAllFinished)
                {
                    this.pbStart.Enabled = true;
                }
                // Any running external process is killed. Errors are swallowed because it may
                // already have exited.
                if (this.process != null)
                {
                    try
                    {
                        this.process.Kill();
                        this.process.Close();
                        this.process.Dispose();
                        this.process = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void listViewPlus1_OnOpenDirectoryButtonClicked(int index)
        {
            ItemInfomation itemInfomation = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
            string text = itemInfomation.FileFullPath;
            if (itemInfomation.Status == StatusType.Finish)
            {
                text = itemInfomation.FileFullConvertPath;
                // Doubled backslashes in the output path are collapsed before the path is handed
                // to Explorer.
                if (text.Contains("\\\\"))
                {
                    text = text.Replace("\\\\", "\\");
                }
            }
            try
            {
                // The /select switch opens Explorer with this file highlighted. It shows the
                // source file until the item has finished, then the converted file.
                string arguments = "/select," + text;
                Process.Start("explorer.exe", arguments);
            }
            catch
            {
            }
        }

        private void listViewPlus1_OnOpenFileButtonClicked(int index)
        {
            ItemInfomation itemInfomation = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
            string text = itemInfomation.FileFullPath;
            // Finished items open their converted output; all others open the source file.
            if (itemInfomation.Status == StatusType.Finish)
            {
                text = itemInfomation.FileFullConvertPath;
            }
            try
            {
                Process.Start(text);
            }
            catch (Exception)
            {
                MessageBox.Show("文件不存在");
            }
        }

        public void CheckLicense(bool r = true)
        {
        }

        private void HomeInfo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, base.ClientRectangle, Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid, Color.FromArgb(88, 164, 191), 0, ButtonBorderStyle.Solid, Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid, Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Maps a saved select number back to a format, the number that the click handlers assign
        /// to it.
        /// </summary>
        private void SelectNode(int select)
        {
            switch (select)
            {
                case 1:
                    this.format = HomeInfo.FORMAT.File2WORD;
                    return;
                case 2:
                    this.format = HomeInfo.FORMAT.File2EXCEL;
                    return;
                case 3:
                    this.format = HomeInfo.FORMAT.File2IMG;
                    return;
                case 4:
                    this.format = HomeInfo.FORMAT.File2PPT;
                    return;
                case 5:
                    this.format = HomeInfo.FORMAT.File2HTML;
                    return;
                case 6:
                    this.format = HomeInfo.FORMAT.File2EPUB;
                    return;
                case 7:
                    this.format = HomeInfo.FORMAT.File2TXT;
                    return;
                case 8:
                    this.format = HomeInfo.FORMAT.Zip;
                    return;
                case 9:
                    this.format = HomeInfo.FORMAT.Decompression;
                    return;
                case 10:
                    this.format = HomeInfo.FORMAT.PPT2PDF;
                    return;
                case 11:
                    this.format = HomeInfo.FORMAT.Excel2PDF;
                    return;
                case 12:
                    this.format = HomeInfo.FORMAT.File2XML;
                    return;
                case 13:
                    this.format = HomeInfo.FORMAT.DOC2PDF;
                    return;
                default:
                    return;
            }
        }

        private void HomeInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A function status of 2 is saved as 0, so it is not restored on the next start.
                string text = this.functionStatus.ToString();
                if (text == "2")
                {
                    text = "0";
                }
                // The output folder, the last format selection and the menu state are saved to
                // Configuration.ini, in section "Node", before shutdown.
                Ini_config ini_config = new Ini_config("Configuration.ini");
                ini_config.Write_ini("InitDir", this.txtPath.OutText, "Node");
                ini_config.Write_ini("NcSelect", this.select.ToString(), "Node");
                ini_config.Write_ini("NgMenu", text, "Node");
                if (this.process != null)
                {
                    this.process.Kill();
                    this.process.WaitForExit();
                    this.process.Dispose();
                    this.process.Close();
                }
                if (this.thread != null)
                {
                    this.thread.Abort();
                }
                if (this.thread_yasuo != null)
                {
                    this.thread_yasuo.Abort();
                }
                // Environment.Exit ends the process immediately, so the Dispose after it does not
                // run. Any save work must come before this line. Application.Exit is not called:
                // it would close this form again and raise FormClosing once more.
                Environment.Exit(0);
                base.Dispose(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The sender's control name picks the target format. The select number is what gets saved
        /// on close. A name not listed here leaves both values unchanged.
        /// </summary>
        private void upbFile2Word_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control control = (Control)sender;
                string name = control.Name;
                string text = name;
                switch (text)
                {
                    case "upbFile2Word":
                        this.format = HomeInfo.FORMAT.File2WORD;
                        this.select = 1;
                        break;
                    case "upbFile2Excel":
                        this.format = HomeInfo.FORMAT.File2EXCEL;
                        this.select = 2;
                        break;
                    case "upbFile2IMG":
                        this.format = HomeInfo.FORMAT.File2IMG;
                        this.select = 3;
                        break;
                    case "upbFile2PPT":
                        this.format = HomeInfo.FORMAT.File2PPT;
                        this.select = 4;
                        break;
                    case "upbFile2HTML":
                        this.format = HomeInfo.FORMAT.File2HTML;
                        this.select = 5;
                        break;
                    case "upbFile2EPUB":
                        this.format = HomeInfo.FORMAT.File2EPUB;
                        this.select = 6;
                        break;
                    case "upbFile2TXT":
                        this.format = HomeInfo.FORMAT.File2TXT;
                        this.select = 7;
                        break;
                    case "upbFile2XML":
                        this.format = HomeInfo.FORMAT.File2XML;
                        this.select = 12;
                        break;
                    case "upbDoc2PDF":
                        this.format = HomeInfo.FORMAT.DOC2PDF;
                        this.select = 13;
                        break;
                    case "upbPPT2PDF":
                        this.format = HomeInfo.FORMAT.PPT2PDF;
                        this.select = 10;
                        break;
                    case "upbExcel2PDF":
                        this.format = HomeInfo.FORMAT.Excel2PDF;
                        this.select = 11;
                        break;
                }
                // SetFT runs after every click, even when the name matched none of the cases.
                this.SetFT();
            }
        }

        private void lblpdf2Word_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Control control = (Control)sender;
                string name = control.Name;
                string text = name;
                switch (text)
                {
                    case "lblpdf2word":
                        this.format = HomeInfo.FORMAT.File2WORD;
                        this.select = 1;
                        break;
                    case "lblpdf2excel":
                        this.format = HomeInfo.FORMAT.File2EXCEL;
                        this.select = 2;
                        break;
                    case "lblpdf2jpg":
                        this.format = HomeInfo.FORMAT.File2IMG;
                        this.select = 3;
                        break;
                    case "lblpdf2ppt":
                        this.format = HomeInfo.FORMAT.File2PPT;
                        this.select = 4;
                        break;
                    case "lblpdf2html":
                        this.format = HomeInfo.FORMAT.File2HTML;
                        this.select = 5;
                        break;
                    case "lblpdf2epub":
                        this.format = HomeInfo.FORMAT.File2EPUB;
                        this.select = 6;
                        break;
                    case "lblpdf2txt":
                        this.format = HomeInfo.FORMAT.File2TXT;
                        this.select = 7;
                        break;
                    case "lblpdf2xml":
                        this.format = HomeInfo.FORMAT.File2XML;
                        this.select = 12;
                        break;
                }
                this.SetFT();
            }
        }

        /// <summary>
        /// On leave, a button returns to its normal image unless it is the current format, which
        /// keeps its hover image.
        /// </summary>
        private void upbFile2Word_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            string name = pictureBox.Name;
            string text = name;
            switch (text)
            {
                case "upbFile2Word":
                    if (this.format != HomeInfo.FORMAT.File2WORD)
                    {
                        pictureBox.Image = Resources.word_ys;
                    }
                    break;
                case "upbFile2Excel":
                    if (this.format != HomeInfo.FORMAT.File2EXCEL)
                    {
                        pictureBox.Image = Resources.sp;
                    }
                    break;
                case "upbFile2PPT":
                    if (this.format != HomeInfo.FORMAT.File2PPT)
                    {
                        pictureBox.Image = Resources.ppt2;
                    }
                    break;
                case "upbFile2HTML":
                    if (this.format != HomeInfo.FORMAT.File2HTML)
                    {
                        pictureBox.Image = Resources.html;
                    }
                    break;
                case "upbFile2TXT":
                    if (this.format != HomeInfo.FORMAT.File2TXT)
                    {
                        pictureBox.Image = Resources.pdf;
                    }
                    break;
                case "upbFile2IMG":
                    if (this.format != HomeInfo.FORMAT.File2IMG)
                    {
                        pictureBox.Image = Resources.img2;
                    }
                    break;
            }
        }

        private void upbFile2Word_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            string name = pictureBox.Name;
            string text = name;
            // The hover image is applied only to buttons that are not the current format.
            if (text != null)
            {
                if (!(text == "upbFile2Word"))
                {
                    if (!(text == "upbFile2Excel"))
                    {
                        if (!(text == "upbFile2PPT"))
                        {
                            if (!(text == "upbFile2TXT"))
                            {
                                if (!(text == "upbFile2IMG"))
                                {
                                    return;
                                }
                                if (this.format != HomeInfo.FORMAT.File2IMG)
                                {
                                    pictureBox.Image = Resources.img_ll2;
                                    return;
                                }
                            }
                            else
                            {
                                if (this.format != HomeInfo.FORMAT.File2TXT)
                                {
                                    pictureBox.Image = Resources.pdf_ll;
                                    return;
                                }
                            }
                        }
                        else
                        {
                            if (this.format != HomeInfo.FORMAT.File2PPT)
                            {
                                pictureBox.Image = Resources.ppt_ll2;
                                return;
                            }
                        }
                        return;
                    }
                    if (this.format != HomeInfo.FORMAT.File2EXCEL)
                    {
                        pictureBox.Image = Resources.sp_ll;
                        return;
                    }
                }
                else
                {
                    if (this.format != HomeInfo.FORMAT.File2WORD)
                    {
                        pictureBox.Image = Resources.word_ys_ll;
                    }
                }
            }
        }

        private void btnAddFolder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && DialogResult.OK == this.folderBrowserDialog.ShowDialog())
            {
                this.GetFolder(this.folderBrowserDialog.SelectedPath);
                this.pbStart.Enabled = true;
            }
        }

        private void btnActivate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Login login = new Login(this.encoding, this, 0);
                login.StartPosition = FormStartPosition.CenterParent;
                login.ShowDialog();
            }
        }

        private void listViewPlus1_OnStatusButtonClicked(int index, StatusType status)
        {
        }

        private void lklbMenu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Flips functionStatus between 0 and 1. Any other value becomes 0.
            HomeInfo homeInfo = this;
            int num;
            if (this.functionStatus != 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            homeInfo.functionStatus = num;
        }

        private void HomeInfo_SizeChanged(object sender, EventArgs e)
        {
            // A minimized window also shows the tray icon. Double-clicking the tray icon restores
            // the window and hides the icon again.
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.ShowInTaskbar = true;
                this.notifyIcon.Visible = true;
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= 131072;
                return createParams;
            }
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.notifyIcon.Visible = false;
            base.Close();
            base.Dispose(true);
        }

        private void btnfile2pdf_Click(object sender, EventArgs e)
        {
            HomeInfo homeInfo = this;
            int num;
            if (this.functionStatus != 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
            homeInfo.functionStatus = num;
        }

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // A left click on the tray icon toggles between the normal and minimized states. A
            // maximized window is left as it is.
            if (e.Button == MouseButtons.Left)
            {
                if (base.WindowState == FormWindowState.Normal)
                {
                    base.WindowState = FormWindowState.Minimized;
                    return;
                }
                if (base.WindowState == FormWindowState.Minimized)
                {
                    base.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void listViewPlus1_DragDrop(object sender, DragEventArgs e)
        {
            bool flag = true;
            // Dropped paths arrive as a string array, or from the file manager in the file-drop
            // format. A drop in any other format adds nothing, but the start button is still
            // enabled below.
            string[] array = (string[])e.Data.GetData("System.String[]") ?? (string[])e.Data.GetData(DataFormats.FileDrop);
            if (array != null)
            {
                string[] array2 = array;
                for (int i = 0; i < array2.Length; i++)
                {
                    string text = array2[i];
                    string text2 = Path.GetExtension(text);
                    text2 = text2.ToLower();
                    // Only these extensions are added as files. The check is case-insensitive
                    // because of the lower-casing above.
                    if (!(text2 == ".pdf") && !(text2 == ".ppt") && !(text2 == ".pptx") && !(text2 == ".doc") && !(text2 == ".docx") && !(text2 == ".jpg") && !(text2 == ".jpeg") && !(text2 == ".gif") && !(text2 == ".bmp") && !(text2 == ".png") && !(text2 == ".wmv") && !(text2 == ".mp4") && !(text2 == ".avi") && !(text2 == ".flv"))
                    {
                        // A path with no extension is treated as a folder and scanned. Other
                        // unsupported files are ignored without a message.
                        if (string.IsNullOrEmpty(text2))
                        {
                            this.GetFolder(text);
                        }
                    }
                    else
                    {
                        // lstviews is the duplicate guard. Every add must put the path in it, and
                        // every removal must take it out, or re-adding the file is blocked or
                        // allowed by mistake.
                        if (this.lstviews.Contains(text))
                        {
                            // flag limits the duplicate warning to one message box per drop. A
                            // single-file drop names the file; a multi-file drop shows one general
                            // notice.
                            if (flag && array.Length == 1)
                            {
                                flag = false;
                                MessageBox.Show(Path.GetFileName(text) + " 文件已经存在，不能重复添加", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                if (flag && array.Length != 1)
                                {
                                    flag = false;
                                    MessageBox.Show("系统将自动删除重复的文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            ItemInfomation itemInfomation = new ItemInfomation(text);
                            itemInfomation.FileSize = this.MassSizeByFileName(text);
                            itemInfomation.CompressSize = "";
                            // The extension is kept without its dot, which is replaced by a space.
                            // For example, ".pdf" becomes " pdf".
                            itemInfomation.FileFormat = Path.GetExtension(text).Replace('.', ' ');
                            itemInfomation.CompressionRatio = "";
                            this.listViewPlus1.AddFile(itemInfomation);
                            this.lstviews.Add(text);
                            this.listViewPlus1.View = View.Details;
                            this.listViewPlus1.BackgroundImage = null;
                        }
                    }
                }
            }
            this.pbStart.Enabled = true;
            this.listViewPlus1.Invalidate();
        }

        private void listViewPlus1_DragEnter(object sender, DragEventArgs e)
        {
            // File drops are accepted as copies. For other data, the effect falls back to whatever
            // the source allows.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = e.AllowedEffect;
        }

        private void listViewPlus1_DragLeave(object sender, EventArgs e)
        {
            this.listViewPlus1.InsertionMark.Index = -1;
        }

        private void rdbType1_Click(object sender, EventArgs e)
        {
            this.ft = "0";
        }

        private void rdbType2_Click(object sender, EventArgs e)
        {
            this.ft = "1";
        }

        private void rdbOriginalfolder_Click(object sender, EventArgs e)
        {
            // A value of "0" writes output beside the source, so the custom path box is disabled.
            // "1" enables it and asks for a folder.
            this.fm = "0";
            this.txtPath.Enabled = false;
        }

        private void rdbCustomize_Click(object sender, EventArgs e)
        {
            this.fm = "1";
            this.txtPath.Enabled = true;
            if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
            {
                this.txtPath.OutText = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void rdbModel1_Click(object sender, EventArgs e)
        {
            this.model = "1";
        }

        private void rdbModel2_Click(object sender, EventArgs e)
        {
            this.model = "2";
        }

        private void btnBuy_MouseClick(object sender, MouseEventArgs e)
        {
            // Registered users only get the member controls unlocked. Users who are not logged in
            // are sent to login, and logged-in users without membership go to payment.
            if (this.isReg)
            {
                this.ViPSet();
                return;
            }
            string text = this.ini.Read_ini("loginkey", "Node");
            if (string.IsNullOrWhiteSpace(text))
            {
                Login login = new Login(this.encoding, this, 0);
                login.StartPosition = FormStartPosition.CenterParent;
                login.ShowDialog();
                return;
            }
            PaymentInfo paymentInfo = new PaymentInfo(this.encoding, this);
            paymentInfo.StartPosition = FormStartPosition.CenterParent;
            paymentInfo.ShowDialog();
        }

        private void btnUmlLogin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The same button toggles the account panel: a second click hides it.
                if (this.pl_view.Visible)
                {
                    this.pl_view.Visible = false;
                    return;
                }
                string text = this.ini.Read_ini("loginkey", "Node");
                // Long IDs and nicknames are cut for the small panel. For example, a 14-character
                // ID shows as its first 10 characters plus "..".
                if (text.Length > 10)
                {
                    text = text.Substring(0, 10) + "..";
                }
                this.lblID.Text = text;
                string text2 = this.ini.Read_ini("nickname", "Node");
                if (text2.Length > 8)
                {
                    text2 = text2.Substring(0, 8) + "..";
                }
                this.lblName.Text = text2;
                this.pbIMG.Image = this.btnUmlLogin.ButtonImage;
                if (!this.isReg)
                {
                    this.lblState.Text = "未开通";
                    this.pbVIP.Image = Resources.zuanshi;
                    this.lblState.ForeColor = Color.DarkGray;
                    this.lblviptxt.ForeColor = Color.DarkGray;
                }
                else
                {
                    // If the status label already holds a date, the membership date is not fetched
                    // again. Only the first open queries it.
                    string text3 = this.lblState.Text;
                    DateTime dateTime;
                    bool flag = DateTime.TryParse(text3, out dateTime);
                    if (!flag)
                    {
                        text = this.ini.Read_ini("loginkey", "Node");
                        if (!string.IsNullOrEmpty(text))
                        {
                            string userDate = Common.GetUserDate(text);
                            // This marker string means no expiry date is known. The membership is
                            // then shown only as active.
                            if (userDate != "lanronor_null")
                            {
                                DateTime dateTime2;
                                DateTime.TryParse(userDate, out dateTime2);
                                this.lblState.Text = dateTime2.ToString("yyyy-MM-dd");
                                this.lblState.ForeColor = Color.FromArgb(207, 157, 52);
                                this.lblviptxt.ForeColor = Color.FromArgb(207, 157, 52);
                                this.ViPSet();
                            }
                            else
                            {
                                this.lblState.Text = "已开通";
                                this.ViPSet();
                            }
                        }
                    }
                    this.pbVIP.Image = Resources.zuanshi_vip;
                }
                this.pl_view.Visible = true;
            }
        }

        public void LogOut()
        {
            // Clears every stored credential field, so the next start treats the user as logged
            // out.
            this.ini.Write_ini("loginkey", "", "Node");
            this.ini.Write_ini("nickname", "", "Node");
            this.ini.Write_ini("token", "", "Node");
            this.ini.Write_ini("logintype", "", "Node");
            this.ini.Write_ini("refresh_token", "", "Node");
            this.ini.Write_ini("weixin_code", "", "Node");
            this.pl_view.Visible = false;
            this.btnUmlLogin.Visible = false;
            this.btnBuy.Visible = false;
            this.btnActivate.Visible = true;
            this.pl_view.Visible = false;
            this.isReg = false;
            // Resets the free-tier page limit.
            this.pageSizeNum = 3;
        }

        private void HomeInfo_Click(object sender, EventArgs e)
        {
            if (this.pl_view.Visible)
            {
                this.pl_view.Visible = false;
            }
        }

        private void ucMerge2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Button == MouseButtons.Left)
            {
                string videoPath = Common.GetVideoPath();
                // When no local video converter path is found, it is downloaded instead. A
                // progress bar replaces the launch control.
                if (string.IsNullOrEmpty(videoPath))
                {
                    this.progressBar2.Visible = true;
                    this.ucVieo360.Visible = false;
                    this.DownLoadPDFConvet("3");
                    return;
                }
                try
                {
                    // The runas verb asks Windows for elevation, so a declined prompt ends up in
                    // the catch below.
                    Process.Start(new ProcessStartInfo
                    {
                        FileName = videoPath,
                        Verb = "runas"
                    });
                }
                catch
                {
                    MessageBox.Show("打开 视频转换器失败！");
                }
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.WindowState = FormWindowState.Normal;
                base.Activate();
                base.ShowInTaskbar = true;
                this.notifyIcon.Visible = false;
            }
        }

        private void pl_view_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.pl_view.ClientRectangle, Color.FromArgb(225, 225, 225), 1, ButtonBorderStyle.Solid, Color.FromArgb(225, 225, 225), 0, ButtonBorderStyle.Solid, Color.FromArgb(225, 225, 225), 1, ButtonBorderStyle.Solid, Color.FromArgb(225, 225, 225), 1, ButtonBorderStyle.Solid);
        }

        private void lklOut_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.LogOut();
            }
        }

        private void lklCopy_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Clipboard.SetDataObject(this.ini.Read_ini("loginkey", "Node"));
                MessageBox.Show("已复制到粘贴板,可在其它地方直接粘贴使用");
            }
        }

        private void ucLANRONOR_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void lklbMenu_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void listViewPlus1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ItemInfomation itemInfomation = (ItemInfomation)e.Item.Tag;
            string fileFullPath = itemInfomation.FileFullPath;
            if (this.IsMatched(fileFullPath, this.format))
            {
                try
                {
                    // Sizes are shown only for image conversion. The stored tags take priority
                    // over reading the file.
                    if (this.format == HomeInfo.FORMAT.File2IMG)
                    {
                        // Both tags are read before either box is set, because setting a box
                        // stores its text in the selected items' tags.
                        object width = e.Item.SubItems[1].Tag;
                        object height = e.Item.SubItems[2].Tag;
                        if (width == null || height == null)
                        {
                            // A size not stored yet is the real image dimension. Disposing
                            // releases the file handle.
                            Bitmap bitmap = new Bitmap(itemInfomation.FileFullPath);
                            width = width ?? bitmap.Size.Width;
                            height = height ?? bitmap.Size.Height;
                            bitmap.Dispose();
                        }
                        this.txtWidth.Text = width.ToString();
                        this.txtHeight.Text = height.ToString();
                    }
                }
                catch
                {
                }
            }
        }

        private void txtProportion_TextChanged(object sender, EventArgs e)
        {
            if (this.format == HomeInfo.FORMAT.File2IMG && this.listViewPlus1.Items.Count > 0)
            {
                bool flag = false;
                for (int i = 0; i < this.listViewPlus1.Items.Count; i++)
                {
                    // Every listed file is loaded as a bitmap on each keystroke. A non-image item
                    // throws here and is not caught, so this path depends on the list holding only
                    // images while File2IMG is active.
                    Bitmap bitmap = new Bitmap(((ItemInfomation)this.listViewPlus1.Items[i].Tag).FileFullPath);
                    int width = bitmap.Size.Width;
                    int height = bitmap.Size.Height;
                    bitmap.Dispose();
                    double num = 1.0;
                    // If the text does not parse, TryParse sets num to 0 and overwrites the 1.0
                    // default. The result is 0x0 sizes, not the original sizes.
                    double.TryParse(this.txtProportion.Text, out num);
                    // The percentage becomes a factor. For example, 50 gives 0.5, so a 1920x1080
                    // image gets "960" and "540".
                    double num2 = num / 100.0;
                    // Each item stores its target width and height as strings in the Tag of
                    // sub-items 1 and 2. The selection handler and the width/height boxes read and
                    // write these same slots.
                    this.listViewPlus1.Items[i].SubItems[1].Tag = (width * num2).ToString("F0");
                    this.listViewPlus1.Items[i].SubItems[2].Tag = (height * num2).ToString("F0");
                    if (this.listViewPlus1.Items[i].Selected)
                    {
                        flag = true;
                        this.txtWidth.Text = (width * num2).ToString("F0");
                        this.txtHeight.Text = (height * num2).ToString("F0");
                    }
                }
                // If nothing is selected, the boxes show the first item's scaled size. That item's
                // stored tags were already set in the loop above.
                if (!flag)
                {
                    Bitmap bitmap2 = new Bitmap(((ItemInfomation)this.listViewPlus1.Items[0].Tag).FileFullPath);
                    int width2 = bitmap2.Size.Width;
                    int height2 = bitmap2.Size.Height;
                    bitmap2.Dispose();
                    double num3 = 1.0;
                    double.TryParse(this.txtProportion.Text, out num3);
                    double num4 = num3 / 100.0;
                    this.txtWidth.Text = (width2 * num4).ToString("F0");
                    this.txtHeight.Text = (height2 * num4).ToString("F0");
                }
            }
        }

        private void ucLANRONOR_MouseClick_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string pDF360Path = Common.GetPDF360Path();
                // When no PDF converter path is found, it is downloaded, the same way as the video
                // converter.
                if (string.IsNullOrEmpty(pDF360Path))
                {
                    this.progressBar1.Visible = true;
                    this.ucLANRONOR.Visible = false;
                    this.DownLoadPDFConvet("1");
                    return;
                }
                try
                {
                    string text = "";
                    // The argument passed is a quoted empty string.
                    Process.Start(pDF360Path, "\"" + text + "\"");
                }
                catch
                {
                    MessageBox.Show("打开 PDF 转换器失败！");
                }
            }
        }

        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listViewPlus1.Items.Count; i++)
            {
                if (this.listViewPlus1.Items[i].Selected)
                {
                    // Typing a width writes it to every selected item. The proportion handler
                    // later overwrites these values for all items.
                    this.listViewPlus1.Items[i].SubItems[1].Tag = this.txtWidth.Text;
                }
            }
        }

        private void txtHeight_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listViewPlus1.Items.Count; i++)
            {
                if (this.listViewPlus1.Items[i].Selected)
                {
                    this.listViewPlus1.Items[i].SubItems[2].Tag = this.txtHeight.Text;
                }
            }
        }

        private void txt_VideoPercentage_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_VideoWidth_TextChanged(object sender, EventArgs e)
        {
        }

        private void txt_Videoheight_TextChanged(object sender, EventArgs e)
        {
        }

        private void linkLabel2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.LogOut();
            }
        }

        /// <summary>
        /// Unlocks the member-only panels and hides the buy prompts.
        /// </summary>
        public void ViPSet()
        {
            this.plimg_vip.Enabled = true;
            this.plSet.Enabled = true;
            this.lbtVIP.Visible = false;
            this.lblVIPText.Text = "会员尊享权益";
            this.pbBuy.Visible = false;
        }

        private void btnUmlLogin_MouseEnter(object sender, EventArgs e)
        {
            // The hover images change only while no one is logged in. A logged-in button keeps its
            // avatar.
            string text = this.ini.Read_ini("loginkey", "Node");
            if (string.IsNullOrWhiteSpace(text))
            {
                this.btnUmlLogin.ButtonImage = Resources.registerhover;
            }
        }

        private void btnUmlLogin_MouseLeave(object sender, EventArgs e)
        {
            string text = this.ini.Read_ini("loginkey", "Node");
            if (string.IsNullOrWhiteSpace(text))
            {
                this.btnUmlLogin.ButtonImage = Resources.register;
            }
        }

        private void btnBuy_MouseEnter(object sender, EventArgs e)
        {
            this.btnBuy.ButtonImage = Resources.viphover1;
        }
    }
}
