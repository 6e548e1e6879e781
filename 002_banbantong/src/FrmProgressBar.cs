namespace banbantong
{
    /// <summary>
    /// The busy popup with the text of the work it waits for in its title.
    /// </summary>
    public class FrmProgressBar : tool.ProgressForm
    {
        public string progressText
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The callers end the popup by disposing it; a modal one is closed first, so that the
        /// window it kept disabled is enabled again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && Modal)
            {
                Close();
            }
            base.Dispose(disposing);
        }
    }
}
