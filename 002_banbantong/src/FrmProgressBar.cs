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
    }
}
