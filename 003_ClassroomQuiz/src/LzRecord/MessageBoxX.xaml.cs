/*
 * Shows a modal message dialog with a title label, a message block and OK/Cancel buttons. Each
 * static Show overload builds a new instance, fills Title and Message, optionally sets the owner,
 * and returns what ShowDialog returns: true after OK and false after Cancel. Pressing the left
 * mouse button anywhere on the window lets the user drag it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LzRecord
{
    /// <summary>
    /// MessageBoxX.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxX : Window
    {
        public MessageBoxX()
        {
            InitializeComponent();
            zalveza.WindowdrawHelper wh = new zalveza.WindowdrawHelper(this);
            wh.RepairBehavior();
            this.MouseLeftButtonDown += new MouseButtonEventHandler(MessageWindow_MouseLeftButtonDown);
        }
        // to move the wondow on the screen
        void MessageWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.DragMove();
        }

        #region 属性...
        /// <summary>
        /// 对话框的标题
        /// </summary>
        public string Title
        {
            // This Title hides Window.Title and only reads or sets the label text, so the window's
            // own caption is not changed.
            get { return this.lblTitle.Content.ToString(); }
            set { this.lblTitle.Content = value; }
        }

        /// <summary>
        /// 对话框内容
        /// </summary>
        public string Message
        {
            get { return this.txtMsg.Text.ToString(); }
            set { this.txtMsg.Text = value; }
        }
        #endregion
        #region 静态显示方法........
        /// <summary>
        /// 显示对话框
        /// </summary>
        /// <param name="title">标题</param>
        /// <param name="msg">内容</param>
        /// <param name="Owner">主窗体</param>
        /// <returns></returns>
        public static bool? Show(string title, string msg,Window Owner)
        {
            MessageBoxX win = new MessageBoxX();
            win.Title = title;
            win.Message = msg;
            win.Owner = Owner;
            // ShowDialog blocks until the dialog closes, and setting Owner keeps the dialog above
            // that window.
            return win.ShowDialog();
        }
        public static bool? Show(string title, string msg)
        {
            MessageBoxX win = new MessageBoxX();
            win.Title = title;
            win.Message = msg;
            return win.ShowDialog();
        }
        #endregion

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and becomes the
            // value that Show returns.
            this.DialogResult = true;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
            this.Close();
        }
    }
}
