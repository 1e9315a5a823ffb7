/*
 * Opens one archive given on the command line. The user picks the archive's own folder or a
 * browsed folder and may enter a password. Start checks the trial and builds an argument string
 * for ZipCommon.Run7z, which returns an exit code. It then records one trial use and shows the
 * result. On success it also shows a link that opens the target folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LANRONOR;

namespace WinCompress360
{
    /// <summary>
    /// 右键“解压文件”打开的解压窗口。
    /// </summary>
    public class DepZip360 : Form
    {
        private readonly string archive;
        private string targetPath = "";
        private Label label1;
        private Label lblArchive;
        private Label label2;
        private RadioButton rdbBeside;
        private RadioButton rdbCustom;
        private TextBox txtDir;
        private Button btnBrowse;
        private Label label3;
        private TextBox txtPwd;
        private Button btnStart;
        private Label lblState;
        private LinkLabel lkOpen;
        private FolderBrowserDialog folderBrowserDialog;

        public DepZip360(string[] args)
        {
            // The archive path is the second argument. With fewer than two arguments this throws
            // before the form is built.
            this.archive = args[1];
            this.InitializeComponent();
            this.lblArchive.Text = this.archive;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            this.rdbCustom.Checked = true;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.txtDir.Text = this.folderBrowserDialog.SelectedPath;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            if (!ZipCommon.CheckTrial(this))
            {
                return;
            }
            // txtDir is read-only and filled only by the browse dialog, so an empty value falls
            // back to the archive's folder.
            string folder = this.rdbCustom.Checked && this.txtDir.Text != "" ? this.txtDir.Text : Path.GetDirectoryName(this.archive);
            string target = folder + "\\" + Path.GetFileNameWithoutExtension(this.archive);
            while (Directory.Exists(target))
            {
                // The suffix is a sum, not a timestamp. At 14:05:30.250 it is 14+5+30+250=299,
                // giving "name_299". If that folder exists too, another suffix is appended to it.
                target = target + "_" + (DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond);
            }
            string pass = $" x {"\"" + this.archive + "\""} -o{"\"" + target + "\""} -aoa";
            if (this.txtPwd.Text != "")
            {
                // Quotes are stripped because one inside the password would close the quoted
                // argument early.
                pass += $" -p{"\"" + this.txtPwd.Text.Replace("\"", "") + "\""}";
            }
            this.lblState.Text = "正在解压";
            // This repaints now, because Run7z blocks the handler until it returns.
            this.Refresh();
            int exitCode = ZipCommon.Run7z(pass);
            // A use is recorded whatever the exit code.
            ZipCommon.UseTrial();
            this.targetPath = target;
            this.lblState.Text = exitCode == 0 ? "解压完成" : "解压失败，请检查密码";
            this.lkOpen.Visible = exitCode == 0;
        }

        private void lkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("explorer.exe", "\"" + this.targetPath + "\"");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.lblArchive = new Label();
            this.label2 = new Label();
            this.rdbBeside = new RadioButton();
            this.rdbCustom = new RadioButton();
            this.txtDir = new TextBox();
            this.btnBrowse = new Button();
            this.label3 = new Label();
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
            this.label1.Text = "压缩包：";
            // 
            // lblArchive
            // 
            this.lblArchive.AutoEllipsis = true;
            this.lblArchive.Location = new Point(90, 18);
            this.lblArchive.Name = "lblArchive";
            this.lblArchive.Size = new Size(400, 20);
            // 
            // label2
            // 
            this.label2.Location = new Point(15, 55);
            this.label2.Name = "label2";
            this.label2.Size = new Size(75, 20);
            this.label2.Text = "解压到：";
            // 
            // rdbBeside
            // 
            this.rdbBeside.Checked = true;
            this.rdbBeside.Location = new Point(90, 52);
            this.rdbBeside.Name = "rdbBeside";
            this.rdbBeside.Size = new Size(150, 24);
            this.rdbBeside.Text = "压缩包所在文件夹";
            // 
            // rdbCustom
            // 
            this.rdbCustom.Location = new Point(250, 52);
            this.rdbCustom.Name = "rdbCustom";
            this.rdbCustom.Size = new Size(120, 24);
            this.rdbCustom.Text = "自定义文件夹";
            // 
            // txtDir
            // 
            this.txtDir.Location = new Point(90, 85);
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new Size(300, 21);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new Point(400, 83);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(80, 25);
            this.btnBrowse.Text = "浏览";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // label3
            // 
            this.label3.Location = new Point(15, 125);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 20);
            this.label3.Text = "解压密码：";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new Point(90, 122);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new Size(200, 21);
            // 
            // btnStart
            // 
            this.btnStart.Location = new Point(90, 165);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(120, 32);
            this.btnStart.Text = "开始解压";
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // lblState
            // 
            this.lblState.Location = new Point(225, 173);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(160, 20);
            this.lblState.Text = "无";
            // 
            // lkOpen
            // 
            this.lkOpen.Location = new Point(390, 173);
            this.lkOpen.Name = "lkOpen";
            this.lkOpen.Size = new Size(100, 20);
            this.lkOpen.Text = "打开文件夹";
            this.lkOpen.Visible = false;
            this.lkOpen.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lkOpen_LinkClicked);
            // 
            // DepZip360
            // 
            this.AcceptButton = this.btnStart;
            this.ClientSize = new Size(505, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblArchive);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rdbBeside);
            this.Controls.Add(this.rdbCustom);
            this.Controls.Add(this.txtDir);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.lkOpen);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DepZip360";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "解压文件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
