/*
 * Packet header fields in wire order: a four-character total length, a two-character function
 * number and a four-character sequence number, ahead of the body.
 */
using System;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body; 

namespace Seldalio.Campus.Protocol.UDP.Dalmezo
{
   public class UHead
    {
        internal Property Length;

      internal Property Func_no;

       internal Property Seq_no;

        /// <summary>
        /// Package fills these internal Property fields directly when building or parsing, and Fno
        /// and Seqno expose them read-only.
        /// </summary>
        public UHead()
        {
            Length = new Property(1, eType.Integer, 4);
            Func_no = new Property(2, eType.String, 2);
            Seq_no = new Property(3, eType.Integer, 4);
        }
        /// <summary>
        /// 功能号
        /// </summary>
        public string Fno
        {
            get
            {
                return Func_no.Value;
            }
        }

        /// <summary>
        /// 发送序列号
        /// </summary>
        public string Seqno
        {
            get
            {
                return Seq_no.Value;
            }
        }

    }
}
