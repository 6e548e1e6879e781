/*
 * Device status reply listed under code 82 in the reply table. It exposes a device ID, version
 * info and monitor info as strings, each backed by a Property numbered 1 to 3. Monitor info gets
 * 72 where the other two get 18.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo.Re
{
    public class RDeviceStatus : IBase
    {
        private Property _DeviceID;
        private Property _VersionInfo;
        private Property _MinitorInfo;

        public string DeviceID
        {
            get { return _DeviceID.Value; }
            set { _DeviceID.Value = value; }
        }
        
        public string VersionInfo
        {
            get { return _VersionInfo.Value; }
            set { _VersionInfo.Value = value; }
        }
        
        public string MinitorInfo
        {
            get { return _MinitorInfo.Value; }
            set { _MinitorInfo.Value = value; }
        }

        public RDeviceStatus()
        {
            _DeviceID       =new Property(1, eType.String,18);
            _VersionInfo    =new Property(2, eType.String,18);
            _MinitorInfo    =new Property(3, eType.String,72);
        }
    }
}
