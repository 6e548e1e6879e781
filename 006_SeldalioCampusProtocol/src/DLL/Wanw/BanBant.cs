/*
 * Forwards results, states and exam-room serials to banbantong.AnswerCard, creating a new
 * AnswerCard for each call and giving it the database path passed to the constructor.
 */
namespace Seldalio.Campus.Protocol.DLL.Wanw
{
    public class BanBant
    {
        private string DBpath = "";

        public BanBant(string path)
        {
            DBpath = path;
        
        }
        public void SendResult(string upString)  //上传结果
        {
            banbantong.AnswerCard a = new banbantong.AnswerCard();
            a.dbPath = DBpath;

            bool b = a.SendResult(upString);
        }

        /// <summary>
        /// Returns whatever AnswerCard.SendState reports; SendSerial does the same for its call.
        /// </summary>
        public bool SendState(int state) //发送状态
        {
            banbantong.AnswerCard a = new banbantong.AnswerCard();
            a.dbPath = DBpath;
            bool b = a.SendState(state);
            return b;
        }

        public bool SendSerial(string serial) //发送考场序号
        {
            banbantong.AnswerCard a = new banbantong.AnswerCard();
            a.dbPath = DBpath;

            bool b = a.SendSerial(serial);
            return b;
        }
    }
}
