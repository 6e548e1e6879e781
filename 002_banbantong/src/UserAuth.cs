/*
 * Holds the signed-in user's identity, tokens and profile as process-wide static state, so a value
 * set anywhere changes what every other reader sees. Each property reads or writes its backing
 * field directly, with no checks or conversion.
 */
namespace banbantong
{
    /// <summary>
    /// 授权登录，这里统一登录后的信息
    /// </summary>
    public static class UserAuth
    {
        /// <summary>
        /// These text fields start as empty strings, so reads before anything is assigned return ""
        /// rather than null.
        /// </summary>
        private static string _openId="";                   //openId
        private static string _access_token="";       //access_token
        private static string _refresh_token="";             //refreshToken
        private static string _expire_time="";               //expire_time
        private static string _userName = "";
        private static string _userRole = "";               //用户角色
        private static string _version = "";                //版本等级
        private static string _userHeadUrl = "";            //用户头像
        private static string _userType = "";               //用户类型
        /// <summary>
        /// The only field with a non-empty starting value; the authorCode setter can replace it.
        /// </summary>
        private static string _authorCode = "YOUR_AUTHOR_CODE";   //校验码
        /// <summary>
        /// _userId and _password have no initializer, so UserId and password return null until
        /// assigned, unlike the other properties.
        /// </summary>
        private static string _userId;                   //用户ID
        private static string _password;                 //用户密码
        

        public static string openId
        {
            get { return _openId; }
            set { _openId = value; }
        }

        public static string access_token
        {
            get { return _access_token; }
            set { _access_token = value; }
        }

        public static string refresh_token
        {
            get { return _refresh_token; }
            set { _refresh_token = value; }
        }

        public static string expire_time
        {
            get { return _expire_time; }
            set { _expire_time = value; }
        }

        public static string UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        public static string password
        {
            get { return _password; }
            set { _password = value; }
        }

    

        public static string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        
        public static string userRole
        {
            get { return _userRole; }
            set { _userRole = value; }
        }

       
        public static string version
        {
            get { return _version; }
            set { _version = value; }
        }

        public static string userHeadUrl
        {
            get { return _userHeadUrl; }
            set { _userHeadUrl = value; }
        }

        
        public static string userType
        {
            get { return _userType; }
            set { _userType = value; }
        }

    
        public static string authorCode
        {
            get { return _authorCode; }
            set { _authorCode = value; }
        }





    }
}
