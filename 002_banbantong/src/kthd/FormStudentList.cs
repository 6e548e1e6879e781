using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AnswerCard.DAL;
using banbantong.DAL;
using banbantong.Settings;

namespace banbantong.kthd
{
    /// <summary>
    /// The students of a quiz question: all of the class (flag "all"), those who answered
    /// ("ydrs"), those who did not ("wdrs"), or those who chose qValue ("value").
    /// </summary>
    public class FormStudentList : Form
    {
        public string flag = "all";
        public string exerId;
        public string qValue;
        public List<Student> studentList;
        /// <summary>
        /// The question (q1 … q10) that "value" looks at.
        /// </summary>
        protected string question = "1";
        private readonly ListBox listStudents = new ListBox();

        /// <summary>
        /// The quiz panel's form: "" all, "yd" answered, "wd" not answered, else an answer.
        /// </summary>
        public FormStudentList(string sValue = null)
        {
            if (sValue != null)
            {
                flag = sValue == "" ? "all" : sValue == "yd" ? "ydrs" : sValue == "wd" ? "wdrs" : "value";
                qValue = sValue;
            }
            listStudents.Dock = DockStyle.Fill;
            listStudents.Font = new Font("微软雅黑", 12F);
            Controls.Add(listStudents);
            ClientSize = new Size(360, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Name = GetType().Name;
            Text = "学生名单";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string quiz = exerId ?? KthdPublic.examId;
            List<Student> students = studentList ?? PublicClass.Get_Student(bbtConfig.classId);
            List<CardInfo> answered = flag == "value"
                ? CardInfoDAL.getCardList(quiz, qValue, question) ?? new List<CardInfo>()
                : CardInfoDAL.getTmpValueList(quiz) ?? new List<CardInfo>();
            HashSet<string> cards = new HashSet<string>(answered.Select(c => c.cardId));
            IEnumerable<Student> shown = flag == "all" ? students : flag == "wdrs" ? students.Where(s => !cards.Contains(s.cardId)) : students.Where(s => cards.Contains(s.cardId));
            foreach (Student student in shown)
            {
                listStudents.Items.Add(student.studentName + "  " + student.studentNumber);
            }
            Text = "学生名单（" + listStudents.Items.Count + "人）";
        }
    }

    /// <summary>
    /// The students behind the chart: who chose an answer of question qNo (mode 0 with qValue),
    /// who answered (mode 0), or the whole class (mode 1).
    /// </summary>
    public class FrmResultList : FormStudentList
    {
        public FrmResultList(int mode)
        {
            Load += (s, e) => flag = mode == 1 ? "all" : string.IsNullOrEmpty(qValue) ? "ydrs" : "value";
        }

        public string qNo
        {
            get { return question; }
            set { question = value; }
        }
    }
}
