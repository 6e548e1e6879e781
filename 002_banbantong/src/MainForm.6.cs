using System.Drawing.Drawing2D;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Drawing.Text;
using tv.danmu;
using AForge.Controls;
using AForge.Video;
using AForge.Video.DirectShow;
using Okey.SignUtil;
using DevComponents.DotNetBar;
using Newtonsoft.Json;
using System.ServiceProcess;
using CommonUtils;
using ASTCommon;
using ASTError;
using Gaozhi.Android.Entity;
using IRemote;
using Gaozhi.Android;
using ASTClient.UTILS;
using WBRFile;
using banbantong;
using ServiceStack;
using DBUtility;
using peap.bll;
using System.Drawing.Text;
namespace banbantong
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Callback taking an item type and name; if run through BeginInvoke, any access to form
        /// controls must go back through Invoke.
        /// </summary>
        private delegate void AsyncFuncDelegate(string strType, string strName);
    }
}
