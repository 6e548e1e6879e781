/*
 * Message body carrying one Datetime, Cur_time, which Package parses with DateTime.Parse and
 * writes as 14 characters, yyyyMMddHHmmss.
 */
namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Body
{
    public class BDeviceStatus : IBase
    {
        private Property _Cur_time;
        public string Cur_time
        {
            get { return _Cur_time.Value; }
            set { _Cur_time.Value = value; }
        }

        public BDeviceStatus()
        {
            _Cur_time = new Property(1, eType.Datetime, 14);
        }


    }
}
