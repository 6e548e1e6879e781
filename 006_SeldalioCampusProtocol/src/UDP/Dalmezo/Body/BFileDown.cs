/*
 * Lays out a body of eight fields at positions 1 to 8. Each is exposed as a string that reads and
 * writes the Value of its own Property, and an unset field reads as an empty string.
 */
using System;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BFileDown : IBase
    {
        private Property _FileType;
        public string FileType { get { return _FileType.Value; } set { _FileType.Value = value; } }

        private Property _Extention;
        public string Extention { get { return _Extention.Value; } set { _Extention.Value = value; } }

        private Property _Operation;
        public string Operation { get { return _Operation.Value; } set { _Operation.Value = value; } }

        private Property _DownType;
        public string DownType { get { return _DownType.Value; } set { _DownType.Value = value; } }

        private Property _FileNum;
        public string FileNum { get { return _FileNum.Value; } set { _FileNum.Value = value; } }

        private Property _FileSize;
        public string FileSize { get { return _FileSize.Value; } set { _FileSize.Value = value; } }

        private Property _FilePathSize;
        public string FilePathSize { get { return _FilePathSize.Value; } set { _FilePathSize.Value = value; } }

        private Property _FilePath;
        public string FilePath { get { return _FilePath.Value; } set { _FilePath.Value = value; } }

        public BFileDown()
        {
            // Index fixes the field order. Sorting these Property objects with Property.CompareTo
            // puts them at positions 1 to 8, whatever order they are declared in. Fields 1 to 5
            // use Integer or String types, and fields 6 to 8 use Gather_I or Gather_S types with
            // lengths 10, 3 and 80.
            _FileType = new Property(1, eType.Integer, 1);
            _Extention = new Property(2, eType.String, 18);
            _Operation = new Property(3, eType.Integer, 1);
            _DownType = new Property(4, eType.Integer, 1);
            _FileNum = new Property(5, eType.Integer, 2);
            _FileSize = new Property(6, eType.Gather_I, 10);
            _FilePathSize = new Property(7, eType.Gather_I, 3);
            _FilePath = new Property(8, eType.Gather_S, 80);
        }

    }
}
