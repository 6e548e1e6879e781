using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace banbantong
{
    /// <summary>
    /// Request body built key by key; a nested Json becomes a JSON object. Adding a key that is
    /// already there keeps both values, in order, as a JSON array.
    /// </summary>
    public class Json : Hashtable
    {
        public void Add(string key, object value)
        {
            if (!ContainsKey(key))
            {
                base.Add(key, value);
                return;
            }
            List<object> list = this[key] as List<object>;
            if (list == null)
            {
                list = new List<object> { this[key] };
                this[key] = list;
            }
            list.Add(value);
        }

        /// <summary>
        /// The JSON text of this object.
        /// </summary>
        public string Value
        {
            get { return JsonConvert.SerializeObject(this); }
        }
    }
}
