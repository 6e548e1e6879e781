using System.Windows;

namespace skpages
{
    /// <summary>
    /// The start window: it opens the live window and closes.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            new FrmLinePlayer().Show();
            Close();
        }
    }
}
