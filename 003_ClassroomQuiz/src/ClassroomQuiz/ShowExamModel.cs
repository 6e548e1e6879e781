using System.Collections.Generic;
using ClassroomQuiz.Command;

namespace ClassroomQuiz
{
    /// <summary>
    /// The students of the quiz shown in the panel: the class, who answered, who did not.
    /// </summary>
    public static class ShowExamModel
    {
        public static List<StudentModel> StudentList = new List<StudentModel>();
        public static List<StudentModel> QuizStudent = new List<StudentModel>();
        public static List<StudentModel> NoStudentList = new List<StudentModel>();
    }
}
