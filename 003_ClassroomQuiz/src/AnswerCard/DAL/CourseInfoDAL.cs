namespace AnswerCard.DAL
{
    /// <summary>
    /// Where the quiz's course records are kept (the folder of card.db).
    /// </summary>
    public class CourseInfoDAL
    {
        public static string dbPath { get; set; }
    }
}
