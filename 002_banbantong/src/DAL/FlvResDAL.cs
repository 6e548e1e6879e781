/*
 * Inserts, deletes and reads rows of the TB_FLV table in live_screen\flv.db under the
 * application's startup folder. Each database call builds the same connection string and opens its
 * own pooled connection inside a using block, so the database file is the only thing shared
 * between calls. Insert, Delete and the readers pass values as SQLite parameters, while
 * ExecuteNonQuery runs SQL text as given. Exceptions are caught inside the methods and come back
 * as false or null. TB_FLV has to exist before the other calls succeed; InitTable creates it, and
 * its column order fixes the ordinals the readers use.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;

namespace banbantong.DAL
{
    /// <summary>
    /// All members are static and the class keeps no fields, so each call stands alone on its own
    /// connection.
    /// </summary>
    class FlvResDAL
    {
        /// <summary>
        /// Writes all eighteen FlvRes values as one new TB_FLV row and leaves id to AUTOINCREMENT.
        /// Returns true when exactly one row was inserted; a missing table, a locked file or any
        /// other exception is caught and gives false.
        /// </summary>
        public static bool Insert(FlvRes flvRes)
        {
            try
            {

                // Each name here pairs with the @placeholder of the same name in the INSERT text
                // below, so renaming one side means renaming the other.
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("fileKey", flvRes.fileKey);
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("IsUpload", flvRes.isUpload);
                System.Data.SQLite.SQLiteParameter sqlPara_3 = new System.Data.SQLite.SQLiteParameter("userId", flvRes.userId);
                System.Data.SQLite.SQLiteParameter sqlPara_4 = new System.Data.SQLite.SQLiteParameter("versionId", flvRes.versionId);
                System.Data.SQLite.SQLiteParameter sqlPara_5 = new System.Data.SQLite.SQLiteParameter("gradeId", flvRes.gradeId);
                System.Data.SQLite.SQLiteParameter sqlPara_6 = new System.Data.SQLite.SQLiteParameter("coursesId", flvRes.coursesId);
                System.Data.SQLite.SQLiteParameter sqlPara_7 = new System.Data.SQLite.SQLiteParameter("userName", flvRes.userName);
                System.Data.SQLite.SQLiteParameter sqlPara_8 = new System.Data.SQLite.SQLiteParameter("userAccount", flvRes.userAccount);
                System.Data.SQLite.SQLiteParameter sqlPara_9 = new System.Data.SQLite.SQLiteParameter("custId", flvRes.custId);
                System.Data.SQLite.SQLiteParameter sqlPara_10 = new System.Data.SQLite.SQLiteParameter("parentId", flvRes.parentId);
                System.Data.SQLite.SQLiteParameter sqlPara_11 = new System.Data.SQLite.SQLiteParameter("isPublic", flvRes.isPublic);
                System.Data.SQLite.SQLiteParameter sqlPara_12 = new System.Data.SQLite.SQLiteParameter("resourceType", flvRes.resourceType);
                System.Data.SQLite.SQLiteParameter sqlPara_13 = new System.Data.SQLite.SQLiteParameter("provinceCode", flvRes.provinceCode);
                System.Data.SQLite.SQLiteParameter sqlPara_14 = new System.Data.SQLite.SQLiteParameter("cityCode", flvRes.cityCode);
                System.Data.SQLite.SQLiteParameter sqlPara_15 = new System.Data.SQLite.SQLiteParameter("countryCode", flvRes.countryCode);
                System.Data.SQLite.SQLiteParameter sqlPara_16 = new System.Data.SQLite.SQLiteParameter("resName", flvRes.resName);
                System.Data.SQLite.SQLiteParameter sqlPara_17 = new System.Data.SQLite.SQLiteParameter("screenFile", flvRes.screenFile);
                System.Data.SQLite.SQLiteParameter sqlPara_18 = new System.Data.SQLite.SQLiteParameter("createTime", flvRes.createTime);


                // The path is built from the executable's folder, not the working directory;
                // FailIfMissing=false lets Open create flv.db when it is absent, though the
                // live_screen folder itself must already exist.
                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                // The using block disposes the connection even when an exception jumps to the
                // catch; with Pooling=true the handle can be reused by the next call.
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO TB_FLV (fileKey,IsUpload,userId,versionId,gradeId, coursesId,userName,userAccount,custId,parentId,isPublic,resourceType,provinceCode,  cityCode,countryCode,resName,screenFile,createTime) values (@fileKey,@IsUpload,@userId,@versionId,@gradeId,  @coursesId,@userName,@userAccount,@custId,@parentId,@isPublic,@resourceType,@provinceCode,   @cityCode,@countryCode,@resName,@screenFile,@createTime);";
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);
                    cmd.Parameters.Add(sqlPara_3);
                    cmd.Parameters.Add(sqlPara_4);
                    cmd.Parameters.Add(sqlPara_5);
                    cmd.Parameters.Add(sqlPara_6);
                    cmd.Parameters.Add(sqlPara_7);
                    cmd.Parameters.Add(sqlPara_8);
                    cmd.Parameters.Add(sqlPara_9);
                    cmd.Parameters.Add(sqlPara_10);
                    cmd.Parameters.Add(sqlPara_11);
                    cmd.Parameters.Add(sqlPara_12);
                    cmd.Parameters.Add(sqlPara_13);
                    cmd.Parameters.Add(sqlPara_14);
                    cmd.Parameters.Add(sqlPara_15);
                    cmd.Parameters.Add(sqlPara_16);
                    cmd.Parameters.Add(sqlPara_17);
                    cmd.Parameters.Add(sqlPara_18);

                    // ExecuteNonQuery returns the number of rows changed, which is 1 for a
                    // successful single-row INSERT.
                    int Result = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    Conn.Close();
                    return Result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        //根据Fileey 删除记录
        public static bool Delete(string fileKey)
        {
            // Removes every TB_FLV row whose fileKey equals the argument, but reports true only
            // when exactly one row went; no match and several matches both give false, as does any
            // exception.
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("fileKey", fileKey);

                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_FLV WHERE fileKey=@fileKey;";
                    cmd.Parameters.Add(sqlPara_1);

                    int Result = cmd.ExecuteNonQuery();

                    cmd.Dispose();
                    Conn.Close();
                    return Result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }


        //根据Fileey 返回记录
        public static FlvRes get(string fileKey)
        {
            // Uses only the first row that matches fileKey and fills only id, fileKey and isUpload
            // from ordinals 0 to 2; every other FlvRes property keeps its default. Null means
            // either no match or a failure, and the caller can't tell the two apart.
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("fileKey", fileKey);

                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_FLV WHERE fileKey=@fileKey ";
                    cmd.Parameters.Add(sqlPara_1);

                    SQLiteDataReader dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        FlvRes flvRes = new FlvRes();
                        flvRes.id = dr.GetInt32(0);
                        flvRes.fileKey = dr.GetString(1);
                        // Ordinal 2 is IsUpload in the column order InitTable creates.
                        flvRes.isUpload = dr.GetString(2);

                        cmd.Dispose();
                        Conn.Close();

                        return flvRes;

                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //获取Flv表所有记录
        public static List<FlvRes> getAll()
        {
            // Returns only the rows whose IsUpload equals the text "0", not every row, in the
            // table's natural order. The list is empty when none match and null on any failure.
            try
            {
                List<FlvRes> resList = new List<FlvRes>();

                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("IsUpload", "0");

                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_FLV WHERE IsUpload=@IsUpload ";
                    cmd.Parameters.Add(sqlPara_1);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        FlvRes flvRes = new FlvRes();
                        // Ordinals 0 to 18 follow the column order of InitTable's CREATE TABLE, so
                        // SELECT * maps onto them only while that order holds; a column inserted
                        // in the middle would shift every later field.
                        flvRes.id = dr.GetInt32(0);
                        flvRes.fileKey = dr.GetString(1);
                        flvRes.isUpload = dr.GetString(2);
                        // GetString needs a text value, so a NULL in any of these columns makes
                        // the read fail, and the catch then returns null for the whole call rather
                        // than a partial list.
                        flvRes.userId = dr.GetString(3);
                        flvRes.versionId = dr.GetString(4);
                        flvRes.gradeId = dr.GetString(5);
                        flvRes.coursesId = dr.GetString(6);
                        flvRes.userName = dr.GetString(7);
                        flvRes.userAccount = dr.GetString(8);
                        flvRes.custId = dr.GetString(9);
                        flvRes.parentId = dr.GetString(10);
                        flvRes.isPublic = dr.GetString(11);
                        flvRes.resourceType = dr.GetString(12);
                        flvRes.provinceCode = dr.GetString(13);
                        flvRes.cityCode = dr.GetString(14);
                        flvRes.countryCode = dr.GetString(15);
                        flvRes.resName = dr.GetString(16);
                        flvRes.screenFile = dr.GetString(17);
                        flvRes.createTime = dr.GetString(18);
                        resList.Add(flvRes);
                    }
                    cmd.Dispose();
                    Conn.Close();

                    return resList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //获取当前登录老师的所有本地
        public static List<FlvRes> getLocalList(string courseId, string userAccount,string today)
        {
            // Returns rows still marked IsUpload '0' for one userAccount and one parentId, created
            // at or after today, newest first. Null arguments become empty strings, so a null
            // filter matches only rows whose field is empty instead of throwing.
            try
            {
                List<FlvRes> resList = new List<FlvRes>();

                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("userAccount", userAccount ?? "");
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("today", today ?? "");
                System.Data.SQLite.SQLiteParameter sqlPara_3 = new System.Data.SQLite.SQLiteParameter("courseId", courseId ?? "");

                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    // createTime and today compare as text, so a later time is greater only when
                    // both use one fixed-width format ordered from largest unit to smallest:
                    // "10:05" >= "09:30", but "9:30" > "10:05". DESC sorts by the same text order.
                    // The courseId argument is matched against parentId, not coursesId.
                    cmd.CommandText = "SELECT * FROM TB_FLV WHERE IsUpload='0' and userAccount=@userAccount "
                   + "and  createTime>=@today  and parentId=@courseId order by createTime DESC";
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);
                    cmd.Parameters.Add(sqlPara_3);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        FlvRes flvRes = new FlvRes();
                        flvRes.id = dr.GetInt32(0);
                        flvRes.fileKey = dr.GetString(1);
                        flvRes.isUpload = dr.GetString(2);
                        flvRes.userId = dr.GetString(3);
                        flvRes.versionId = dr.GetString(4);
                        flvRes.gradeId = dr.GetString(5);
                        flvRes.coursesId = dr.GetString(6);
                        flvRes.userName = dr.GetString(7);
                        flvRes.userAccount = dr.GetString(8);
                        flvRes.custId = dr.GetString(9);
                        flvRes.parentId = dr.GetString(10);
                        flvRes.isPublic = dr.GetString(11);
                        flvRes.resourceType = dr.GetString(12);
                        flvRes.provinceCode = dr.GetString(13);
                        flvRes.cityCode = dr.GetString(14);
                        flvRes.countryCode = dr.GetString(15);
                        flvRes.resName = dr.GetString(16);
                        flvRes.screenFile = dr.GetString(17);
                        flvRes.createTime = dr.GetString(18);
                        resList.Add(flvRes);
                    }
                    cmd.Dispose();
                    Conn.Close();

                    return resList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs SQL text on flv.db with no parameters. It returns true when exactly one row changed
        /// and false for any other count; if the command throws, the inner catch swallows it, the
        /// connection is closed and true is returned, so false comes from the outer catch only when
        /// opening the connection fails.
        /// </summary>
        public static bool ExecuteNonQuery(string sql)
        {
            try
            {
                string FileName = Application.StartupPath + "\\live_screen\\flv.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    try
                    {
                        SQLiteCommand cmd = Conn.CreateCommand();
                        cmd.CommandText = sql;

                        int Result = cmd.ExecuteNonQuery();
                        cmd.Dispose();


                        return Result == 1;
                    }
                    catch
                    {
                    }

                    Conn.Close();
                    return true;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Both statements run every time and their results are ignored. On a new file CREATE
        /// builds TB_FLV with createTime already present, so the ALTER fails on the duplicate
        /// column and that error is swallowed; on an existing table without createTime the CREATE
        /// fails because the table exists and the ALTER appends the column at the end, the last
        /// ordinal the readers expect.
        /// </summary>
        public static void InitTable()
        {
            string sql = "CREATE TABLE TB_FLV(id INTEGER PRIMARY KEY AUTOINCREMENT ,fileKey varchar(32),IsUpload varchar(1),userId varchar(32),versionId varchar(32), gradeId varchar(32),coursesId varchar(32),userName varchar(32),userAccount varchar(32),custId varchar(32),parentId varchar(32),isPublic varchar(32),resourceType varchar(32), provinceCode varchar(32),cityCode varchar(32),countryCode varchar(32),resName varchar(128),screenFile varchar(64),createTime varchar(32))";
            ExecuteNonQuery(sql);
            sql = "ALTER TABLE TB_FLV  ADD 'createTime' VARCHAR(32);";
            ExecuteNonQuery(sql);
        }
    }
}
