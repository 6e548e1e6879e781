using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Seldalio.Campus.Protocol;
using Seldalio.Campus.Protocol.Com.Obrino;
using Seldalio.Campus.Protocol.Http.Dalmezo;
using Seldalio.Campus.Protocol.UDP.Dalmezo;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Re;
using TeachMidDll;
using Xunit;

namespace banbantong.Tests
{
    [Collection("serial")]
    public class LibraryTests
    {
        /// <summary>
        /// An A1 reply from receiver 0xFF with one press: card 291, question 5, single choice B;
        /// before it, a record of the same card for each command byte given.
        /// </summary>
        internal static byte[] AnswerFrame(params byte[] commandsBefore)
        {
            byte[] press = { 0x23, 0x01, 0x00, 0x00, 0x64, 0, 0, 0, 0x00, 0x01, 0x00, 0x05, 0x00, 0x02, 0x40, 0x50 };
            var frame = new List<byte> { 0x0B, 0xFF, (byte)(4 + 16 * (commandsBefore.Length + 1)), 0xA1, 0x00, (byte)(commandsBefore.Length + 1) };
            foreach (byte command in commandsBefore)
            {
                frame.AddRange(press.Take(8).Concat(new[] { command }).Concat(press.Skip(9)));
            }
            frame.AddRange(press);
            int sum = frame.Sum(b => (int)b);
            frame.Add((byte)((0x100 - sum % 256) % 256));
            return frame.ToArray();
        }

        [Fact]
        public void Teach_decodes_a_receiver_press_into_getlist()
        {
            Teach.getlist();
            BusinessHandler.ReceiveArray.Clear();
            BusinessHandler.Instance_ReceiveEvent_2(null, new ReceiveFromComEventArgs { RecStrByte = AnswerFrame() });
            string list = Teach.getlist();
            Assert.Contains("'cardID':'0000000291'", list);
            Assert.Contains("'005':'B'", list);
            Assert.Null(Teach.getlist());
        }

        [Fact]
        public void A_frame_split_over_two_reads_is_decoded_once_whole()
        {
            Teach.getlist();
            BusinessHandler.ReceiveArray.Clear();
            byte[] frame = AnswerFrame();
            BusinessHandler.Instance_ReceiveEvent_2(null, new ReceiveFromComEventArgs { RecStrByte = frame.Take(10).ToArray() });
            Assert.Null(Teach.getlist());
            BusinessHandler.Instance_ReceiveEvent_2(null, new ReceiveFromComEventArgs { RecStrByte = frame.Skip(10).ToArray() });
            Assert.Contains("'005':'B'", Teach.getlist());
        }

        [Fact]
        public void MainSocket_clients_get_the_answer_line_with_its_crc()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new MainSocket().Start("127.0.0.1", port.ToString());
            using (var client = new TcpClient("127.0.0.1", port))
            {
                System.Threading.Thread.Sleep(300);
                BusinessHandler.ReceiveArray.Clear();
                BusinessHandler.Instance_ReceiveEvent(null, new ReceiveFromComEventArgs { RecStrByte = AnswerFrame() });
                client.ReceiveTimeout = 5000;
                var buf = new byte[256];
                string line = Encoding.ASCII.GetString(buf, 0, client.GetStream().Read(buf, 0, buf.Length));
                Assert.StartsWith("RTE", line);
                Assert.Contains("00000041  005", line);
                byte[] body = Encoding.ASCII.GetBytes(line.Substring(0, line.Length - 4));
                Assert.Equal(Convert.ToString(Crc16.CRC16(body, body.Length), 16).ToUpper().PadLeft(4, '0'), line.Substring(line.Length - 4));
                // CRC-16/MODBUS's check value.
                Assert.Equal(0x4B37, (ushort)Crc16.CRC16(Encoding.ASCII.GetBytes("123456789"), 9));

                // A record of no known card type (command 11xxxxxx) before the press does not
                // hold the press back.
                BusinessHandler.Instance_ReceiveEvent(null, new ReceiveFromComEventArgs { RecStrByte = AnswerFrame(0xC0) });
                line = Encoding.ASCII.GetString(buf, 0, client.GetStream().Read(buf, 0, buf.Length));
                Assert.Contains("00000041  005", line);
            }
        }

        [Fact]
        public void Log_clean_up_removes_folders_older_than_a_month_and_keeps_todays()
        {
            string cwd = Environment.CurrentDirectory;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "logs-" + Guid.NewGuid().ToString("N"));
            string old = System.IO.Path.Combine(dir, "LOG", "2020-01-01");
            string today = System.IO.Path.Combine(dir, "LOG", DateTime.Now.ToString("yyyy-MM-dd"));
            System.IO.Directory.CreateDirectory(old);
            System.IO.Directory.CreateDirectory(today);
            Environment.CurrentDirectory = dir;
            try
            {
                new LogClear().ClearOldLog();
                for (int i = 0; i < 50 && System.IO.Directory.Exists(old); i++) System.Threading.Thread.Sleep(100);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
            Assert.False(System.IO.Directory.Exists(old));
            Assert.True(System.IO.Directory.Exists(today));
        }

        [Fact]
        public void Udp_body_encoded_by_Package_decodes_back()
        {
            var out1 = new Package { Body = new BAuthentic { DeviceID = "DEV001", Reserved = "R" } };
            string text = out1.LsString();
            Assert.Equal("0036", text.Substring(0, 4));
            Assert.Equal("10", text.Substring(4, 2));
            List<Package> got = new Op().Decode(Encoding.Default.GetBytes(text + text));
            Assert.Equal(2, got.Count);
            var body = Assert.IsType<BAuthentic>(got[1].Body);
            Assert.Equal("DEV001", body.DeviceID.Trim());
            Assert.Equal("10", got[1].Head.Fno);

            // Body fields sort by their index.
            var fields = new List<Property> { new Property(3, eType.String, 2), new Property(1, eType.Integer, 1), new Property(2, eType.String, 4) };
            fields.Sort();
            Assert.Equal(new[] { 1, 2, 3 }, fields.Select(p => p.Index));
        }

        [Fact]
        public void Hid_card_frame_decodes_to_letters()
        {
            // head 0B, addr FF, len 0x12: status, count, one 15-byte record (card, type, ten answers), check
            string frame = "0BFF12" + "00" + "01" + "00000123" + "01" + "01" + "02" + "05" + "00000000000000" + "00" + "XX";
            StuLsData data = TransData.Trans(ref frame);
            StuData stu = Assert.Single(data.StuDatas);
            Assert.Equal("00000123", stu.CardCode);
            Assert.Equal(new[] { "A", "B", "AC" }, stu.Datas.Take(3).Select(d => d.Ans));
            Assert.Equal("XX", frame);

            // Line noise without a frame head is dropped, waiting for more.
            string noise = "FFFFFFFFFFFFFF";
            Assert.Null(TransData.Trans(ref noise));
        }

        [Fact]
        public void Card_swipe_post_is_parsed_and_the_rest_kept()
        {
            string post = "POST / HTTP/1.1\r\nHost: x\r\n\r\ndeviceid=D1&cardid=C9&cardtime=20261213101500&ok=submit";
            PosModel pos = TransHttp.handleTheRequest(post + "POST /", out string rest);
            Assert.Equal("D1", pos.DeviceID);
            Assert.Equal("C9", pos.CardID);
            Assert.Equal("20261213101500", pos.CardTime);
            Assert.Equal("POST /", rest);
            Assert.Null(TransHttp.handleTheRequest(rest, out rest));
        }
    }
}
