/*
 * Holds one row of the local recordings table as plain properties. Other code fills it from the
 * table and reads it back, with no behaviour of its own.
 */
namespace banbantong.DAL
{
    /// <summary>
    /// One row of TB_FLV: a local recording and its upload state.
    /// </summary>
    class FlvRes
    {
        /// <summary>
        /// Every property is a bare get/set over its backing field below, with no checks or
        /// conversion. A value set is read back unchanged.
        /// </summary>
        public int id { get { return this._id; } set { this._id = value; } }
        public string fileKey { get { return this._fileKey; } set { this._fileKey = value; } }
        /// <summary>
        /// The upload state is kept as a string, not a bool, so any comparison must use the exact
        /// text the table stores.
        /// </summary>
        public string isUpload { get { return this._isUpload; } set { this._isUpload = value; } }
        public string userId { get { return this._userId; } set { this._userId = value; } }
        public string versionId { get { return this._versionId; } set { this._versionId = value; } }
        public string gradeId { get { return this._gradeId; } set { this._gradeId = value; } }
        public string coursesId { get { return this._coursesId; } set { this._coursesId = value; } }
        public string userName { get { return this._userName; } set { this._userName = value; } }
        public string userAccount { get { return this._userAccount; } set { this._userAccount = value; } }
        public string custId { get { return this._custId; } set { this._custId = value; } }
        public string parentId { get { return this._parentId; } set { this._parentId = value; } }
        public string isPublic { get { return this._isPublic; } set { this._isPublic = value; } }
        public string resourceType { get { return this._resourceType; } set { this._resourceType = value; } }
        public string provinceCode { get { return this._provinceCode; } set { this._provinceCode = value; } }
        public string cityCode { get { return this._cityCode; } set { this._cityCode = value; } }
        public string countryCode { get { return this._countryCode; } set { this._countryCode = value; } }
        public string resName { get { return this._resName; } set { this._resName = value; } }
        public string screenFile { get { return this._screenFile; } set { this._screenFile = value; } }
        /// <summary>
        /// The creation time is a string, not a DateTime; no format is enforced here, so sorting or
        /// parsing depends on what the writer stored.
        /// </summary>
        public string createTime { get { return this._createTime; } set { this._createTime = value; } }

        /// <summary>
        /// Unset fields keep their defaults: 0 for the id and null for every string. A half-filled
        /// object reads back nulls rather than empty strings.
        /// </summary>
        private int _id;
        private string _fileKey;
        private string _isUpload;
        private string _userId;
        private string _versionId;
        private string _gradeId;
        private string _coursesId;
        private string _userName;
        private string _userAccount;
        private string _custId;
        private string _parentId;
        private string _isPublic;
        private string _resourceType;
        private string _provinceCode;
        private string _cityCode;
        private string _countryCode;
        private string _resName;
        private string _screenFile;
        private string _createTime;
    }
}
