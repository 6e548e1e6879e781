/*
 * Holds a card id with its time and value text and an integer id as plain get/set properties over
 * private fields, with no checks; the time stays a string, so any ordering depends on its format.
 */
namespace banbantong.DAL
{
    class TeachMid
    {
        public int id { get { return this._id; } set { this._id = value; } }
        public string cardId { get { return this._cardId; } set { this._cardId = value; } }
        public string upTime { get { return this._upTime; } set { this._upTime = value; } }
        public string qValue { get { return this._qValue; } set { this._qValue = value; } }
        

        private int _id;
        private string _cardId;
        private string _upTime;
        private string _qValue;
    }
   
}
