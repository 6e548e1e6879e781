using System.Data.SQLite;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// The signed-in teacher's database users\&lt;account&gt;\user.db, which holds USER_RES_TABLE
    /// (the resources downloaded to this computer).
    /// </summary>
    public class SQLiteHelper
    {
        public static string ConnectionString
        {
            get
            {
                return "Data Source=" + Application.StartupPath + "\\users\\" + LoginInfo.userInfo["userAccount"] + "\\user.db;Pooling=true;FailIfMissing=false";
            }
        }

        public static void InitUserResTable()
        {
            ExecuteNonQuery("CREATE TABLE IF NOT EXISTS USER_RES_TABLE(id INTEGER PRIMARY KEY AUTOINCREMENT, userAccount TEXT, fileKey TEXT, fileName TEXT, fileExt TEXT, fileClass TEXT, resType TEXT, parentId TEXT, LastWriteTime TEXT, versionId TEXT, gradeId TEXT, courseId TEXT, fileSize TEXT, isUpload TEXT, isModified TEXT)", null);
        }

        public static int ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
            {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                {
                    if (parameters != null)
                    {
                        cmd.Parameters.AddRange(parameters);
                    }
                    return cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
