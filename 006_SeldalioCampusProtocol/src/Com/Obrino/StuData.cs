/*
 * Holds one card code, a topic type and a list of Data entries, with no logic of its own.
 */
using System.Collections.Generic;

namespace Seldalio.Campus.Protocol.Com.Obrino
{
    public class StuData
    {
        private string _CardCode;
        private string _TopicType;
        public List<Data> Datas;

        public string CardCode { get { return _CardCode; } set { _CardCode = value; } }
        
        public string TopicType { get { return _TopicType; } set { _TopicType = value; } }
        
    }

}
