namespace banbantong.kthd
{
    /// <summary>
    /// State of the classroom quiz in progress.
    /// </summary>
    public static class KthdPublic
    {
        /// <summary>
        /// Id of the quiz whose answers are being collected.
        /// </summary>
        public static string examId { get; set; }
    }
}
