/*
 * Records the primary screen's working area through the native liblivecam library. The native
 * recorder handle is kept in a static field that StartRecord sets and StopRecord reads.
 */
using System;
using System.Runtime.InteropServices;

namespace banbantong.Utils
{
    class LiveCam
    {
        /// <summary>
        /// StartRecord sets this handle; StopRecord does nothing while it is still zero.
        /// </summary>
        private static IntPtr _live = IntPtr.Zero;

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_Enviroment_Init();

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_Enviroment_Free();

        [DllImport("liblivecam.dll")]
        private static extern IntPtr LiveCam_Create(Int32 audioSampleRate, Int32 audioChannels, Int32 cropX, Int32 cropY, Int32 cropWidth, Int32 cropHeight, Int32 camWidth, Int32 camHeight, Int32 videoBitrate, Int32 videoFps);

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_Delete(IntPtr _live);

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_Start(IntPtr _live);

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_Stop(IntPtr _live);

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_StartRecord(IntPtr _live, IntPtr recordDir, Int32 recordInterval);

        [DllImport("liblivecam.dll")]
        private static extern void LiveCam_StopRecord(IntPtr _live);

        public static void StartRecord(string path)
        {
            LiveCam_Enviroment_Init();
            int ScreenX = 0;
            int ScreenY = 0;
            int ScreenWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
            int ScreenHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
            // Capture covers the whole working area, which excludes the taskbar. Audio is 8000 Hz
            // with one channel, and video is bitrate 512 at 10 fps, as passed to LiveCam_Create.
            _live = LiveCam_Create(8000, 1, ScreenX, ScreenY, ScreenWidth, ScreenHeight, 0, 0, 512, 10);
            IntPtr recordDir;
            LiveCam_Start(_live);
            // The path is handed to native code as a pointer to a UTF-16 string.
            recordDir = Marshal.StringToHGlobalUni(path);
            LiveCam_StartRecord(_live, recordDir, 1);
        }

        public static void StopRecord()
        {
            if (_live != IntPtr.Zero)
            {
                // Shutdown runs in the reverse order of StartRecord: first the recording, then the
                // stream, then the library environment.
                LiveCam_StopRecord(_live);
                LiveCam_Stop(_live);
                LiveCam_Enviroment_Free();
            }
        }
    }
}
