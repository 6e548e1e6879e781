using System;
using System.Text;
using System.Runtime.InteropServices;
using Seldalio.Campus.Protocol.Com.Obrino;
using Seldalio.Common.Tool;

namespace Seldalio.Campus.Protocol.Hid
{
    /// <summary>
    /// SiliconLabs dll文件调用封装
    /// </summary>
	public class SLABHIDDevice_DLL
	{
        /// <summary>
        /// 获取串口数量
        /// </summary>
        /// <param name="vid">vid</param>
        /// <param name="pid">pid</param>
        /// <returns>数量</returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern uint HidDevice_GetNumHidDevices( UInt16 vid, UInt16 pid);
        /// <summary>
        /// 取出USB中的SerialNumber
        /// </summary>
        /// <param name="deviceIndex">设备编号（0,1,2……）</param>
        /// <param name="vid">vid</param>
        /// <param name="pid">pid</param>
        /// <param name="hidStringType">类型</param>
        /// <param name="deviceString">名称</param>
        /// <param name="deviceStringLength">名称长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetHidString(uint deviceIndex, UInt16 vid, UInt16 pid, byte hidStringType, StringBuilder deviceString, uint deviceStringLength);
        /// <summary>
        /// 获取制定设备的信息
        /// </summary>
        /// <param name="deviceIndex">索引号</param>
        /// <param name="vid">vid</param>
        /// <param name="pid">pid</param>
        /// <param name="stringIndex">类型（1：serial，2：product）</param>
        /// <param name="deviceString">返回值</param>
        /// <param name="deviceStringLength">返回值长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetHidIndexedString(uint deviceIndex, UInt16 vid, UInt16 pid, UInt32 stringIndex, StringBuilder deviceString, uint deviceStringLength);
        /// <summary>
        /// 取得vid、pid号
        /// </summary>
        /// <param name="deviceIndex">编号</param>
        /// <param name="vid">vid</param>
        /// <param name="pid">pid</param>
        /// <param name="deviceVid">返回vid</param>
        /// <param name="devicePid">返回pid</param>
        /// <param name="deviceReleaseNumber">值</param>
        /// <returns></returns>
        [DllImport(@"SLABHIDDevice.dll")]
        public static extern byte HidDevice_GetHidAttributes(uint deviceIndex, UInt16 vid, UInt16 pid, ref UInt16 deviceVid, ref UInt16 devicePid, ref UInt16 deviceReleaseNumber);
        /// <summary>
        /// 获取guid
        /// </summary>
        /// <param name="hidGuid">guid</param>

		[DllImport(@"SLABHIDDevice.dll")]
		public static extern void HidDevice_GetHidGuid(ref Guid hidGuid);
        /// <summary>
        /// 获取HID库版本号
        /// </summary>
        /// <param name="major">major版本</param>
        /// <param name="minor">minor版本</param>
        /// <param name="release">发布号</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetHidLibraryVersion(ref byte major, ref byte minor, ref System.Int32 release);
        /// <summary>
        /// 打开设备
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="deviceIndex">索引号</param>
        /// <param name="vid">vid</param>
        /// <param name="pid">pid</param>
        /// <param name="numInputBuffers">读取的长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_Open(ref IntPtr device, uint deviceIndex, UInt16 vid, UInt16 pid, uint numInputBuffers);
        /// <summary>
        /// 检查是否打开设备
        /// </summary>
        /// <param name="device">handle</param>

		[DllImport(@"SLABHIDDevice.dll")]
		public static extern int HidDevice_IsOpened(IntPtr device);
        /// <summary>
        /// 获取设备环境变量
        /// </summary>
        /// <param name="device">device handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern uint HidDevice_GetHandle(IntPtr device);
        /// <summary>
        /// 获取设备的序号与名称
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="hidStringType">类型</param>
        /// <param name="deviceString">值</param>
        /// <param name="deviceStringLength">值长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetString(IntPtr device, byte hidStringType, StringBuilder deviceString, uint deviceStringLength);
        /// <summary>
        /// 获取设备的信息
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="stringIndex">类型（1：serial，2：product）</param>
        /// <param name="deviceString">值</param>
        /// <param name="deviceStringLength">值长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetIndexedString(IntPtr device, UInt32 stringIndex, StringBuilder deviceString, uint deviceStringLength);
        /// <summary>
        /// 获取VID、PID
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="deviceVid">vid</param>
        /// <param name="devicePid">pid</param>
        /// <param name="deviceReleaseNumber">值</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetAttributes(IntPtr device, ref UInt16 deviceVid, ref UInt16 devicePid, ref UInt16 deviceReleaseNumber);
        /// <summary>
        /// 设置控制参数
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">参数值</param>
        /// <param name="bufferSize">参数长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_SetFeatureReport_Control(IntPtr device, byte[] buffer, uint bufferSize);
        /// <summary>
        /// 获取控制参数
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">参数值</param>
        /// <param name="bufferSize">参数长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetFeatureReport_Control(IntPtr device, byte[] buffer, uint bufferSize);
        /// <summary>
        /// 写串口
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">写入的值</param>
        /// <param name="bufferSize">长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_SetOutputReport_Interrupt(IntPtr device, byte[] buffer, uint bufferSize);
        /// <summary>
        /// 读串口
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">返回值</param>
        /// <param name="bufferSize">长度</param>
        /// <param name="numReports"></param>
        /// <param name="bytesReturned">返回值长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetInputReport_Interrupt(IntPtr device, byte[] buffer, uint bufferSize, uint numReports, ref uint bytesReturned);
        /// <summary>
        /// 设置输出报告
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">返回值</param>
        /// <param name="bufferSize">长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_SetOutputReport_Control(IntPtr device, byte[] buffer, uint bufferSize);
        /// <summary>
        /// 获取输入报告
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="buffer">返回值</param>
        /// <param name="bufferSize">长度</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_GetInputReport_Control(IntPtr device, byte[] buffer, uint bufferSize);
        /// <summary>
        /// 取输入缓存长度
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern UInt16 HidDevice_GetInputReportBufferLength(IntPtr device);
        /// <summary>
        /// 取输出缓存长度
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern UInt16 HidDevice_GetOutputReportBufferLength(IntPtr device);
        /// <summary>
        /// 取特性报告缓存长度
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern UInt16 HidDevice_GetFeatureReportBufferLength(IntPtr device);
        /// <summary>
        /// 获取最大读取缓冲区大小
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern uint HidDevice_GetMaxReportRequest(IntPtr device);
        /// <summary>
        /// 清空缓存区
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern int HidDevice_FlushBuffers(IntPtr device);
        /// <summary>
        /// 取消读串口线程
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern int HidDevice_CancelIo(IntPtr device);
        /// <summary>
        /// 取控制超时时间
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="getReportTimeout">返回值</param>
        /// <param name="setReportTimeout">返回值</param>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern void HidDevice_GetTimeouts(IntPtr device, ref uint getReportTimeout, ref uint setReportTimeout);
        /// <summary>
        /// 设置控制超时时间
        /// </summary>
        /// <param name="device">handle</param>
        /// <param name="getReportTimeout">值</param>
        /// <param name="setReportTimeout">值</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern void HidDevice_SetTimeouts(IntPtr device, uint getReportTimeout, uint setReportTimeout);
        /// <summary>
        /// 关闭设备
        /// </summary>
        /// <param name="device">handle</param>
        /// <returns></returns>
		[DllImport(@"SLABHIDDevice.dll")]
		public static extern byte HidDevice_Close(IntPtr device);

	}//end class SLABHIDDevice_DLL
}
