/*
 * Invokes CardRecordSyncV2 through the inherited RunMethod and converts between this library's
 * model types and types loaded at run time from AccessRecordSyncV2.dll. Outgoing records are
 * copied into a new Seldalio.AccessRecord[] by reflection. The returned object is read back into a
 * CardRecordSyncResult. Both directions match properties by exact name and skip any other name, so
 * a renamed property leaves its value unset.
 */
using System;
using System.Collections.Generic;
using Seldalio.Campus.Protocol.Wes.Alsazo.Mod;
using System.Reflection;

namespace Seldalio.Campus.Protocol.Wes.Alsazo
{
    public class AccessRecordSyncV2:wbase
    {
        public CardRecordSyncResult CardRecordSyncV2(object[] i_args)
        {
            object oresult= RunMethod("CardRecordSyncV2", i_args);
            return ConsResult(oresult);
        } 
        public CardRecordSyncResult ConsResult(object result)//格式化结果
        {
            CardRecordSyncResult cresult = new CardRecordSyncResult();
            Assembly asm = Assembly.LoadFrom("AccessRecordSyncV2.dll");
            Type bac = asm.GetType("Seldalio.CardRecordSyncResult");
            // The property list comes from the loaded Seldalio.CardRecordSyncResult type. result
            // must be an instance of that type, or GetValue throws TargetException.
            PropertyInfo[] pcs = bac.GetProperties();		
            foreach (PropertyInfo pc in pcs)//对每个结果集进行赋值					
            {
                switch (pc.Name)
                { 
                    case "ResultCode":
                        // ResultCode goes through ToString and int.Parse, so a null value throws
                        // NullReferenceException and non-numeric text throws FormatException. The
                        // string fields use Convert.ToString, which turns null into an empty
                        // string.
                        cresult.ResultCode = int.Parse(pc.GetValue(result,null).ToString());
                        break;
                    case "ResultMsg":
                        cresult.ResultMsg = Convert.ToString(pc.GetValue(result, null));
                        break;
                    case "TransactionID":
                        cresult.TransactionID = Convert.ToString(pc.GetValue(result, null));
                        break;
                    case "TimeStamp":
                        cresult.TimeStamp = Convert.ToString(pc.GetValue(result, null));
                        break;
                    default:
                        break;                     
                }
            }
            return cresult;
        }
        public object ConsArray(List<AccessRecord> ar)
        {
            object a = new object();
            Assembly asm = Assembly.LoadFrom("AccessRecordSyncV2.dll");
            Type bac = asm.GetType("Seldalio.AccessRecord");
            PropertyInfo[] pcs = bac.GetProperties();
            Type baca = asm.GetType("Seldalio.AccessRecord[]");
            // Invoking with CreateInstance on the array type builds a new Seldalio.AccessRecord[]
            // of length ar.Count, replacing the placeholder object held in a.
            a = baca.InvokeMember("Set",System.Reflection.BindingFlags.CreateInstance, null, a, new object[] { ar.Count });
            for (int i = 0; i < ar.Count; i++)
            {
                // Each record gets a fresh instance of the loaded type, filled by property name.
                // Each model value must fit the loaded property's type, or SetValue throws
                // ArgumentException.
                object baco= Activator.CreateInstance(bac);
                AccessRecord acrd = ar[i];
                foreach (PropertyInfo pc in pcs)					
                {
                    switch (pc.Name)
                    { 
                        case "DeviceID":
                            pc.SetValue(baco,acrd.DeviceID,null);
                            break;
                        case "CardID":
                            pc.SetValue(baco, acrd.CardID, null);
                            break;
                        case "CardTime":
                            pc.SetValue(baco, acrd.CardTime, null);
                            break;
                        case "CardType":
                            pc.SetValue(baco, acrd.CardType, null);
                            break;
                        default:
                            break;
                    }
                }
                // Stores the filled instance at position i, so after the loop slot i holds the
                // copy of ar[i].
                baca.GetMethod("SetValue", new Type[] { bac, typeof(int) }).Invoke(a, new object[] { baco, i });
            }
            return a;
        }
    }
}
