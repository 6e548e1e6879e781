using System;
using System.Collections.Generic;


namespace TeachMidDll
{
    /// <summary>
    /// 链路层协议 
    /// </summary>
    public class ZenroVexProtocol
    {
        public string Head { get; set; }
        public string OrderNum { get; set; }
        public string Vsn { get; set; }
        public string ReceverId { get; set; }
        public string ContentLength { get; set; }
        public string CmdNum { get; set; }
        public string ContentDetail { get; set; }
        public List<CardsProtocol> ListCard;
        public string Crc { get; set; }
    }

    /// <summary>
    /// 数据内容 
    /// </summary>
    public class CardsProtocol
    {
        /// <summary>
        /// 考生号 
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 题目编号
        /// </summary>
        public string answernum { get; set; }
        /// <summary>
        /// answernumSeq and answerresultSeq are never set in the shown code, so they stay 0. They
        /// still take part in the grouping in getlist.
        /// </summary>
        public int answernumSeq { get; set; }
        /// <summary>
        /// 卡牌回答的结果
        /// </summary>
        public string answerresult { get; set; }
        public int answerresultSeq { get; set; }
        /// <summary>
        /// 01正常卡片 10学员卡 11异常卡 
        /// </summary>
        public string cardtype { get; set; }
        /// <summary>
        /// 学员卡 保留
        /// </summary>
        public string keyvalue { get; set; }
        /// <summary>
        /// 学员卡 保留
        /// </summary>
        public string cardcmd { get; set; }
        /// <summary>
        /// 读到卡牌的时间
        /// </summary>
        public DateTime upTime { get; set; }
    }

}
