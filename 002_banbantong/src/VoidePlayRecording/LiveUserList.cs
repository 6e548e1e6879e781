/*
 * Plain data holder for one user entry with account, name and id strings; each field starts as an
 * empty string, so readers get "" rather than null until a value is set.
 */
namespace banbantong.VoidePlayRecording
{
    public class LiveUserList
    {

        public string userAccount
        {
            get
            {
                return _userAccount;
            }
            set
            {
                _userAccount = value;
            }
        }
        public string userName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }
        public string userId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        /// <summary>
        /// Backing fields are initialised to empty strings; the setters store whatever they
        /// receive, including null.
        /// </summary>
        private string _userAccount = "";
        private string _userName = "";
        private string _userId = "";
    }
}
