/*
 * Reads and inserts rows of the teacher's resource table through System.Data.SQLite. The lookup
 * opens its own connection per call, while the insert goes through SQLiteHelper. The column list
 * in each query must line up with the UserRes properties it fills or supplies.
 */
using System.Data.SQLite;

namespace banbantong.DAL
{
    /// <summary>
    /// Rows of USER_RES_TABLE in the teacher's user.db.
    /// </summary>
    class UserResDAL
    {
        public static UserRes get(string fileKey)
        {
            // The connection is opened per call and disposed when the using block ends, even when
            // the method returns from inside it.
            using (SQLiteConnection conn = new SQLiteConnection(SQLiteHelper.ConnectionString))
            {
                conn.Open();
                // The reader below reads by ordinal, so the order of this column list is
                // load-bearing: index 0 is id through index 14 isModified. Reordering it would
                // silently shift values into the wrong properties.
                SQLiteCommand cmd = new SQLiteCommand("SELECT id, userAccount, fileKey, fileName, fileExt, fileClass, resType, parentId, LastWriteTime, versionId, gradeId, courseId, fileSize, isUpload, isModified FROM USER_RES_TABLE WHERE fileKey=@fileKey", conn);
                cmd.Parameters.Add(new SQLiteParameter("fileKey", fileKey));
                using (SQLiteDataReader dr = cmd.ExecuteReader())
                {
                    // No matching row gives null. If several rows share a fileKey, only the first
                    // one read is returned.
                    if (!dr.Read())
                    {
                        return null;
                    }
                    // `as string` gives null both for a NULL column and for a value stored as a
                    // non-text type. GetInt32(0) throws if id is NULL.
                    return new UserRes
                    {
                        id = dr.GetInt32(0), userAccount = dr[1] as string, fileKey = dr[2] as string, fileName = dr[3] as string,
                        fileExt = dr[4] as string, fileClass = dr[5] as string, resType = dr[6] as string, parentId = dr[7] as string,
                        lastWriteTime = dr[8] as string, versionId = dr[9] as string, gradeId = dr[10] as string, courseId = dr[11] as string,
                        fileSize = dr[12] as string, isUpload = dr[13] as string, isModified = dr[14] as string
                    };
                }
            }
        }

        /// <summary>
        /// The id is not supplied, so it is left to the table. Returns true when at least one row
        /// was inserted.
        /// </summary>
        public static bool Insert(UserRes res)
        {
            return ExecuteNonQuery("INSERT INTO USER_RES_TABLE(userAccount, fileKey, fileName, fileExt, fileClass, resType, parentId, LastWriteTime, versionId, gradeId, courseId, fileSize, isUpload, isModified) VALUES(@userAccount, @fileKey, @fileName, @fileExt, @fileClass, @resType, @parentId, @LastWriteTime, @versionId, @gradeId, @courseId, @fileSize, @isUpload, @isModified)",
                new SQLiteParameter("userAccount", res.userAccount), new SQLiteParameter("fileKey", res.fileKey), new SQLiteParameter("fileName", res.fileName),
                new SQLiteParameter("fileExt", res.fileExt), new SQLiteParameter("fileClass", res.fileClass), new SQLiteParameter("resType", res.resType),
                new SQLiteParameter("parentId", res.parentId), new SQLiteParameter("LastWriteTime", res.lastWriteTime), new SQLiteParameter("versionId", res.versionId),
                new SQLiteParameter("gradeId", res.gradeId), new SQLiteParameter("courseId", res.courseId), new SQLiteParameter("fileSize", res.fileSize),
                new SQLiteParameter("isUpload", res.isUpload), new SQLiteParameter("isModified", res.isModified)) > 0;
        }

        public static int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            return SQLiteHelper.ExecuteNonQuery(sql, parameters);
        }
    }
}
