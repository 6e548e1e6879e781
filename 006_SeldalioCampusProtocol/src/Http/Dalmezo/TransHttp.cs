/*
 * Pulls one form-encoded POST request out of received text that may hold a partial request or
 * several requests. The text left after it is returned through endString, so the caller can add
 * the next chunk to it. A request counts as complete only once "&ok=submit" follows "POST ". A
 * complete request yields a PosModel, and anything else yields null.
 */
using System;

namespace Seldalio.Campus.Protocol.Http.Dalmezo
{
    public class TransHttp
    { 
           public static PosModel handleTheRequest(string strReceived, out string endString)
        {
            string stringrev = "";
            PosModel posModel = new PosModel();
            //此处处理粘包问题    
            int startPos = 0;
            startPos = strReceived.IndexOf("POST ");
            if (startPos >= 0)
            {
                stringrev = strReceived.Substring(startPos);

                int endPos = 0;
                endPos = stringrev.IndexOf("&ok=submit");
                if (endPos >= 0)//粘包处理  
                { 
                    int index = 0;
                    index = stringrev.IndexOf("\r\n\r\n");
                    // The length endPos-index, counted from index+4, runs four characters past
                    // endPos. For example, a body of "deviceid=7&ok=submit" gives
                    // "deviceid=7&ok=", and the final "ok" pair falls to the default case. A pair
                    // without '=' makes Substring throw.
                    string strPara= stringrev.Substring(index + 4, endPos - index);
                    string[] pas = strPara.Split('&');
                    for (int i = 0; i < pas.Length; i++)
                    {
                       int j= pas[i].IndexOf("=");
                       string name = pas[i].Substring(0, j);
                       string val = pas[i].Substring(j + 1);
                       switch (name.ToLower())
                       {
                           case "deviceid":
                               posModel.DeviceID = val;
                               break;
                           case "cardid":
                               posModel.CardID = val;
                               break;
                           case "cardtime":
                               posModel.CardTime = val;
                               break;
                           case "photoimg":
                               posModel.PhotoImg = val;
                               break;
                           default:
                               break;
                       }
                    }
                    // Everything after the 10-character "&ok=submit" is handed back; a tail of
                    // exactly four CRLF pairs is dropped.
                    endString = stringrev.Substring(endPos + 10);
                    if (endString == "\r\n\r\n\r\n\r\n")
                        endString = "";
                    return posModel;
                }
                else
                {
                    // Searches and slices stringrev, so the offset lines up with the trimmed text.
                    int nextPos = stringrev.IndexOf("POST ", 5);
                    // Searching from position 5 skips the "POST " at the start. If a later request
                    // exists, the partial one before it is discarded; otherwise the whole text is
                    // kept to wait for more data.
                    if (nextPos > 0)
                        stringrev = stringrev.Substring(nextPos);
                    endString = stringrev;
                    return null;
                }
            }
            else
            {
                // Text with no "POST " at all is discarded completely.
                endString = "";
                return null;
            }
        }
        
    }
}
