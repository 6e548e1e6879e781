/*
 * Attendance record listed under code 08 in both tables of BaseParam. Its five Property objects
 * are numbered 1 to 5, and each public property reads or writes one of them as a string. It
 * matches BStudentSign field for field, plus an Opt_type field.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class BStudentAttend : IBase
    {
        /// <summary>
        /// These fields are internal rather than private, so code in the same assembly can reach
        /// the Property objects themselves and not only their string values.
        /// </summary>
        internal Property _DeviceID;
        internal Property _CardID;
        internal Property _StuID;
        internal Property _Start_Time;
        internal Property _Opt_type;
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
         
        public string Opt_type
        {
            get { return _Opt_type.Value; }
            set { _Opt_type.Value = value; }
        }

        /// <summary>
        /// Every field must be created here, since an accessor on an unset field would dereference
        /// null. Start_Time gets 14 and Opt_type gets 1, where the three IDs get 18.
        /// </summary>
        public BStudentAttend()
        {
            _DeviceID       =new Property(1, eType.String,18);
            _CardID         =new Property(2, eType.String,18);
            _StuID          =new Property(3, eType.String,18);
            _Start_Time     =new Property(4, eType.String,14);
            _Opt_type       =new Property(5, eType.String,1);
        }
    }
}
