/*
 * Parses hex-text frames from a card reader into StuLsData. Trans scans for a "0B" header byte,
 * reads an address and a length byte, and splits the payload into 30-character per-card records.
 * GetAns turns each answer byte in a record into option letters. The input string is passed by ref
 * and shortened as frames are consumed, so the caller keeps the leftover text for the next call.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace Seldalio.Campus.Protocol.Com.Obrino
{
    public class TransData
    {
        public static StuLsData Trans(ref string str)
        {
            if (str.Length < 12) return null;

            StuLsData stuLsData = new StuLsData();
            
            //截取帧头
            string head = str.Substring(0, 2);
            string firstData = "";
            // Characters are dropped two at a time, one hex byte, until "0B" leads; if fewer than
            // two remain, the skipped text is gone and null is returned.
            while (head != "0B")
            {
                str = str.Substring(2);
                if (str.Length < 2)
                {
                    return null;
                }
                head = str.Substring(0, 2);
            }

            if (str.Length < 6) return null;

            stuLsData.Head = head;

            stuLsData.Addr = str.Substring(2, 2);

            stuLsData.Len = str.Substring(4, 2);

            // The length byte counts bytes of two hex characters each, so "0A" gives 20 characters
            // of payload.
            int len = Convert.ToInt32(stuLsData.Len, 16) * 2;

            // A partial frame returns null but leaves str starting at the header, so the caller
            // can append more text and call again.
            if (str.Length < len + 6) return null;

            // A frame whose payload is three bytes or fewer is removed from str and yields null.
            if (len <= 6)
            {
                str = str.Substring(6);
                str = str.Substring(len);
                return null;
            }

            str = str.Substring(6);

            firstData = str.Substring(0, len);

            str = str.Substring(len);



            stuLsData.Status = firstData.Substring(0, 2);
            firstData = firstData.Substring(2);

            stuLsData.TagCount = firstData.Substring(0, 2);
            firstData = firstData.Substring(2);

            //截取卡号数据
            List<StuData> list = new List<StuData>();

            // Each record is 30 characters: 8 for the card code, 2 for the topic type and 20
            // holding ten answer bytes, numbered 1 to 10 in Ask.
            while (firstData.Length > 30)
            {
                string oneDdata = firstData.Substring(0, 30);
                firstData = firstData.Substring(30);
                StuData stuData = new StuData();
                stuData.CardCode = oneDdata.Substring(0, 8);
                stuData.TopicType = oneDdata.Substring(8, 2);
                List<Data> dataList = new List<Data>();
                string newOneDdata = oneDdata.Substring(10);
                int i = 0;
                while (newOneDdata.Length >= 2)
                {
                    i++;
                    string answer = newOneDdata.Substring(0, 2);
                    newOneDdata = newOneDdata.Substring(2);
                    Data data = new Data();
                    data.Ask = i.ToString();
                    data.Ans = GetAns(answer);
                    dataList.Add(data);
                }
                stuData.Datas = dataList;
                list.Add(stuData);
            }


            stuLsData.StuDatas = list;

            return stuLsData;
        }

       

        /// <summary>
        /// Maps one hex byte to option letters, bit 0 to A up to bit 7 to H: "05" is 00000101 and
        /// gives "AC", and "00" gives an empty string. Non-hex input makes Convert.ToInt32 throw.
        /// </summary>
        private static string GetAns(string Ans)
        {
            string topic = "";

            int a = Convert.ToInt32(Ans, 16);
   
            string s1 = Convert.ToString(a, 2);
            s1 = s1.PadLeft(8, '0');
            if (s1.Substring(7, 1) == "1") topic += "A";
            if (s1.Substring(6, 1) == "1") topic += "B";
            if (s1.Substring(5, 1) == "1") topic += "C";
            if (s1.Substring(4, 1) == "1") topic += "D";
            if (s1.Substring(3, 1) == "1") topic += "E";
            if (s1.Substring(2, 1) == "1") topic += "F";
            if (s1.Substring(1, 1) == "1") topic += "G";
            if (s1.Substring(0, 1) == "1") topic += "H";

            return topic;
        }
       
    }

}
