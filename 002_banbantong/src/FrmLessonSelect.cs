/*
 * Lists the teacher's courses from LoginInfo.eduConfList, and makes the picked one current by
 * writing its ids and names into LoginInfo and closing with OK. 设置课程 opens FrmKcsz modally. When
 * that dialog returns OK, the list is reloaded, and the course FrmKcsz chose through the sel*
 * properties is selected automatically. Closing with 关闭 leaves LoginInfo unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// 课程切换: lists the teacher's courses, opens 设置课程 (FrmKcsz) to change them, and makes
    /// the chosen course the one taught (LoginInfo.CourseInfo and the ids read from it); OK then.
    /// </summary>
    public class FrmLessonSelect : Form
    {
        /// <summary>
        /// Set by 设置课程's 开始授课: the course to teach once it is saved.
        /// </summary>
        public string selCourseCode { get; set; }
        public string selVersionCode { get; set; }
        public string selGradeCode { get; set; }

        private readonly ListBox listCourses = new ListBox();
        /// <summary>
        /// Starts empty, so a Choose call before the list loads finds no index in range and does
        /// nothing.
        /// </summary>
        private JArray courses = new JArray();

        public FrmLessonSelect()
        {
            Button btnOk = new Button { Text = "开始授课", Location = new Point(12, 276), Size = new Size(100, 30) };
            Button btnSet = new Button { Text = "设置课程", Location = new Point(124, 276), Size = new Size(100, 30) };
            Button btnCancel = new Button { Text = "关闭", Location = new Point(308, 276), Size = new Size(80, 30), DialogResult = DialogResult.Cancel };
            listCourses.SetBounds(12, 12, 376, 252);
            listCourses.Font = new Font("微软雅黑", 11F);
            listCourses.DoubleClick += (s, e) => Choose(listCourses.SelectedIndex);
            // With nothing selected, SelectedIndex is -1 and Choose ignores it, so the dialog
            // stays open.
            btnOk.Click += (s, e) => Choose(listCourses.SelectedIndex);
            btnSet.Click += new EventHandler(this.btnSet_Click);
            Controls.AddRange(new Control[] { listCourses, btnOk, btnSet, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(400, 318);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Name = "FrmLessonSelect";
            Text = "课程切换";
            Load += (s, e) => LoadCourses();
        }

        private void LoadCourses()
        {
            // A null course list is treated as empty rather than failing.
            courses = LoginInfo.eduConfList ?? new JArray();
            listCourses.Items.Clear();
            foreach (JToken course in courses)
            {
                // Items are added in the same order as courses, so a list index is also an index
                // into courses; IndexOf and Choose rely on this.
                listCourses.Items.Add(course["gradeName"] + " " + course["courseName"] + " " + course["versionName"] + " " + course["volumeName"]);
            }
            if (LoginInfo.CourseInfo != null)
            {
                // Pre-selects the current course. If it is no longer in the list, IndexOf returns
                // -1, which leaves nothing selected.
                listCourses.SelectedIndex = IndexOf((string)LoginInfo.CourseInfo["gradeId"], (string)LoginInfo.CourseInfo["courseId"], (string)LoginInfo.CourseInfo["versionId"]);
            }
        }

        private int IndexOf(string gradeId, string courseId, string versionId)
        {
            for (int i = 0; i < courses.Count; i++)
            {
                // A course matches only when all three ids are equal (ordinal string comparison).
                // For example, the same course in another version does not match.
                if ((string)courses[i]["gradeId"] == gradeId && (string)courses[i]["courseId"] == courseId && (string)courses[i]["versionId"] == versionId)
                {
                    return i;
                }
            }
            return -1;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Cleared first so a code left over from an earlier FrmKcsz visit is not chosen again
            // if this visit picks nothing.
            selCourseCode = null;
            FrmKcsz frmKcsz = new FrmKcsz();
            // FrmKcsz writes the chosen course back through this reference into selCourseCode,
            // selVersionCode and selGradeCode.
            frmKcsz.pForm = this;
            if (frmKcsz.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Reloaded because FrmKcsz may have changed the course list. This must happen before
            // IndexOf, which searches the reloaded courses.
            LoadCourses();
            if (selCourseCode != null)
            {
                // If the saved course is not in the reloaded list, IndexOf gives -1 and Choose
                // does nothing, so the dialog stays open with the refreshed list.
                Choose(IndexOf(selGradeCode, selCourseCode, selVersionCode));
            }
        }

        /// <summary>
        /// Makes course i the one taught, as the login does with the first course.
        /// </summary>
        private void Choose(int i)
        {
            // Rejects -1 (no selection or no match) and any stale index beyond the list.
            if (i < 0 || i >= courses.Count)
            {
                return;
            }
            // Each key read below with ToString must be present in the course object, or a
            // NullReferenceException escapes this handler.
            JObject course = (JObject)courses[i];
            LoginInfo.CourseInfo = course;
            // The node index goes back to 0 because it refers to the previous course.
            LoginInfo.curNodeIndex = 0;
            LoginInfo.volumeId = course["volumeId"].ToString();
            // The volume name gets the version name with " >" appended.
            LoginInfo.volumeName = course["versionName"].ToString() + " >";
            // For example, gradeName "三年级" and courseName "语文" give "三年级 >语文".
            LoginInfo.gradeAndCourseName = course["gradeName"].ToString() + " >" + course["courseName"].ToString();
            LoginInfo.gradeId = course["gradeId"].ToString();
            LoginInfo.gradeName = course["gradeName"].ToString();
            LoginInfo.courseId = course["courseId"].ToString();
            LoginInfo.versionId = course["versionId"].ToString();
            // OK closes the modal dialog so the caller can act on the new course.
            DialogResult = DialogResult.OK;
        }
    }
}
