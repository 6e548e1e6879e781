/*
 * A plain record with one get/set property over each private field and no logic of its own. It
 * holds ids, upTime and createTime as strings, course and student references, and one answer
 * string per question, q1 to q10.
 */
namespace AnswerCard.DAL
{
    /// <summary>
    /// One row of TB_CARD / TB_CARD_RESULT: a card's answers to questions 1 to 10.
    /// </summary>
    public class CardInfo
    {
        /// <summary>
        /// Until assigned, id reads 0 and every string property reads null.
        /// </summary>
        public int id { get { return this._id; } set { this._id = value; } }
        public string cardId { get { return this._cardId; } set { this._cardId = value; } }
        public string upTime { get { return this._upTime; } set { this._upTime = value; } }
        /// <summary>
        /// There is one property per question and no indexer, so code that walks the answers must
        /// name q1 to q10 one by one.
        /// </summary>
        public string q1 { get { return this._q1; } set { this._q1 = value; } }
        public string q2 { get { return this._q2; } set { this._q2 = value; } }
        public string q3 { get { return this._q3; } set { this._q3 = value; } }
        public string q4 { get { return this._q4; } set { this._q4 = value; } }
        public string q5 { get { return this._q5; } set { this._q5 = value; } }
        public string q6 { get { return this._q6; } set { this._q6 = value; } }
        public string q7 { get { return this._q7; } set { this._q7 = value; } }
        public string q8 { get { return this._q8; } set { this._q8 = value; } }
        public string q9 { get { return this._q9; } set { this._q9 = value; } }
        public string q10 { get { return this._q10; } set { this._q10 = value; } }
        public string courseInfoId { get { return this._courseInfoId; } set { this._courseInfoId = value; } }
        public string createTime { get { return this._createTime; } set { this._createTime = value; } }
        public string studentId { get { return this._studentId; } set { this._studentId = value; } }

        /// <summary>
        /// These are the backing fields; nothing else reads or writes them, so the properties
        /// behave like auto-properties.
        /// </summary>
        private int _id;
        private string _cardId;
        private string _upTime;
        private string _q1;
        private string _q2;
        private string _q3;
        private string _q4;
        private string _q5;
        private string _q6;
        private string _q7;
        private string _q8;
        private string _q9;
        private string _q10;
        private string _courseInfoId;
        private string _createTime;
        private string _studentId;
    }
}
