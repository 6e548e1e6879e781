/*
 * Defines a transparent overlay control. The WS_EX_TRANSPARENT extended style and the Opaque
 * control style make it skip its own background, so whatever lies beneath stays visible. It also
 * exposes a text property and a public list of points.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;


namespace banbantong
{
    [ToolboxBitmap(typeof(WriteBoard))]
    public class WriteBoard : Control
    {
        private string _showText;

        public string showText
        {
            get { return _showText; }
            set { _showText = value; }
        }

        private bool _transparentBG = true;
        private int _alpha = 125;
        public List<Point> pList = new List<Point>();
        private System.ComponentModel.Container components = new System.ComponentModel.Container();

        public WriteBoard()
        {
            // Opaque suppresses the background erase that would otherwise paint over the windows
            // beneath.
            this.SetStyle(ControlStyles.Opaque | ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
            // Forces handle creation now, so the CreateParams override below takes effect during
            // construction.
            this.CreateControl();
            _alpha = 1;
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // The container is created with the field, so it is normally non-null here.
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Read at handle creation. Windows paints siblings beneath this window before it,
                // which lets them show through.
                createParams.ExStyle |= 0x00000020; // WS_EX_TRANSPARENT
                return createParams;
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BackColor = System.Drawing.Color.Red;
            this.Cursor = Cursors.Cross;
            this.ResumeLayout(false);
        }

        #endregion

    }
}
