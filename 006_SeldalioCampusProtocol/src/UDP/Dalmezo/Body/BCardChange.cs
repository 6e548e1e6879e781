/*
 * Message body for replacing card codes: DownNum is an Integer field, while OldCardCode and
 * NewCardCode are Gather_S lists of comma-separated codes that Package.GetPropertyString pads and
 * interleaves after the fixed fields.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BCardChange : IBase
    {
        private Property _DownNum;
        public string DownNum
        {
            get { return _DownNum.Value; }
            set { _DownNum.Value = value; }
        }

        private Property _OldCardCode;
        public string OldCardCode
        {
            get { return _OldCardCode.Value; }
            set { _OldCardCode.Value = value; }
        }

        private Property _NewCardCode;
        public string NewCardCode
        {
            get { return _NewCardCode.Value; }
            set { _NewCardCode.Value = value; }
        }

        /// <summary>
        /// Interleaving reads both lists by index, so NewCardCode must hold at least as many items
        /// as OldCardCode.
        /// </summary>
        public BCardChange()
        {
            _DownNum = new Property(1, eType.Integer, 2);
            _OldCardCode = new Property(2, eType.Gather_S, 18);
            _NewCardCode = new Property(3, eType.Gather_S, 18);
        }


    }
}
