// Stand-in for the ThoughtWorks.QRCode encoder (not served by any registry): the members the
// live window uses, handing the encoding on to QRCoder.
using System.Drawing;
using QRCoder;

namespace ThoughtWorks.QRCode.Codec
{
    public class QRCodeEncoder
    {
        public enum ENCODE_MODE { BYTE }
        public enum ERROR_CORRECTION { L, M, Q, H }

        public ENCODE_MODE QRCodeEncodeMode { get; set; }
        /// <summary>
        /// Pixels per module.
        /// </summary>
        public int QRCodeScale { get; set; } = 4;
        /// <summary>
        /// The symbol version; the smallest that holds the text when it is larger.
        /// </summary>
        public int QRCodeVersion { get; set; } = 7;
        public ERROR_CORRECTION QRCodeErrorCorrect { get; set; } = ERROR_CORRECTION.M;

        public Bitmap Encode(string content)
        {
            QRCodeGenerator.ECCLevel level = (QRCodeGenerator.ECCLevel)(int)QRCodeErrorCorrect;
            QRCodeData data;
            try
            {
                data = new QRCodeGenerator().CreateQrCode(content, level, requestedVersion: QRCodeVersion);
            }
            catch (QRCoder.Exceptions.DataTooLongException)
            {
                data = new QRCodeGenerator().CreateQrCode(content, level);
            }
            int modules = data.ModuleMatrix.Count;
            Bitmap bitmap = new Bitmap(modules * QRCodeScale, modules * QRCodeScale);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int y = 0; y < modules; y++)
                {
                    for (int x = 0; x < modules; x++)
                    {
                        if (data.ModuleMatrix[y][x])
                        {
                            g.FillRectangle(Brushes.Black, x * QRCodeScale, y * QRCodeScale, QRCodeScale, QRCodeScale);
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}
