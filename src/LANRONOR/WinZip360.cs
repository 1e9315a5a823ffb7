using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANRONOR;

namespace WinCompress360
{
    /// <summary>
    /// 右键“添加到压缩文件”打开的压缩窗口：把 ziptemp 中暂存的文件和文件夹压缩成 zip。
    /// </summary>
    public class WinZip360 : Form
    {
        private readonly string sourcePath;
        private readonly string tempPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ziptemp" + Path.DirectorySeparatorChar);
        private string defaultName = "";
        private string archivePath = "";
        private Label label1;
        private Label lblFiles;
        private Label label2;
        private TextBox txtName;
        private Label label3;
        private TextBox txtDir;
        private Button btnBrowse;
        private Label label4;
        private RadioButton rdoNormal;
        private RadioButton rdoMax;
        private Label label5;
        private TextBox txtPwd;
        private Button btnStart;
        private Label lblState;
        private LinkLabel lkOpen;
        private FolderBrowserDialog folderBrowserDialog;

        public WinZip360(string[] args)
        {
            this.sourcePath = args[1].TrimEnd('\\', '/');
            this.InitializeComponent();
            this.txtDir.Text = Path.GetDirectoryName(this.sourcePath);
            this.ShowFiles();
        }

        /// <summary>
        /// 显示暂存的文件；用户没有改过压缩包名时，按暂存数量更新默认名（一项为其文件名，多项为所在文件夹名）。
        /// </summary>
        private void ShowFiles()
        {
            string[] items = Directory.GetFileSystemEntries(this.tempPath);
            string names = "";
            foreach (string item in items)
            {
                names += Path.GetFileName(item) + ",";
            }
            this.lblFiles.Text = names.TrimEnd(',');
            if (this.txtName.Text == this.defaultName)
            {
                DirectoryInfo parentDir = new DirectoryInfo(this.sourcePath).Parent;
                this.defaultName = items.Length > 1 && parentDir != null ? parentDir.Name : Path.GetFileNameWithoutExtension(this.sourcePath);
                this.txtName.Text = this.defaultName;
            }
        }

        private void WinZip360_Activated(object sender, EventArgs e)
        {
            this.ShowFiles();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDir.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.ShowFiles();
            if (!ZipCommon.CheckTrial(this))
            {
                return;
            }
            string dest = this.txtDir.Text + "\\" + this.txtName.Text;
            while (File.Exists(dest + ".zip"))
            {
                dest = dest + "_" + (DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);
            }
            dest = dest + ".zip";
            string argu = string.Format(" -tZip a {0} {1}* {2}", "\"" + dest + "\"", "\"" + this.tempPath + "\"", this.rdoMax.Checked ? "-mx9" : "-mx5");
            if (this.txtPwd.Text != "")
            {
                argu += " \"-p" + this.txtPwd.Text + "\"";
            }
            this.lblState.Text = "正在压缩";
            this.Refresh();
            int exitCode = ZipCommon.Run7z(argu);
            ZipCommon.UseTrial();
            this.archivePath = dest;
            this.lblState.Text = exitCode == 0 ? "压缩完成" : "压缩失败";
            this.lkOpen.Visible = exitCode == 0;
        }

        private void lkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", "/select,\"" + this.archivePath + "\"");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblFiles = new Label();
            this.label2 = new Label();
            this.txtName = new TextBox();
            this.label3 = new Label();
            this.txtDir = new TextBox();
            this.btnBrowse = new Button();
            this.label4 = new Label();
            this.rdoNormal = new RadioButton();
            this.rdoMax = new RadioButton();
            this.label5 = new Label();
            this.txtPwd = new TextBox();
            this.btnStart = new Button();
            this.lblState = new Label();
            this.lkOpen = new LinkLabel();
            this.folderBrowserDialog = new FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new Point(15, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(75, 20);
            this.label1.Text = "待压缩：";
            // 
            // lblFiles
            // 
            this.lblFiles.AutoEllipsis = true;
            this.lblFiles.Location = new Point(90, 18);
            this.lblFiles.Name = "lblFiles";
            this.lblFiles.Size = new Size(400, 36);
            // 
            // label2
            // 
            this.label2.Location = new Point(15, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 20);
            this.label2.Text = "压缩包名：";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(90, 62);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(300, 21);
            // 
            // label3
            // 
            this.label3.Location = new Point(15, 100);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 20);
            this.label3.Text = "保存到：";
            // 
            // txtDir
            // 
            this.txtDir.Location = new Point(90, 97);
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new Size(300, 21);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(400, 95);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(80, 25);
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label4
            // 
            this.label4.Location = new Point(15, 135);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 20);
            this.label4.Text = "压缩强度：";
            // 
            // rdoNormal
            // 
            this.rdoNormal.Checked = true;
            this.rdoNormal.Location = new Point(90, 132);
            this.rdoNormal.Name = "rdoNormal";
            this.rdoNormal.Size = new Size(80, 24);
            this.rdoNormal.Text = "标准";
            // 
            // rdoMax
            // 
            this.rdoMax.Location = new Point(180, 132);
            this.rdoMax.Name = "rdoMax";
            this.rdoMax.Size = new Size(80, 24);
            this.rdoMax.Text = "最大";
            // 
            // label5
            // 
            this.label5.Location = new Point(15, 170);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 20);
            this.label5.Text = "压缩密码：";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new Point(90, 167);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new Size(200, 21);
            // 
            // btnStart
            // 
            this.btnStart.Location = new Point(90, 210);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(120, 32);
            this.btnStart.Text = "开始压缩";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // lblState
            // 
            this.lblState.Location = new Point(225, 218);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(100, 20);
            this.lblState.Text = "无";
            // 
            // lkOpen
            // 
            this.lkOpen.Location = new Point(330, 218);
            this.lkOpen.Name = "lkOpen";
            this.lkOpen.Size = new Size(100, 20);
            this.lkOpen.Text = "打开文件夹";
            this.lkOpen.Visible = false;
            this.lkOpen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkOpen_LinkClicked);
            // 
            // WinZip360
            // 
            this.AcceptButton = this.btnStart;
            this.ClientSize = new Size(505, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblFiles);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtDir);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.rdoNormal);
            this.Controls.Add(this.rdoMax);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lkOpen);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "WinZip360";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "添加到压缩文件";
            this.Activated += new EventHandler(this.WinZip360_Activated);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
