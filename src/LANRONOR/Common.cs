/*
 * Shared helpers for the forms. Values are stored as strings under one per-user registry key. A
 * machine code is derived by hashing the network adapters' MAC addresses. Membership, product and
 * login data come from one service base address over HTTP. SendRequest turns request failures into
 * an empty string, and Answer then turns blank replies into a fixed marker, so GetUserDate,
 * GetExpireDate and GetProductUrl never return empty text, while GetUser returns the raw reply.
 * Get_UserInfo maps the JSON reply onto OAuthUser with LitJson.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Net;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using LitJson;
using Microsoft.Win32;

namespace LANRONOR
{
    /// <summary>
    /// 公共方法：窗口标题与版本、注册表读写、本机机器码，以及对官网服务的请求。
    /// </summary>
    public class Common
    {
        public static string title = "Compress360 压缩软件";
        public static string ver = "版本：1.0.0";

        private const string RegistryPath = @"Software\Compress360";
        private const string ServiceUrl = "http://www.vendor.example/";

        /// <summary>
        /// 标题密文的解密方法不在本程序中：不做解密，标题保持原样。
        /// </summary>
        public static string Decrypt(string cipherText)
        {
            return title;
        }

        /// <summary>
        /// 读取 HKEY_CURRENT_USER\Software\Compress360 下的字符串值，不存在时返回空字符串。
        /// </summary>
        public static string GetRegistData(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryPath))
            {
                // The key is null when the subkey does not exist yet. GetValue returns "" for a
                // missing value, and Convert.ToString also turns non-string values into text.
                return key == null ? "" : Convert.ToString(key.GetValue(name, ""));
            }
        }

        public static void WTRegedit(string name, string value)
        {
            // CreateSubKey opens the key or creates it, so a write works on first run before any
            // read has found the key.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegistryPath))
            {
                key.SetValue(name, value);
            }
        }

        /// <summary>
        /// 已安装的 PDF 转换器的程序路径，未安装时为空字符串。
        /// </summary>
        public static string GetPDF360Path()
        {
            return GetRegistData("PDF360Path");
        }

        /// <summary>
        /// 已安装的视频转换器的程序路径，未安装时为空字符串。
        /// </summary>
        public static string GetVideoPath()
        {
            return GetRegistData("VideoPath");
        }

        /// <summary>
        /// 机器码：本机各网卡 MAC 地址的 MD5 值。
        /// </summary>
        public string GetMNum()
        {
            StringBuilder macs = new StringBuilder();
            // Addresses are joined with no separator in enumeration order, and adapters without an
            // address add nothing. Adding, removing or reordering adapters therefore changes the
            // code.
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                macs.Append(adapter.GetPhysicalAddress().ToString());
            }
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(macs.ToString()));
                // The 16-byte hash prints as "AB-CD-…", so removing the dashes leaves 32 uppercase
                // hex characters.
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// 是否会员：会员返回 "lanronor_success"。
        /// </summary>
        public static string GetUser(string uid)
        {
            // A null uid is sent as an empty value. Unlike the methods below, the reply skips
            // Answer, so a failed request yields "".
            return SendRequest(ServiceUrl + "member/GetUser.ashx?uid=" + Uri.EscapeDataString(uid ?? ""));
        }

        /// <summary>
        /// 会员到期日期，没有时返回 "lanronor_null"。
        /// </summary>
        public static string GetUserDate(string uid)
        {
            return Answer(SendRequest(ServiceUrl + "member/GetUserDate.ashx?uid=" + Uri.EscapeDataString(uid ?? "")));
        }

        /// <summary>
        /// 会员即将到期时返回到期日期，否则返回 "lanronor_null"。
        /// </summary>
        public static string GetExpireDate(string uid)
        {
            return Answer(SendRequest(ServiceUrl + "member/GetExpireDate.ashx?uid=" + Uri.EscapeDataString(uid ?? "")));
        }

        /// <summary>
        /// 产品（"1" PDF 转换器，"3" 视频转换器）的下载地址，没有时返回 "lanronor_null"。
        /// </summary>
        public static string GetProductUrl(string ptype)
        {
            return Answer(SendRequest(ServiceUrl + "product/GetProductUrl.ashx?ptype=" + Uri.EscapeDataString(ptype ?? "")));
        }

        private static string Answer(string text)
        {
            // Empty, null and whitespace-only replies all count as missing.
            return string.IsNullOrWhiteSpace(text) ? "lanronor_null" : text;
        }

        /// <summary>
        /// 下载头像并缩成 33x32 的按钮图；响应与原图用后释放，下载失败时异常交给调用方。
        /// </summary>
        public static Image GetAvatar(string url)
        {
            // The thumbnail is a new image built before the response and source image are
            // disposed. The caller owns it and must dispose it.
            using (WebResponse response = WebRequest.Create(url).GetResponse())
            using (Image avatar = Image.FromStream(response.GetResponseStream()))
            {
                return avatar.GetThumbnailImage(33, 32, null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// GET 请求，返回响应正文；请求失败时返回空字符串。
        /// </summary>
        public static string SendRequest(string url)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // Without this, the body would be decoded with WebClient's default encoding.
                    client.Encoding = Encoding.UTF8;
                    return client.DownloadString(url);
                }
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// 以表单 POST 提交登录记录，返回响应正文；请求失败时返回空字符串。
        /// </summary>
        public static string SendPostRequest(string url, string uid, string encoding, string nickname, int type, string by)
        {
            // UploadValues sends these fields form-encoded, and type goes as its decimal digits.
            NameValueCollection form = new NameValueCollection
            {
                { "uid", uid },
                { "encoding", encoding },
                { "nickname", nickname },
                { "type", type.ToString() },
                { "by", by }
            };
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues returns raw bytes, so the reply is decoded as UTF-8 here.
                    return Encoding.UTF8.GetString(client.UploadValues(url, "POST", form));
                }
            }
            catch (WebException)
            {
                return "";
            }
        }

        /// <summary>
        /// 用 refresh_token 换取新的 access_token，没有时返回空字符串。
        /// </summary>
        public static string GetRefreshTokenResult(string refresh_token)
        {
            // Trim strips surrounding whitespace and line breaks, so a failed request still yields
            // "".
            return SendRequest(ServiceUrl + "weixin/RefreshToken.ashx?refresh_token=" + Uri.EscapeDataString(refresh_token ?? "")).Trim();
        }

        /// <summary>
        /// 取第三方登录用户信息，失败时返回 null。
        /// </summary>
        public static OAuthUser Get_UserInfo(string token, string openid)
        {
            string json = SendRequest(ServiceUrl + "weixin/UserInfo.ashx?access_token=" + Uri.EscapeDataString(token ?? "") + "&openid=" + Uri.EscapeDataString(openid ?? ""));
            try
            {
                // A reply that is not valid JSON throws JsonException, which is turned into null.
                return string.IsNullOrEmpty(json) ? null : JsonMapper.ToObject<OAuthUser>(json);
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
