using System.Windows;

namespace zalveza
{
    /// <summary>
    /// Keeps a window without a title bar from covering the task bar when it is maximised.
    /// </summary>
    public class WindowdrawHelper
    {
        private readonly Window window;

        public WindowdrawHelper(Window window)
        {
            this.window = window;
        }

        public void RepairBehavior()
        {
            window.MaxWidth = SystemParameters.WorkArea.Width;
            window.MaxHeight = SystemParameters.WorkArea.Height;
        }
    }
}
