/*
 * Holds a string value and two integers, qTotal and qNo, as plain get/set properties over private
 * fields; the integers start at zero.
 */
namespace banbantong.DAL
{
    public class QResult
    {
        public string qValue { get { return this._qValue; } set { this._qValue = value; } }
        public int qTotal { get { return this._qTotal; } set { this._qTotal = value; } }
        public int qNo { get { return this._qNo; } set { this._qNo = value; } }

        private string _qValue;
        private int _qTotal;
        private int _qNo;

    }
}
