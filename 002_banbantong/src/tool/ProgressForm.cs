/*
 * Shows a centred, fixed-size window with no control box, filled by a dot-style circular progress
 * display. OnProcessCompleted closes it when wired to an event of EventHandler shape.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;


namespace banbantong.tool
{
    public partial class ProgressForm : Form
    {

        public ProgressForm()
        {
            InitializeComponent();
        }
   
        public void OnProcessCompleted(object sender, EventArgs e)
        {
            this.Close();
        }

        public void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }


        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
