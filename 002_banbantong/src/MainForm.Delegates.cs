/*
 * Adds a private delegate type to the partial MainForm class, for methods that take two string
 * arguments and return nothing.
 */
using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing.Text;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System.ServiceProcess;
using banbantong;
using System.Drawing.Text;
namespace banbantong
{
    public partial class MainForm : Form
    {
        private delegate void AsyncFuncDelegate(string strType, string strName);
    }
}
