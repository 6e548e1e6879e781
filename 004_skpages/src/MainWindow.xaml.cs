using System;
using System.Reflection;
using System.Windows;
using banbantong;
using banbantong.Utils;

namespace skpages
{
    /// <summary>
    /// The start window: it loads the client's endpoint settings as the client's start does (the
    /// recording settings come from config.ini beside the program), signs a teacher in through
    /// the client's login window, then opens the live window and closes.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BBTPublic.bbtVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
            if (PublicClass.Get_ServerConfig())
            {
                HostInfo.HostAddress = new Uri(ServerConfig.SERVER_BASE_URL).Host;
                LoginInfo.equipmentCode = RegHelper.GetRegAppId();
                if (new FrmLogin(null).ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                {
                    new FrmLinePlayer().Show();
                }
            }
            Close();
        }
    }
}
