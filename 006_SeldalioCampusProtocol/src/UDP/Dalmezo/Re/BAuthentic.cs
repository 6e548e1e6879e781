/*
 * Authentication body with a DeviceID and a Reserved string field.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body; 

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class BAuthentic : IBase
    {

        /// <summary>
        /// These fields are internal rather than private, which Package still reaches because its
        /// reflection asks for all non-public instance fields.
        /// </summary>
        internal Property _DeviceID;
        public string DeviceID
        {
            get { return _DeviceID.Value; }
            set { _DeviceID.Value = value; }
        }
        /// <summary>
        /// 预留字段
        /// </summary>
        internal Property _Reserved;
        public string Reserved
        {
            get { return _Reserved.Value; }
            set { _Reserved.Value = value; }
        }


        public BAuthentic()
        {
            _DeviceID = new Property(1, eType.String, 18);
            _Reserved = new Property(2, eType.String, 8);
        }


    }
}
