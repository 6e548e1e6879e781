/*
 * Declares the entry points of the native lsavc.dll screen recorder. These cover recording,
 * combining a video file with an audio file, linking files and converting MP4 to FLV, and each
 * long operation has its own Stop call and Query progress call. The class holds no state; every
 * call goes straight to the native library.
 */
using System;
using System.Runtime.InteropServices;

namespace banbantong.Utils
{
    class ScreenRecordLib
    {
        /// <summary>
        /// CharSet.Auto marshals String parameters as UTF-16 on Windows NT-family systems. The
        /// default Winapi calling convention must match the native exports.
        /// </summary>
        [DllImportAttribute(@"lsavc.dll", EntryPoint = "AVCInitProgram", CharSet = CharSet.Auto)]
        public static extern Int32 AVCInitProgram();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "SetCur", CharSet = CharSet.Auto)]
        public static extern void SetCur(String FileName);

        /// <summary>
        /// StartRec takes the capture size before its origin, unlike LiveCam_Create, which takes
        /// the crop origin first. Arguments are positional, so their order here must match the
        /// native export.
        /// </summary>
        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StartRec", CharSet = CharSet.Auto)]
        public static extern Int32 StartRec(Int32 Width, Int32 Height, Int32 X, Int32 Y, Int32 OutputWidth, Int32 OutputHeight, String FileName, Int32 AudioEnabled, Int32 AudioRate, String VideoFileName, String AudioFileName, float f);

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StopRec", CharSet = CharSet.Auto)]
        public static extern Int32 StopRec();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StartCombine", CharSet = CharSet.Auto)]
        public static extern Int32 StartCombine(String VideoFileName, String AudioFileName, String OutputFileName, float f);

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StopCombine", CharSet = CharSet.Auto)]
        public static extern Int32 StopCombine();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "QueryCombineProgress", CharSet = CharSet.Auto)]
        public static extern Int32 QueryCombineProgress();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StartLink", CharSet = CharSet.Auto)]
        public static extern Int32 StartLink(String LinkList, String OutputFileName, float f);

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StopLink", CharSet = CharSet.Auto)]
        public static extern Int32 StopLink();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "QueryLinkProgress", CharSet = CharSet.Auto)]
        public static extern Int32 QueryLinkProgress();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "ConvertMp4ToFlv", CharSet = CharSet.Auto)]
        public static extern Int32 ConvertMp4ToFlv(String Mp4FileName, String FlvFileName, float f);

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "StopConvert", CharSet = CharSet.Auto)]
        public static extern Int32 StopConvert();

        [DllImportAttribute(@"lsavc.dll", EntryPoint = "QueryConvertProgress", CharSet = CharSet.Auto)]
        public static extern Int32 QueryConvertProgress();
    }
}
