/*
 * Same single-field layout as BResult: ResultCode at position 1, an Integer of length 1, under the
 * Re namespace.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class RResult : Body.IBase
    {
        internal Property _ResultCode;
        public string ResultCode { get { return _ResultCode.Value; } set { _ResultCode.Value = value; } }

        public RResult()
        {
            _ResultCode = new Property(1, eType.Integer, 1); ;
        }

    }
}
