namespace LANRONOR
{
    partial class HomeInfo
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnActivate = new ucPicNavigationBar();
            this.btnUmlLogin = new ucPicNavigationBar();
            this.btnBuy = new ucPicNavigationBar();
            this.pbMini = new System.Windows.Forms.PictureBox();
            this.pbClosed = new System.Windows.Forms.PictureBox();
            this.plNavigation = new System.Windows.Forms.Panel();
            this.upbWord = new ucPicButton();
            this.upbVideo = new ucPicButton();
            this.upbImage = new ucPicButton();
            this.upbPPT = new ucPicButton();
            this.upbPDF = new ucPicButton();
            this.ucDeCom = new ucPicButton();
            this.upbZip = new ucPicButton();
            this.ucLANRONOR = new ucProductButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.ucVieo360 = new ucProductButton();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.lklGW = new System.Windows.Forms.LinkLabel();
            this.label27 = new System.Windows.Forms.Label();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.lblVer = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lable1 = new System.Windows.Forms.Label();
            this.lblTxt = new System.Windows.Forms.Label();
            this.btnAddFile = new ucPicButtonBar();
            this.btnAddFolder = new ucPicButtonBar();
            this.btnClear = new ucPicClearBar();
            this.listViewPlus1 = new ListControls.ListViewPlus();
            this.label30 = new System.Windows.Forms.Label();
            this.plSet = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.rdbOriginalfolder = new System.Windows.Forms.RadioButton();
            this.rdbCustomize = new System.Windows.Forms.RadioButton();
            this.lblOutText = new System.Windows.Forms.Label();
            this.txtPath = new ucAddress();
            this.btnBrowse = new System.Windows.Forms.PictureBox();
            this.plimg = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.rbFormat1 = new System.Windows.Forms.RadioButton();
            this.rbFormat2 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.lblVue = new System.Windows.Forms.Label();
            this.plimg_vip = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txtProportion = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.pl_pdfvip = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lbtVIP = new System.Windows.Forms.LinkLabel();
            this.pbStart = new ucPicButtonBar();
            this.pl_view = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbIMG = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lblID = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lblviptxt = new System.Windows.Forms.Label();
            this.lblState = new System.Windows.Forms.Label();
            this.pbVIP = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblVIPText = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.pbBuy = new System.Windows.Forms.PictureBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.pl_yasuo_view = new System.Windows.Forms.Panel();
            this.pl_decom = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.ucJieYa = new ucMerge();
            this.ucJieyaClear = new ucPicClearBar();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblPackgeName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rdb1 = new System.Windows.Forms.RadioButton();
            this.rdb2 = new System.Windows.Forms.RadioButton();
            this.ucJieyaAddress = new ucAddress();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.txtJieYaPwd = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblPross = new System.Windows.Forms.Label();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.label16 = new System.Windows.Forms.Label();
            this.ucmOk = new ucMerge();
            this.pl_yasuo = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.ucMerge1 = new ucMerge();
            this.ucPicClearBar1 = new ucPicClearBar();
            this.label17 = new System.Windows.Forms.Label();
            this.lblYasuoFiles = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.ucYasuoURL = new ucAddress();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.ddlYauoSux = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.rdoYasuoA = new System.Windows.Forms.RadioButton();
            this.rdoYasuoB = new System.Windows.Forms.RadioButton();
            this.label36 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lkOpenYasuoURL = new System.Windows.Forms.LinkLabel();
            this.ucYasuo = new ucMerge();
            this.label34 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.plNavigation.SuspendLayout();
            this.panel2.SuspendLayout();
            this.plSet.SuspendLayout();
            this.plimg.SuspendLayout();
            this.plimg_vip.SuspendLayout();
            this.pl_pdfvip.SuspendLayout();
            this.pl_view.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pl_yasuo_view.SuspendLayout();
            this.pl_decom.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pl_yasuo.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pbClosed);
            this.panel1.Controls.Add(this.pbMini);
            this.panel1.Controls.Add(this.btnBuy);
            this.panel1.Controls.Add(this.btnUmlLogin);
            this.panel1.Controls.Add(this.btnActivate);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = global::LANRONOR.Properties.Resources.topbg_02;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(960, 40);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::LANRONOR.Properties.Resources.logo32;
            this.pictureBox1.Location = new System.Drawing.Point(8, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Location = new System.Drawing.Point(44, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(300, 20);
            this.lblTitle.Text = "Compress360";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTitle_MouseDown);
            // 
            // btnActivate
            // 
            this.btnActivate.ButtonImage = global::LANRONOR.Properties.Resources.register;
            this.btnActivate.ButtonText = "登录";
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.Location = new System.Drawing.Point(720, 4);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(90, 32);
            this.btnActivate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnActivate_MouseClick);
            this.btnActivate.MouseEnter += new System.EventHandler(this.btnActivate_MouseEnter);
            this.btnActivate.MouseLeave += new System.EventHandler(this.btnActivate_MouseLeave);
            // 
            // btnUmlLogin
            // 
            this.btnUmlLogin.ButtonImage = global::LANRONOR.Properties.Resources.register;
            this.btnUmlLogin.ButtonText = "会员";
            this.btnUmlLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUmlLogin.Location = new System.Drawing.Point(690, 4);
            this.btnUmlLogin.Name = "btnUmlLogin";
            this.btnUmlLogin.Size = new System.Drawing.Size(120, 32);
            this.btnUmlLogin.Visible = false;
            this.btnUmlLogin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnUmlLogin_MouseClick);
            this.btnUmlLogin.MouseEnter += new System.EventHandler(this.btnUmlLogin_MouseEnter);
            this.btnUmlLogin.MouseLeave += new System.EventHandler(this.btnUmlLogin_MouseLeave);
            // 
            // btnBuy
            // 
            this.btnBuy.ButtonImage = global::LANRONOR.Properties.Resources.vip1;
            this.btnBuy.ButtonText = "开通VIP";
            this.btnBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBuy.Location = new System.Drawing.Point(810, 4);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(80, 32);
            this.btnBuy.Visible = false;
            this.btnBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseClick);
            this.btnBuy.MouseEnter += new System.EventHandler(this.btnBuy_MouseEnter);
            this.btnBuy.MouseLeave += new System.EventHandler(this.btnBuy_MouseLeave);
            // 
            // pbMini
            // 
            this.pbMini.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMini.Image = global::LANRONOR.Properties.Resources.small;
            this.pbMini.Location = new System.Drawing.Point(900, 8);
            this.pbMini.Name = "pbMini";
            this.pbMini.Size = new System.Drawing.Size(24, 24);
            this.pbMini.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbMini_MouseClick);
            // 
            // pbClosed
            // 
            this.pbClosed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClosed.Image = global::LANRONOR.Properties.Resources.close;
            this.pbClosed.Location = new System.Drawing.Point(930, 8);
            this.pbClosed.Name = "pbClosed";
            this.pbClosed.Size = new System.Drawing.Size(24, 24);
            this.pbClosed.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pbClosed_MouseClick);
            // 
            // plNavigation
            // 
            this.plNavigation.Controls.Add(this.lblVer);
            this.plNavigation.Controls.Add(this.linkLabel4);
            this.plNavigation.Controls.Add(this.label27);
            this.plNavigation.Controls.Add(this.lklGW);
            this.plNavigation.Controls.Add(this.progressBar2);
            this.plNavigation.Controls.Add(this.ucVieo360);
            this.plNavigation.Controls.Add(this.progressBar1);
            this.plNavigation.Controls.Add(this.ucLANRONOR);
            this.plNavigation.Controls.Add(this.upbZip);
            this.plNavigation.Controls.Add(this.ucDeCom);
            this.plNavigation.Controls.Add(this.upbPDF);
            this.plNavigation.Controls.Add(this.upbPPT);
            this.plNavigation.Controls.Add(this.upbImage);
            this.plNavigation.Controls.Add(this.upbVideo);
            this.plNavigation.Controls.Add(this.upbWord);
            this.plNavigation.BackColor = System.Drawing.Color.FromArgb(245, 247, 250);
            this.plNavigation.Location = new System.Drawing.Point(0, 40);
            this.plNavigation.Name = "plNavigation";
            this.plNavigation.Size = new System.Drawing.Size(150, 600);
            // 
            // upbWord
            // 
            this.upbWord.Location = new System.Drawing.Point(10, 20);
            this.upbWord.Name = "upbWord";
            this.upbWord.Size = new System.Drawing.Size(130, 40);
            this.upbWord.Text = "Word压缩";
            this.upbWord.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // upbVideo
            // 
            this.upbVideo.Location = new System.Drawing.Point(10, 70);
            this.upbVideo.Name = "upbVideo";
            this.upbVideo.Size = new System.Drawing.Size(130, 40);
            this.upbVideo.Text = "视频压缩";
            this.upbVideo.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // upbImage
            // 
            this.upbImage.Location = new System.Drawing.Point(10, 120);
            this.upbImage.Name = "upbImage";
            this.upbImage.Size = new System.Drawing.Size(130, 40);
            this.upbImage.Text = "图片压缩";
            this.upbImage.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // upbPPT
            // 
            this.upbPPT.Location = new System.Drawing.Point(10, 170);
            this.upbPPT.Name = "upbPPT";
            this.upbPPT.Size = new System.Drawing.Size(130, 40);
            this.upbPPT.Text = "PPT压缩";
            this.upbPPT.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // upbPDF
            // 
            this.upbPDF.Location = new System.Drawing.Point(10, 220);
            this.upbPDF.Name = "upbPDF";
            this.upbPDF.Size = new System.Drawing.Size(130, 40);
            this.upbPDF.Text = "PDF压缩";
            this.upbPDF.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // ucDeCom
            // 
            this.ucDeCom.Location = new System.Drawing.Point(10, 270);
            this.ucDeCom.Name = "ucDeCom";
            this.ucDeCom.Size = new System.Drawing.Size(130, 40);
            this.ucDeCom.Text = "压缩文件";
            this.ucDeCom.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // upbZip
            // 
            this.upbZip.Location = new System.Drawing.Point(10, 320);
            this.upbZip.Name = "upbZip";
            this.upbZip.Size = new System.Drawing.Size(130, 40);
            this.upbZip.Text = "解压文件";
            this.upbZip.Click += new System.EventHandler(this.upbImage_Click);
            // 
            // ucLANRONOR
            // 
            this.ucLANRONOR.Location = new System.Drawing.Point(1, 420);
            this.ucLANRONOR.Name = "ucLANRONOR";
            this.ucLANRONOR.SText = "全方位PDF转换器";
            this.ucLANRONOR.Size = new System.Drawing.Size(148, 34);
            this.ucLANRONOR.Paint += new System.Windows.Forms.PaintEventHandler(this.ucLANRONOR_Paint);
            this.ucLANRONOR.MouseEnter += new System.EventHandler(this.ucLANRONOR_MouseEnter);
            this.ucLANRONOR.MouseLeave += new System.EventHandler(this.ucLANRONOR_MouseLeave);
            this.ucLANRONOR.MouseHover += new System.EventHandler(this.ucLANRONOR_MouseHover);
            this.ucLANRONOR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucLANRONOR_MouseClick_2);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(10, 430);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(130, 14);
            this.progressBar1.Visible = false;
            // 
            // ucVieo360
            // 
            this.ucVieo360.Location = new System.Drawing.Point(1, 460);
            this.ucVieo360.Name = "ucVieo360";
            this.ucVieo360.SText = "全方位视频转换器";
            this.ucVieo360.Size = new System.Drawing.Size(148, 34);
            this.ucVieo360.Paint += new System.Windows.Forms.PaintEventHandler(this.ucHuifu360_Paint);
            this.ucVieo360.MouseEnter += new System.EventHandler(this.ucHuifu360_MouseEnter);
            this.ucVieo360.MouseLeave += new System.EventHandler(this.ucHuifu360_MouseLeave);
            this.ucVieo360.MouseHover += new System.EventHandler(this.ucHuifu360_MouseHover);
            this.ucVieo360.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMerge2_MouseClick);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(10, 470);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(130, 14);
            this.progressBar2.Visible = false;
            // 
            // lklGW
            // 
            this.lklGW.Location = new System.Drawing.Point(10, 510);
            this.lklGW.Name = "lklGW";
            this.lklGW.Size = new System.Drawing.Size(70, 20);
            this.lklGW.Text = "意见建议";
            this.lklGW.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lklGW_MouseClick);
            // 
            // label27
            // 
            this.label27.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label27.ForeColor = System.Drawing.Color.FromArgb(47, 162, 227);
            this.label27.Location = new System.Drawing.Point(80, 510);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 20);
            this.label27.Text = "联系客服";
            this.label27.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label27_MouseClick);
            // 
            // linkLabel4
            // 
            this.linkLabel4.Location = new System.Drawing.Point(10, 535);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(130, 20);
            this.linkLabel4.Text = "使用帮助";
            // 
            // lblVer
            // 
            this.lblVer.Location = new System.Drawing.Point(10, 565);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(130, 20);
            this.lblVer.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnClear);
            this.panel2.Controls.Add(this.btnAddFolder);
            this.panel2.Controls.Add(this.btnAddFile);
            this.panel2.Controls.Add(this.lblTxt);
            this.panel2.Controls.Add(this.lable1);
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(150, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(810, 60);
            // 
            // lable1
            // 
            this.lable1.Location = new System.Drawing.Point(10, 22);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(80, 20);
            this.lable1.Text = "当前功能：";
            // 
            // lblTxt
            // 
            this.lblTxt.Location = new System.Drawing.Point(90, 22);
            this.lblTxt.Name = "lblTxt";
            this.lblTxt.Size = new System.Drawing.Size(360, 20);
            this.lblTxt.Text = "";
            // 
            // btnAddFile
            // 
            this.btnAddFile.BackgroundImage = global::LANRONOR.Properties.Resources.addFile;
            this.btnAddFile.Location = new System.Drawing.Point(460, 12);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(100, 36);
            this.btnAddFile.Text = "添加文件";
            this.btnAddFile.MouseEnter += new System.EventHandler(this.btnAddFile_MouseEnter);
            this.btnAddFile.MouseLeave += new System.EventHandler(this.btnAddFile_MouseLeave);
            // 
            // btnAddFolder
            // 
            this.btnAddFolder.BackgroundImage = global::LANRONOR.Properties.Resources.addFolder;
            this.btnAddFolder.Location = new System.Drawing.Point(570, 12);
            this.btnAddFolder.Name = "btnAddFolder";
            this.btnAddFolder.Size = new System.Drawing.Size(100, 36);
            this.btnAddFolder.Text = "添加文件夹";
            this.btnAddFolder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnAddFolder_MouseClick);
            this.btnAddFolder.MouseEnter += new System.EventHandler(this.btnAddFolder_MouseEnter);
            this.btnAddFolder.MouseLeave += new System.EventHandler(this.btnAddFolder_MouseLeave);
            // 
            // btnClear
            // 
            this.btnClear.ButtonImage = global::LANRONOR.Properties.Resources.qingkong;
            this.btnClear.Location = new System.Drawing.Point(690, 17);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 26);
            this.btnClear.Text = "清空列表";
            this.btnClear.MouseEnter += new System.EventHandler(this.btnClear_MouseEnter);
            this.btnClear.MouseLeave += new System.EventHandler(this.btnClear_MouseLeave);
            // 
            // listViewPlus1
            // 
            this.listViewPlus1.AllowDrop = true;
            this.listViewPlus1.BackgroundImage = global::LANRONOR.Properties.Resources.beijing;
            this.listViewPlus1.Location = new System.Drawing.Point(150, 100);
            this.listViewPlus1.Name = "listViewPlus1";
            this.listViewPlus1.Size = new System.Drawing.Size(810, 340);
            this.listViewPlus1.View = System.Windows.Forms.View.List;
            this.listViewPlus1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listViewPlus1_MouseMove);
            this.listViewPlus1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewPlus1_MouseUp);
            this.listViewPlus1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewPlus1_DragDrop);
            this.listViewPlus1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewPlus1_DragEnter);
            this.listViewPlus1.DragLeave += new System.EventHandler(this.listViewPlus1_DragLeave);
            this.listViewPlus1.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.listViewPlus1_ItemSelectionChanged);
            this.listViewPlus1.OnDeleteButtonClicked += new ListControls.ItemButtonClickedHandler(this.listViewPlus1_OnDeleteButtonClicked);
            this.listViewPlus1.OnOpenFileButtonClicked += new ListControls.ItemButtonClickedHandler(this.listViewPlus1_OnOpenFileButtonClicked);
            this.listViewPlus1.OnOpenDirectoryButtonClicked += new ListControls.ItemButtonClickedHandler(this.listViewPlus1_OnOpenDirectoryButtonClicked);
            this.listViewPlus1.OnStatusButtonClicked += new ListControls.StatusButtonClickedHandler(this.listViewPlus1_OnStatusButtonClicked);
            // 
            // label30
            // 
            this.label30.ForeColor = System.Drawing.Color.Gray;
            this.label30.Location = new System.Drawing.Point(160, 445);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(600, 20);
            this.label30.Text = "点击空白列表添加文件，或把文件拖到列表中";
            // 
            // plSet
            // 
            this.plSet.Controls.Add(this.btnBrowse);
            this.plSet.Controls.Add(this.txtPath);
            this.plSet.Controls.Add(this.lblOutText);
            this.plSet.Controls.Add(this.rdbCustomize);
            this.plSet.Controls.Add(this.rdbOriginalfolder);
            this.plSet.Controls.Add(this.label3);
            this.plSet.Enabled = false;
            this.plSet.Location = new System.Drawing.Point(150, 470);
            this.plSet.Name = "plSet";
            this.plSet.Size = new System.Drawing.Size(480, 80);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "输出目录：";
            // 
            // rdbOriginalfolder
            // 
            this.rdbOriginalfolder.Checked = true;
            this.rdbOriginalfolder.Location = new System.Drawing.Point(90, 8);
            this.rdbOriginalfolder.Name = "rdbOriginalfolder";
            this.rdbOriginalfolder.Size = new System.Drawing.Size(90, 24);
            this.rdbOriginalfolder.Text = "原文件夹";
            this.rdbOriginalfolder.Click += new System.EventHandler(this.rdbOriginalfolder_Click);
            // 
            // rdbCustomize
            // 
            this.rdbCustomize.Location = new System.Drawing.Point(190, 8);
            this.rdbCustomize.Name = "rdbCustomize";
            this.rdbCustomize.Size = new System.Drawing.Size(80, 24);
            this.rdbCustomize.Text = "自定义";
            this.rdbCustomize.Click += new System.EventHandler(this.rdbCustomize_Click);
            // 
            // lblOutText
            // 
            this.lblOutText.ForeColor = System.Drawing.Color.Gray;
            this.lblOutText.Location = new System.Drawing.Point(280, 10);
            this.lblOutText.Name = "lblOutText";
            this.lblOutText.Size = new System.Drawing.Size(190, 20);
            this.lblOutText.Text = "（会员可用）";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(10, 40);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(380, 30);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBrowse.Location = new System.Drawing.Point(395, 43);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(24, 24);
            // 
            // plimg
            // 
            this.plimg.Controls.Add(this.lblVue);
            this.plimg.Controls.Add(this.trackBar1);
            this.plimg.Controls.Add(this.label6);
            this.plimg.Controls.Add(this.rbFormat2);
            this.plimg.Controls.Add(this.rbFormat1);
            this.plimg.Controls.Add(this.label8);
            this.plimg.Location = new System.Drawing.Point(150, 555);
            this.plimg.Name = "plimg";
            this.plimg.Size = new System.Drawing.Size(480, 40);
            this.plimg.Visible = false;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 20);
            this.label8.Text = "输出格式：";
            // 
            // rbFormat1
            // 
            this.rbFormat1.Location = new System.Drawing.Point(90, 8);
            this.rbFormat1.Name = "rbFormat1";
            this.rbFormat1.Size = new System.Drawing.Size(80, 24);
            this.rbFormat1.Text = "原格式";
            this.rbFormat1.Click += new System.EventHandler(this.rdbType1_Click);
            // 
            // rbFormat2
            // 
            this.rbFormat2.Checked = true;
            this.rbFormat2.Location = new System.Drawing.Point(180, 8);
            this.rbFormat2.Name = "rbFormat2";
            this.rbFormat2.Size = new System.Drawing.Size(100, 24);
            this.rbFormat2.Text = "JPG格式";
            this.rbFormat2.Click += new System.EventHandler(this.rdbType2_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(290, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 20);
            this.label6.Text = "质量：";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(335, 4);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(110, 30);
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Value = 80;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // lblVue
            // 
            this.lblVue.Location = new System.Drawing.Point(448, 10);
            this.lblVue.Name = "lblVue";
            this.lblVue.Size = new System.Drawing.Size(30, 20);
            this.lblVue.Text = "80";
            // 
            // plimg_vip
            // 
            this.plimg_vip.Controls.Add(this.txtHeight);
            this.plimg_vip.Controls.Add(this.label14);
            this.plimg_vip.Controls.Add(this.txtWidth);
            this.plimg_vip.Controls.Add(this.label15);
            this.plimg_vip.Controls.Add(this.label13);
            this.plimg_vip.Controls.Add(this.txtProportion);
            this.plimg_vip.Controls.Add(this.label11);
            this.plimg_vip.Enabled = false;
            this.plimg_vip.Location = new System.Drawing.Point(150, 598);
            this.plimg_vip.Name = "plimg_vip";
            this.plimg_vip.Size = new System.Drawing.Size(480, 36);
            this.plimg_vip.Visible = false;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 20);
            this.label11.Text = "按比例：";
            // 
            // txtProportion
            // 
            this.txtProportion.Location = new System.Drawing.Point(70, 6);
            this.txtProportion.Name = "txtProportion";
            this.txtProportion.Size = new System.Drawing.Size(50, 21);
            this.txtProportion.TextChanged += new System.EventHandler(this.txtProportion_TextChanged);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(122, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(20, 20);
            this.label13.Text = "%";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(150, 8);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 20);
            this.label15.Text = "宽：";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(180, 6);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(60, 21);
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(250, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(30, 20);
            this.label14.Text = "高：";
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(280, 6);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(60, 21);
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            // 
            // pl_pdfvip
            // 
            this.pl_pdfvip.Controls.Add(this.lbtVIP);
            this.pl_pdfvip.Controls.Add(this.label2);
            this.pl_pdfvip.Location = new System.Drawing.Point(640, 470);
            this.pl_pdfvip.Name = "pl_pdfvip";
            this.pl_pdfvip.Size = new System.Drawing.Size(160, 80);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 20);
            this.label2.Text = "开通会员，解锁全部功能";
            // 
            // lbtVIP
            // 
            this.lbtVIP.Location = new System.Drawing.Point(5, 40);
            this.lbtVIP.Name = "lbtVIP";
            this.lbtVIP.Size = new System.Drawing.Size(100, 20);
            this.lbtVIP.Text = "立即开通";
            // 
            // pbStart
            // 
            this.pbStart.BackgroundImage = global::LANRONOR.Properties.Resources.startConversion;
            this.pbStart.Location = new System.Drawing.Point(810, 480);
            this.pbStart.Name = "pbStart";
            this.pbStart.Size = new System.Drawing.Size(130, 50);
            this.pbStart.Text = "开始压缩";
            this.pbStart.MouseEnter += new System.EventHandler(this.pbStart_MouseEnter);
            this.pbStart.MouseLeave += new System.EventHandler(this.pbStart_MouseLeave);
            // 
            // pl_view
            // 
            this.pl_view.Controls.Add(this.linkLabel2);
            this.pl_view.Controls.Add(this.pbBuy);
            this.pl_view.Controls.Add(this.label28);
            this.pl_view.Controls.Add(this.label26);
            this.pl_view.Controls.Add(this.label24);
            this.pl_view.Controls.Add(this.label23);
            this.pl_view.Controls.Add(this.label22);
            this.pl_view.Controls.Add(this.lblVIPText);
            this.pl_view.Controls.Add(this.label9);
            this.pl_view.Controls.Add(this.panel4);
            this.pl_view.BackColor = System.Drawing.Color.White;
            this.pl_view.Location = new System.Drawing.Point(700, 40);
            this.pl_view.Name = "pl_view";
            this.pl_view.Size = new System.Drawing.Size(240, 300);
            this.pl_view.Visible = false;
            this.pl_view.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_view_Paint);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pbVIP);
            this.panel4.Controls.Add(this.lblState);
            this.panel4.Controls.Add(this.lblviptxt);
            this.panel4.Controls.Add(this.linkLabel1);
            this.panel4.Controls.Add(this.lblID);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.lblName);
            this.panel4.Controls.Add(this.pbIMG);
            this.panel4.BackColor = System.Drawing.Color.FromArgb(225, 243, 255);
            this.panel4.BackgroundImage = global::LANRONOR.Properties.Resources.vipbackgroudimg;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 92);
            // 
            // pbIMG
            // 
            this.pbIMG.Location = new System.Drawing.Point(10, 10);
            this.pbIMG.Name = "pbIMG";
            this.pbIMG.Size = new System.Drawing.Size(40, 40);
            this.pbIMG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Location = new System.Drawing.Point(56, 12);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(170, 18);
            this.lblName.Text = "";
            // 
            // label25
            // 
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Location = new System.Drawing.Point(56, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 18);
            this.label25.Text = "ID:";
            // 
            // lblID
            // 
            this.lblID.BackColor = System.Drawing.Color.Transparent;
            this.lblID.Location = new System.Drawing.Point(86, 36);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(100, 18);
            this.lblID.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(190, 36);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(45, 18);
            this.linkLabel1.Text = "复制";
            this.linkLabel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lklCopy_MouseClick);
            // 
            // lblviptxt
            // 
            this.lblviptxt.BackColor = System.Drawing.Color.Transparent;
            this.lblviptxt.Location = new System.Drawing.Point(10, 64);
            this.lblviptxt.Name = "lblviptxt";
            this.lblviptxt.Size = new System.Drawing.Size(70, 18);
            this.lblviptxt.Text = "会员状态:";
            // 
            // lblState
            // 
            this.lblState.BackColor = System.Drawing.Color.Transparent;
            this.lblState.Location = new System.Drawing.Point(80, 64);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 18);
            this.lblState.Text = "未开通";
            // 
            // pbVIP
            // 
            this.pbVIP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbVIP.Image = global::LANRONOR.Properties.Resources.zuanshi;
            this.pbVIP.Location = new System.Drawing.Point(200, 60);
            this.pbVIP.Name = "pbVIP";
            this.pbVIP.Size = new System.Drawing.Size(24, 24);
            this.pbVIP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseClick);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 100);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(220, 20);
            this.label9.Text = "会员特权";
            // 
            // lblVIPText
            // 
            this.lblVIPText.Location = new System.Drawing.Point(10, 122);
            this.lblVIPText.Name = "lblVIPText";
            this.lblVIPText.Size = new System.Drawing.Size(220, 20);
            this.lblVIPText.Text = "开通会员尊享以下权益";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(10, 146);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 20);
            this.label22.Text = "· 无限次压缩";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(120, 146);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(110, 20);
            this.label23.Text = "· 无限次解压";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 168);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 20);
            this.label24.Text = "· 加密压缩";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(120, 168);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 20);
            this.label26.Text = "· 图片批量处理";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 190);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(110, 20);
            this.label28.Text = "· 专属客服";
            // 
            // pbBuy
            // 
            this.pbBuy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbBuy.Image = global::LANRONOR.Properties.Resources.vip1;
            this.pbBuy.Location = new System.Drawing.Point(10, 220);
            this.pbBuy.Name = "pbBuy";
            this.pbBuy.Size = new System.Drawing.Size(120, 32);
            this.pbBuy.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnBuy_MouseClick);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Location = new System.Drawing.Point(170, 270);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(60, 18);
            this.linkLabel2.Text = "退出登录";
            this.linkLabel2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel2_MouseClick);
            // 
            // pl_yasuo_view
            // 
            this.pl_yasuo_view.Controls.Add(this.pl_yasuo);
            this.pl_yasuo_view.Controls.Add(this.pl_decom);
            this.pl_yasuo_view.BackColor = System.Drawing.Color.White;
            this.pl_yasuo_view.Location = new System.Drawing.Point(150, 100);
            this.pl_yasuo_view.Name = "pl_yasuo_view";
            this.pl_yasuo_view.Size = new System.Drawing.Size(810, 540);
            this.pl_yasuo_view.Visible = false;
            // 
            // pl_decom
            // 
            this.pl_decom.Controls.Add(this.ucmOk);
            this.pl_decom.Controls.Add(this.label16);
            this.pl_decom.Controls.Add(this.linkLabel3);
            this.pl_decom.Controls.Add(this.lblPross);
            this.pl_decom.Controls.Add(this.label12);
            this.pl_decom.Controls.Add(this.label37);
            this.pl_decom.Controls.Add(this.txtJieYaPwd);
            this.pl_decom.Controls.Add(this.label29);
            this.pl_decom.Controls.Add(this.pictureBox2);
            this.pl_decom.Controls.Add(this.ucJieyaAddress);
            this.pl_decom.Controls.Add(this.rdb2);
            this.pl_decom.Controls.Add(this.rdb1);
            this.pl_decom.Controls.Add(this.label1);
            this.pl_decom.Controls.Add(this.lblPackgeName);
            this.pl_decom.Controls.Add(this.label4);
            this.pl_decom.Controls.Add(this.label5);
            this.pl_decom.Controls.Add(this.ucJieyaClear);
            this.pl_decom.Controls.Add(this.ucJieYa);
            this.pl_decom.Controls.Add(this.label10);
            this.pl_decom.Controls.Add(this.panel6);
            this.pl_decom.Location = new System.Drawing.Point(10, 10);
            this.pl_decom.Name = "pl_decom";
            this.pl_decom.Size = new System.Drawing.Size(790, 520);
            this.pl_decom.Visible = false;
            this.pl_decom.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // panel6
            // 
            this.panel6.AllowDrop = true;
            this.panel6.BackColor = System.Drawing.Color.FromArgb(245, 250, 255);
            this.panel6.Location = new System.Drawing.Point(20, 40);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(750, 120);
            this.panel6.DragDrop += new System.Windows.Forms.DragEventHandler(this.panel6_DragDrop);
            this.panel6.DragEnter += new System.Windows.Forms.DragEventHandler(this.panel6_DragEnter);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(20, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(750, 20);
            this.label10.Text = "将压缩包拖到下面的区域，或点击“添加压缩包”";
            // 
            // ucJieYa
            // 
            this.ucJieYa.Location = new System.Drawing.Point(20, 175);
            this.ucJieYa.Name = "ucJieYa";
            this.ucJieYa.Size = new System.Drawing.Size(120, 34);
            this.ucJieYa.Text = "添加压缩包";
            this.ucJieYa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucJieYa_MouseClick);
            this.ucJieYa.DragDrop += new System.Windows.Forms.DragEventHandler(this.ucJieYa_DragDrop);
            this.ucJieYa.DragEnter += new System.Windows.Forms.DragEventHandler(this.ucJieYa_DragEnter);
            this.ucJieYa.DragLeave += new System.EventHandler(this.ucJieYa_DragLeave);
            // 
            // ucJieyaClear
            // 
            this.ucJieyaClear.ButtonImage = global::LANRONOR.Properties.Resources.qingkong;
            this.ucJieyaClear.Location = new System.Drawing.Point(150, 179);
            this.ucJieyaClear.Name = "ucJieyaClear";
            this.ucJieyaClear.Size = new System.Drawing.Size(80, 26);
            this.ucJieyaClear.Text = "清空";
            this.ucJieyaClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucJieyaClear_MouseClick);
            // 
            // label5
            // 
            this.label5.ForeColor = System.Drawing.Color.Gray;
            this.label5.Location = new System.Drawing.Point(240, 183);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(500, 20);
            this.label5.Text = "支持 zip、rar、7z、tar、gz、iso 等格式";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 225);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 20);
            this.label4.Text = "压缩包：";
            // 
            // lblPackgeName
            // 
            this.lblPackgeName.Location = new System.Drawing.Point(90, 225);
            this.lblPackgeName.Name = "lblPackgeName";
            this.lblPackgeName.Size = new System.Drawing.Size(680, 20);
            this.lblPackgeName.Text = "无";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 20);
            this.label1.Text = "解压到：";
            // 
            // rdb1
            // 
            this.rdb1.Checked = true;
            this.rdb1.Location = new System.Drawing.Point(90, 260);
            this.rdb1.Name = "rdb1";
            this.rdb1.Size = new System.Drawing.Size(150, 24);
            this.rdb1.Text = "压缩包所在文件夹";
            this.rdb1.Click += new System.EventHandler(this.rdb1_Click);
            // 
            // rdb2
            // 
            this.rdb2.Location = new System.Drawing.Point(250, 260);
            this.rdb2.Name = "rdb2";
            this.rdb2.Size = new System.Drawing.Size(120, 24);
            this.rdb2.Text = "自定义文件夹";
            this.rdb2.Click += new System.EventHandler(this.rdb2_Click);
            // 
            // ucJieyaAddress
            // 
            this.ucJieyaAddress.Enabled = false;
            this.ucJieyaAddress.Location = new System.Drawing.Point(90, 290);
            this.ucJieyaAddress.Name = "ucJieyaAddress";
            this.ucJieyaAddress.Size = new System.Drawing.Size(380, 30);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Location = new System.Drawing.Point(475, 293);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseClick);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(20, 337);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 20);
            this.label29.Text = "解压密码：";
            // 
            // txtJieYaPwd
            // 
            this.txtJieYaPwd.Location = new System.Drawing.Point(90, 335);
            this.txtJieYaPwd.Name = "txtJieYaPwd";
            this.txtJieYaPwd.Size = new System.Drawing.Size(200, 21);
            // 
            // label37
            // 
            this.label37.ForeColor = System.Drawing.Color.Gray;
            this.label37.Location = new System.Drawing.Point(300, 337);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(200, 20);
            this.label37.Text = "（没有密码可不填）";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(20, 372);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 20);
            this.label12.Text = "状态：";
            // 
            // lblPross
            // 
            this.lblPross.Location = new System.Drawing.Point(90, 372);
            this.lblPross.Name = "lblPross";
            this.lblPross.Size = new System.Drawing.Size(200, 20);
            this.lblPross.Text = "无";
            // 
            // linkLabel3
            // 
            this.linkLabel3.Location = new System.Drawing.Point(300, 372);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(100, 20);
            this.linkLabel3.Text = "打开文件夹";
            this.linkLabel3.Visible = false;
            this.linkLabel3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.linkLabel3_MouseClick);
            // 
            // label16
            // 
            this.label16.ForeColor = System.Drawing.Color.Gray;
            this.label16.Location = new System.Drawing.Point(170, 420);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(300, 20);
            this.label16.Text = "已有同名文件夹时自动加后缀";
            // 
            // ucmOk
            // 
            this.ucmOk.Location = new System.Drawing.Point(20, 410);
            this.ucmOk.Name = "ucmOk";
            this.ucmOk.Size = new System.Drawing.Size(140, 40);
            this.ucmOk.Text = "开始解压";
            this.ucmOk.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucmOk_MouseClick);
            // 
            // pl_yasuo
            // 
            this.pl_yasuo.Controls.Add(this.label34);
            this.pl_yasuo.Controls.Add(this.ucYasuo);
            this.pl_yasuo.Controls.Add(this.lkOpenYasuoURL);
            this.pl_yasuo.Controls.Add(this.label18);
            this.pl_yasuo.Controls.Add(this.label19);
            this.pl_yasuo.Controls.Add(this.panel3);
            this.pl_yasuo.Controls.Add(this.label20);
            this.pl_yasuo.Controls.Add(this.pictureBox3);
            this.pl_yasuo.Controls.Add(this.ucYasuoURL);
            this.pl_yasuo.Controls.Add(this.radioButton2);
            this.pl_yasuo.Controls.Add(this.radioButton1);
            this.pl_yasuo.Controls.Add(this.label21);
            this.pl_yasuo.Controls.Add(this.lblYasuoFiles);
            this.pl_yasuo.Controls.Add(this.label17);
            this.pl_yasuo.Controls.Add(this.ucPicClearBar1);
            this.pl_yasuo.Controls.Add(this.ucMerge1);
            this.pl_yasuo.Controls.Add(this.label32);
            this.pl_yasuo.AllowDrop = true;
            this.pl_yasuo.Location = new System.Drawing.Point(10, 10);
            this.pl_yasuo.Name = "pl_yasuo";
            this.pl_yasuo.Size = new System.Drawing.Size(790, 520);
            this.pl_yasuo.Visible = false;
            this.pl_yasuo.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_yasuo_Paint);
            this.pl_yasuo.DragDrop += new System.Windows.Forms.DragEventHandler(this.pl_yasuo_DragDrop);
            this.pl_yasuo.DragEnter += new System.Windows.Forms.DragEventHandler(this.pl_yasuo_DragEnter);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(20, 15);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(750, 20);
            this.label32.Text = "将文件或文件夹拖到此处，或点击“添加文件”";
            // 
            // ucMerge1
            // 
            this.ucMerge1.Location = new System.Drawing.Point(20, 45);
            this.ucMerge1.Name = "ucMerge1";
            this.ucMerge1.Size = new System.Drawing.Size(120, 34);
            this.ucMerge1.Text = "添加文件";
            this.ucMerge1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMerge1_MouseClick);
            // 
            // ucPicClearBar1
            // 
            this.ucPicClearBar1.ButtonImage = global::LANRONOR.Properties.Resources.qingkong;
            this.ucPicClearBar1.Location = new System.Drawing.Point(150, 49);
            this.ucPicClearBar1.Name = "ucPicClearBar1";
            this.ucPicClearBar1.Size = new System.Drawing.Size(80, 26);
            this.ucPicClearBar1.Text = "清空";
            this.ucPicClearBar1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucPicClearBar1_MouseClick);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(20, 95);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 20);
            this.label17.Text = "文件：";
            // 
            // lblYasuoFiles
            // 
            this.lblYasuoFiles.Location = new System.Drawing.Point(90, 95);
            this.lblYasuoFiles.Name = "lblYasuoFiles";
            this.lblYasuoFiles.Size = new System.Drawing.Size(680, 20);
            this.lblYasuoFiles.Text = "无";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(20, 132);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(70, 20);
            this.label21.Text = "保存到：";
            // 
            // radioButton1
            // 
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(90, 130);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(100, 24);
            this.radioButton1.Text = "原文件夹";
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(200, 130);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(120, 24);
            this.radioButton2.Text = "自定义文件夹";
            this.radioButton2.Click += new System.EventHandler(this.radioButton2_Click);
            // 
            // ucYasuoURL
            // 
            this.ucYasuoURL.Enabled = false;
            this.ucYasuoURL.Location = new System.Drawing.Point(90, 160);
            this.ucYasuoURL.Name = "ucYasuoURL";
            this.ucYasuoURL.Size = new System.Drawing.Size(380, 30);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox3.Location = new System.Drawing.Point(475, 163);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(24, 24);
            this.pictureBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pl_yasuo_MouseClick);
            // 
            // label20
            // 
            this.label20.ForeColor = System.Drawing.Color.Gray;
            this.label20.Location = new System.Drawing.Point(510, 167);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(260, 20);
            this.label20.Text = "压缩包以文件名或所在文件夹名命名";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.txtPwd);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.rdoYasuoB);
            this.panel3.Controls.Add(this.rdoYasuoA);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.ddlYauoSux);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Location = new System.Drawing.Point(20, 200);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(750, 110);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(0, 5);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(70, 20);
            this.label35.Text = "压缩格式：";
            // 
            // ddlYauoSux
            // 
            this.ddlYauoSux.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlYauoSux.Location = new System.Drawing.Point(70, 2);
            this.ddlYauoSux.Name = "ddlYauoSux";
            this.ddlYauoSux.Size = new System.Drawing.Size(100, 21);
            this.ddlYauoSux.Items.AddRange(new object[] {
            "zip"});
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(0, 42);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 20);
            this.label31.Text = "压缩强度：";
            // 
            // rdoYasuoA
            // 
            this.rdoYasuoA.Checked = true;
            this.rdoYasuoA.Location = new System.Drawing.Point(70, 40);
            this.rdoYasuoA.Name = "rdoYasuoA";
            this.rdoYasuoA.Size = new System.Drawing.Size(80, 24);
            this.rdoYasuoA.Text = "标准";
            // 
            // rdoYasuoB
            // 
            this.rdoYasuoB.Location = new System.Drawing.Point(160, 40);
            this.rdoYasuoB.Name = "rdoYasuoB";
            this.rdoYasuoB.Size = new System.Drawing.Size(80, 24);
            this.rdoYasuoB.Text = "最大";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(0, 79);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 20);
            this.label36.Text = "压缩密码：";
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(70, 77);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(200, 21);
            // 
            // label33
            // 
            this.label33.ForeColor = System.Drawing.Color.Gray;
            this.label33.Location = new System.Drawing.Point(280, 79);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(200, 20);
            this.label33.Text = "（不需要密码可不填）";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(20, 327);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 20);
            this.label19.Text = "状态：";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(90, 327);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(200, 20);
            this.label18.Text = "无";
            // 
            // lkOpenYasuoURL
            // 
            this.lkOpenYasuoURL.Location = new System.Drawing.Point(300, 327);
            this.lkOpenYasuoURL.Name = "lkOpenYasuoURL";
            this.lkOpenYasuoURL.Size = new System.Drawing.Size(100, 20);
            this.lkOpenYasuoURL.Text = "打开文件夹";
            this.lkOpenYasuoURL.Visible = false;
            this.lkOpenYasuoURL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lkOpenYasuoURL_MouseClick);
            // 
            // ucYasuo
            // 
            this.ucYasuo.Location = new System.Drawing.Point(20, 370);
            this.ucYasuo.Name = "ucYasuo";
            this.ucYasuo.Size = new System.Drawing.Size(140, 40);
            this.ucYasuo.Text = "开始压缩";
            this.ucYasuo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ucMerge2_MouseClick_1);
            // 
            // label34
            // 
            this.label34.ForeColor = System.Drawing.Color.Gray;
            this.label34.Location = new System.Drawing.Point(170, 380);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(300, 20);
            this.label34.Text = "已有同名压缩包时自动加后缀";
            // 
            // openFileDialog
            // 
            this.openFileDialog.Multiselect = true;
            // 
            // notifyIcon
            // 
            this.notifyIcon.Icon = global::LANRONOR.Properties.Resources.logo;
            this.notifyIcon.Visible = false;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // toolTip1
            // 
            this.toolTip1.SetToolTip(this.pbMini, "最小化");
            this.toolTip1.SetToolTip(this.pbClosed, "关闭");
            this.toolTip1.SetToolTip(this.pbVIP, "开通会员");
            this.toolTip1.SetToolTip(this.pbBuy, "开通会员");
            this.toolTip1.SetToolTip(this.pictureBox2, "选择文件夹");
            this.toolTip1.SetToolTip(this.pictureBox3, "选择文件夹");
            // 
            // HomeInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.pl_yasuo_view);
            this.Controls.Add(this.pbStart);
            this.Controls.Add(this.pl_pdfvip);
            this.Controls.Add(this.plimg_vip);
            this.Controls.Add(this.plimg);
            this.Controls.Add(this.plSet);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.listViewPlus1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.plNavigation);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pl_view);
            this.pl_yasuo_view.BringToFront();
            this.pl_view.BringToFront();
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HomeInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Compress360";
            this.Click += new System.EventHandler(this.HomeInfo_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HomeInfo_FormClosing);
            this.Load += new System.EventHandler(this.HomeInfo_Load);
            this.SizeChanged += new System.EventHandler(this.HomeInfo_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.HomeInfo_Paint);
            this.panel1.ResumeLayout(false);
            this.plNavigation.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.plSet.ResumeLayout(false);
            this.plimg.ResumeLayout(false);
            this.plimg_vip.ResumeLayout(false);
            this.pl_pdfvip.ResumeLayout(false);
            this.pl_view.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pl_yasuo_view.ResumeLayout(false);
            this.pl_decom.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pl_yasuo.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
