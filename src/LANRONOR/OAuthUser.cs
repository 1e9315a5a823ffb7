namespace LANRONOR
{
    /// <summary>
    /// 第三方登录返回的用户信息（字段名与 JSON 相同）。
    /// </summary>
    public class OAuthUser
    {
        public string nickname;
        public string headimgurl;
    }
}
