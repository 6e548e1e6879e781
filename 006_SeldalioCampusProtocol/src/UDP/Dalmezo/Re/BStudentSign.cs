/*
 * Sign-in record listed under code 04 in the reply table. It holds device, card and student IDs
 * plus a start time, numbered 1 to 4, with the same eType and numbers as the first four fields of
 * BStudentAttend.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class BStudentSign : IBase
    {
        /// <summary>
        /// Internal, so code in the same assembly can work with the Property objects directly.
        /// </summary>
        internal Property _DeviceID;
        internal Property _CardID;
        internal Property _StuID;
        internal Property _Start_Time;

        public string DeviceID
        {
            get { return _DeviceID.Value; }
            set { _DeviceID.Value = value; }
        }
         
        public string CardID
        {
            get { return _CardID.Value; }
            set { _CardID.Value = value; }
        }
         
        public string StuID
        {
            get { return _StuID.Value; }
            set { _StuID.Value = value; }
        }
         
        public string Start_Time
        {
            get { return _Start_Time.Value; }
            set { _Start_Time.Value = value; }
        }
          

        public BStudentSign()
        {
            _DeviceID   =new Property(1, eType.String,18);
            _CardID     =new Property(2, eType.String,18);
            _StuID      =new Property(3, eType.String,18);
            _Start_Time =new Property(4, eType.String,14);
        }
    }
}
