// Stand-in for the vendor's signing library (open189_sign.dll): signs request parameters with
// the application's secret. Written from its callers: HMAC-SHA256 of "k1=v1&k2=v2…" in key order.
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace open189_sign.v1
{
    public static class Utility
    {
        public static string DoSignature(SortedDictionary<string, string> parameters, string secret)
        {
            string text = string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret)))
            {
                return string.Concat(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }
    }
}
