/*
 * Describes one field of a message body: its position Index, its kind Type, its length Len and its
 * current text Value. Body classes create one Property per field in their constructors. CompareTo
 * lets a list of them be sorted into Index order.
 */
using System;
using System.Linq;

namespace Seldalio.Campus.Protocol
{
    public class Property : IComparable
    {
        private string _Value;

        public string Value
        {
            // A null backing value reads as an empty string, so the body classes' string
            // properties never return null.
            get{if(_Value==null)return"";else return _Value;}
            set { _Value = value; }
        }
        private int _Len;

        public int Len
        {
            get { return _Len; }
            set { _Len = value; }
        }
        private eType _Type;

        public eType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        private int _Index;

        public int Index
        {
            get { return _Index; }
            set { _Index = value; }
        }
        public Property(int index, eType type, int len)
        {
            _Index = index;
            _Type = type;
            _Len = len;
        }
        /// <summary>
        /// Orders properties by Index: negative, zero or positive as this index is smaller, equal
        /// or greater.
        /// </summary>
        public int CompareTo(object obj)
        {
            try
            {
                int res;
                // For a null or non-Property argument, obj as Property yields null and ctl.Index
                // throws NullReferenceException. The catch rethrows that as a plain Exception that
                // keeps only the message.
                Property ctl = obj as Property;
                if (Index > ctl.Index)
                {
                    res = 1;
                }
                else if (Index < ctl.Index)
                    res = -1;
                else
                    res = 0;
                return res;
            }
            catch(Exception error)
            {
                throw new Exception(error.Message);
            }

        }

    }
}
