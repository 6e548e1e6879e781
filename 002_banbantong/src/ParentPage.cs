/*
 * Sets up a borderless Windows Forms window holding a hidden, white, fill-docked panel and a
 * picture box, with its maximum size capped slightly above the primary screen's working area.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    public class ParentPage : Form
    {
        private IContainer components = null;
        public Panel BoardToolPanel;
        public PictureBox BoardToolPictureBox;
        public ParentPage()
        {
            InitializeComponent();
            // The cap is the working area plus 4 pixels each way, so a 1920x1040 working area
            // allows at most 1924x1044.
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width + 4, Screen.PrimaryScreen.WorkingArea.Height + 4);
        }
        protected override void Dispose(bool disposing)
        {
            // Skipped when no designer components were created or when called from the finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            BoardToolPanel = new System.Windows.Forms.Panel();
            BoardToolPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)BoardToolPictureBox).BeginInit();
            SuspendLayout();
            BoardToolPanel.BackColor = System.Drawing.Color.White;
            BoardToolPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            BoardToolPanel.Location = new System.Drawing.Point(0, 0);
            BoardToolPanel.Name = "BoardToolPanel";
            BoardToolPanel.Size = new System.Drawing.Size(549, 311);
            BoardToolPanel.TabIndex = 46;
            BoardToolPanel.Visible = false;
            BoardToolPictureBox.Location = new System.Drawing.Point(0, 0);
            BoardToolPictureBox.Name = "BoardToolPictureBox";
            BoardToolPictureBox.Size = new System.Drawing.Size(549, 311);
            BoardToolPictureBox.TabIndex = 47;
            BoardToolPictureBox.TabStop = false;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(549, 311);
            Controls.Add(BoardToolPanel);
            Controls.Add(BoardToolPictureBox);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "ParentPage";
            ((System.ComponentModel.ISupportInitialize)BoardToolPictureBox).EndInit();
            ResumeLayout(false);

        }
    }
}
