/*
 * Carries one student row as plain get/set properties over private fields, with no validation. The
 * last five string fields start as empty strings, while the other string fields start as null.
 * StudentDAL never fills those five, so any Student it returns has "" there. studengId is the
 * property StudentDAL maps to and from the studentId column.
 */
namespace banbantong.DAL
{
    public class Student
    {
        public int id { get { return this._id; } set { this._id = value; } }
        public string studengId { get { return this._studengId; } set { this._studengId = value; } }
        public string studentName { get { return this._studentName; } set { this._studentName = value; } }
        public string classId { get { return this._classId; } set { this._classId = value; } }
        public string cardId { get { return this._cardId; } set { this._cardId = value; } }
        public string studentNumber { get { return this._studentNumber; } set { this._studentNumber = value; } }
        public string schoolId { get { return this._schoolId; } set { this._schoolId = value; } }
        public string inSchoolYear { get { return this._inSchoolYear; } set { this._inSchoolYear = value; } }
        public string studyingWays { get { return this._studyingWays; } set { this._studyingWays = value; } }
        public string userAccount { get { return this._userAccount; } set { this._userAccount = value; } }

        private int _id;
        private string _studengId;
        private string _studentName;
        private string _classId;
        private string _cardId;
        private string _studentNumber="";
        private string _schoolId="";
        private string _inSchoolYear="";
        private string _studyingWays="";
        private string _userAccount = "";

    }
}
