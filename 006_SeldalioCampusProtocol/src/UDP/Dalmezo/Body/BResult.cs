/*
 * Lays out a one-field body: ResultCode at position 1, an Integer of length 1, read and written as
 * a string.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BResult : IBase
    {
        internal Property _ResultCode;
        public string ResultCode { get { return _ResultCode.Value; } set { _ResultCode.Value = value; } }

        public BResult()
        {
            _ResultCode = new Property(1, eType.Integer, 1); 
        }

    }
}
