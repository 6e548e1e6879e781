/*
 * Offers generic registry helpers: read a string value, write one while creating the subkey when
 * needed, delete a child subkey tree, and test whether a child subkey exists. Every method opens
 * the subkey with write access, even for reading. GetRegistryData returns "" when the subkey or
 * the value is missing.
 */
using Microsoft.Win32;
namespace banbantong.Utils
{
   internal class RegistryHelper
    {
       /// <summary>
       /// 获得注册表某一子键的某一名值
       /// </summary>
       /// <param name="root">注册表根</param>
       /// <param name="subkey">注册表根子键</param>
       /// <param name="name">子键的名值</param>
       /// <returns>该名值对应的值</returns>
       public string GetRegistryData(RegistryKey root, string subkey, string name)
       {
           string registData = "";
           RegistryKey aimdir = root.OpenSubKey(subkey, true);
           if (aimdir != null)
           {
               registData = aimdir.GetValue(name, "").ToString();
           }
           return registData;
       }
       /// <summary>
       /// 在注册表根的某一子键下写一字符串
       /// </summary>
       /// <param name="root">注册表根</param>
       /// <param name="subkey">要写的注册表根的子键</param>
       /// <param name="name">要写的名值</param>
       /// <param name="value">要写的值</param>
       public static void SetRegistryData(RegistryKey root, string subkey, string name, string value)
       {
           // CreateSubKey opens the subkey if it exists and creates it otherwise, so this write
           // does not depend on earlier setup.
           RegistryKey aimdir = root.CreateSubKey(subkey);
           aimdir.SetValue(name, value);

       }
       /// <summary>
       /// 删除注册表中某一根下某一子键中某一名值的数据
       /// </summary>
       /// <param name="root">注册表根</param>
       /// <param name="subkey">要删的注册表根的子键</param>
       /// <param name="name">名值</param>
       public void DeleteRegist(RegistryKey root, string subkey, string name)
       {

           // Despite the parameter description, name is compared against child subkey names, not
           // value names, and the matching subkey is deleted with all of its descendants. A
           // missing subkey makes OpenSubKey return null, and the next call throws.
           string[] subkeyName;
           RegistryKey aimdir = root.OpenSubKey(subkey, true);
           subkeyName = aimdir.GetSubKeyNames();
           foreach (string aimKey in subkeyName)
           {
               if (aimKey == name)
                   aimdir.DeleteSubKeyTree(name);
           }
       }
       /// <summary>
       /// 判断注册表中某一根下某一子键中某一名值是否存在
       /// </summary>
       /// <param name="root">注册表根</param>
       /// <param name="subkey">要寻找的注册表根的子键</param>
       /// <param name="name">子键中的名值</param>
       /// <returns>返回真或假</returns>
       public bool IsRegistryExist(RegistryKey root, string subkey, string name)
       {
           // As in DeleteRegist, this checks for a child subkey named name, not a value. It
           // returns at the first match. A missing subkey makes OpenSubKey return null, and the
           // next call throws.
           bool exit = false;
           string[] subkeyName;
           RegistryKey aimdir = root.OpenSubKey(subkey, true);
           subkeyName = aimdir.GetSubKeyNames();
           foreach (string aimKey in subkeyName)
           {
               if (aimKey == name)
               {
                   exit = true;
                   return exit;
               }

           }
           return exit;
       }
    }
}
