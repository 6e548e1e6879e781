/*
 * A fixed-layout control for one exercise: the text, an optional right-answer line, start and stop
 * buttons, three count links and a column chart. Each button, link and chart press is re-raised as
 * its own event, with this control as the sender, so the owner can tell which exercise was
 * touched. The control keeps only the three counts and what the labels show. isStarted and
 * isStoped are plain fields that this class never reads or sets. Showing the chart grows the
 * control from 200 to 400 pixels high.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace banbantong.kthd
{
    /// <summary>
    /// One exercise of a quiz: its text and options, 开始/结束 of the card vote, the counts of
    /// the class (all, answered, not answered), the right answer and the result chart.
    /// </summary>
    public class ExamView : UserControl
    {
        /// <summary>
        /// One delegate type per event. The first five all carry plain EventArgs.
        /// </summary>
        public delegate void StartEventHandler(object sender, EventArgs e);
        public delegate void StopEventHandler(object sender, EventArgs e);
        public delegate void StuNumEventHandler(object sender, EventArgs e);
        public delegate void YdrsEventHandler(object sender, EventArgs e);
        public delegate void WdrsEventHandler(object sender, EventArgs e);
        public delegate void ChartMouseDownEventHandler(object sender, MouseEventArgs e);

        public event StartEventHandler StartClick;
        public event StopEventHandler StopClick;
        public event StuNumEventHandler StuNumClick;
        public event YdrsEventHandler YdrsClick;
        public event WdrsEventHandler WdrsClick;
        /// <summary>
        /// A press on the result chart.
        /// </summary>
        public new event ChartMouseDownEventHandler MouseDown;

        /// <summary>
        /// Public so the owner can fill points into Series1 on ChartArea1, the only series and area
        /// created here.
        /// </summary>
        public Chart chart = new Chart();
        private readonly Label lblContent = new Label();
        private readonly Label lblRight = new Label();
        private readonly LinkLabel lnkSum = new LinkLabel(), lnkYdrs = new LinkLabel(), lnkWdrs = new LinkLabel();
        private readonly Button btnStart = new Button(), btnStop = new Button();
        /// <summary>
        /// Backing fields for studentSum, ydrs and wdrs. Each setter also updates its link text.
        /// </summary>
        private int _studentSum, _ydrs, _wdrs;

        /// <summary>
        /// Public state for the owner; this class neither reads nor changes it.
        /// </summary>
        public bool isStarted;
        public bool isStoped;

        public ExamView()
        {
            lblContent.SetBounds(8, 8, 600, 120);
            lblRight.SetBounds(8, 132, 300, 22);
            lblRight.Visible = false;
            btnStart.Text = "开始答题";
            btnStart.SetBounds(8, 160, 90, 30);
            btnStart.Click += (s, e) => { if (StartClick != null) StartClick(this, e); };
            btnStop.Text = "结束答题";
            btnStop.SetBounds(106, 160, 90, 30);
            btnStop.Click += (s, e) => { if (StopClick != null) StopClick(this, e); };
            lnkSum.SetBounds(210, 166, 90, 22);
            lnkSum.Click += (s, e) => { if (StuNumClick != null) StuNumClick(this, e); };
            lnkYdrs.SetBounds(304, 166, 90, 22);
            lnkYdrs.Click += (s, e) => { if (YdrsClick != null) YdrsClick(this, e); };
            lnkWdrs.SetBounds(398, 166, 90, 22);
            lnkWdrs.Click += (s, e) => { if (WdrsClick != null) WdrsClick(this, e); };
            // The chart spans y 196 to 396, which is why chartVisible sets the height to 400. At
            // 200 pixels, the bottom edge falls just below the button and link row.
            chart.SetBounds(8, 196, 600, 200);
            chart.ChartAreas.Add(new ChartArea("ChartArea1"));
            chart.Series.Add(new Series("Series1") { ChartType = SeriesChartType.Column });
            chart.Visible = false;
            // Re-raised through the hiding event declared above, with this control as the sender.
            chart.MouseDown += (s, e) => { if (MouseDown != null) MouseDown(this, e); };
            Controls.AddRange(new Control[] { lblContent, lblRight, btnStart, btnStop, lnkSum, lnkYdrs, lnkWdrs, chart });
            Size = new Size(620, 200);
            // Set through the properties rather than the fields, so the links start out as "总人数
            // 0", "已答 0" and "未答 0".
            studentSum = 0;
            ydrs = 0;
            wdrs = 0;
        }

        /// <summary>
        /// The exercise as font markup (&lt;font&gt;, &amp;nbsp;, &lt;/br&gt;); shown as text.
        /// </summary>
        public string examContent
        {
            get { return lblContent.Text; }
            // "</br>" is replaced before tags are stripped; otherwise the regex would delete it.
            // For example, "A.<font color=red>x</font>&nbsp;y</br>B" becomes "A.x y", a line
            // break, then "B". A null value throws.
            set { lblContent.Text = Regex.Replace(value.Replace("</br>", "\r\n").Replace("&nbsp;", " "), "<[^>]*>", ""); }
        }

        public string rightValue
        {
            get { return lblRight.Text; }
            // The getter returns the text with the prefix, so setting "B" reads back "正确答案：B".
            // Setting that value again would repeat the prefix.
            set { lblRight.Text = "正确答案：" + value; }
        }

        public bool rightValueVisible
        {
            get { return lblRight.Visible; }
            set { lblRight.Visible = value; }
        }

        public int studentSum
        {
            get { return _studentSum; }
            set { _studentSum = value; lnkSum.Text = "总人数 " + value; }
        }

        public int ydrs
        {
            get { return _ydrs; }
            set { _ydrs = value; lnkYdrs.Text = "已答 " + value; }
        }

        public int wdrs
        {
            get { return _wdrs; }
            set { _wdrs = value; lnkWdrs.Text = "未答 " + value; }
        }

        /// <summary>
        /// Shows the result chart under the exercise.
        /// </summary>
        public bool chartVisible
        {
            get { return chart.Visible; }
            // The height toggles between 200 and 400, so the owner's layout must make room when
            // the chart is shown.
            set { chart.Visible = value; Height = value ? 400 : 200; }
        }
    }
}
