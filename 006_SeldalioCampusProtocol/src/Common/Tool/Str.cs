using System.Text;

namespace Seldalio.Common.Tool
{
    public static class Str
    {
        /// <summary>
        /// Last dotted segment of a full type name.
        /// </summary>
        public static string GetClassName(string fullName)
        {
            return fullName.Substring(fullName.LastIndexOf('.') + 1);
        }

        /// <summary>
        /// The first len bytes as upper-case hex, no separators.
        /// </summary>
        public static string byteToHexStr(byte[] bytes, int len)
        {
            StringBuilder sb = new StringBuilder(len * 2);
            for (int i = 0; i < len; i++)
            {
                sb.Append(bytes[i].ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
