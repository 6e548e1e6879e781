namespace banbantong
{
    /// <summary>
    /// A resource being opened or saved: where it comes from, where its local copy is, and how the download went.
    /// </summary>
    public class ResInfo
    {
        public string fileKey { get { return this._fileKey; } set { this._fileKey = value; } }
        public string fileName { get { return this._fileName; } set { this._fileName = value; } }
        public string fileExt { get { return this._fileExt; } set { this._fileExt = value; } }
        public string fileUrl { get { return this._fileUrl; } set { this._fileUrl = value; } }
        public string localPath { get { return this._localPath; } set { this._localPath = value; } }
        public string fileSize { get { return this._fileSize; } set { this._fileSize = value; } }
        public string LastWriteTime { get { return this._LastWriteTime; } set { this._LastWriteTime = value; } }
        public string resSrc { get { return this._resSrc; } set { this._resSrc = value; } }
        public string parentId { get { return this._parentId; } set { this._parentId = value; } }
        public string resourceType { get { return this._resourceType; } set { this._resourceType = value; } }
        public string fileClass { get { return this._fileClass; } set { this._fileClass = value; } }
        public string errorMsg { get { return this._errorMsg; } set { this._errorMsg = value; } }
        public bool IsDownload { get { return this._IsDownload; } set { this._IsDownload = value; } }

        private string _fileKey;
        private string _fileName;
        private string _fileExt;
        private string _fileUrl;
        private string _localPath;
        private string _fileSize;
        private string _LastWriteTime;
        private string _resSrc;
        private string _parentId;
        private string _resourceType;
        private string _fileClass;
        private string _errorMsg;
        private bool _IsDownload;
    }
}
