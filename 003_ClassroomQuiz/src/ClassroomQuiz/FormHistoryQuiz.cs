using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using ClassroomQuiz.Command;

namespace ClassroomQuiz
{
    /// <summary>
    /// The class's earlier quizzes of this lesson; the one picked (examId) is shown again.
    /// </summary>
    public class FormHistoryQuiz : Window
    {
        public string examId;

        public FormHistoryQuiz(QuizWindow owner, List<ExamMainModel> historyList)
        {
            ListBox list = new ListBox { DisplayMemberPath = "examName", ItemsSource = historyList };
            list.MouseDoubleClick += (s, e) =>
            {
                ExamMainModel exam = list.SelectedItem as ExamMainModel;
                if (exam != null)
                {
                    examId = exam.examId;
                    DialogResult = true;
                }
            };
            Content = list;
            Title = "历史测验";
            Width = 360;
            Height = 420;
            Owner = Window.GetWindow(owner);
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
        }
    }

    /// <summary>
    /// A message over a window of the quiz.
    /// </summary>
    public static class Alert
    {
        public static void Show(string message, Window owner)
        {
            MessageBox.Show(owner, message, "提示");
        }
    }
}
