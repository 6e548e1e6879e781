namespace ClassroomQuiz.Models
{
    /// <summary>
    /// A TB_CARD row read back by its id.
    /// </summary>
    public class CourseInfo
    {
        public int id { get { return this._id; } set { this._id = value; } }
        public string resId { get { return this._resId; } set { this._resId = value; } }

        private int _id;
        private string _resId;
    }
}
