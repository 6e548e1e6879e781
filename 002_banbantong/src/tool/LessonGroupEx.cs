using System.Drawing;
using System.Windows.Forms;


namespace banbantong.tool
{
    public partial class LessonGroupEx : UserControl
    {
        private string _groupName;
        private Color _groupBackColor;
        private Color _groupSelectedBackColor;
        private string _total;

        public LessonGroupEx()
        {
            InitializeComponent();

        }

        public string groupName
        {
           
            set
            {
                _groupName = value;
                labelX1.Text = _groupName;
            }
            get
            {
                return _groupName;
            }
        }

        public Color groupBackColor
        {
            set
            {
                _groupBackColor = value;
                labelX1.BackColor = _groupBackColor;
            }
            get
            {
                return _groupBackColor;
            }
        }

        /// <summary>
        /// This writes the same label as groupBackColor, so whichever setter ran last decides the
        /// colour shown. The stored fields are never read back.
        /// </summary>
        public Color groupSelectedBackColor
        {
            set
            {
                _groupSelectedBackColor = value;
                labelX1.BackColor = _groupSelectedBackColor;
            }
            get
            {
                return _groupSelectedBackColor;
            }
        }

        /// <summary>
        /// Text only, shown as (共N个资源). For example, "12" becomes "(共12个资源)", and null leaves the
        /// count blank.
        /// </summary>
        public string Total
        {
            set
            {
                _total = value;
                lblTotal.Text = "(共" +_total+"个资源)";
            }
            get
            {
                return _total;
            }
        }
        
    }
}
