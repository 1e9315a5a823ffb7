/*
 * Code behind the main window: it manages the list of files to convert, the chosen output format,
 * image size settings, the account and membership popup, the tray icon and shutdown. Files enter
 * the list by drag and drop or folder selection, and their full paths go into lstviews, which both
 * the drop handler and the delete handler use as the duplicate check. The format buttons and
 * labels set the format and a select number together, and the closing handler saves that number to
 * the ini file for SelectNode to map back. Image width and height are kept as strings in each list
 * row's subitem tags, written by the size and proportion boxes and read back when a row's
 * selection changes. Account state is read from and cleared in the ini section "Node".
 */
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
        /// Turns page-selection text into a list of page numbers, in the order written, with
        /// duplicates kept. Commas separate pieces and a dash marks an inclusive range, so "1,3-5"
        /// gives [1, 3, 4, 5] and "2,1-3" gives [2, 1, 2, 3]. The list is not sorted and is not
        /// checked against any page count.
        /// </summary>
        public List<int> GetPage(string pageSet)
        {
            List<int> list = new List<int>();
            // The keywords "所有", "前5页" and "前3页", the empty string and null all return an empty
            // list. Callers must handle these keywords themselves, because no page numbers are
            // produced for them.
            if (!(pageSet == "所有" || pageSet == "" || string.IsNullOrEmpty(pageSet) || pageSet == "前5页" || pageSet == "前3页"))
            {
                // The branch for text without a dash and the branch for text with a dash handle
                // commas and ranges in the same way. Both look for a comma list first, then fall
                // back to a single range or a single number.
                if (!pageSet.Contains("-"))
                {
                    if (pageSet.Contains(","))
                    {
                        string[] pieces = pageSet.Split(new char[]
                        {
                            ','
                        });
                        // Each comma piece is either a plain number or a two-ended range. An empty
                        // piece, as in "3,,4", fails to parse and adds page 0.
                        for (int i = 0; i < pieces.Length; i++)
                        {
                            if (!pieces[i].Contains("-"))
                            {
                                int page = 0;
                                // TryParse sets page to 0 when the piece is not a number, so a
                                // piece such as "x" still adds an entry of 0 instead of being
                                // skipped.
                                int.TryParse(pieces[i], out page);
                                list.Add(page);
                            }
                            else
                            {
                                // Only the first two ends of a range are read, so "1-2-3" counts
                                // as 1..2. A piece like "5-" splits into "5" and "", the empty end
                                // parses as 0, and after the swap it becomes 0..5.
                                string[] ends = pieces[i].Split(new char[]
                                {
                                    '-'
                                });
                                int first = 0;
                                int.TryParse(ends[0], out first);
                                int last = 0;
                                int.TryParse(ends[1], out last);
                                // A descending range is swapped into ascending order, so "9-7"
                                // adds 7, 8 and 9. When both ends are equal the swap changes
                                // nothing and one page is added.
                                if (first >= last)
                                {
                                    int swap = first;
                                    first = last;
                                    last = swap;
                                }
                                // The loop includes both ends: 3-5 adds 3, 4 and 5.
                                for (int page = first; page <= last; page++)
                                {
                                    list.Add(page);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without a comma the whole text is one piece. Here it also has no dash,
                        // so the split yields a single element and the single-number path below
                        // runs.
                        string[] ends = pageSet.Split(new char[]
                        {
                            '-'
                        });
                        if (ends.Length > 1)
                        {
                            int first = 0;
                            int.TryParse(ends[0], out first);
                            int last = 0;
                            int.TryParse(ends[1], out last);
                            if (first >= last)
                            {
                                int swap = first;
                                first = last;
                                last = swap;
                            }
                            for (int page = first; page <= last; page++)
                            {
                                list.Add(page);
                            }
                        }
                        else
                        {
                            // A single number such as "4" gives [4]. The loop runs exactly once,
                            // and text that does not parse gives [0].
                            int first = 0;
                            int.TryParse(ends[0], out first);
                            for (int page = first; page <= first; page++)
                            {
                                list.Add(page);
                            }
                        }
                    }
                }
                else if (pageSet.Contains(","))
                {
                    // The text has both commas and dashes, for example "1-3,7". Each piece is
                    // handled on its own, giving [1, 2, 3, 7].
                    string[] pieces = pageSet.Split(new char[]
                    {
                        ','
                    });
                    for (int i = 0; i < pieces.Length; i++)
                    {
                        if (!pieces[i].Contains("-"))
                        {
                            int page = 0;
                            int.TryParse(pieces[i], out page);
                            list.Add(page);
                        }
                        else
                        {
                            string[] ends = pieces[i].Split(new char[]
                            {
                                '-'
                            });
                            int first = 0;
                            int.TryParse(ends[0], out first);
                            int last = 0;
                            int.TryParse(ends[1], out last);
                            if (first >= last)
                            {
                                int swap = first;
                                first = last;
                                last = swap;
                            }
                            for (int page = first; page <= last; page++)
                            {
                                list.Add(page);
                            }
                        }
                    }
                }
                else
                {
                    // The text is a single range without commas: "3-8" gives 3 through 8, and
                    // "10-2" is swapped to 2 through 10.
                    string[] ends = pageSet.Split(new char[]
                    {
                        '-'
                    });
                    if (ends.Length > 1)
                    {
                        int first = 0;
                        int.TryParse(ends[0], out first);
                        int last = 0;
                        int.TryParse(ends[1], out last);
                        if (first >= last)
                        {
                            int swap = first;
                            first = last;
                            last = swap;
                        }
                        for (int page = first; page <= last; page++)
                        {
                            list.Add(page);
                        }
                    }
                    else
                    {
                        int first = 0;
                        int.TryParse(ends[0], out first);
                        for (int page = first; page <= first; page++)
                        {
                            list.Add(page);
                        }
                    }
                }
            }
            // The list holds pages in input order. It is empty only for the keyword, empty or null
            // inputs.
            return list;
        }

        /// <summary>
        /// Lets the user drag the window by pressing the left button on panel1. Mouse capture is
        /// released first, then the system-command message 0x112 is sent to the form's own handle
        /// with the command value shown.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, 0x112, 0xf009, 0);
            }
        }

        /// <summary>
        /// Removes one row from the file list and stops work tied to the list. A negative index,
        /// meaning no row, is ignored.
        /// </summary>
        private void listViewPlus1_OnDeleteButtonClicked(int index)
        {
            if (index >= 0)
            {
                // The row's Tag holds the ItemInfomation built when the file was added. Its full
                // path is the key that lstviews uses for the duplicate check.
                ItemInfomation item = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
                // Dropping the path from lstviews lets the same file be dropped again later
                // without the duplicate warning.
                this.lstviews.Remove(item.FileFullPath);
                this.listViewPlus1.RemoveFile(index);
                // The word and ppt threads are aborted on every delete, whichever row was removed
                // and whether or not those threads are still running.
                if (this.word_thread != null)
                {
                    this.word_thread.Abort();
                }
                if (this.ppt_thread != null)
                {
                    this.ppt_thread.Abort();
                }
                // When the last row goes, the list returns to its empty look, the reverse of what
                // the drop handler sets. moveflag is reset and the main worker thread is aborted;
                // that thread is stopped only when the list becomes empty.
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
                // If every remaining row has finished, the start button is enabled again so a new
                // run can begin.
                if (this.listViewPlus1.IsAllFinished)
                {
                    this.pbStart.Enabled = true;
                }
                // Kill throws if the process has already ended. The empty catch then skips Close,
                // Dispose and the null assignment, so the field keeps its old value.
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

        /// <summary>
        /// Opens a file manager window with the row's file selected. A finished row points at its
        /// converted output, and any other row points at its source file.
        /// </summary>
        private void listViewPlus1_OnOpenDirectoryButtonClicked(int index)
        {
            ItemInfomation item = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
            string path = item.FileFullPath;
            if (item.Status == StatusType.Finish)
            {
                path = item.FileFullConvertPath;
                // Any doubled backslash in the output path is collapsed to one, so the file
                // manager receives a normal single-separator path.
                if (path.Contains("\\\\"))
                {
                    path = path.Replace("\\\\", "\\");
                }
            }
            try
            {
                // The "/select," switch makes explorer.exe open the containing folder with the
                // file highlighted. Any failure to launch it is ignored without a message.
                string arguments = "/select," + path;
                Process.Start("explorer.exe", arguments);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the row's file with the program the shell associates with its type. A finished row
        /// opens the converted output instead of the source.
        /// </summary>
        private void listViewPlus1_OnOpenFileButtonClicked(int index)
        {
            ItemInfomation item = (ItemInfomation)this.listViewPlus1.Items[index].Tag;
            string path = item.FileFullPath;
            if (item.Status == StatusType.Finish)
            {
                path = item.FileFullConvertPath;
            }
            try
            {
                // Any failure to start, not only a missing file, shows the message "文件不存在" (file
                // does not exist).
                Process.Start(path);
            }
            catch (Exception)
            {
                MessageBox.Show("文件不存在");
            }
        }

        public void CheckLicense(bool r = true)
        {
        }

        /// <summary>
        /// Draws a one-pixel border in the theme colour on the left, right and bottom edges of the
        /// form. The top width is 0, so no top line is drawn.
        /// </summary>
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
            // Numbers outside 1 to 13 leave the format unchanged. Values 8 and 9, for Zip and
            // Decompression, are not assigned by the click handlers below.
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

        /// <summary>
        /// Saves the window settings to the ini file, stops running work and then ends the process.
        /// Everything runs inside one try block, so an exception at any step skips the rest,
        /// including the exit call.
        /// </summary>
        private void HomeInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // A functionStatus of 2 is saved as 0. The value written under NgMenu is therefore
                // 0, 1 or some other status, but never 2.
                string status = this.functionStatus.ToString();
                if (status == "2")
                {
                    status = "0";
                }
                // All three settings go to section "Node": the output folder text, the select
                // number that SelectNode maps back to a format on the next start, and the menu
                // status.
                this.ini.Write_ini("InitDir", this.txtPath.OutText, "Node");
                this.ini.Write_ini("NcSelect", this.select.ToString(), "Node");
                this.ini.Write_ini("NgMenu", status, "Node");
                // WaitForExit after Kill makes sure the external process has really ended before
                // this process exits.
                if (this.process != null)
                {
                    this.process.Kill();
                    this.process.WaitForExit();
                    this.process.Dispose();
                    this.process.Close();
                }
                // The worker thread and the thread_yasuo thread are aborted so that no background
                // work is left running at exit.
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
        /// Shared left-click handler for the format picture buttons. It tells the buttons apart by
        /// control Name and sets format and select to the pair that SelectNode also uses.
        /// </summary>
        private void upbFile2Word_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string name = ((Control)sender).Name;
                // A sender whose Name is not listed leaves format and select as they were. SetFT
                // is still called below.
                switch (name)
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
                // SetFT runs after every left click, including clicks that changed nothing, so it
                // always sees the current format.
                this.SetFT();
            }
        }

        /// <summary>
        /// Same mapping as the picture-button handler, for the text labels. Only the eight
        /// PDF-output formats are listed here, and the two Office-to-PDF formats are absent.
        /// </summary>
        private void lblpdf2Word_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string name = ((Control)sender).Name;
                switch (name)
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
        /// Restores a button's normal image when the pointer leaves it. The button for the current
        /// format is skipped so that it keeps its highlighted image.
        /// </summary>
        private void upbFile2Word_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            switch (pictureBox.Name)
            {
                case "upbFile2Word":
                    // Without this check, moving the pointer off the selected button would replace
                    // its selected image with the normal one.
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

        /// <summary>
        /// Shows the hover image when the pointer enters a format button, except on the button of
        /// the current format. Only the Word, Excel, PPT, TXT and IMG buttons get a hover image
        /// here.
        /// </summary>
        private void upbFile2Word_MouseEnter(object sender, EventArgs e)
        {
            PictureBox pictureBox = (PictureBox)sender;
            string name = pictureBox.Name;
            // The nested checks test one name at a time. A name that matches none of the five
            // returns without changing the image.
            if (name != null)
            {
                if (name != "upbFile2Word")
                {
                    if (name != "upbFile2Excel")
                    {
                        if (name != "upbFile2PPT")
                        {
                            if (name != "upbFile2TXT")
                            {
                                if (name != "upbFile2IMG")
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

        /// <summary>
        /// Adds the contents of a chosen folder to the list through GetFolder. The start button is
        /// enabled after any confirmed choice, even if nothing was added.
        /// </summary>
        private void btnAddFolder_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && DialogResult.OK == this.folderBrowserDialog.ShowDialog())
            {
                this.GetFolder(this.folderBrowserDialog.SelectedPath);
                this.pbStart.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the Login dialog modally, centred on this form. This form is passed in, along with
        /// the current encoding and 0.
        /// </summary>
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

        /// <summary>
        /// Toggles functionStatus: 0 becomes 1, and any other value, including 2, becomes 0.
        /// </summary>
        private void lklbMenu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.functionStatus = this.functionStatus != 0 ? 0 : 1;
        }

        /// <summary>
        /// On minimise the tray icon is shown. The double-click handler on that icon restores the
        /// window and hides the icon again.
        /// </summary>
        private void HomeInfo_SizeChanged(object sender, EventArgs e)
        {
            if (base.WindowState == FormWindowState.Minimized)
            {
                base.ShowInTaskbar = true;
                this.notifyIcon.Visible = true;
            }
        }

        /// <summary>
        /// Adds one extra window style bit to the styles the base form creates. OR-ing keeps all
        /// the base styles.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.Style |= 131072;
                return createParams;
            }
        }

        /// <summary>
        /// Tray menu exit item. The tray icon is hidden before the window closes so that it does
        /// not stay in the notification area after the form is gone.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.notifyIcon.Visible = false;
            base.Close();
            base.Dispose(true);
        }

        /// <summary>
        /// Same toggle as the menu link: 0 becomes 1 and any other value becomes 0.
        /// </summary>
        private void btnfile2pdf_Click(object sender, EventArgs e)
        {
            this.functionStatus = this.functionStatus != 0 ? 0 : 1;
        }

        /// <summary>
        /// A left click on the tray icon flips between normal and minimised. A maximised window is
        /// left as it is.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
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

        /// <summary>
        /// Adds dropped files to the list, skipping paths already present. A path without an
        /// extension is treated as a folder and passed to GetFolder.
        /// </summary>
        private void listViewPlus1_DragDrop(object sender, DragEventArgs e)
        {
            bool msgflag = true;
            // Dropped paths arrive as a string array, or from the file manager in the file-drop
            // format. A drop in any other format adds nothing, but the start button is still
            // enabled below.
            string[] files = (string[])e.Data.GetData("System.String[]") ?? (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files != null)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    string file = files[i];
                    // The extension is lower-cased, so "A.PDF" passes the filter as ".pdf".
                    string ext = Path.GetExtension(file).ToLower();
                    // Only the listed document, image and video extensions are added. Any other
                    // extension is dropped silently, and only an empty extension goes to
                    // GetFolder.
                    if (ext != ".pdf" && ext != ".ppt" && ext != ".pptx" && ext != ".doc" && ext != ".docx" && ext != ".jpg" && ext != ".jpeg" && ext != ".gif" && ext != ".bmp" && ext != ".png" && ext != ".wmv" && ext != ".mp4" && ext != ".avi" && ext != ".flv")
                    {
                        if (string.IsNullOrEmpty(ext))
                        {
                            this.GetFolder(file);
                        }
                    }
                    else
                    {
                        // lstviews holds the full path of every row, so a match means the same
                        // file is already listed.
                        if (this.lstviews.Contains(file))
                        {
                            // msgflag limits the duplicate warning to one message box per drop. A
                            // single-file drop names the file; a multi-file drop shows one general
                            // notice.
                            if (msgflag && files.Length == 1)
                            {
                                msgflag = false;
                                MessageBox.Show(Path.GetFileName(file) + " 文件已经存在，不能重复添加", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                if (msgflag && files.Length != 1)
                                {
                                    msgflag = false;
                                    MessageBox.Show("系统将自动删除重复的文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                        else
                        {
                            // A new row starts with its file size filled in and the compressed
                            // size and ratio blank.
                            ItemInfomation item = new ItemInfomation(file);
                            item.FileSize = this.MassSizeByFileName(file);
                            item.CompressSize = "";
                            // Replacing the dot with a space turns ".pdf" into " pdf", with a
                            // leading space, as the format column text.
                            item.FileFormat = Path.GetExtension(file).Replace('.', ' ');
                            item.CompressionRatio = "";
                            this.listViewPlus1.AddFile(item);
                            this.lstviews.Add(file);
                            // The first added file switches the list from its empty background
                            // look to the details view.
                            this.listViewPlus1.View = View.Details;
                            this.listViewPlus1.BackgroundImage = null;
                        }
                    }
                }
            }
            // The start button is enabled and the list is repainted after every drop, whether or
            // not anything was added.
            this.pbStart.Enabled = true;
            this.listViewPlus1.Invalidate();
        }

        /// <summary>
        /// File drops get the copy cursor. Any other data keeps whatever effect the source allows.
        /// </summary>
        private void listViewPlus1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// Setting the insertion mark index to -1 hides any mark left from the drag.
        /// </summary>
        private void listViewPlus1_DragLeave(object sender, EventArgs e)
        {
            this.listViewPlus1.InsertionMark.Index = -1;
        }

        /// <summary>
        /// Output option stored as the string "0"; the Type2 button stores "1".
        /// </summary>
        private void rdbType1_Click(object sender, EventArgs e)
        {
            this.ft = "0";
        }

        private void rdbType2_Click(object sender, EventArgs e)
        {
            this.ft = "1";
        }

        /// <summary>
        /// Output goes next to the source file, so the custom path box is disabled.
        /// </summary>
        private void rdbOriginalfolder_Click(object sender, EventArgs e)
        {
            this.fm = "0";
            this.txtPath.Enabled = false;
        }

        /// <summary>
        /// Custom output folder. fm becomes "1" and the box is enabled even if the folder dialog is
        /// cancelled, in which case the previous path text stays.
        /// </summary>
        private void rdbCustomize_Click(object sender, EventArgs e)
        {
            this.fm = "1";
            this.txtPath.Enabled = true;
            if (DialogResult.OK == this.folderBrowserDialog.ShowDialog())
            {
                this.txtPath.OutText = this.folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Stores the mode as the string "1"; the Model2 button stores "2".
        /// </summary>
        private void rdbModel1_Click(object sender, EventArgs e)
        {
            this.model = "1";
        }

        private void rdbModel2_Click(object sender, EventArgs e)
        {
            this.model = "2";
        }

        /// <summary>
        /// Runs for any mouse button. A registered user gets the member settings enabled, a user
        /// with no saved login key gets the Login dialog, and a logged-in non-member gets the
        /// PaymentInfo dialog.
        /// </summary>
        private void btnBuy_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.isReg)
            {
                this.ViPSet();
                return;
            }
            // An empty or whitespace-only loginkey in the ini file counts as not logged in.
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

        /// <summary>
        /// Toggles the account popup. When opening it, the popup is filled from the ini file and,
        /// for members, with the membership end date.
        /// </summary>
        private void btnUmlLogin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.pl_view.Visible)
                {
                    this.pl_view.Visible = false;
                    return;
                }
                string openid = this.ini.Read_ini("loginkey", "Node");
                // Long values are cut to fit the labels: a 14-character key shows its first 10
                // characters plus "..", and a nickname keeps 8 characters plus "..".
                if (openid.Length > 10)
                {
                    openid = openid.Substring(0, 10) + "..";
                }
                this.lblID.Text = openid;
                string nickname = this.ini.Read_ini("nickname", "Node");
                if (nickname.Length > 8)
                {
                    nickname = nickname.Substring(0, 8) + "..";
                }
                this.lblName.Text = nickname;
                this.pbIMG.Image = this.btnUmlLogin.ButtonImage;
                // Non-members see the grey "未开通" state with the plain badge image.
                if (!this.isReg)
                {
                    this.lblState.Text = "未开通";
                    this.pbVIP.Image = Resources.zuanshi;
                    this.lblState.ForeColor = Color.DarkGray;
                    this.lblviptxt.ForeColor = Color.DarkGray;
                }
                else
                {
                    DateTime dateTime;
                    // If lblState already holds a parseable date, the server lookup is skipped.
                    // The date fetched on the first open is reused, while the text "已开通" does not
                    // parse and so causes a lookup on each open.
                    if (!DateTime.TryParse(this.lblState.Text, out dateTime))
                    {
                        openid = this.ini.Read_ini("loginkey", "Node");
                        if (!string.IsNullOrEmpty(openid))
                        {
                            string userDate = Common.GetUserDate(openid);
                            // "lanronor_null" is the value Common.GetUserDate returns for no date.
                            // In that case only "已开通" is shown, and the member settings are still
                            // enabled.
                            if (userDate != "lanronor_null")
                            {
                                DateTime date;
                                // If the returned text does not parse, date stays at its default
                                // and the label shows "0001-01-01".
                                DateTime.TryParse(userDate, out date);
                                this.lblState.Text = date.ToString("yyyy-MM-dd");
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

        /// <summary>
        /// Clears the six stored login values in section "Node" to empty strings. It then hides the
        /// account popup and member controls, shows the activate button, marks the user as not
        /// registered and resets pageSizeNum to 3.
        /// </summary>
        public void LogOut()
        {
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
            this.pageSizeNum = 3;
        }

        /// <summary>
        /// Clicking anywhere on the form itself closes the account popup.
        /// </summary>
        private void HomeInfo_Click(object sender, EventArgs e)
        {
            if (this.pl_view.Visible)
            {
                this.pl_view.Visible = false;
            }
        }

        /// <summary>
        /// Launches the video converter if its path is known. Otherwise it shows a progress bar in
        /// place of the button and starts the download with the argument "3".
        /// </summary>
        private void ucMerge2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string videoPath = Common.GetVideoPath();
                if (string.IsNullOrEmpty(videoPath))
                {
                    this.progressBar2.Visible = true;
                    this.ucVieo360.Visible = false;
                    this.DownLoadPDFConvet("3");
                    return;
                }
                try
                {
                    // The "runas" verb asks the shell to start the program elevated. If the user
                    // declines the prompt, Process.Start throws and the failure message is shown.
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

        /// <summary>
        /// Restores a minimised window from the tray, brings it to the front and hides the tray
        /// icon again.
        /// </summary>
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

        /// <summary>
        /// Same border pattern as the form, in light grey, on the account popup: left, right and
        /// bottom, with no top line.
        /// </summary>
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

        /// <summary>
        /// Copies the stored login key to the clipboard and tells the user it can be pasted
        /// elsewhere.
        /// </summary>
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

        /// <summary>
        /// When a row's selection changes in image-conversion mode, the width and height boxes are
        /// loaded with that row's stored size, or with its real size if none is stored.
        /// e.IsSelected is not checked, so deselecting a row also loads its size.
        /// </summary>
        private void listViewPlus1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            ItemInfomation item = (ItemInfomation)e.Item.Tag;
            // IsMatched decides whether the row's file fits the current format. Rows that do not
            // match leave the boxes unchanged.
            if (this.IsMatched(item.FileFullPath, this.format))
            {
                try
                {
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
                            Bitmap bitmap = new Bitmap(item.FileFullPath);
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

        /// <summary>
        /// Applies a percentage to every image in the list and stores each scaled size in that
        /// row's width and height tags. Every file is opened once per keystroke, so a file that
        /// cannot be loaded throws out of this handler.
        /// </summary>
        private void txtProportion_TextChanged(object sender, EventArgs e)
        {
            if (this.format == HomeInfo.FORMAT.File2IMG && this.listViewPlus1.Items.Count > 0)
            {
                bool selected = false;
                for (int i = 0; i < this.listViewPlus1.Items.Count; i++)
                {
                    Bitmap bitmap = new Bitmap(((ItemInfomation)this.listViewPlus1.Items[i].Tag).FileFullPath);
                    int width = bitmap.Size.Width;
                    int height = bitmap.Size.Height;
                    bitmap.Dispose();
                    double proportion = 1.0;
                    // If the text does not parse, TryParse sets proportion to 0 and overwrites the
                    // 1.0 default. The result is 0x0 sizes, not the original sizes.
                    double.TryParse(this.txtProportion.Text, out proportion);
                    // The text is a percentage: with "50", an 800x600 image gives scale 0.5 and
                    // the stored strings "400" and "300".
                    double scale = proportion / 100.0;
                    this.listViewPlus1.Items[i].SubItems[1].Tag = (width * scale).ToString("F0");
                    this.listViewPlus1.Items[i].SubItems[2].Tag = (height * scale).ToString("F0");
                    if (this.listViewPlus1.Items[i].Selected)
                    {
                        selected = true;
                        this.txtWidth.Text = (width * scale).ToString("F0");
                        this.txtHeight.Text = (height * scale).ToString("F0");
                    }
                }
                // With no row selected, the boxes show the first row's scaled size. Their
                // TextChanged handlers then find no selected row, so no tag is changed.
                if (!selected)
                {
                    Bitmap bitmap = new Bitmap(((ItemInfomation)this.listViewPlus1.Items[0].Tag).FileFullPath);
                    int width = bitmap.Size.Width;
                    int height = bitmap.Size.Height;
                    bitmap.Dispose();
                    double proportion = 1.0;
                    double.TryParse(this.txtProportion.Text, out proportion);
                    double scale = proportion / 100.0;
                    this.txtWidth.Text = (width * scale).ToString("F0");
                    this.txtHeight.Text = (height * scale).ToString("F0");
                }
            }
        }

        /// <summary>
        /// Launches the PDF converter if its path is known. Otherwise it shows a progress bar in
        /// place of the button and starts the download with the argument "1".
        /// </summary>
        private void ucLANRONOR_MouseClick_1(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string pdf360Path = Common.GetPDF360Path();
                if (string.IsNullOrEmpty(pdf360Path))
                {
                    this.progressBar1.Visible = true;
                    this.ucLANRONOR.Visible = false;
                    this.DownLoadPDFConvet("1");
                    return;
                }
                try
                {
                    // args is empty, so the program receives an argument made of just two quote
                    // characters.
                    string args = "";
                    Process.Start(pdf360Path, "\"" + args + "\"");
                }
                catch
                {
                    MessageBox.Show("打开 PDF 转换器失败！");
                }
            }
        }

        /// <summary>
        /// Stores the typed width, unchecked, in the width tag of each selected row.
        /// ItemSelectionChanged reads it back when that row is selected again.
        /// </summary>
        private void txtWidth_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this.listViewPlus1.Items.Count; i++)
            {
                if (this.listViewPlus1.Items[i].Selected)
                {
                    this.listViewPlus1.Items[i].SubItems[1].Tag = this.txtWidth.Text;
                }
            }
        }

        /// <summary>
        /// Same as the width handler, for the height tag of each selected row.
        /// </summary>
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

        /// <summary>
        /// Second logout link; it does the same as the popup's logout link.
        /// </summary>
        private void linkLabel2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.LogOut();
            }
        }

        /// <summary>
        /// Unlocks the member-only panels and replaces the upgrade prompts with the member benefits
        /// text. It is called for registered users from the buy button and from the account popup.
        /// </summary>
        public void ViPSet()
        {
            this.plimg_vip.Enabled = true;
            this.plSet.Enabled = true;
            this.lbtVIP.Visible = false;
            this.lblVIPText.Text = "会员尊享权益";
            this.pbBuy.Visible = false;
        }

        /// <summary>
        /// The register hover image is shown only while no login key is stored. Once logged in, the
        /// button keeps the image it has, which the account popup also copies.
        /// </summary>
        private void btnUmlLogin_MouseEnter(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.ini.Read_ini("loginkey", "Node")))
            {
                this.btnUmlLogin.ButtonImage = Resources.registerhover;
            }
        }

        /// <summary>
        /// Restores the plain register image on leave, under the same no-login-key condition as the
        /// hover.
        /// </summary>
        private void btnUmlLogin_MouseLeave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.ini.Read_ini("loginkey", "Node")))
            {
                this.btnUmlLogin.ButtonImage = Resources.register;
            }
        }

        /// <summary>
        /// Shows the hover image for the buy button whenever the pointer enters it, whatever the
        /// login state.
        /// </summary>
        private void btnBuy_MouseEnter(object sender, EventArgs e)
        {
            this.btnBuy.ButtonImage = Resources.viphover1;
        }
    }
}
