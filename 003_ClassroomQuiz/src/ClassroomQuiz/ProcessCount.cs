namespace ClassroomQuiz
{
    /// <summary>
    /// The countdown of a timed question: the seconds left, ticked down once a second.
    /// </summary>
    public class ProcessCount
    {
        private int seconds;

        public ProcessCount(int totalSeconds)
        {
            seconds = totalSeconds;
        }

        /// <summary>
        /// One second passes; false once the time is up.
        /// </summary>
        public bool ProcessCountDown()
        {
            if (seconds <= 0)
            {
                return false;
            }
            seconds--;
            return true;
        }

        public string GetMinute()
        {
            return (seconds / 60).ToString("00");
        }

        public string GetSecond()
        {
            return (seconds % 60).ToString("00");
        }
    }
}
