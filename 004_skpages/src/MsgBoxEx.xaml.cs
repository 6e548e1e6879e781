/*
 * Shows a message that closes itself: a DispatcherTimer started on load ticks every 900 ms, and
 * the window closes once the tick count reaches the constructor's times, so times=1 closes after
 * about 0.9 s.
 */
using System.Windows;
using System.Windows.Threading;
using System;

namespace skpages
{
    /// <summary>
    /// MsgBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class MsgBoxEx : Window
    {
        int times = 0;
        int time = 0;
        DispatcherTimer timer;

        //times秒自动关闭
        public MsgBoxEx(int times, string msgText)
        {
            InitializeComponent();
            this.times = times;
            time = 0;
            txtMsg.Text = msgText;
        }

        #region 事件
        //窗体加载事件
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 900);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        //自动关闭--开启一个定时器
        private void timer_Tick(object sender, EventArgs e)
        {
            time++;
            // A times value of 0 or less still waits for the first tick, since time is already 1
            // then.
            if (time >= times)
            {
                timer.Stop();
                this.Close();
            }
        }
        #endregion
    }
}
