/*
 * Turns raw received bytes into Package objects and reads the child texts out of an XML reply
 * body.
 */
using System.Collections.Generic;
using System.Text;
using Seldalio.Campus.Protocol.UDP.Dalmezo;
using System.Xml;
using System.Collections;
namespace Seldalio.Campus.Protocol
{
    public class Op
    {
       public List<Package> Decode(byte[] recbuf)
       {
           List<Package> result = new List<Package>();
           // Decodes with the system default encoding, so the bytes must match that code page.
           string resstr = Encoding.Default.GetString(recbuf);
           string resthis = resstr;
           while(!string.IsNullOrEmpty(resstr))
           {
               UHead uhead = new UHead();
               Package pa = new Package();
               // ConBody hands back the unparsed rest through resthis; a failed parse drops that
               // package, but the loop still goes on with the remainder. The loop ends only when
               // the remainder is null or empty.
               bool ri = pa.ConBody(resstr,out resthis);
               if(ri)
               {
                  result.Add(pa);
               }
              resstr = resthis;
           }
           return result;
       }
       public static ArrayList GetWesRes(string resstring)
       {
          XmlDocument xd = new XmlDocument();
          xd.LoadXml(resstring);
          // Only the first body element is read; its children come back as InnerText strings in
          // document order.
          XmlNodeList xlist = xd.GetElementsByTagName("body");
          ArrayList result = new ArrayList();
          foreach(XmlNode xn in xlist[0].ChildNodes)
          {
              result.Add(xn.InnerText);
          }
          return result;
         
       }
    }
}
