/*
 * Container for a reply tied to the CMD string, keeping head, address, length, status and tag
 * count as strings plus a list of StuData; it does no parsing itself.
 */
using System.Collections.Generic;

namespace Seldalio.Campus.Protocol.Com.Obrino
{
//0A FF 02 9A 5B
    public class StuLsData
    {
        public const string CMD = "0A FF 02 9A 5B";
        private string _Head;
        private string _Addr;
        private string _Len;
        private string _Status;
        private string _TagCount;
        /// <summary>
        /// Public field that stays null until a caller assigns a list.
        /// </summary>
        public List<StuData> StuDatas;

        public string Head { get { return _Head; } set { _Head = value; } }
        
        public string Addr { get { return _Addr; } set { _Addr = value; } }
        
        public string Len { get { return _Len; } set { _Len = value; } }
        
        public string Status { get { return _Status; } set { _Status = value; } }
       
        public string TagCount { get { return _TagCount; } set { _TagCount = value; } }

     
    }
}
