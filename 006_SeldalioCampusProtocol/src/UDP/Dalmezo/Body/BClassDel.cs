/*
 * Message body for deleting a class, holding a download number and one class name. Each is backed
 * by a Property numbered 1 and 2 and read or written as a string Value.
 */
using System;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BClassDel : IBase
    {
        private Property _DownNum;
        private Property _ClassName;
        public string DownNum
        {
            get { return _DownNum.Value; }
            set { _DownNum.Value = value; }
        }
         
        public string ClassName
        {
            get { return _ClassName.Value; }
            set { _ClassName.Value = value; }
        }

        public BClassDel()
        {
            _DownNum        =  new Property(1,  eType.Integer,2);
            _ClassName      =  new Property(2,  eType.String,31);
        }
    }
}
