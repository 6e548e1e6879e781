using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// Base of the viewer forms that the courseware viewer hosts, one per tab.
    /// </summary>
    public class ParentForm : Form
    {
        /// <summary>
        /// The resource this viewer shows.
        /// </summary>
        public ResInfo resInfo;

        /// <summary>
        /// Shows the viewer's own buttons in the viewer's side bars.
        /// </summary>
        public virtual void Set_Button()
        {
        }

        /// <summary>
        /// Turns the viewer's controls on when its tab is selected and off when it leaves.
        /// </summary>
        public virtual void Set_ControlState(bool boolState)
        {
        }
    }
}
