/*
 * Handles the main form's UI events: hover images and borders, picking a format tile, adding files
 * to the list, extracting archives and gathering files for compression. Extraction keeps its state
 * in fields. Packages collect in list_packgenames from a dialog or a drag-drop. ucmOk_MouseClick
 * checks the trial counter and starts funJieya on a background thread. That thread runs one
 * external 7z process per package and stores the last output folder in jieyadizhi, which
 * linkLabel3 opens. The format tiles set format and select, which SelectCheck and
 * listViewPlus1_MouseUp read to pick the label text and the file dialog filter.
 */
using System;  //基本系统函数
using System.Collections.Generic;//泛型
using System.Text;//文本操作
using System.Drawing;//gdi绘图
using System.Reflection;//反射文件
using System.IO;//读写文件
using System.Management;//主板、计算机信息
using System.Windows.Forms;//窗体
using System.Threading;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using LANRONOR.Properties;
using System.Diagnostics;
using ListControls;
using ICSharpCode.SharpZipLib.Zip;

namespace LANRONOR
{
    public partial class HomeInfo : Form
    {
        /// <summary>
        /// Each MouseEnter/MouseLeave pair here swaps a control's image between a hover resource
        /// and its normal resource, so leaving always restores the normal look.
        /// </summary>
        private void btnBuy_MouseLeave(object sender, EventArgs e)
        {
            this.btnBuy.ButtonImage = Resources.vip1;
        }

        private void btnAddFile_MouseEnter(object sender, EventArgs e)
        {
            this.btnAddFile.BackgroundImage = Resources.afterAddFile;
        }

        private void btnAddFile_MouseLeave(object sender, EventArgs e)
        {
            this.btnAddFile.BackgroundImage = Resources.addFile;
        }

        private void btnAddFolder_MouseEnter(object sender, EventArgs e)
        {
            this.btnAddFolder.BackgroundImage = Resources.afterFolder;
        }

        private void btnAddFolder_MouseLeave(object sender, EventArgs e)
        {
            this.btnAddFolder.BackgroundImage = Resources.addFolder;
        }
        //开始转换
        private void pbStart_MouseEnter(object sender, EventArgs e)
        {
            this.pbStart.BackgroundImage = Resources.afterConversion;
        }

        private void pbStart_MouseLeave(object sender, EventArgs e)
        {
            this.pbStart.BackgroundImage = Resources.startConversion;
        }
        //清空列表
        private void btnClear_MouseEnter(object sender, EventArgs e)
        {
            this.btnClear.ButtonImage = Resources.qingkonghover;
        }

        private void btnClear_MouseLeave(object sender, EventArgs e)
        {
            this.btnClear.ButtonImage = Resources.qingkong;
        }
        #region 两个产品按钮

        /// <summary>
        /// Draws a one-pixel light grey border on all four sides of the product tile on every
        /// repaint; MouseLeave draws the same colour.
        /// </summary>
        private void ucLANRONOR_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ucLANRONOR.ClientRectangle,
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//左边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//上边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//右边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid);//底边
        }

        /// <summary>
        /// Hovering turns the price text blue and outlines the tile in green.
        /// </summary>
        private void ucLANRONOR_MouseEnter(object sender, EventArgs e)
        {
            this.ucLANRONOR.PriceForeColor = Color.FromArgb(0, 114, 255);
            // The border is drawn through CreateGraphics, outside Paint, so it lasts only until
            // the tile next repaints, when ucLANRONOR_Paint draws the grey border over it.
            Graphics graphics = this.ucLANRONOR.CreateGraphics();
            ControlPaint.DrawBorder(graphics, ucLANRONOR.ClientRectangle,
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//左边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//上边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//右边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid);//底边
            graphics.Dispose();
        }

        private void ucLANRONOR_MouseLeave(object sender, EventArgs e)
        {
            this.ucLANRONOR.PriceForeColor = Color.FromArgb(102, 102, 102);
            Graphics graphics = this.ucLANRONOR.CreateGraphics();
            ControlPaint.DrawBorder(graphics, ucLANRONOR.ClientRectangle,
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//左边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//上边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//右边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid);//底边
            graphics.Dispose();
        }
        /// <summary>
        /// A left click launches the PDF converter at the path Common.GetPDF360Path returns, or
        /// starts a download when no path is found.
        /// </summary>
        private void ucLANRONOR_MouseClick_2(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string pdf360Path = Common.GetPDF360Path();
                // With no path, the progress bar replaces the tile and DownLoadPDFConvet("1") is
                // called; nothing is launched on this click.
                if (string.IsNullOrEmpty(pdf360Path))
                { 
                    progressBar1.Visible = true;
                    this.ucLANRONOR.Visible = false;
                    DownLoadPDFConvet("1");
                    return;
                }
                try
                {
                    // args is empty, so the converter is started with a single argument made of
                    // two double quotes.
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
        /// The ucHuifu360 handlers draw on and recolour ucVieo360, in the same way the ucLANRONOR
        /// handlers treat their tile: grey border on paint and leave, green border and blue price
        /// on enter.
        /// </summary>
        private void ucHuifu360_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, ucVieo360.ClientRectangle,
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//左边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//上边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//右边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid);//底边
        }

        private void ucHuifu360_MouseEnter(object sender, EventArgs e)
        {
            this.ucVieo360.PriceForeColor = Color.FromArgb(0, 114, 255);
            Graphics graphics = this.ucVieo360.CreateGraphics();
            ControlPaint.DrawBorder(graphics, ucVieo360.ClientRectangle,
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//左边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//上边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid,//右边
             Color.FromArgb(62, 175, 0), 1, ButtonBorderStyle.Solid);//底边
            graphics.Dispose();
        }

        private void ucHuifu360_MouseLeave(object sender, EventArgs e)
        {
            this.ucVieo360.PriceForeColor = Color.FromArgb(102, 102, 102);
            Graphics graphics = this.ucVieo360.CreateGraphics();
            ControlPaint.DrawBorder(graphics, ucVieo360.ClientRectangle,
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//左边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//上边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid,//右边
                 Color.FromArgb(241, 241, 241), 1, ButtonBorderStyle.Solid);//底边
            graphics.Dispose();
        }
        #endregion  
        #region 建议

        /// <summary>
        /// Shows ServiceTips as a modal window, topmost and centred on screen; any exception from
        /// building or showing it is ignored.
        /// </summary>
        private void lklGW_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                try
                {
                    ServiceTips serviceTips = new ServiceTips();
                    serviceTips.TopMost = true;
                    serviceTips.StartPosition = FormStartPosition.CenterScreen;
                    serviceTips.ShowDialog();
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion 建议

        /// <summary>
        /// One handler is shared by the format tiles and dispatches on the sender's Name. For
        /// example, clicking upbPDF sets format to File2TXT and select to 7. An unlisted name
        /// leaves both fields unchanged, but the two calls below still run.
        /// </summary>
        private void upbImage_Click(object sender, EventArgs e)
        {
            string name = ((Control)sender).Name;
            switch (name)
            {
                case "upbImage":
                    format = FORMAT.File2IMG;
                    select = 3;
                    break;
                case "upbVideo":
                    format = FORMAT.File2EXCEL;
                    select = 2;
                    break;
                case "upbPPT":
                    format = FORMAT.File2PPT;
                    select = 4;
                    break;
                case "upbPDF":
                    format = FORMAT.File2TXT;
                    select = 7;
                    break;
                case "upbWord":
                    format = FORMAT.File2WORD;
                    select = 1;
                    break;
                case "upbZip":
                    format = FORMAT.Zip;
                    select = 8;
                    break;
                case "ucDeCom":
                    format = FORMAT.Decompression;
                    select = 9;
                    break;
            }
            // SelectCheck updates the tiles and label from the new format before SetFT runs.
            SelectCheck();
            SetFT();
        }
        //选中
        private void SelectCheck()
        {
            // Each handled format sets the hint text and marks exactly one of the seven tiles as
            // selected, clearing the other six.
            switch (format)
            {
                case FORMAT.File2WORD:
                    lblTxt.Text = "Word压缩,支持添加doc,docx等格式";
                    upbImage.Selected = false;
                    upbVideo.Selected = false;
                    upbPDF.Selected = false;
                    upbWord.Selected = true;
                    upbPPT.Selected = false;
                    upbZip.Selected = false;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.File2EXCEL:
                    lblTxt.Text = "视频压缩,支持添加WMV,MP4,AVI,FLV等格式";
                    upbImage.Selected = false;
                    upbVideo.Selected = true;
                    upbPDF.Selected = false;
                    upbWord.Selected = false;
                    upbPPT.Selected = false;
                    upbZip.Selected = false;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.File2IMG:
                    lblTxt.Text = "图片压缩,支持添加BMP,PNG,JPG,GIF等格式";
                    upbImage.Selected = true;
                    upbVideo.Selected = false;
                    upbPDF.Selected = false;
                    upbWord.Selected = false;
                    upbPPT.Selected = false;
                    upbZip.Selected = false;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.File2PPT:
                    lblTxt.Text = "PPT压缩,支持添加ppt,pptx等格式";
                    upbImage.Selected = false;
                    upbVideo.Selected = false;
                    upbPDF.Selected = false;
                    upbWord.Selected = false;
                    upbPPT.Selected = true;
                    upbZip.Selected = false;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.File2TXT:
                    lblTxt.Text = "PDF压缩,支持添加PDF格式文件";
                    upbImage.Selected = false;
                    upbVideo.Selected = false;
                    upbPDF.Selected = true;
                    upbWord.Selected = false;
                    upbPPT.Selected = false;
                    upbZip.Selected = false;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.Zip:
                    lblTxt.Text = "解压文件，支持zip,rar,7z等格式";
                    upbImage.Selected = false;
                    upbVideo.Selected = false;
                    upbPDF.Selected = false;
                    upbWord.Selected = false;
                    upbPPT.Selected = false;
                    upbZip.Selected = true;
                    ucDeCom.Selected = false;
                    break;
                case FORMAT.Decompression:
                    lblTxt.Text = "压缩文件";
                    upbImage.Selected = false;
                    upbVideo.Selected = false;
                    upbPDF.Selected = false;
                    upbWord.Selected = false;
                    upbPPT.Selected = false;
                    upbZip.Selected = false;
                    ucDeCom.Selected = true;
                    break;
                // File2HTML, IMG2PDF and any other value change neither the label nor the tile
                // selection.
                case FORMAT.File2HTML:
                case FORMAT.IMG2PDF:
                    break;
                default:
                    break;
            }
        }

        private void btnActivate_MouseEnter(object sender, EventArgs e)
        {
            this.btnActivate.ButtonImage = Resources.registerhover;
        }

        private void btnActivate_MouseLeave(object sender, EventArgs e)
        {
            this.btnActivate.ButtonImage = Resources.register;
        }

        /// <summary>
        /// The tooltip text is set again on each hover, and it always has the same text.
        /// </summary>
        private void ucLANRONOR_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.ucLANRONOR, "可以将PDF互转成Word丶PPT，Excel丶JPG等格式");
        }

        private void ucHuifu360_MouseHover(object sender, EventArgs e)
        {
            this.toolTip1.SetToolTip(this.ucVieo360, "可以将电脑上误删除的文件找回");
        }

        /// <summary>
        /// The list shows a hand cursor whenever the mouse moves over it.
        /// </summary>
        private void listViewPlus1_MouseMove(object sender, MouseEventArgs e)
        {
            this.listViewPlus1.Cursor = Cursors.Hand;
        }


        /// <summary>
        /// A left mouse-up on the list can open the file dialog and add the chosen files as rows.
        /// </summary>
        private void listViewPlus1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The dialog opens only while the list is in List view and moveflag is 1. Its
                // filter is chosen from format here. For Zip and Decompression no branch matches,
                // so the filter keeps whatever value the dialog last had.
                if (listViewPlus1.View == View.List && moveflag == 1)
                {
                    openFileDialog.FileName = "";
                    if (format == FORMAT.File2WORD)
                    {
                        openFileDialog.Filter = "Word文件(*.doc,*.docx)|*.doc;*.docx";
                    }
                    else if (format == FORMAT.File2EXCEL)
                    {
                        openFileDialog.Filter = "视频(*.WMV,*.MP4,*.AVI,*.FLV)|*.wmv;*.mp4;*.avi;*.flv";
                    }
                    else if (format == FORMAT.File2PPT)
                    {
                        openFileDialog.Filter =
                            "PPT文件(*.ppt,*.pptx)|*.ppt;*.pptx";
                    }
                    else if (format == FORMAT.File2TXT)
                    {
                        openFileDialog.Filter = "PDF文件(*.pdf)|*.pdf";
                    }
                    else if (format == FORMAT.File2IMG)
                    {
                        openFileDialog.Filter = "图片(*.jpg,*.jpeg,*.gif,*.bmp,*.png)|*.jpg;*.jpeg;*.gif;*.bmp;*.png";

                    }
                }
                else
                {
                    // Any other left mouse-up only sets moveflag to 1 and adds nothing. In List
                    // view with moveflag not 1, the first release arms the flag and the next one
                    // opens the dialog.
                    moveflag = 1;
                    return;
                }
                try
                {
                    // msgflag limits duplicate warnings to one message per dialog result.
                    bool msgflag = true;
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        foreach (string filename in openFileDialog.FileNames)
                        {
                            // lstviews holds every path already added, compared as exact strings.
                            // A duplicate is skipped. Picking one file that is already listed
                            // names it in the message. Picking several, where any is already
                            // listed, shows one general notice that duplicates are dropped.
                            if (lstviews.Contains(filename))
                            {
                                if (msgflag && openFileDialog.FileNames.Length == 1)
                                {
                                    msgflag = false;
                                    MessageBox.Show(Path.GetFileName(filename)+ " 文件已经存在，不能重复添加", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else if (msgflag && openFileDialog.FileNames.Length != 1)
                                {
                                    msgflag = false;
                                    MessageBox.Show("系统将自动删除重复的文件", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                continue;
                            }
                            else
                            {
                                ItemInfomation item = new ItemInfomation(filename);
                                item.FileSize = MassSizeByFileName(filename);
                                item.CompressSize = "";
                                // The extension's dot becomes a space, so "report.docx" gives a
                                // FileFormat of " docx".
                                item.FileFormat = Path.GetExtension(filename).Replace('.', ' ');
                                item.CompressionRatio = "";
                                this.listViewPlus1.AddFile(item);
                                lstviews.Add(filename);
                                // After the first file is added the list is in Details view. From
                                // then on, mouse-ups take the else branch above and no longer open
                                // the dialog.
                                this.listViewPlus1.View = View.Details;
                                this.listViewPlus1.BackgroundImage = null;
                            }

                        }
                        // The start button is enabled after any OK result, even if every chosen
                        // file was a duplicate.
                        this.pbStart.Enabled = true;
                    }
                }
                catch
                {

                }
                finally
                {
                    // Exceptions while adding files are swallowed. A garbage collection is forced
                    // whether adding succeeded or not.
                    GC.Collect();
                }
            }

        }
        /// <summary>
        /// The label shows the slider value, with 0 or below shown as 1; the slider's own value is
        /// not changed. For example, a value of 0 displays "1".
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            int val = this.trackBar1.Value;
            if (val <= 0)
            {
                val = 1;
            }
            this.lblVue.Text = val.ToString();
        }
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                // Mouse capture is released first, then WM_SYSCOMMAND (0x112) is sent to the
                // form's own handle with command value 0xf009 when the title label is pressed.
                SendMessage(this.Handle, 0x112, 0xf009, 0);
            }
        }

        #region 压缩解压缩
        /// <summary>
        /// Draws a blue one-pixel border around pl_decom's client area, whichever control raised
        /// the event.
        /// </summary>
        private void panel6_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pl_decom.ClientRectangle,
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//左边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//上边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//右边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid);//底边
        }

        /// <summary>
        /// A left click adds archives through the file dialog and shows their names.
        /// </summary>
        private void ucJieYa_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                openFileDialog.FileName = "";
                // The filter lists the same extensions that panel6_DragDrop accepts.
                openFileDialog.Filter = "All Files(*.chm,*.zip,*.rar,*.7z,*.tar,*.wim,*.bz2,*.gz,*.xz,*.apfs,*.ar,*.arj,*.cab,*.cpio,*.cramfs,*.dmg,*.ext,*.fat,*.gpt,*.hfs,*.ihex,*.iso,*.lzh,*.lzma,*.mbr,*.nsis,*.001,*.z01,*.crx,*.bzip2,*.gzip,*.tbz2,*.xpi,*.zipx,*.tgz,*.tpz,*.txz,*.swm,*.lha,*.lzma86,*.img,*.bz,*.split,*.tbz,*.taz,*.deb,*.war)|*.chm;*.zip;*.rar;*.7z;*.tar;*.wim;*.bz2;*.gz;*.xz;*.apfs;*.ar;*.arj;*.cab;*.cpio;*.cramfs;*.dmg;*.ext;*.fat;*.gpt;*.hfs;*.ihex;*.iso;*.lzh;*.lzma;*.mbr;*.nsis;*.001;*.z01;*.crx;*.bzip2;*.gzip;*.tbz2;*.xpi;*.zipx;*.tgz;*.tpz;*.txz;*.swm;*.lha;*.lzma86;*.img;*.bz;*.split;*.tbz;*.taz;*.deb;*.war";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string item in openFileDialog.FileNames)
                    {
                        // A path already in list_packgenames is not added again; the comparison is
                        // exact and case-sensitive.
                        if (!list_packgenames.Contains(item))
                        {
                            list_packgenames.Add(item);
                        }
                    }
                }
                // The label is rebuilt from the whole list on every left click, even if the dialog
                // was cancelled. For example, a.zip and b.rar give "a.zip,b.rar"; an empty list
                // gives empty text.
                string str = "";
                foreach (var item in list_packgenames)
                {
                    str += Path.GetFileName(item) + ",";
                }
                lblPackgeName.Text = str.Trim(',');
            }
        }

        /// <summary>
        /// Clearing empties the package list, resets both status labels to "无", restores black
        /// status text, hides the open-folder link and clears the password.
        /// </summary>
        private void ucJieyaClear_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                list_packgenames.Clear();
                lblPackgeName.Text = "无";
                lblPross.ForeColor = Color.Black;
                lblPross.Text = "无";
                linkLabel3.Visible = false;
                txtJieYaPwd.Text = "";
            }
        }
        /// <summary>
        /// Choosing the custom destination enables the address box and selects rdb2 before
        /// browsing. Cancelling the browser keeps the previous OutText.
        /// </summary>
        private void pictureBox2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ucJieyaAddress.Enabled = true;
                rdb1.Checked = false;
                rdb2.Checked = true;
                if (DialogResult.OK == folderBrowserDialog.ShowDialog())
                {
                    ucJieyaAddress.OutText = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// rdb1 means extract next to each archive, so the address box is disabled.
        /// </summary>
        private void rdb1_Click(object sender, EventArgs e)
        {
            ucJieyaAddress.Enabled = false;
        }

        /// <summary>
        /// Selecting rdb2 enables the address box and immediately offers the folder browser.
        /// </summary>
        private void rdb2_Click(object sender, EventArgs e)
        {
            ucJieyaAddress.Enabled = true;
            if (DialogResult.OK == folderBrowserDialog.ShowDialog())
            {
                ucJieyaAddress.OutText = folderBrowserDialog.SelectedPath;
            }
        }
        //开始解压
        private void ucmOk_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (list_packgenames.Count <= 0)
                {
                    MessageBox.Show("请先添加压缩包");
                    return;
                }
                #region 试用次数和会员判断
                // The trial limit applies only when isReg is false. The remaining count is read
                // through Common under the name Compress360count.
                if (!isReg)
                {
                    string isUsed = Common.GetRegistData("Compress360count");
                    ini.Read_ini("loginkey", "Node");
                    int count = 0;
                    // A value that does not parse leaves count at 0. So a stored non-numeric value
                    // blocks the run, while a blank value is first written as "5" and allows five
                    // runs.
                    int.TryParse(isUsed, out count);
                    if (string.IsNullOrWhiteSpace(isUsed))
                    {
                        Common.WTRegedit("Compress360count", "5");
                        count = 5;
                    }
                    // With no runs left, answering Yes opens Login if the ini has no loginkey and
                    // PaymentInfo otherwise. Every path through this block returns without
                    // extracting.
                    if (count <= 0)
                    {
                        DialogResult result = MessageBox.Show("您的免费试用次数已用完，是否开通会员将解除所有限制？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (result == DialogResult.Yes)
                        {
                            string val = ini.Read_ini("loginkey", "Node");
                            if (string.IsNullOrWhiteSpace(val))
                            {
                                Login login = new Login(encoding, this, 1);
                                login.StartPosition = FormStartPosition.CenterParent;
                                login.ShowDialog();
                                return;
                            }
                            else
                            {
                                PaymentInfo pay = new PaymentInfo(encoding, this);
                                pay.StartPosition = FormStartPosition.CenterParent;
                                pay.ShowDialog();
                            }

                        }
                        return;
                    }
                }
                #endregion end
                // ucmOk is disabled before the thread starts, so a quick second click cannot start
                // a second run.
                ucmOk.Enabled = false;
                // funJieya takes an object parameter, so this is a parameterized thread; Start()
                // with no argument passes null, which funJieya does not use. As a background
                // thread it does not keep the process alive on exit.
                thread_jieya = new Thread(funJieya);
                thread_jieya.IsBackground = true;
                thread_jieya.Start();
            }
        }
        /// <summary>
        /// 解压的核心线程
        /// </summary>
        private void funJieya(object obj)
        {
            // Runs on the worker thread and extracts each queued package in turn. Every UI update
            // goes through Invoke, because controls belong to the UI thread.
            if (list_packgenames.Count > 0)
            {
                this.Invoke(new Action(() =>
                {
                    lblPross.Text = "解压中";
                }));
                string targetName = "";
                bool done = true;
                // A copy of the list is unpacked, so the list can be cleared or added to meanwhile.
                foreach (var item in list_packgenames.ToArray())
                {
                    //解压到文件所在的当前目录下
                    targetName = "";
                    // rdb1 and ucJieyaAddress are read for each package, so the destination
                    // follows the controls' state at that moment.
                    if (rdb1.Checked)
                    {
                        // Each archive gets a folder named after it without its extension. For
                        // example, C:\a\b.zip extracts into C:\a\b.
                        targetName = Path.GetDirectoryName(item) + "\\" + Path.GetFileNameWithoutExtension(item);
                    }
                    else
                    {
                        targetName = ucJieyaAddress.OutText + "\\" + Path.GetFileNameWithoutExtension(item);
                    }
                    // The loop keeps renaming until the name is free. The suffix step also drops
                    // anything after the last dot in the folder name. For example, for
                    // C:\a\my.v1.zip the target C:\a\my.v1 already exists, so the next name is
                    // C:\a\my_460.
                    while (Directory.Exists(targetName))
                    {
                        string fileName = Path.GetDirectoryName(targetName) + "\\" + Path.GetFileNameWithoutExtension(targetName);
                        // When the target folder already exists, the suffix is the sum of hour,
                        // minute, second and millisecond, not a timestamp; 10:20:30.400 gives
                        // 10+20+30+400 = "_460". Different times can give the same sum, so a
                        // suffixed folder that exists too gets a further suffix.
                        targetName = fileName + "_" + (DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);

                    }
                    // The arguments are the 7-Zip command-line switches: x extracts with full
                    // paths, -o sets the output folder, and -aoa overwrites existing files without
                    // prompting. Paths are quoted so spaces survive.
                    string pass = $" x {"\"" + item + "\""} -o{"\"" + targetName + "\""} -aoa";
                    if (txtJieYaPwd.Text != "")
                    {
                        // -p is added only for a non-empty password. Double quotes are removed
                        // from it first so it cannot close its own quoted argument.
                        pass = $" x {"\"" + item + "\""} -o{"\"" + targetName + "\""} -aoa -p{"\"" + txtJieYaPwd.Text.Replace("\"", "") + "\""}";
                    }
                    // The path from Get7zURL is run directly, without the shell and without a
                    // window, so its output can be redirected.
                    ProcessStartInfo processStartInfo = new ProcessStartInfo
                    {
                        FileName = Get7zURL(),
                        Arguments = pass,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                        CreateNoWindow = true
                    };
                    using (process = new Process())
                    {
                        process.StartInfo = processStartInfo;
                        // Standard output goes line by line to packge_OutputDataReceived. Standard
                        // error is read asynchronously too, so neither pipe can fill up and stall
                        // the child process before WaitForExit returns.
                        process.OutputDataReceived += new DataReceivedEventHandler(packge_OutputDataReceived);// 设置输出读取事件。
                        process.Start();//开始
                        process.BeginOutputReadLine();  //开始异步读取输出信息
                        process.BeginErrorReadLine();   //开始异步读取错误信息
                        process.WaitForExit();
                        // done stays true only if every package's process exits with code 0; one
                        // nonzero exit makes the whole batch report failure.
                        done = done && process.ExitCode == 0;
                    }
                    // Only the last package's folder is kept, so linkLabel3 opens that one.
                    jieyadizhi = targetName;
                    
                }
                this.Invoke(new Action(() =>
                {
                    ucmOk.Enabled = true;
                    lblPross.Text = done ? "解压成功" : "解压失败";
                    lblPross.ForeColor = Color.Red;
                }));
                // The counter is reduced by one after every batch, whether it succeeded or failed
                // and whether or not isReg is set. A count of 1 becomes 0, and the next ucmOk
                // click is refused.
                string isUsed = Common.GetRegistData("Compress360count");
                int count = 0;
                int.TryParse(isUsed, out count);
                count--;
                Common.WTRegedit("Compress360count", count.ToString());
                if (done)
                {
                    UpdateJieYaButton();
                }
                if (thread_jieya != null)
                {
                    thread_jieya.Abort();
                }
            }
        }

        /// <summary>
        /// Shows the open-folder link from the worker thread by marshalling onto the UI thread.
        /// </summary>
        private void UpdateJieYaButton()
        {
            this.Invoke(new Action(() =>
            {
                linkLabel3.Visible = true;
            }));
        }

        #endregion

        private void ucJieYa_DragDrop(object sender, DragEventArgs e)
        {
            
        }

        private void ucJieYa_DragEnter(object sender, DragEventArgs e)
        {
           

        }

        private void ucJieYa_DragLeave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Dropped paths are read first from the "System.String[]" format and then from FileDrop.
        /// </summary>
        private void panel6_DragDrop(object sender, DragEventArgs e)
        {
            string[] files = (string[])e.Data.GetData("System.String[]");
            if (files == null)
                files = (string[])e.Data.GetData(DataFormats.FileDrop);

            if (files != null)
            {
                foreach (string s in files)
                {
                    // The extension is lower-cased before comparison, so "Data.ZIP" is accepted as
                    // ".zip". For "a.tar.gz" only ".gz" is checked. Files with other extensions
                    // are ignored without a message.
                    string ext = System.IO.Path.GetExtension(s).ToLower();
                    string chm = ".chm";
                    string zip = ".zip";
                    string rar = ".rar";
                    string z7 = ".7z";
                    string tar = ".tar";
                    string wim = ".wim";
                    string bz2 = ".bz2";
                    string gz = ".gz";
                    string xz = ".xz";
                    string apfs = ".apfs";
                    string ar = ".ar";
                    string arj = ".arj";
                    string cab = ".cab";
                    string cpio = ".cpio";
                    string cramfs = ".cramfs";
                    string dmg = ".dmg";
                    string ext1 = ".ext";
                    string fat = ".fat";
                    string gpt = ".gpt";
                    string hfs = ".hfs";
                    string ihex = ".ihex";
                    string iso = ".iso";
                    string lzh = ".lzh";
                    string lzma = ".lzma";
                    string mbr = ".mbr";
                    string nsis = ".nsis";
                    string wh001 = ".001";
                    string z01 = ".z01";
                    string crx = ".crx";
                    string bzip2 = ".bzip2";
                    string gzip = ".gzip";
                    string tbz2 = ".tbz2";
                    string xpi = ".xpi";
                    string zipx = ".zipx";
                    string tgz = ".tgz";
                    string tpz = ".tpz";
                    string txz = ".txz";
                    string swm = ".swm";
                    string lha = ".lha";
                    string lzma86 = ".lzma86";
                    string img = ".img";
                    string bz = ".bz";
                    string split = ".split";
                    string tbz = ".tbz";
                    string taz = ".taz";
                    string deb = ".deb";
                    string war = ".war";
                    if (ext == chm || ext == zip || ext == rar
                       || ext == z7 || ext == tar || ext == wim
                       || ext == bz2 || ext == gz || ext == xz
                       || ext == apfs || ext == ar || ext == arj
                       || ext == cab || ext == cpio || ext == cramfs
                       || ext == dmg || ext == ext1 || ext == fat
                       || ext == gpt || ext == hfs || ext == ihex
                       || ext == iso || ext == lzh || ext == lzh
                       || ext == lzma || ext == mbr || ext == nsis
                       || ext == wh001 || ext == z01 || ext == crx
                       || ext == bzip2 || ext == gzip || ext == tbz2
                       || ext == xpi || ext == zipx || ext == tgz
                       || ext == tpz || ext == txz || ext == swm
                       || ext == lha || ext == lzma86 || ext == img
                       || ext == bz || ext == split || ext == tbz
                       || ext == taz || ext == deb || ext == war)
                    {
                        // Dropped packages are de-duplicated against the same list the dialog
                        // fills.
                        if (!list_packgenames.Contains(s))
                        {
                            list_packgenames.Add(s);
                        }
                    }
                }
                string str = "";
                foreach (var item in list_packgenames)
                {
                    str += Path.GetFileName(item) + ",";
                }
                // The label changes only when the list is non-empty, so a drop of unsupported
                // files leaves the current text in place.
                if (!string.IsNullOrWhiteSpace(str))
                {
                    lblPackgeName.Text = str.Trim(',');
                }
            }
        }

        /// <summary>
        /// File drops are offered as a copy; any other data gets whatever effect the source allows.
        /// </summary>
        private void panel6_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = e.AllowedEffect;
        }

        /// <summary>
        /// 打开解压出来的文件
        /// </summary>
        private void linkLabel3_MouseClick(object sender, MouseEventArgs e)
        {
            // Opens Explorer on the last extracted folder, with the path quoted. Nothing happens
            // when no extraction has set jieyadizhi, and a failure to start Explorer is ignored.
            try
            {
                if (!string.IsNullOrWhiteSpace(jieyadizhi))
                {
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.Arguments = "\"" + this.jieyadizhi + "\"";
                    info.FileName = "explorer.exe";
                    Process.Start(info);
                }
            }
            catch
            {
            }
        }
        #region 压缩

        /// <summary>
        /// Draws a blue one-pixel border around the compression panel on every repaint.
        /// </summary>
        private void pl_yasuo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, pl_yasuo.ClientRectangle,
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//左边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//上边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid,//右边
                    Color.FromArgb(88, 164, 191), 1, ButtonBorderStyle.Solid);//底边
        }

        /// <summary>
        /// A left click copies the chosen files into a temp folder under the application directory
        /// and picks a default archive name.
        /// </summary>
        private void ucMerge1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                openFileDialog.FileName = "";
                // An empty filter leaves the dialog unfiltered, so any file type can be chosen.
                openFileDialog.Filter = "";
                openFileDialog.DereferenceLinks = false;//选择快捷方式时返回快捷方式本身的路径


                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    if (openFileDialog.FileNames != null && openFileDialog.FileNames.Length > 0)
                    {
                        // The temp folder is rebuilt on each selection. CleartDir deletes the
                        // folder itself, which is why the existence check below runs again and
                        // recreates it.
                        string destPath = AppDomain.CurrentDomain.BaseDirectory;
                        destPath = Path.Combine(destPath, "temp\\");
                        if (Directory.Exists(destPath))// 先删除temp文件夹，防止多选的时候，重复加入文件。
                        {
                            CleartDir(destPath);
                        }
                        if (!Directory.Exists(destPath))
                        {
                            Directory.CreateDirectory(destPath);
                        }
                        string lblFiles = "";
                        foreach (string temp in openFileDialog.FileNames)
                        {
                            // destPath ends in a backslash, so appending the file name gives a
                            // full path inside temp.
                            string destPath2 = destPath + Path.GetFileName(temp);
                            // Read-only is removed from the copy, not from the user's own file, so
                            // a later overwrite copy does not fail on it.
                            File.Copy(temp, destPath2, true);
                            File.SetAttributes(destPath2, FileAttributes.Normal);//移除只读属性

                            // Both fields are overwritten for each file, so after the loop they
                            // hold the last selected path.
                            dest_name = temp;
                            directory_url = temp;

                            lblFiles += Path.GetFileName(temp) + ",";
                        }
                        lblYasuoFiles.Text = lblFiles.TrimEnd(',');
                        // With several files, the default name is the last file's parent folder
                        // name. For example, C:\docs\a.txt and C:\docs\b.txt give "docs". If there
                        // is no parent, the file's name without extension is used.
                        if (openFileDialog.FileNames != null && openFileDialog.FileNames.Length > 1)
                        {
                            DirectoryInfo info = new DirectoryInfo(dest_name);
                            DirectoryInfo dir = info.Parent;
                            if (dir != null)
                            {
                                string path = dir.Name;
                                dest_name = path;
                                return;
                            }
                            else
                            {
                                dest_name = Path.GetFileNameWithoutExtension(dest_name);
                                return;
                            }
                        }
                        // A single file gives its own name without extension. For example,
                        // C:\docs\report.docx gives "report".
                        dest_name = Path.GetFileNameWithoutExtension(dest_name);// 以文件的名字当做zip包默认名字。
                    }
                }
            }
        }

        /// <summary>
     /// 压缩文件时用到的方法，清空文件夹,递归删除文件夹目录及文件
     /// </summary>
     /// <param name="targetDir"></param>
        public void CleartDir(string targetDir)
        {
            // 清空temp文件夹中的内容，防止重复加入文件。
            string[] files = Directory.GetFiles(targetDir);
            // Files are cleared first and then subfolders are handled recursively, each recursive
            // call deleting its own folder.
            string[] dirs = Directory.GetDirectories(targetDir);

            // Attributes are reset to Normal before deletion, because File.Delete throws on a
            // read-only file.
            foreach (string file in files)
            {
                File.SetAttributes(file, FileAttributes.Normal);//移除只读属性
                File.Delete(file);
            }

            foreach (string dir in dirs)
            {
                CleartDir(dir);
            }

            // The target folder itself is removed as well, so callers must create it again before
            // use.
            Directory.Delete(targetDir, true);
        }
        #endregion 
    }
}
