namespace LANRONOR
{
    partial class MainInfo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainInfo));
            this.pl_main = new System.Windows.Forms.Panel();
            this.pl_view = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVIPText = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbVIP = new System.Windows.Forms.PictureBox();
            this.lblState = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblID = new System.Windows.Forms.Label();
            this.lblviptxt = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pbIMG = new System.Windows.Forms.PictureBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pbBuy = new System.Windows.Forms.PictureBox();
            this.ucVideo = new ucViewButton();
            this.ucFile = new ucViewButton();
            this.ucMusic = new ucViewButton();
            this.ucFile2PDF = new ucViewButton();
            this.ucIMG = new ucViewButton();
            this.ucPDF = new ucViewButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblVer = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnUmlLogin = new ucPicNavigationBar();
            this.btnBuy = new ucPicNavigationBar();
            this.btnActivate = new ucPicNavigationBar();
            this.pbClosed = new System.Windows.Forms.PictureBox();
            this.pbMini = new System.Windows.Forms.PictureBox();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.pl_main.SuspendLayout();
            this.pl_view.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVIP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIMG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuy)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMini)).BeginInit();
            this.SuspendLayout();
            // 
            // pl_main
            // 
            this.pl_main.BackColor = System.Drawing.Color.White;
            this.pl_main.Controls.Add(this.pl_view);
            this.pl_main.Controls.Add(this.ucVideo);
            this.pl_main.Controls.Add(this.ucFile);
            this.pl_main.Controls.Add(this.ucMusic);
            this.pl_main.Controls.Add(this.ucFile2PDF);
            this.pl_main.Controls.Add(this.ucIMG);
            this.pl_main.Controls.Add(this.ucPDF);
            resources.ApplyResources(this.pl_main, "pl_main");
            this.pl_main.Name = "pl_main";
            // 
            // pl_view
            // 
            this.pl_view.Controls.Add(this.label4);
            this.pl_view.Controls.Add(this.label3);
            this.pl_view.Controls.Add(this.lblVIPText);
            this.pl_view.Controls.Add(this.label28);
            this.pl_view.Controls.Add(this.label26);
            this.pl_view.Controls.Add(this.label23);
            this.pl_view.Controls.Add(this.label22);
            this.pl_view.Controls.Add(this.label9);
            this.pl_view.Controls.Add(this.panel4);
            this.pl_view.Controls.Add(this.linkLabel2);
            this.pl_view.Controls.Add(this.pbBuy);
            this.pl_view.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.pl_view, "pl_view");
            this.pl_view.Name = "pl_view";
            this.pl_view.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_view_Paint);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblVIPText
            // 
            resources.ApplyResources(this.lblVIPText, "lblVIPText");
            this.lblVIPText.ForeColor = System.Drawing.Color.Black;
            this.lblVIPText.Name = "lblVIPText";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(243)))), ((int)(((byte)(255)))));
            this.panel4.BackgroundImage = global::LANRONOR.Properties.Resources.vipbackgroudimg;
            this.panel4.Controls.Add(this.pbVIP);
            this.panel4.Controls.Add(this.lblState);
            this.panel4.Controls.Add(this.linkLabel1);
            this.panel4.Controls.Add(this.lblID);
            this.panel4.Controls.Add(this.lblviptxt);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.lblName);
            this.panel4.Controls.Add(this.pbIMG);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // pbVIP
            // 
            this.pbVIP.BackColor = System.Drawing.Color.Transparent;
            this.pbVIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVIP.Image = global::LANRONOR.Properties.Resources.zuanshi;
            resources.ApplyResources(this.pbVIP, "pbVIP");
            this.pbVIP.Name = "pbVIP";
            this.pbVIP.TabStop = false;
            this.pbVIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseClick);
            // 
            // lblState
            // 
            resources.ApplyResources(this.lblState, "lblState");
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.ForeColor = System.Drawing.Color.DarkGray;
            this.lblState.Name = "lblState";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel1_MouseClick);
            // 
            // lblID
            // 
            resources.ApplyResources(this.lblID, "lblID");
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.ForeColor = System.Drawing.Color.DarkGray;
            this.lblID.Name = "lblID";
            // 
            // lblviptxt
            // 
            resources.ApplyResources(this.lblviptxt, "lblviptxt");
            this.lblviptxt.BackColor = System.Drawing.Color.Transparent;
            this.lblviptxt.ForeColor = System.Drawing.Color.DarkGray;
            this.lblviptxt.Name = "lblviptxt";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.Color.DarkGray;
            this.label25.Name = "label25";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.ForeColor = System.Drawing.Color.Black;
            this.lblName.Name = "lblName";
            // 
            // pbIMG
            // 
            this.pbIMG.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbIMG, "pbIMG");
            this.pbIMG.Name = "pbIMG";
            this.pbIMG.TabStop = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.ActiveLinkColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.linkLabel2, "linkLabel2");
            this.linkLabel2.ForeColor = System.Drawing.Color.Black;
            this.linkLabel2.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel2.LinkColor = System.Drawing.Color.DimGray;
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.TabStop = true;
            this.linkLabel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel2_MouseClick);
            // 
            // pbBuy
            // 
            this.pbBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.pbBuy, "pbBuy");
            this.pbBuy.Name = "pbBuy";
            this.pbBuy.TabStop = false;
            this.pbBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbBuy_MouseClick);
            // 
            // ucVideo
            // 
            this.ucVideo.BackColor = System.Drawing.Color.White;
            this.ucVideo.ButtonImage = ((System.Drawing.Image)(resources.GetObject("ucVideo.ButtonImage")));
            this.ucVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucVideo, "ucVideo");
            this.ucVideo.Name = "ucVideo";
            this.ucVideo.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucVideo.TitleForeColor = System.Drawing.Color.Black;
            this.ucVideo.TitleText = "视频格式转换";
            this.ucVideo.TxtText = "支持视频格式转换，视频转音频";
            this.ucVideo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucVideo_MouseClick);
            this.ucVideo.MouseEnter += new System.EventHandler(this.ucVideo_MouseEnter);
            this.ucVideo.MouseLeave += new System.EventHandler(this.ucVideo_MouseLeave);
            // 
            // ucFile
            // 
            this.ucFile.BackColor = System.Drawing.Color.White;
            this.ucFile.ButtonImage = global::LANRONOR.Properties.Resources.yasuo;
            this.ucFile.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucFile, "ucFile");
            this.ucFile.Name = "ucFile";
            this.ucFile.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucFile.TitleForeColor = System.Drawing.Color.Black;
            this.ucFile.TitleText = "文件大小压缩";
            this.ucFile.TxtText = "支持图片,PDF,Word,PPT文件压缩";
            this.ucFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucFile_MouseClick);
            this.ucFile.MouseEnter += new System.EventHandler(this.ucFile_MouseEnter);
            this.ucFile.MouseLeave += new System.EventHandler(this.ucFile_MouseLeave);
            // 
            // ucMusic
            // 
            this.ucMusic.BackColor = System.Drawing.Color.White;
            this.ucMusic.ButtonImage = global::LANRONOR.Properties.Resources.yinpin;
            this.ucMusic.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucMusic, "ucMusic");
            this.ucMusic.Name = "ucMusic";
            this.ucMusic.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucMusic.TitleForeColor = System.Drawing.Color.Black;
            this.ucMusic.TitleText = "音频格式转换";
            this.ucMusic.TxtText = "支持多种主流的音频格式转换";
            this.ucMusic.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMusic_MouseClick);
            this.ucMusic.MouseEnter += new System.EventHandler(this.ucMusic_MouseEnter);
            this.ucMusic.MouseLeave += new System.EventHandler(this.ucMusic_MouseLeave);
            // 
            // ucFile2PDF
            // 
            this.ucFile2PDF.BackColor = System.Drawing.Color.White;
            this.ucFile2PDF.ButtonImage = global::LANRONOR.Properties.Resources.file;
            this.ucFile2PDF.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucFile2PDF, "ucFile2PDF");
            this.ucFile2PDF.Name = "ucFile2PDF";
            this.ucFile2PDF.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucFile2PDF.TitleForeColor = System.Drawing.Color.Black;
            this.ucFile2PDF.TitleText = "文件转PDF";
            this.ucFile2PDF.TxtText = "支持Word,Excel,PPT转PDF";
            this.ucFile2PDF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucFile2PDF_MouseClick);
            this.ucFile2PDF.MouseEnter += new System.EventHandler(this.ucFile2PDF_MouseEnter);
            this.ucFile2PDF.MouseLeave += new System.EventHandler(this.ucFile2PDF_MouseLeave);
            // 
            // ucIMG
            // 
            this.ucIMG.BackColor = System.Drawing.Color.White;
            this.ucIMG.ButtonImage = global::LANRONOR.Properties.Resources.img;
            this.ucIMG.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucIMG, "ucIMG");
            this.ucIMG.Name = "ucIMG";
            this.ucIMG.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucIMG.TitleForeColor = System.Drawing.Color.Black;
            this.ucIMG.TitleText = "图片格式转换";
            this.ucIMG.TxtText = "支持多种图片格式PNG,JPG等";
            this.ucIMG.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucIMG_MouseClick);
            this.ucIMG.MouseEnter += new System.EventHandler(this.ucIMG_MouseEnter);
            this.ucIMG.MouseLeave += new System.EventHandler(this.ucIMG_MouseLeave);
            // 
            // ucPDF
            // 
            this.ucPDF.BackColor = System.Drawing.Color.White;
            this.ucPDF.ButtonImage = global::LANRONOR.Properties.Resources.pdf;
            this.ucPDF.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.ucPDF, "ucPDF");
            this.ucPDF.Name = "ucPDF";
            this.ucPDF.TextForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(167)))), ((int)(((byte)(167)))));
            this.ucPDF.TitleForeColor = System.Drawing.Color.Black;
            this.ucPDF.TitleText = "PDF转文件";
            this.ucPDF.TxtText = "支持PDF转Word,Excel,PPT等";
            this.ucPDF.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucPDF_MouseClick);
            this.ucPDF.MouseEnter += new System.EventHandler(this.ucPDF_MouseEnter);
            this.ucPDF.MouseLeave += new System.EventHandler(this.ucPDF_MouseLeave);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BackgroundImage = global::LANRONOR.Properties.Resources.topbg_02;
            this.panel2.Controls.Add(this.lblVer);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label27);
            this.panel2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lblVer
            // 
            resources.ApplyResources(this.lblVer, "lblVer");
            this.lblVer.BackColor = System.Drawing.Color.Transparent;
            this.lblVer.Name = "lblVer";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Cursor = System.Windows.Forms.Cursors.Default;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(162)))), ((int)(((byte)(227)))));
            this.label27.Name = "label27";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::LANRONOR.Properties.Resources.topbg_02;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.btnUmlLogin);
            this.panel1.Controls.Add(this.btnBuy);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.pbClosed);
            this.panel1.Controls.Add(this.pbMini);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LANRONOR.Properties.Resources.logo32;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(150)))), ((int)(((byte)(150)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // btnUmlLogin
            // 
            this.btnUmlLogin.BackColor = System.Drawing.Color.Transparent;
            this.btnUmlLogin.ButtonImage = global::LANRONOR.Properties.Resources.register;
            this.btnUmlLogin.ButtonText = "会员";
            this.btnUmlLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUmlLogin.FromType = 0;
            resources.ApplyResources(this.btnUmlLogin, "btnUmlLogin");
            this.btnUmlLogin.Name = "btnUmlLogin";
            this.btnUmlLogin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUmlLogin_MouseClick);
            this.btnUmlLogin.MouseEnter += new System.EventHandler(this.btnUmlLogin_MouseEnter);
            this.btnUmlLogin.MouseLeave += new System.EventHandler(this.btnUmlLogin_MouseLeave);
            // 
            // btnBuy
            // 
            this.btnBuy.BackColor = System.Drawing.Color.Transparent;
            this.btnBuy.ButtonImage = global::LANRONOR.Properties.Resources.vip1;
            this.btnBuy.ButtonText = "开通VIP";
            this.btnBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuy.FromType = 0;
            resources.ApplyResources(this.btnBuy, "btnBuy");
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseClick);
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.Color.Transparent;
            this.btnActivate.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnActivate.ButtonImage")));
            this.btnActivate.ButtonText = "登录";
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.FromType = 0;
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnActivate_MouseClick);
            this.btnActivate.MouseEnter += new System.EventHandler(this.btnActivate_MouseEnter);
            this.btnActivate.MouseLeave += new System.EventHandler(this.btnActivate_MouseLeave);
            // 
            // pbClosed
            // 
            this.pbClosed.BackColor = System.Drawing.Color.Transparent;
            this.pbClosed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClosed.Image = global::LANRONOR.Properties.Resources.close;
            resources.ApplyResources(this.pbClosed, "pbClosed");
            this.pbClosed.Name = "pbClosed";
            this.pbClosed.TabStop = false;
            this.pbClosed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClosed_MouseClick);
            // 
            // pbMini
            // 
            this.pbMini.BackColor = System.Drawing.Color.Transparent;
            this.pbMini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMini.Image = global::LANRONOR.Properties.Resources.small;
            resources.ApplyResources(this.pbMini, "pbMini");
            this.pbMini.Name = "pbMini";
            this.pbMini.TabStop = false;
            this.pbMini.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbMini_MouseClick);
            // 
            // notifyIcon
            // 
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // MainInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pl_main);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainInfo_FormClosing);
            this.Load += new System.EventHandler(this.MainInfo_Load);
            this.SizeChanged += new System.EventHandler(this.MainInfo_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MainInfo_Paint);
            this.pl_main.ResumeLayout(false);
            this.pl_view.ResumeLayout(false);
            this.pl_view.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbVIP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbIMG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBuy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMini)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitle;
        public ucPicNavigationBar btnUmlLogin;
        public ucPicNavigationBar btnBuy;
        public ucPicNavigationBar btnActivate;
        private System.Windows.Forms.PictureBox pbClosed;
        private System.Windows.Forms.PictureBox pbMini;
        private ucViewButton ucVideo;
        private ucViewButton ucMusic;
        private ucViewButton ucIMG;
        private ucViewButton ucFile;
        private ucViewButton ucFile2PDF;
        private ucViewButton ucPDF;
        private System.Windows.Forms.Panel pl_main;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        public System.Windows.Forms.PictureBox pbBuy;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox pbVIP;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.Label lblviptxt;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox pbIMG;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lblVIPText;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel pl_view;
    }
}
