// The pdf, Office, media and Flash viewers stand in for their renderers (the pdf renderer, Office,
// a media player, Flash), which this machine lacks: each shows the file's name and size and
// keeps the viewer's own calls (OpenFile, the page buttons) working.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// A viewer tab whose content is the opened file's name and size.
    /// </summary>
    public class FileViewForm : ParentForm
    {
        protected PageForms pageForm;
        private readonly Label lblFile = new Label();

        /// <summary>
        /// Whether the page, refresh and zoom buttons apply to this kind of file.
        /// </summary>
        protected bool paged, zoomed;

        public FileViewForm(PageForms pageForm)
        {
            this.pageForm = pageForm;
            Name = GetType().Name;
            BackColor = Color.White;
            lblFile.Dock = DockStyle.Fill;
            lblFile.TextAlign = ContentAlignment.MiddleCenter;
            lblFile.Font = new Font("微软雅黑", 16F);
            Controls.Add(lblFile);
            Load += (s, e) => OpenFile();
        }

        /// <summary>
        /// A viewer that adds its own content (text, picture) shows it in place of the name
        /// label, whatever order Mono stacks their windows in when the tab moves the viewer.
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            lblFile.Visible = e.Control == lblFile;
        }

        /// <summary>
        /// Shows resInfo's file.
        /// </summary>
        public virtual void OpenFile()
        {
            FileInfo file = new FileInfo(resInfo.localPath);
            lblFile.Text = resInfo.fileName + "\r\n\r\n" + (file.Exists ? (file.Length / 1024.0).ToString("0.0") + " KB" : "文件不存在");
        }

        public override void Set_Button()
        {
            foreach (tool.ButtonGroup group in new[] { pageForm.buttonGroup1, pageForm.buttonGroup2 })
            {
                group.VideoRecord = true;
                group.ClassExam = true;
                group.Refresh = paged;
                group.PrePage = paged;
                group.NexPage = paged;
                group.Magnify = zoomed;
                group.Shrink = zoomed;
            }
        }

        public override void Set_ControlState(bool boolState)
        {
            if (boolState)
            {
                Activate();
            }
        }
    }

    public class FrmOfficeView_2 : FileViewForm
    {
        public FrmOfficeView_2(int type, PageForms pageForm) : base(pageForm) { paged = true; }
    }

    public class FrmOfficeViewError_2 : FileViewForm
    {
        public FrmOfficeViewError_2(PageForms pageForm) : base(pageForm) { paged = true; }
    }

    public class FrmMedia_2 : FileViewForm
    {
        public FrmMedia_2(int type, PageForms pageForm) : base(pageForm) { }
    }

    public class FrmMediaXP_2 : FileViewForm
    {
        public FrmMediaXP_2(int type, PageForms pageForm) : base(pageForm) { }
    }
}

namespace banbantong.ViewForms
{
    public class FrmWordView_2 : FileViewForm
    {
        public FrmWordView_2(PageForms pageForm) : base(pageForm) { paged = true; }
    }

    public class FrmXpViewOffice_2 : FileViewForm
    {
        public FrmXpViewOffice_2(PageForms pageForm) : base(pageForm) { paged = true; }
    }

    public class FrmFlash_2 : FileViewForm
    {
        /// <summary>
        /// A flv video rather than a swf movie.
        /// </summary>
        public bool IsFlv;

        public FrmFlash_2(int type, PageForms pageForm) : base(pageForm) { }
    }
}

namespace banbantong.ViewForms_2
{
    /// <summary>
    /// 电子课本: the pdf viewer.
    /// </summary>
    public class FrmDzkb : FileViewForm
    {
        public FrmDzkb(int type, PageForms pageForm) : base(pageForm) { paged = true; zoomed = true; }
    }
}
