/*
 * A small message window that shows a given text and closes itself after a number of timer ticks.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ClassroomQuiz
{
    /// <summary>
    /// MsgBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class MsgBoxEx : Window
    {
        /// <summary>
        /// Created on Window_Loaded rather than in the constructor, so counting starts only once
        /// the window is loaded.
        /// </summary>
        DispatcherTimer timer;
        private int times=0;
        private int time=0;
        public MsgBoxEx(int times,string msgText)
        {
            InitializeComponent();
            this.times = times;
            this.time = 0;
            this.txtMsg.Text = msgText;
        }
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.timer = new DispatcherTimer();
            // Each tick is 900 ms, so the window stays open for about times × 0.9 s; times = 3
            // closes it after about 2.7 s, and times ≤ 0 closes it on the first tick.
            this.timer.Interval = new TimeSpan(0, 0, 0, 0, 900);
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Start();
        }
        void timer_Tick(object sender, EventArgs e)
        {
            time++;
            if (time >= this.times)
                this.Close();
        }
    }
}
