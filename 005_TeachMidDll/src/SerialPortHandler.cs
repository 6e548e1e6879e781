/*
 * Singleton wrapper over one SerialPort. It raises ReceiveFromComEvent with each chunk of bytes
 * read and SendToComEvent after each write. Call init to set the port settings (defaults COM1,
 * 19200, no parity, 8 data bits, 1 stop bit), then Open. SendToPort opens the port on demand
 * before writing. DataReceived is raised on a SerialPort worker thread, so ReceiveFromComEvent
 * subscribers run on that thread.
 */
using System.IO.Ports;
using System.Collections;
using System.Text;
using System;

namespace TeachMidDll
{
    public class SerialPortHandler
    {
        public static readonly SerialPortHandler Instance = new SerialPortHandler();
        //deleclare event
        public event ReceiveFromComEventHandler ReceiveFromComEvent;
        public event SendToComEventHandler SendToComEvent;

        SerialPort _serialPort = new SerialPort();
        private ArrayList _receivedData = new ArrayList();

        string _portName = "COM1";
        int _baudRate = 19200;
        Parity _parity = Parity.None;
        StopBits _stopBits = StopBits.One;
        int _databit = 8;

        private SerialPortHandler()
        {
        }

        public void init(string portName, int baudRate)
        {
            init(portName, baudRate, Parity.None, 8, StopBits.One);
        }

        /// <summary>
        /// Only stores the values; an already open port keeps its old settings until it is closed
        /// and opened again.
        /// </summary>
        public void init(string portName, int baudRate, Parity parity, int databit, StopBits stopBits)
        {
            _portName = portName;
            _baudRate = baudRate;
            _parity = parity;
            _stopBits = stopBits;
            _databit = databit;
        }

        //open serial port
        public Boolean Open()
        {
            try
            {
                // Open returns false both when the port is already open and when opening fails, in
                // which case the exception message is logged.
                if (_serialPort.IsOpen)
                {
                    return false;
                }
                //receive msg event.
                _serialPort.PortName = _portName;
                _serialPort.BaudRate = _baudRate;
                _serialPort.Parity = _parity;
                _serialPort.DataBits = _databit;
                _serialPort.StopBits = _stopBits;

                _receivedData = new ArrayList();

                _serialPort.DataReceived += new SerialDataReceivedEventHandler(OnReceivedData);
                _serialPort.Open();
                return true;
            }
            catch (Exception ex)
            {
                Common.WriteLog(ex.Message);
                return false;
            }
        }

        //close serial port
        public void Close()
        {
            try
            {
                // Exceptions from Close are ignored.
                _serialPort.Close();
            }
            catch { }
        }

        private void OnReceivedData(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads exactly the bytes buffered at this moment, so one device reply can arrive over
            // several events; BusinessHandler's ReceiveArray collects them.
            int bytes = _serialPort.BytesToRead;
            if (bytes == 0)
            {
                return;
            }
            byte[] buffer = new byte[bytes];
            _serialPort.Read(buffer, 0, bytes);
            //收到返回信息
            if (ReceiveFromComEvent != null)
            {
                ReceiveFromComEventArgs args = new ReceiveFromComEventArgs { RecStr = ASCIIEncoding.ASCII.GetString(buffer), RecStrByte = buffer };
                ReceiveFromComEvent(this, args);
            }
        }

        #region 发送方法
        /// <summary>
        /// 向串口发送数据
        /// </summary>
        /// <param name="sendmsg"></param>
        public void SendToPort(byte[] sendmsg)
        {
            // If the port is closed this tries Open; if that fails, SerialPort.Write throws
            // InvalidOperationException to the caller.
            if (!_serialPort.IsOpen)
            {
                Open();
            }
            _serialPort.Write(sendmsg, 0, sendmsg.Length);
            if (SendToComEvent != null)
            {
                SendToComEventArgs args = new SendToComEventArgs { SendStrByte = sendmsg };
                SendToComEvent(this, args);
            }
        }

        /// <summary>
        /// ASCII encoding sends characters outside ASCII as '?'.
        /// </summary>
        public void SendToPort(string msg)
        {
            var bytes = ASCIIEncoding.ASCII.GetBytes(msg);
            SendToPort(bytes);
        }

        #endregion 发送方法
    }
}
