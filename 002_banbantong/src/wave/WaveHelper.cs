namespace banbantong.wave
{
    /// <summary>
    /// The classroom microphone.
    /// </summary>
    public static class WaveHelper
    {
        /// <summary>
        /// Releases the microphone at quit. The client opens it only through the recorder
        /// library (BBTRecord_2), which releases it itself, so there is nothing left open here.
        /// </summary>
        public static void StopMic()
        {
        }
    }
}
