/*
 * Builds and parses this protocol's text packets. To send, a caller sets Body and calls LsString:
 * ConsLs collects the body's Property fields into ls, and GetPropertyString writes them as
 * fixed-width text behind a length, function-number and sequence-number header. To receive,
 * ConBody reads that header and looks up the body class for the function number through
 * BaseParam.ClassName. It then creates that class by reflection, fills its fields from fixed-width
 * slices and hands back any text after the packet. The length header and multi-byte characters are
 * measured in Encoding.Default bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using Seldalio.Campus.Protocol.UDP.Dalmezo.Body;
using Seldalio.Campus.Protocol;

namespace Seldalio.Campus.Protocol.UDP.Dalmezo
{
    /// <summary>
    /// 包的基类.
    /// </summary>
    public class Package
    {
     
        /// <summary>
        /// Header fields used in both directions; ConBody overwrites them with the parsed values.
        /// </summary>
        public UHead Head = new UHead();

        public IBase Body;

        /// <summary>
        /// Property fields in the order they are written; ConsLs appends to it and
        /// GetPropertyString reads it front to back.
        /// </summary>
        protected List<Property> ls = new List<Property>();


        public Package()
        {
            // The sequence number comes from BaseParam.G_Fno at construction, so packets built
            // from this instance carry that value unless ConBody parses into it.
            Head.Seq_no.Value = BaseParam.G_Fno;
        }
 
        /// <summary>
        /// 报文
        /// </summary>
        /// <returns></returns>
        public string LsString()
        {
           

            // With no Body, only the header and whatever is already in ls are written. Otherwise a
            // function number set by the caller is kept, and only an empty one is looked up from
            // the body's full type name.
            if (this.Body != null)
            {
                //对功能号进行赋值
                if (string.IsNullOrEmpty(Head.Func_no.Value))
                    Head.Func_no.Value = BaseParam.FNo(this.Body.GetType().ToString());

                ConsLs(this.Body);
            }

            return GetPropertyString();

        }

        /// <summary>
        /// 得到属性队列
        /// </summary>
        /// <returns></returns>
        public List<Property> GetPropertyInfoArray()
        {
            // A local list, separate from the field ls, filled by reflection over this package's
            // public fields and then sorted; any exception returns whatever was added before it.
            List<Property> ls = new List<Property>();
            try
            {
                //根据命名空间 得到类对象
                Type objAssembie = GetType();

                System.Reflection.FieldInfo[] heads = objAssembie.GetFields();

                for (int j = 0; j < heads.Length; j++)
                {
                    Type objType = (Type)Type.GetType(heads[j].FieldType.FullName.ToString());
                    System.Reflection.FieldInfo[] properties = objType.GetFields();
                    object obj = new object();
                    for (int i = 0; i < properties.Length; i++)
                    {

                        Property pp = (Property)properties[i].GetValue(obj);

                        ls.Add(pp);
                    }
                }
                ls.Sort();


            }
            catch (Exception)
            {
            }



            return ls;

        }

        /// <summary>
        /// 拼接报文
        /// </summary>
        /// <returns></returns>
        public string GetPropertyString()
        {
            string str = "";

            string zifstr;
            int len;
            eType type;
            string zi = "";
            int t, s, w;
            List<string[]> gatherAll = new List<string[]>();
            // A field whose Value is null writes nothing at all, not even padding, so later fields
            // shift left; Date, File and Binary fields also write nothing.
            for (int i = 0; i < ls.Count; i++)
            {
                Property pp = ls[i];

                zifstr = pp.Value;
                len = pp.Len;
                type = pp.Type;
                t = 0;
                s = 0;
                w = 0;

                //处理长度不足
                if (zifstr != null)
                {
                    // Strings are space-padded and cut to the width, so longer values are
                    // truncated. Each extra byte a character needs removes one character of room:
                    // "ab" plus one two-byte character at width 5 becomes those 3 characters and
                    // one space, 5 bytes.
                    if (type == eType.String)
                    {
                        zi = zifstr + "                                   ";

                        s = zifstr.Length;
                        t = System.Text.Encoding.Default.GetByteCount(zifstr);

                        w = t - s;// 中文字符个数
                        if (w > 0) len -= w;

                        str += zi.Substring(0, len);
                    }
                    else if (type == eType.Integer)
                    {
                        // Integers are zero-padded on the left and keep only the last len
                        // characters, so "7" at width 4 becomes "0007" and "123" at width 2
                        // becomes "23".
                        zi = "0000000000000000000000000000000000000000000" + zifstr;
                        str += zi.Substring(zi.Length - len, len);
                    }
                    else if (type == eType.Datetime)
                    {


                        // Date-times ignore the width and always add 14 characters; DateTime.Parse
                        // throws on text it cannot read.
                        zi = DateTime.Parse(zifstr).ToString("yyyyMMddHHmmss");

                        str += zi;
                    }
                    else if (type == eType.LString)
                    {
                        // Each comma-separated item is padded to the width on its own and appended
                        // in order, so "a,b" at width 3 gives "a  b  ".
                        string[] gatheri = zifstr.Split(',');
                        string gatherii = "";
                        for (int k = 0; k < gatheri.Length; k++)
                        {
                            gatherii = gatheri[k].ToString();
                            zi = gatherii + "                                   ";

                            s = gatherii.Length;
                            t = System.Text.Encoding.Default.GetByteCount(gatherii);

                            w = t - s;// 中文字符个数
                            // len is reduced for each wide item and restored afterwards, so later
                            // items keep the full width.
                            if (w > 0) len -= w;
                            str += zi.Substring(0, len);
                            if (w > 0) len += w;
                        }
                    }
                    else if (type == eType.Gather_S)
                    {
                        // Gather_S and Gather_I items are not written here but kept per field in
                        // gatherAll, to be interleaved after all fixed fields.
                        string[] gatheri = zifstr.Split(',');
                        string gatherii = "";
                        string[] gatherall = new string[gatheri.Length];
                        for (int k = 0; k < gatheri.Length; k++)
                        {
                            gatherii = gatheri[k].ToString();
                            zi = gatherii + "                                                                          ";

                            s = gatherii.Length;
                            t = System.Text.Encoding.Default.GetByteCount(gatherii);

                            w = t - s;// 中文字符个数
                            if (w > 0) len -= w;
                            gatherall[k] = zi.Substring(0, len);
                            if (w > 0) len += w;
 
                        }
                        gatherAll.Add(gatherall);
                    }
                    else if (type == eType.Gather_I)
                    {
                        string[] gatheri = zifstr.Split(',');
                        string gatherii = "";
                        string[] gatherall = new string[gatheri.Length];
                        for (int k = 0; k < gatheri.Length; k++)
                        {
                            gatherii = gatheri[k].ToString();
                            zi = "0000000000000000000000000000000000000000000" + gatherii;
                            gatherall[k] = zi.Substring(zi.Length - len, len);
                        }

                        gatherAll.Add(gatherall);
                    }
                }
            }

            // Items are interleaved by index: item 0 of every gather field, then item 1, and so
            // on. The count comes from the first gather field, so each later one needs at least as
            // many items. Old codes "A,B" and new codes "C,D" give the tail A, C, B, D, each
            // padded.
            int poch = gatherAll.Count;
            string gatherInfo = "";
            if (poch > 0)
            {
                int max = gatherAll[0].Length;

                for (int i = 0; i < max; i++)
                {
                    for (int j = 0; j < poch; j++)
                    {
                        string[] tems = gatherAll[j];

                        gatherInfo += tems[i];

                    }

                }
            }

            str += gatherInfo;

            /////////////////////////////计算报头////////////////////

            str = Head.Seq_no.Value + str;
            // Prepending the sequence number and then the function number yields function number,
            // sequence number, body, the order ConBody reads back. Both go in as stored, so they
            // must already be at their full widths.
            str = Head.Func_no.Value + str;
            // The length counts bytes and includes its own four characters: 40 bytes of function
            // number, sequence number and body give "0044", and a total above 9999 keeps only its
            // last four digits.
            int all = System.Text.Encoding.Default.GetByteCount(str) + 4;

            string result = "0000" + all.ToString();

            result = result.Substring(result.Length - 4, 4) + str;



            return result;
        }

        /// <summary>
        /// 构造队列
        /// </summary>
        /// <returns></returns>
        public void ConsLs(object body)
        {
            // Every non-public instance field of the body is cast to Property, so a body class may
            // hold no other kind of non-public instance field; a null body adds nothing.
            if (body != null)
            {
                //根据命名空间 得到类对象
                Type objAssembie = body.GetType();


                System.Reflection.FieldInfo[] properties =
                    objAssembie.GetFields(BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                object obj = body;
                for (int i = 0; i < properties.Length; i++)
                {
                    Property pp = (Property)properties[i].GetValue(obj);

                    ls.Add(pp);

                }
            }


        }

        /// <summary>
        /// 解析数据包
        /// </summary>
        /// <param name="receivemsg"></param>
        /// <returns></returns>
        public bool ConBody(string receivemsg, out string leftmsg)
        {

            int len = 0, ilen = 0, allLen = 0;
            // On the early false returns leftmsg stays empty, so the caller must keep its own copy
            // of the text to retry once more has arrived.
            leftmsg = "";

            if (receivemsg == null || receivemsg.Length < Head.Length.Len)
            {
                return false;
            }

            //截取报文长度字节
            Head.Length.Value = receivemsg.Substring(len, Head.Length.Len).Trim();
            len += Head.Length.Len;

            //获得长度
            if (!int.TryParse(Head.Length.Value, out allLen))
            {
                return false;
            }


            // The length header counts bytes, so the text is converted with Encoding.Default
            // before the length is checked. A length beyond the bytes held or below the three
            // header widths is rejected. Bytes past the packet become leftmsg, so packets received
            // together can be parsed one call at a time.
            byte[] msgBytes = System.Text.Encoding.Default.GetBytes(receivemsg);
            ilen = msgBytes.Length;

            //判断是否小于报文长度字节
            if (allLen > ilen || allLen < Head.Length.Len + Head.Func_no.Len + Head.Seq_no.Len)
            {
                return false;
            }
            else
            {
                //截取剩余的字符串
                 leftmsg = System.Text.Encoding.Default.GetString(msgBytes, allLen, ilen - allLen);   

                 //截取当前字符串
                 receivemsg = System.Text.Encoding.Default.GetString(msgBytes, 0, allLen);

                 

                //截取功能号
                Head.Func_no.Value = receivemsg.Substring(len, Head.Func_no.Len).Trim();
                // Function and sequence numbers are trimmed; the body field values read below are
                // not.
                len += Head.Func_no.Len;

                //截取序列号
                Head.Seq_no.Value = receivemsg.Substring(len, Head.Seq_no.Len).Trim();
                len += Head.Seq_no.Len;


               

                //获得功能号空间名称
                string exeClassName = BaseParam.ClassName(Head.Fno);

                //反射加载命名空间
                System.Reflection.Assembly objAssembie = System.Reflection.Assembly.Load("Seldalio.Campus.Protocol");
                // The body class is found by name in the Seldalio.Campus.Protocol assembly; an
                // unknown function number returns false with leftmsg already set.
                Type objType = (Type)objAssembie.GetType(exeClassName);

                if (objType == null) return false;

                //反射创建对象
                object objaa = Activator.CreateInstance(objType);

                //反射拼接数据包
                FieldInfo[] properties = objType.GetFields(BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

                // Each field takes the next pp.Len characters whatever its type, so a Gather or
                // Datetime field is stored as one raw slice, and running past the packet returns
                // false. For example, "0014010001" followed by "1234" is 14 characters with
                // function number "01" and sequence "0001". A body with one four-wide field then
                // receives "1234".
                for (int i = 0; i < properties.Length; i++)
                {
                    Property pp = (Property)properties[i].GetValue(objaa);
                    if (pp.Len < 0 || len + pp.Len > receivemsg.Length) return false;
                    pp.Value = receivemsg.Substring(len, pp.Len);
                    len += pp.Len;
                    // Storing pp back keeps the filled value in the new body whether Property is a
                    // class or a struct.
                    properties[i].SetValue(objaa, pp);

                }

               

                // A body class without fields leaves Body null; characters past the last field are
                // ignored and true is still returned.
                if (properties.Length == 0)
                {
                    this.Body = null;
                }
                else
                {
                    this.Body = (IBase)objaa;
                }


                return true;

                
            }
           

        }
    }
}
