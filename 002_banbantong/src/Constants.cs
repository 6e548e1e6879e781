/*
 * Holds shared constant values for menu entries, lesson types, a connection error code and a
 * service name. It also provides a lookup that turns a Chinese grade name into a grade code
 * string.
 */
using System;

using System.Windows.Forms;

namespace banbantong
{
    internal class Constants
    {
        public const int MENU_LESSON_PRACTISE = 2;
        public const int MENU_LESSON_RESOURCE = 1;
        public const string CONNECT_ERROR = "01";
        public const string LESSON_TYPE_TEACH = "1";
        public const string LESSON_TYPE_MY = "2";
        public const string TEST_CUSTID = "00000000-0000-0000-0000-000000000000";
        public const string DES_KEY = "CHANGEME";
        public const string LIVE_SERVICE_NAME = "LiveScreenService";
        /// <summary>
        /// Compares the trimmed name against twelve fixed grade names, 一年级 through 九年级 and then 高一
        /// to 高三, and returns G04 up to G15 in that order. For example, " 八年级 " trims to 八年级 and
        /// returns G11. A null name throws when Trim is called.
        /// </summary>
        public static string getGradeCodeByName(string gradeName)
        {
            //小学
            if (gradeName.Trim().Equals("一年级"))
            {
                return "G04";
            }
            else if (gradeName.Trim().Equals("二年级"))
            {
                return "G05";
            }
            else if (gradeName.Trim().Equals("三年级"))
            {
                return "G06";
            }
            else if (gradeName.Trim().Equals("四年级"))
            {
                return "G07";
            }
            else if (gradeName.Trim().Equals("五年级"))
            {
                return "G08";
            }
            else if (gradeName.Trim().Equals("六年级"))
            {
                return "G09";
            }
            //初中
            else if (gradeName.Trim().Equals("七年级"))
            {
                return "G10";
            }
            else if (gradeName.Trim().Equals("八年级"))
            {
                return "G11";
            }
            else if (gradeName.Trim().Equals("九年级"))
            {
                return "G12";
            }
            //高中
            else if (gradeName.Trim().Equals("高一"))
            {
                return "G13";
            }
            else if (gradeName.Trim().Equals("高二"))
            {
                return "G14";
            }
            else if (gradeName.Trim().Equals("高三"))
            {
                return "G15";
            }
            // Reached when no branch matched, including for an empty or whitespace-only name, so
            // the caller gets an empty code.
            return "";
        }
    }
}
