/*
 * Lays out a body with two fields: DownNum at position 1, an Integer of length 2, and CardCode at
 * position 2, an LString of length 18.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BCardDel : IBase
    {
        private Property _DownNum;
        public string DownNum { get { return _DownNum.Value; } set { _DownNum.Value = value; } }

        private Property _CardCode;
        public string CardCode { get { return _CardCode.Value; } set { _CardCode.Value = value; } }

        public BCardDel()
        {
            _DownNum = new Property(1, eType.Integer, 2);
            _CardCode = new Property(2, eType.LString, 18);
        }

    }
}
