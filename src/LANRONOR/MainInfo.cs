/*
 * Main borderless window: on construction it reads a local ini file, restores a saved sign-in by
 * its login type, asks Common for the membership status of the stored login key, and sets which
 * header buttons and VIP widgets are visible. A background thread started by LoginLoad fills
 * encoding through Common.GetMNum, and the paths inside LoginLoad that pass encoding on join that
 * thread first. The static isReg and pageSizeNum carry the membership result beyond this form. The
 * member panel and buy handlers read isReg, and logout clears it. The remaining handlers draw
 * borders, let the header panel move the window, and switch between the window and a tray icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;

namespace LANRONOR
{
    public partial class MainInfo : Form
    {
        /// <summary>
        /// Every setting used here lives in section "Node" of Configuration.ini. Keys read include
        /// logintype, token, loginkey, nickname, loginimg, refresh_token, by, CodeKey and Title,
        /// and logout blanks six of them.
        /// </summary>
        Ini_config ini = new Ini_config("Configuration.ini");

        /// <summary>
        /// Avatar shown on btnUmlLogin after a restored sign-in. The member panel later copies
        /// btnUmlLogin.ButtonImage, not this field.
        /// </summary>
        Image login_img;
        Thread load_login;
        /// <summary>
        /// Thread running PDFLoad. LoginLoad joins it before each use of encoding, and Join returns
        /// at once if the thread has already finished.
        /// </summary>
        Thread load_thread;

        /// <summary>
        /// Filled by PDFLoad on the background thread and left empty if GetMNum throws. Passed on
        /// to Login, PaymentInfo, ExpireTips and the POST request.
        /// </summary>
        string encoding = string.Empty;
        /// <summary>
        /// Passed unchanged to ExpireTips; nothing in this class assigns it.
        /// </summary>
        string buytype = "0";

        /// <summary>
        /// Static, so every form reading MainInfo.isReg shares it. Set true only by a
        /// "lanronor_success" membership reply and set false by logout.
        /// </summary>
        public static bool isReg = false;//是否认证
        /// <summary>
        /// Static value left at 3 for members and set to 5 on every non-member path in LoginLoad.
        /// Nothing in this class sets it back to 3, logout included.
        /// </summary>
        public static int pageSizeNum = 3;

        /// <summary>
        /// Used together with SendMessage only by panel1_MouseDown, where the capture is released
        /// before the message is sent.
        /// </summary>
        [DllImport("user32", EntryPoint = "ReleaseCapture")]
        public static extern Int32 ReleaseCapture();
        [DllImport("user32", EntryPoint = "SendMessage")]
        public static extern Int32 SendMessage(IntPtr hwnd, Int32 msg, Int32 wp, Int32 lp);
        
        /// <summary>
        /// All loading happens here, before the form is shown. LoginLoad runs synchronously, so its
        /// network calls and any ExpireTips dialog come before the main window appears.
        /// </summary>
        public MainInfo()
        {
            InitializeComponent();
            lblVer.Text = Common.ver;

            // Runs only while the static isReg is false. A second MainInfo created after a
            // successful membership check skips the Title read, so notifyIcon.Text keeps its
            // resource value; LoginLoad still runs.
            if (ini != null&&!isReg)
            {
                string codeKeyValue = ini.Read_ini("CodeKey", "Node");
               
                if (ini != null) {
                    // Title is stored encrypted. When present it is decrypted into the shared
                    // Common.title; otherwise Common.title keeps its current value. Either way
                    // that value becomes the tray tooltip.
                    string title= ini.Read_ini("Title", "Node");
                    if (!string.IsNullOrEmpty(title)) {
                        Common.title = Common.Decrypt(title);
                    }
                    notifyIcon.Text = Common.title;
                    //激活码为空
                    if (string.IsNullOrEmpty(codeKeyValue)) {
                        isReg = false;
                    }
                }
                else {
                    isReg = false;
                }
            }
            // The argument is never read by LoginLoad, so null is fine.
            LoginLoad(null);
        }
        private void pbClosed_MouseClick(object sender,MouseEventArgs e)
        {
        }

        /// <summary>
        /// Switches the member panel to its member look: a fixed heading text and a hidden buy
        /// picture. Calling it again changes nothing further, which is why several handlers call it
        /// without checking.
        /// </summary>
        public  void ViPSet() {
            lblVIPText.Text = "会员尊享权益";
            pbBuy.Visible = false;
        }
        
        //login load
        private void LoginLoad(object parm)
        {
            // PDFLoad fills encoding on a background thread while this method carries on, so each
            // read of encoding below first waits for it with Join. IsBackground keeps the thread
            // from holding the process open on exit.
            load_thread = new Thread(new ParameterizedThreadStart(PDFLoad));
            load_thread.IsBackground = true;
            load_thread.Start();

            // An exception from the ini reads, the network calls or the ExpireTips dialog lands in
            // the catch at the end, which shows the signed-out buttons.
            try
            {
                // logintype picks the branch. "1" and "2" are the two third-party sign-ins named
                // in the comments below, and "3" shows the stored loginkey itself as the user
                // name. Anything else, including the empty value left by logout, gives the
                // signed-out layout.
                string log_type = ini.Read_ini("logintype", "Node");
                string token = ini.Read_ini("token", "Node");
                string openid = ini.Read_ini("loginkey", "Node");
                string nickname = ini.Read_ini("nickname", "Node");
                string login_img_path = ini.Read_ini("loginimg", "Node");
                string refresh_token = ini.Read_ini("refresh_token", "Node");
                if (log_type == "1")//qq登录
                {
                    if (openid == "")
                    {

                        if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(openid))
                        {
                            string values = Common.SendRequest("https://graph.qq.com/user/get_user_info?access_token=" + token + "&oauth_consumer_key=YOUR_QQ_APP_ID&openid=" + openid);
                            values = values.Replace("\\", ""); 
                            //获取昵称
                            if (!string.IsNullOrEmpty(values))
                            {
                                
                                int Indexmc = (values.IndexOf("nickname") + 12);
                                string sbmc = values.Substring(Indexmc);
                                int Indexmc2 = (sbmc.IndexOf("gender") - 8);
                                string mcm = sbmc.Substring(0, Indexmc2);
                                //获取头像
                                string image = "http://thirdqq.qlogo.cn/qqapp/YOUR_QQ_APP_ID/" + openid + "/40";
                                btnActivate.Visible = false;
                                btnUmlLogin.Visible = true;

                                login_img = Common.GetAvatar(image);
                                btnUmlLogin.ButtonText = mcm;
                                btnUmlLogin.ButtonImage = login_img;

                                string strVip = "";
                                strVip = Common.GetUser(openid);
                                if (strVip == "lanronor_success") {
                                    isReg = true;

                                    ViPSet();
                                    btnBuy.Visible = false;
                                }
                                else {
                                    pageSizeNum = 5;

                                    btnBuy.Visible = true;
                                }
                            }
                            else
                            {
                                btnUmlLogin.Visible = false;
                            }
                        }
                    }
                    else {
                        // With a stored loginkey the profile is not fetched again. The avatar URL
                        // is built from the loginkey, and the nickname saved in the ini is shown.
                        string image = "http://thirdqq.qlogo.cn/qqapp/YOUR_QQ_APP_ID/" + openid + "/40";
                        btnActivate.Visible = false;
                        btnUmlLogin.Visible = true;

                        login_img = Common.GetAvatar(image);
                        btnUmlLogin.ButtonText = nickname;
                        btnUmlLogin.ButtonImage = login_img;

                        string strVip = "";
                        strVip = Common.GetUser(openid);
                        // Only the exact reply "lanronor_success" counts as membership. Any other
                        // text is handled as a non-member.
                        if (strVip == "lanronor_success")
                        {
                            isReg = true;
                          
                            // Members see neither btnBuy nor, through ViPSet, pbBuy. pbVIP still
                            // leads to the same buy handler.
                            btnBuy.Visible = false;
                            ViPSet();
                        }
                        else
                        {
                            pageSizeNum = 5;

                            btnBuy.Visible = true;
                        }
                    }
                }
                else if (log_type == "2")//微信登录
                {
                    // An empty loginimg means no profile was saved, so the profile is fetched with
                    // the stored token. Otherwise the saved avatar path and nickname are used
                    // without that call.
                    if (login_img_path == "")
                    {
                        if (!string.IsNullOrEmpty(token) && !string.IsNullOrEmpty(openid))
                        {
                            // A non-empty refresh result replaces token for the Get_UserInfo call
                            // only. It is not written back to the ini.
                            string returntoken= Common.GetRefreshTokenResult(refresh_token);
                            if (!string.IsNullOrEmpty(returntoken))
                            {
                                token= returntoken;
                            }
                            OAuthUser user = Common.Get_UserInfo(token, openid);
                            // A null user hides both btnBuy and btnUmlLogin, leaving the header
                            // without a signed-in button.
                            if (user != null)
                            {
                                btnActivate.Visible = false;
                                btnUmlLogin.Visible = true;

                                login_img = Common.GetAvatar(user.headimgurl);
                                btnUmlLogin.ButtonText = user.nickname;
                                btnUmlLogin.ButtonImage = login_img;

                                string strVip = "";
                                strVip = Common.GetUser(openid);
                                if (strVip == "lanronor_success")
                                {
                                    isReg = true;

                                    btnBuy.Visible = false;
                                    ViPSet();
                                }
                                else
                                {
                                    pageSizeNum = 5;

                                    // The join is required because encoding may still be empty
                                    // while PDFLoad runs. The POST then sends the loginkey, that
                                    // value, the fetched nickname, the number 2 and the ini value
                                    // "by".
                                    load_thread.Join();
                                    Common.SendPostRequest("http://www.service.example/qq/RequestQQ.ashx", openid, encoding, user.nickname, 2, ini.Read_ini("by", "Node"));
                                    btnBuy.Visible = true;
                                }
                            }
                            else
                            {
                                btnBuy.Visible = false;
                                btnUmlLogin.Visible = false;
                            }
                        }
                        else {
                            btnUmlLogin.Visible = false;
                        }
                    }
                    else
                    {
                        btnActivate.Visible = false;
                        btnUmlLogin.Visible = true;

                        login_img = Common.GetAvatar(login_img_path);
                        btnUmlLogin.ButtonText = nickname;
                        btnUmlLogin.ButtonImage = login_img;

                        string strVip = "";
                        strVip = Common.GetUser(openid);
                        if (strVip == "lanronor_success")
                        {
                            isReg = true;
                           
                            btnBuy.Visible = false;
                            ViPSet();
                        }
                        else
                        {
                            pageSizeNum = 5;

                            // Same join and request as the fetched-profile path, but with the
                            // nickname saved in the ini.
                            load_thread.Join();
                            Common.SendPostRequest("http://www.service.example/qq/RequestQQ.ashx", openid, encoding, nickname, 2, ini.Read_ini("by", "Node"));
                            btnBuy.Visible = true;
                        }
                    }
                }
                else if (log_type == "3")
                {
                    // Type 3 needs only a non-empty loginkey. It shows the built-in user image
                    // with the key as the button text; with an empty key nothing on the header
                    // changes.
                    if (!string.IsNullOrEmpty(openid))
                    {

                        btnActivate.Visible = false;
                        btnUmlLogin.Visible = true;

                        login_img = global::LANRONOR.Properties.Resources.user;
                        btnUmlLogin.ButtonText = openid;
                        btnUmlLogin.ButtonImage = login_img;

                        string strVip = "";
                        strVip = Common.GetUser(openid);
                        if (strVip == "lanronor_success")
                        {
                            isReg = true;
                         
                            btnBuy.Visible = false;
                            ViPSet();
                        }
                        else
                        {
                            pageSizeNum = 5;

                            btnBuy.Visible = true;
                        }
                    }
                    
                }
                else
                {
                    // Signed-out layout: only the sign-in button is visible.
                    btnBuy.Visible = false;
                    btnActivate.Visible = true;
                    btnUmlLogin.Visible = false;
                }
                // Runs for every login type, including none, with whatever loginkey the ini holds,
                // possibly empty. Any reply except "lanronor_null" opens ExpireTips modally, with
                // the reply passed as the date.
                string date = Common.GetExpireDate(openid);
                if (date != "lanronor_null") {
                    // ExpireTips receives encoding, so the background thread must be done first.
                    load_thread.Join();
                    ExpireTips et = new ExpireTips(this,1,buytype,encoding,date);
                    et.TopMost = true;
                    et.StartPosition = FormStartPosition.CenterScreen;
                    // ShowDialog blocks here, still inside the constructor, until the tips form
                    // closes.
                    et.ShowDialog();
                }
            }
            catch (Exception)
            {
                // Whatever step failed, the header falls back to the signed-out buttons. isReg and
                // pageSizeNum keep any value already set before the failure.
                btnBuy.Visible = false;
                btnActivate.Visible = true;
                btnUmlLogin.Visible = false;
            }

        }

        /// <summary>
        /// Thread body for load_thread; the parameter is unused. An exception is swallowed, so
        /// encoding stays the empty string it started as and joined readers still get a value.
        /// </summary>
        private void PDFLoad(object parm)
        {
            try
            {
                Common c = new Common();
                encoding = c.GetMNum();
            }
            catch(Exception) {

            }

        }

       
        /// <summary>
        /// The window has no system border, so a 1-pixel light gray line is drawn around the client
        /// area on every paint.
        /// </summary>
        private void MainInfo_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(
                      e.Graphics,
                      this.ClientRectangle,
                       Color.FromArgb(234, 234, 234),
                        1, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(234, 234, 234),
                        1, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(234, 234, 234),
                        1, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(234, 234, 234),
                        1, ButtonBorderStyle.Solid);  // Bottom
        }

        /// <summary>
        /// Each of the six tiles has this same enter/leave pair, differing only in the control it
        /// touches. The frame is drawn through CreateGraphics rather than in Paint, so it lasts
        /// only until the tile next repaints. The Graphics is disposed right away to free its
        /// device context.
        /// </summary>
        private void ucVideo_MouseEnter(object sender, EventArgs e)
        {
            ucVideo.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucVideo.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucVideo.ClientRectangle,
                      Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        /// <summary>
        /// The gray frame uses the same 2-pixel width as the blue hover frame so it fully covers
        /// it. The title colour returns to black.
        /// </summary>
        private void ucVideo_MouseLeave(object sender, EventArgs e)
        {
            ucVideo.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucVideo.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucVideo.ClientRectangle,
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        /// <summary>
        /// Same highlight as ucVideo_MouseEnter, applied to ucMusic.
        /// </summary>
        private void ucMusic_MouseEnter(object sender, EventArgs e)
        {
            ucMusic.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucMusic.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucMusic.ClientRectangle,
                      Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucMusic_MouseLeave(object sender, EventArgs e)
        {
            ucMusic.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucMusic.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucMusic.ClientRectangle,
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucIMG_MouseEnter(object sender, EventArgs e)
        {
            ucIMG.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucIMG.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucIMG.ClientRectangle,
                      Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucIMG_MouseLeave(object sender, EventArgs e)
        {
            ucIMG.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucIMG.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucIMG.ClientRectangle,
                      Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucPDF_MouseEnter(object sender, EventArgs e)
        {
            ucPDF.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucPDF.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucPDF.ClientRectangle,
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucPDF_MouseLeave(object sender, EventArgs e)
        {
            ucPDF.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucPDF.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucPDF.ClientRectangle,
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucFile2PDF_MouseEnter(object sender, EventArgs e)
        {
            ucFile2PDF.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucFile2PDF.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucFile2PDF.ClientRectangle,
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucFile2PDF_MouseLeave(object sender, EventArgs e)
        {
            ucFile2PDF.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucFile2PDF.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucFile2PDF.ClientRectangle,
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucFile_MouseEnter(object sender, EventArgs e)
        {
            ucFile.TitleForeColor = Color.FromArgb(40, 124, 176);
            Graphics graphics = ucFile.CreateGraphics();
            ControlPaint.DrawBorder(
                      graphics,
                      ucFile.ClientRectangle,
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(40, 124, 176),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucFile_MouseLeave(object sender, EventArgs e)
        {
            ucFile.TitleForeColor = Color.FromArgb(0, 0, 0);
            Graphics graphics = ucFile.CreateGraphics();
            ControlPaint.DrawBorder(
                     graphics,
                     ucFile.ClientRectangle,
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Left
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(221, 221, 221),
                        2, ButtonBorderStyle.Solid);  // Bottom
            graphics.Dispose();
        }

        private void ucVideo_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        /// <summary>
        /// Only the left button acts. ReleaseCapture first frees the mouse from panel1, which took
        /// it on mouse down, so the system command sent next to the form's own handle can take over
        /// the mouse.
        /// </summary>
        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MainInfo.ReleaseCapture();
                MainInfo.SendMessage(this.Handle, 0x0112, 0xF009, 0);
            }
        }

        private void ucMusic_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        private void ucIMG_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        private void ucPDF_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        private void ucFile2PDF_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        private void ucFile_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
            }
        }

        /// <summary>
        /// Opens Login modally with an empty string as the first argument, where the buy handlers
        /// pass encoding instead.
        /// </summary>
        private void btnActivate_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Login login = new Login("",this,0);
                login.StartPosition = FormStartPosition.CenterParent;
                login.ShowDialog();
            }
        }

        private void btnUmlLogin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The click toggles the panel. A visible panel is simply hidden; a hidden one is
                // refilled from the ini and the current state, then shown.
                if (pl_view.Visible == true) {
                    pl_view.Visible = false;
                    return;
                }
                string openid = ini.Read_ini("loginkey", "Node");
                // Long values are cut for the labels. A 14-character loginkey shows its first 10
                // characters plus "..", 12 in all, and nicknames keep 8 characters.
                if (openid.Length > 10) {
                    openid = openid.Substring(0, 10) + "..";
                }
                lblID.Text = openid;
                string nickname = ini.Read_ini("nickname", "Node");
                if (nickname.Length > 8) {
                    nickname = nickname.Substring(0, 8) + "..";
                }
                lblName.Text = nickname;
                pbIMG.Image= btnUmlLogin.ButtonImage;
                // Non-members always get the plain diamond, gray texts and a fixed status text.
                if (!isReg)
                {
                    lblState.Text = "未开通";
                    pbVIP.Image = global::LANRONOR.Properties.Resources.zuanshi;
                    lblState.ForeColor = Color.DarkGray;
                    lblviptxt.ForeColor = Color.DarkGray;
                }
                else
                {
                    // lblState.Text acts as a cache: once it holds a parseable date, the server is
                    // not asked again. The fixed text set in the lanronor_null branch does not
                    // parse as a date, so that case queries GetUserDate on every opening.
                    string str = lblState.Text;
                    DateTime dt;
                    bool success = DateTime.TryParse(str, out dt);
                    if (!success)
                    {
                        string openid_user = ini.Read_ini("loginkey", "Node");
                        if (!string.IsNullOrEmpty(openid_user))
                        {

                            string strVip = "";
                            strVip = Common.GetUserDate(openid_user);
                            if (strVip != "lanronor_null")
                            {
                                DateTime v_dt;
                                bool isok = DateTime.TryParse(strVip, out v_dt);
                                // If the reply does not parse, v_dt stays DateTime.MinValue and
                                // the label reads 0001-01-01.
                                lblState.Text = v_dt.ToString("yyyy-MM-dd");
                                lblState.ForeColor = System.Drawing.Color.FromArgb(207, 157, 52);
                                lblviptxt.ForeColor = System.Drawing.Color.FromArgb(207, 157, 52);
                                ViPSet();
                            }
                            else {
                                // A "lanronor_null" reply for a member means no date is known, so
                                // a fixed status text is shown instead.
                                lblState.Text = "已开通";
                                lblState.ForeColor = Color.FromArgb(207, 157, 52);
                                lblviptxt.ForeColor = System.Drawing.Color.FromArgb(207, 157, 52);
                                ViPSet();
                            }
                        }
                    }
                    // Members always end on the VIP diamond, whether or not a date was found.
                    pbVIP.Image = global::LANRONOR.Properties.Resources.zuanshi_vip;
                }
                pl_view.Visible = true;
            }
        }

        /// <summary>
        /// The hover art is swapped only while no loginkey is stored. When signed in, the button
        /// shows the avatar, and this image swap would replace it.
        /// </summary>
        private void btnUmlLogin_MouseEnter(object sender, EventArgs e)
        {
            string openid = ini.Read_ini("loginkey", "Node");
            if (string.IsNullOrWhiteSpace(openid)) {
                btnUmlLogin.ButtonImage = global::LANRONOR.Properties.Resources.registerhover;
            }
        }

        private void btnUmlLogin_MouseLeave(object sender, EventArgs e)
        {
            string openid = ini.Read_ini("loginkey", "Node");
            if (string.IsNullOrWhiteSpace(openid))
            {
                btnUmlLogin.ButtonImage = global::LANRONOR.Properties.Resources.register;
            }
        }

        /// <summary>
        /// Wired to both btnBuy and pbVIP. There is no mouse-button check, so any button acts.
        /// Non-members without a loginkey are sent to Login, non-members with one go to
        /// PaymentInfo, and members only get ViPSet again.
        /// </summary>
        private void btnBuy_MouseClick(object sender, MouseEventArgs e)
        {
            if (!isReg)
            {
                string openid = ini.Read_ini("loginkey", "Node");
                if (string.IsNullOrWhiteSpace(openid))
                {
                    Login login = new Login(encoding, this, 0);
                    login.StartPosition = FormStartPosition.CenterParent;
                    login.ShowDialog();
                }
                else
                {
                    PaymentInfo pinfo = new PaymentInfo(encoding,this);
                    pinfo.StartPosition = FormStartPosition.CenterParent;
                    pinfo.ShowDialog();
                }
            }
            else {
                ViPSet();
            }

        }

        private void btnActivate_MouseEnter(object sender, EventArgs e)
        {
            btnActivate.ButtonImage = global::LANRONOR.Properties.Resources.registerhover;
        }

        private void btnActivate_MouseLeave(object sender, EventArgs e)
        {
            btnActivate.ButtonImage = global::LANRONOR.Properties.Resources.register;
        }

        /// <summary>
        /// The top width of 0 leaves the panel open at the top, with 1-pixel gray lines on the
        /// other three sides. Unlike the tile frames, this one is redrawn on every paint.
        /// </summary>
        private void pl_view_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(
                 e.Graphics,
                 pl_view.ClientRectangle,
                 Color.FromArgb(225, 225, 225),
                        1, ButtonBorderStyle.Solid,  // Left 
                       Color.FromArgb(225, 225, 225),
                        0, ButtonBorderStyle.Solid,  // Top
                       Color.FromArgb(225, 225, 225),
                        1, ButtonBorderStyle.Solid,  // Right
                       Color.FromArgb(225, 225, 225),
                        1, ButtonBorderStyle.Solid);  // Bottom
        }

        private void MainInfo_Load(object sender, EventArgs e)
        {
            
        }
        
        /// <summary>
        /// Same logic as btnBuy_MouseClick, for the buy picture inside the member panel; it
        /// likewise does not check which button was pressed.
        /// </summary>
        private void pbBuy_MouseClick(object sender, MouseEventArgs e)
        {
            if (!isReg)
            {
                string openid = ini.Read_ini("loginkey", "Node");
                if (string.IsNullOrWhiteSpace(openid))
                {
                    Login login = new Login(encoding, this, 0);
                    login.StartPosition = FormStartPosition.CenterParent;
                    login.ShowDialog();
                }
                else
                {
                    PaymentInfo pinfo = new PaymentInfo(encoding,this);
                    pinfo.StartPosition = FormStartPosition.CenterParent;
                    pinfo.ShowDialog();
                }
            }
            else
            {
                ViPSet();
            }
        }

        /// <summary>
        /// Copies the full loginkey from the ini, not the shortened text shown in lblID.
        /// </summary>
        private void linkLabel1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                Clipboard.SetDataObject(ini.Read_ini("loginkey", "Node"));
                MessageBox.Show("已复制到粘贴板,可在其它地方直接粘贴使用");
            }
        }

        /// <summary>
        /// Logout. Blanking logintype makes the next LoginLoad take the signed-out branch, and
        /// isReg false lets a newly built window read Title again. pageSizeNum keeps its value.
        /// </summary>
        private void linkLabel2_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                ini.Write_ini("loginkey", "", "Node");
                ini.Write_ini("nickname", "", "Node");
                ini.Write_ini("token", "", "Node");
                ini.Write_ini("logintype", "", "Node");
                ini.Write_ini("refresh_token", "", "Node");
                ini.Write_ini("weixin_code", "", "Node");

                pl_view.Visible = false;
                btnUmlLogin.Visible = false;
                btnBuy.Visible = false;
                btnActivate.Visible = true;
                pl_view.Visible = false;
                isReg = false;
            }
        }

        /// <summary>
        /// Minimizing here hides the form icon. MainInfo_SizeChanged then shows the tray icon.
        /// </summary>
        private void pbMini_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) {
                this.ShowIcon = false;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        /// <summary>
        /// Runs on every resize but acts only on minimize. The tray double-click handler hides the
        /// icon again when it restores the window.
        /// </summary>
        private void MainInfo_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized) {
                this.ShowInTaskbar = true;
                this.notifyIcon.Visible = true;//托盘图标可鼠标右击，有右键功能
            }
        }

        /// <summary>
        /// Only a minimized window is restored; a double click while the window is normal does
        /// nothing.
        /// </summary>
        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                this.Activate(); //把窗口激活
                this.ShowInTaskbar = true;//显示在任务栏上
                this.notifyIcon.Visible = false;//隐藏托盘图标
            }
        }

        /// <summary>
        /// A left click toggles between normal and minimized, and any other window state is left as
        /// it is. This path does not change the tray icon's visibility.
        /// </summary>
        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (this.WindowState == FormWindowState.Normal) {
                    this.WindowState = FormWindowState.Minimized;
                }
                else if (this.WindowState == FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void MainInfo_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
