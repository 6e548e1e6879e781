/*
 * Message body for a class rename: a download number plus old and new class names. Each is backed
 * by a Property numbered 1 to 3, and the public properties read and write that Property's Value as
 * a string.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BClassChange : IBase
    {
        private Property _DownNum;
        private Property _OldClassName;
        private Property _NewClassName;
        public string DownNum
        {
            get { return _DownNum.Value; }
            set { _DownNum.Value = value; }
        }
         
        public string OldClassName
        {
            get { return _OldClassName.Value; }
            set { _OldClassName.Value = value; }
        }
         
        public string NewClassName {
            get { return _NewClassName.Value; }
            set { _NewClassName.Value = value; }
        }

        public BClassChange()
        {
            // The accessors dereference these fields, so they must be built here before any get or
            // set. The names use eType.Gather_S, unlike BClassDel's single eType.String name.
            _DownNum        =  new Property(1,  eType.Integer,2);
            _OldClassName   =  new Property(2,  eType.Gather_S,31);
            _NewClassName   =  new Property(3,  eType.Gather_S,31);  
        }
    }
}
