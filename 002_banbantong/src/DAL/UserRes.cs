/*
 * Holds one record of a user's file resource as plain get/set properties over private fields, with
 * no validation or logic. Only id is an integer. Every other value, including the size, the write
 * time and the two is- flags, is a string, so any parsing, comparison or format rule belongs to
 * the code that fills or reads it. The class is internal to its assembly, and a new instance
 * starts with id 0 and every string null.
 */
namespace banbantong.DAL
{
    class UserRes
    {
        public int id { get { return this._id; } set { this._id = value; } }
        public string userAccount { get { return this._userAccount; } set { this._userAccount = value; } }
        public string fileKey { get { return this._fileKey; } set { this._fileKey = value; } }
        public string fileName { get { return this._fileName; } set { this._fileName = value; } }
        public string fileExt { get { return this._fileExt; } set { this._fileExt = value; } }
        public string fileClass { get { return this._fileClass; } set { this._fileClass = value; } }
        public string resType { get { return this._resType; } set { this._resType = value; } }
        public string parentId { get { return this._parentId; } set { this._parentId = value; } }
        public string lastWriteTime { get { return this._lastWriteTime; } set { this._lastWriteTime = value; } }
        public string versionId { get { return this._versionId; } set { this._versionId = value; } }
        public string gradeId { get { return this._gradeId; } set { this._gradeId = value; } }
        public string courseId { get { return this._courseId; } set { this._courseId = value; } }
        /// <summary>
        /// fileSize is text, so sorting or summing sizes needs a numeric parse first; compared as
        /// strings, "9" sorts after "10".
        /// </summary>
        public string fileSize { get { return this._fileSize; } set { this._fileSize = value; } }
        public string isUpload { get { return this._isUpload; } set { this._isUpload = value; } }
        public string isModified { get { return this._isModified; } set { this._isModified = value; } }

        private int _id;   
        private string _userAccount;
        private string _fileKey;
        private string _fileName;
        private string _fileExt;
        private string _fileClass;
        private string _resType;
        private string _parentId;
        private string _lastWriteTime;
        private string _versionId;
        private string _gradeId;
        private string _courseId;
        private string _fileSize;
        private string _isUpload;
        private string _isModified;
    }
}
