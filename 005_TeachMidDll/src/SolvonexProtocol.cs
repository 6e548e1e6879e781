/*
 * Holds the fields of one link-layer frame as bytes, with fixed-size arrays for the receiver
 * address, card number and answer.
 */
namespace TeachMidDll
{
    /// <summary>
    /// 链路层协议 
    /// </summary>
    public class SolvonexProtocol
    {
        public byte Head { get; set; }
        public byte[] ReaceverAddr = new byte[2];
        public byte ContenLen { get; set; }
        public byte CmdNum { get; set; }
        public byte Flag { get; set; }
        public byte QuestionNum { get; set; }
        public byte[] CardNum = new byte[4];
        public byte[] Answer = new byte[3];
        public byte Crc { get; set; }
    }

}
