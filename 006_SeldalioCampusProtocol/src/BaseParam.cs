/*
 * Keeps two tables that pair two-character message codes with class names, plus a rolling serial
 * number. List serves FNo, which turns a class name back into its code, and List_re serves
 * ClassName, which turns a received code into a fully qualified type name in the Re namespace.
 * Both lookups call Cons first, so callers never have to set the tables up themselves.
 */
using System;
using System.Collections.Generic;

namespace Seldalio.Campus.Protocol
{
    public static class BaseParam
    {
       static Dictionary<string, string> List = null;
       /// <summary>
       /// Reply table: it adds 05 and 04, which List lacks, and every F-prefixed code shares
       /// RResult.
       /// </summary>
       static Dictionary<string, string> List_re = null;
       static int _G_Fno = 0;
       public static void Cons()
       {
           // The null checks let every lookup call Cons freely, because each table is filled only
           // once.
           if (List == null)
           {
               List = new Dictionary<string, string>();
               List.Add("10", "BAuthentic");
               List.Add("08", "BStudentAttend");
               List.Add("82", "BDeviceStatus");
               List.Add("F1", "BCardDown");
               List.Add("F2", "BCardChange");
               List.Add("F3", "BCardDel");
               List.Add("F4", "BCardDelAll");
               List.Add("F5", "BClassDel");
               List.Add("F6", "BClassChange");
               List.Add("FD", "BFileDown");
           }

           if(List_re == null)
           {
               List_re = new Dictionary<String, string>();
               List_re.Add("10", "BAuthentic");
               List_re.Add("08", "BStudentAttend");
               List_re.Add("82", "RDeviceStatus");
               List_re.Add("05", "BHeart");
               List_re.Add("04", "BStudentSign");   
               List_re.Add("F1", "RResult");
               List_re.Add("F2", "RResult");
               List_re.Add("F3", "RResult");
               List_re.Add("F4", "RResult");
               List_re.Add("F5", "RResult");
               List_re.Add("F6", "RResult");
               List_re.Add("FD", "RResult");
          }
          
       }

       /// <summary>
       /// Reverse lookup. It strips the Body or Re namespace and returns the code whose class name
       /// matches, or an empty string when none does.
       /// </summary>
       public static string FNo(string ClassName)
       {
         Cons();
         string result = "";
         ClassName = ClassName.Replace("Seldalio.Campus.Protocol.UDP.Dalmezo.Body.", "").Replace("Seldalio.Campus.Protocol.UDP.Dalmezo.Re.", "");
         // Takes the first key in enumeration order whose value matches; a reply name such as
         // RResult is absent from List, so it yields an empty string.
         foreach (string name in List.Keys)
         {
           if (List[name].Equals(ClassName))
           {
             result = name;
             break;
           }
         }
           return result;
    
       }
       public static string ClassName(string value)
       {
         Cons();
         
         
         string result = ""; 
         // For an unknown code, TryGetValue leaves result null and only the namespace prefix with
         // a trailing dot is returned; for example, F3 gives the prefix plus RResult.
         List_re.TryGetValue(value,out result);
         return "Seldalio.Campus.Protocol.UDP.Dalmezo.Re."+result;
       }
      

        /// <summary>
        /// 获取循环流水号
        /// </summary>
        public static string G_Fno
        {
            get
            {               
                // Trace: 9998 becomes 9999 and gives "9999"; 9999 is not above 9999, so it becomes
                // 10000 and gives "0000"; the next call resets to 0, then gives "0001".
                if (_G_Fno > 9999)
                    _G_Fno = 0;
                string _real_value = "0000";
                string c_v = (_real_value + (_G_Fno += 1).ToString());
                return c_v.Substring(c_v.Length - 4, 4);
            }
        }



    }
}
