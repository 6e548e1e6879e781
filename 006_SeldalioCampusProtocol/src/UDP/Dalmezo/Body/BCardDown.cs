/*
 * Message body describing one person and their cards. String fields such as StuCode, Name and
 * Class are space-padded, and numeric fields such as HumanType, Sex and CardNum are zero-padded.
 * CardCode is an LString whose comma-separated codes are each padded to the same width. Package
 * reads and writes these fields by reflection over the class, so adding or removing a field
 * changes the message layout.
 */
using System;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BCardDown : IBase
    {
      
        private Property _DownNum;
        public string DownNum
        {
            get { return _DownNum.Value; }
            set { _DownNum.Value = value; }
        }

        private Property _StuCode;
        public string StuCode
        {
            get { return _StuCode.Value; }
            set { _StuCode.Value = value; }
        }

        private Property _HumanType;
        public string HumanType
        {
            get { return _HumanType.Value; }
            set { _HumanType.Value = value; }
        }

        private Property _Name;
        public string Name
        {
            get { return _Name.Value; }
            set { _Name.Value = value; }
        }

        private Property _Sex;
        public string Sex
        {
            get { return _Sex.Value; }
            set { _Sex.Value = value; }
        }

        private Property _Class;
        public string Class
        {
            get { return _Class.Value; }
            set { _Class.Value = value; }
        }

        private Property _CardNum;
        public string CardNum
        {
            get { return _CardNum.Value; }
            set { _CardNum.Value = value; }
        }

        private Property _CardCode;
        public string CardCode
        {
            get { return _CardCode.Value; }
            set { _CardCode.Value = value; }
        }

        /// <summary>
        /// String widths count Encoding.Default bytes: where that is a double-byte code page, a
        /// two-character Chinese name taking four bytes is cut to 29 characters instead of 31, so
        /// the field stays 31 bytes.
        /// </summary>
        public BCardDown()
        {
            _DownNum = new Property(1, eType.Integer, 2);
            _StuCode = new Property(2, eType.String, 31);
            _HumanType = new Property(3, eType.Integer, 1);
            _Name = new Property(4, eType.String, 31);
            _Sex = new Property(5, eType.Integer, 1);
            _Class = new Property(6, eType.String, 31);
            _CardNum = new Property(7, eType.Integer, 2);
            _CardCode = new Property(8, eType.LString, 18);
            
        }


    }
}
