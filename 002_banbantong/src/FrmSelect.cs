/*
 * Lists the teaching resources that the main form returns for unitTag, one LessonRow each, stacked
 * 34 pixels apart. Rows of species KJ, XT, TZZY or JA are bold headings with fixed names and no
 * handler. Every other row shows the resource name and extension; a double click passes it to the
 * main form's OpenClick and then closes this window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using banbantong.tool;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// 课件资源 in the viewer: the teaching resources of the lesson (unitTag, a tree node's
    /// courseListId), as the main window lists them; a double click opens one in the viewer.
    /// </summary>
    public class FrmSelect : Form
    {
        private readonly PageForms pageForms;
        private readonly Panel panelList = new Panel();

        public FrmSelect(object unitTag, PageForms pageForms)
        {
            this.pageForms = pageForms;
            panelList.Dock = DockStyle.Fill;
            panelList.AutoScroll = true;
            Controls.Add(panelList);
            ClientSize = new Size(760, 480);
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Name = "FrmSelect";
            Text = "课件资源";
            MainForm frmMain = pageForms.frmMain;
            foreach (JObject item in frmMain.TeachingResources(unitTag.ToString()))
            {
                string species = item["SpeciesId"].ToString();
                bool header = species == "KJ" || species == "XT" || species == "TZZY" || species == "JA";
                LessonRow row = new LessonRow();
                // The y position comes from the rows already added; the third row, after two
                // others, sits at 68.
                row.Bounds = new Rectangle(0, panelList.Controls.Count * 34, 730, 34);
                row.Tag = item;
                if (header)
                {
                    // Among the four heading species, anything other than KJ, XT or TZZY is JA.
                    row.lessonName = species == "KJ" ? "课件" : species == "XT" ? "习题" : species == "TZZY" ? "拓展" : "导学案";
                    row.Font = new Font(Font, FontStyle.Bold);
                }
                else
                {
                    row.lessonName = item["ResName"].ToString();
                    row.lessonImageLocation = item["ExtName"].ToString();
                    row.LabelDoubleClick += new LessonRow.LabelDoubleClickEventHandler(frmMain.OpenClick);
                    // Subscribed after OpenClick, so the resource opens before the window closes.
                    row.LabelDoubleClick += (s, e) => Close();
                }
                panelList.Controls.Add(row);
            }
        }
    }
}
