/*
 * Converts a fixed-layout byte command into an ASCII text frame of the other protocol. The string
 * overload slices a 14-character ASCII message into a SolvonexProtocol. The entity overload writes
 * its address, command and card, question and answer fields as padded decimal text, after a fixed
 * header and a random order number. It then appends a CRC16 of that text as four uppercase hex
 * digits, using byteToHexStr to turn multi-byte fields into numbers.
 */
using System;
using System.Linq;
using System.Text;

namespace TeachMidDll
{
    /// <summary>
    /// 指令转换
    /// </summary>
    public class Transfer
    {
        /// <summary>
        /// Renders each byte as two uppercase hex digits, so {0x0A, 0xFF} gives "0AFF"; a null
        /// array gives an empty string.
        /// </summary>
        public string byteToHexStr(byte[] bytes)
        {
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }

        /// <summary>
        /// Reads the text as ASCII bytes and takes fields at fixed offsets 0 through 13, so input
        /// shorter than 14 characters throws IndexOutOfRangeException.
        /// </summary>
        public string ZK2NL(string item)
        {
          byte[]  zkOrder= Encoding.ASCII.GetBytes(item);
            //实例化Solvonex协议
            SolvonexProtocol zkp = new SolvonexProtocol();
            zkp.Head = zkOrder[0];
            Array.Copy(zkOrder, 1, zkp.ReaceverAddr, 0, 2);
            zkp.ContenLen = zkOrder[3];
            Array.Copy(zkOrder, 4, zkp.CardNum, 0, 4);
            zkp.CmdNum = zkOrder[8];
            zkp.Flag = zkOrder[9];
            zkp.QuestionNum = zkOrder[10];
            Array.Copy(zkOrder, 11, zkp.Answer, 0, 3);
            zkp.Crc = zkOrder[13];   
            return ZK2NL(zkp);
        }
        /// <summary>
        /// 将Solvonex协议转换为ZenroVex协议  全双工指令 某人应答 入队 
        /// </summary>
        /// <param name="item">SolvonexProtocol 协议实体</param>
        /// <returns>ZenroVexProtocol 实体</returns>
        public string ZK2NL(SolvonexProtocol item)
        {
            //产生4位随机数
            Random rd = new Random();
            //实例化ZenroVex协议
            ZenroVexProtocol nlp = new ZenroVexProtocol();
            nlp.Head = "RTE";
            // The order number is random in 0..9998 and left-padded to four digits, so 42 becomes
            // "0042".
            nlp.OrderNum = rd.Next(0, 9999).ToString().PadLeft(4, '0');
            nlp.Vsn = "1";
            // The address bytes are read as one big-endian hex number and written in decimal,
            // right-padded with spaces to 18 characters; {0x00, 0x1F} becomes "31" followed by 16
            // spaces.
            nlp.ReceverId = Convert.ToInt64(byteToHexStr(item.ReaceverAddr), 16).ToString().PadRight(18, ' ');
           
            nlp.ContentLength = "0023";
            // The command byte is written in decimal, so 0x9C gives "156" and the padding only
            // affects values below 10.
            nlp.CmdNum = item.CmdNum.ToString().PadLeft(2, '0');
            // Content is the card number padded to 10 digits, then the question number padded to
            // 3, then the answer padded to 8, all in decimal.
            nlp.ContentDetail = Convert.ToInt64(byteToHexStr(item.CardNum), 16).ToString().PadLeft(10, '0') +
                                Convert.ToInt64(item.QuestionNum).ToString().PadLeft(3, '0') +
                       Convert.ToInt64(byteToHexStr(item.Answer), 16).ToString().PadLeft(8, '0');
            StringBuilder neObj = new StringBuilder();

            neObj.Append(nlp.Head);
            neObj.Append(nlp.OrderNum);
            neObj.Append(nlp.Vsn);
            neObj.Append(nlp.ReceverId);
            neObj.Append(nlp.ContentLength);
            neObj.Append(nlp.CmdNum);
            neObj.Append(nlp.ContentDetail);
            byte[] zkOrder = Encoding.ASCII.GetBytes(neObj.ToString());
            // The checksum covers every character appended so far, so it must run before the CRC
            // text itself is appended.
            short checkSum = Crc16.CRC16(zkOrder, zkOrder.Length);

            nlp.Crc = Convert.ToString(checkSum, 16).ToUpper().PadLeft(4, '0');
            neObj.Append(nlp.Crc);

            return neObj.ToString();
        }

        /// <summary>
        /// 将ZenroVex协议转换为Solvonex协议
        /// </summary>
        /// <param name="item">数据字符串</param>
        /// <returns>SolvonexProtocol 协议实体</returns>
        public SolvonexProtocol NL2ZK(string item)
        {

            // Returns null for any input string.
            return null;
        }

        /// <summary>
        /// 将ZenroVex协议转换为Solvonex协议，全双工指令 某人应答
        /// </summary>
        /// <param name="item">ZenroVexProtocol 实体</param>
        /// <returns>SolvonexProtocol 实体</returns>
        public SolvonexProtocol NL2ZK(ZenroVexProtocol item)
        {

            // Returns null for any entity passed in.
            return null;
        }

        /// <summary>
        /// 应答消息发送下位机 转换为ZenroVex协议
        /// </summary>
        /// <returns>ZenroVexProtocol实体</returns>
        public ZenroVexProtocol SpReply2NL(SpReply spReply)
        {
            // Returns null whatever reply is given.
            ZenroVexProtocol zenroVexObj = null;
            return zenroVexObj;
        }
    }

}
