/*
 * Reads and writes student records and card results in card.db under the application's startup
 * folder. TB_STUDENT ties a student to a class and an optional cardId: removeBind clears that
 * cardId to an empty string, and getSutdentBind lists the class members whose cardId is NULL or
 * empty. The statistics queries join students with TB_CARD_RESULT and pick a result column by name
 * through qNo, which IsColumnName has to accept before it is pasted into the SQL. Each method
 * opens its own pooled connection, and errors come back as false or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SQLite;
using System.Windows.Forms;

namespace banbantong.DAL
{
    /// <summary>
    /// All members are static and no fields are kept, so the database file is the only state
    /// carried between calls.
    /// </summary>
    class StudentDAL
    {
        //插入记录
        public static bool Insert(Student student)
        {
            // Adds one TB_STUDENT row from four Student properties; studengId feeds the studentId
            // column, and the table assigns id. Returns true only when one row was inserted, and
            // any failure, such as a missing table, gives false.
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("studentId", student.studengId);
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("studentName", student.studentName);
                System.Data.SQLite.SQLiteParameter sqlPara_3 = new System.Data.SQLite.SQLiteParameter("cardId", student.cardId);
                System.Data.SQLite.SQLiteParameter sqlPara_4 = new System.Data.SQLite.SQLiteParameter("classId", student.classId);

                // FailIfMissing=false lets Open create an empty card.db when it is absent, so a
                // first run gets as far as the INSERT and fails there unless InitTable has built
                // TB_STUDENT.
                string FileName = Application.StartupPath+"\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO TB_STUDENT (studentId,studentName,cardId,classId) values (@studentId,@studentName,@cardId,@classId);";
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);
                    cmd.Parameters.Add(sqlPara_3);
                    cmd.Parameters.Add(sqlPara_4);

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

        //根据 id(数据库表id) 删除记录
        public static bool Delete(string id)
        {
            // Deletes by the table's integer key passed as text; returns true only when exactly
            // one row was removed, so an unknown id gives false.
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("id", id);

                string FileName =Application.StartupPath+"\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_STUDENT WHERE id=@id;";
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

        /// <summary>
        /// Unbinds a card by setting the row's cardId to an empty string, not NULL; getSutdentBind
        /// treats both as unbound. The SQLiteParameter argument selects the private params
        /// overload, and the result is false when no row has that id.
        /// </summary>
        public static bool removeBind(string id)
        {
            string sql = "UPDATE TB_STUDENT set cardId='' where id=@id";
           return  ExecuteNonQuery(sql, new System.Data.SQLite.SQLiteParameter("id", id));
        }

        //根据CardId 返回记录
        public static Student get(string cardId)
        {
            // Finds the student holding a card. Only the first match is used, and only id, cardId
            // and studentName are filled; studengId and classId stay null and the five initialized
            // fields stay empty.
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("cardId", cardId);

                string FileName =Application.StartupPath+"\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_STUDENT WHERE cardId=@cardId ";
                    cmd.Parameters.Add(sqlPara_1);

                    SQLiteDataReader dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        Student student = new Student();
                        student.id = dr.GetInt32(0);
                        // The indexer returns DBNull rather than null for a NULL column, and
                        // DBNull's ToString is empty, so in either case the field ends up as an
                        // empty string.
                        student.cardId = dr["cardId"] == null ? "" : dr["cardId"].ToString();
                        student.studentName = dr["studentName"] == null ? "" : dr["studentName"].ToString();

                        cmd.Dispose();
                        Conn.Close();

                        return student;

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

        //获取班级所有学生
        public static List<Student> getAll(string classId)
        {
            // Lists every student of one class in table order, bound to a card or not; an empty
            // list means no members, and null means a failure.
            try
            {
                List<Student> studentList = new List<Student>();

                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("classId",classId );

                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_STUDENT where classId=@classId ";
                    cmd.Parameters.Add(sqlPara_1);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Student student = new Student();
                        student.id = dr.GetInt32(0);
                        student.studengId = dr["studentId"] == null ? "" : dr["studentId"].ToString();
                        student.studentName = dr["studentName"] == null ? "" : dr["studentName"].ToString();
                        student.classId = dr["classId"] == null ? "" : dr["classId"].ToString();
                        student.cardId = dr["cardId"] == null ? "" : dr["cardId"].ToString();

                        studentList.Add(student);
                    }
                    cmd.Dispose();
                    Conn.Close();

                    return studentList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //获取班级未绑定卡的学生
        public static List<Student> getSutdentBind(string classId)
        {
            // Lists the class members that have no card, meaning cardId is NULL or empty. SQLite
            // matches column names without regard to case, so cardid and cardId are the same
            // column.
            try
            {
                List<Student> studentList = new List<Student>();

                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("classId", classId);

                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_STUDENT where classId=@classId and (cardId is NULL or cardid='')";
                    cmd.Parameters.Add(sqlPara_1);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Student student = new Student();
                        student.id = dr.GetInt32(0);
                        student.studengId= dr["studentId"] == null ? "" : dr["studentId"].ToString();
                        student.studentName = dr["studentName"] == null ? "" : dr["studentName"].ToString();
                        student.classId = dr["classId"] == null ? "" : dr["classId"].ToString();
                        student.cardId = dr["cardId"] == null ? "" : dr["cardId"].ToString();

                        studentList.Add(student);
                    }
                    cmd.Dispose();
                    Conn.Close();

                    return studentList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //获取考勤
        public static List<Student> getStat(string startTime,string endTime,string qNo)
        {
            // qNo names a column of TB_CARD_RESULT and can't be passed as a parameter, so
            // IsColumnName has to accept it before it is spliced into the SQL; any other value
            // returns null at once.
            if (!IsColumnName(qNo))
                return null;
          
            // uptime and upTime are one column to SQLite. Both bounds are inclusive and compared
            // as text, so they must share the stored format. A row counts when its qNo column is
            // neither NULL nor empty.
            string sql = "select cardId from TB_CARD_RESULT where uptime >=@startTime and upTime <=@endTime and (" + qNo + "<>'' and " + qNo + " is not null)";
            List<Student> resultList = new List<Student>();
            try
            {
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("startTime", startTime ?? "");
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("endTime", endTime ?? "");

                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                       Student st = new Student();
                        // Only cardId is filled. GetString fails on a NULL cardId, and the catch
                        // then turns the whole result into null.
                        st.cardId = dr.GetString(0);

                        resultList.Add(st);
                    }

                    return resultList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //获取提交的统计
        public static List<Student> getSubmit(string classId,string courseId, string qNo)
        {
            // Lists the students of one class who hold a non-empty value in column qNo for one
            // course, joining card results to TB_STUDENT on cardId; tb_card_result and
            // TB_CARD_RESULT are the same table because SQLite table names ignore case.
            if (!IsColumnName(qNo))
                return null;

            // For a NULL in a.qNo the test <> '' is unknown, so that row is left out here, and the
            // = '' test in getNoSubmit leaves it out too; such students appear in neither list.
            string sql = "select a.cardId,b.studentName from tb_card_result a,TB_STUDENT b where a.cardId=b.cardId and a.courseInfoId=@courseId and b.classId=@classId and a."+qNo+"<>''";
            try
            {
                List<Student> resultList = new List<Student>();
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("courseId", courseId ?? "");
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("classId", classId ?? "");
                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Student st = new Student();
                        st.studentName = dr["studentName"] == null ? "" : dr["studentName"].ToString();
                        st.cardId = dr["cardId"] == null ? "" : dr["cardId"].ToString();
                       

                        resultList.Add(st);
                    }
                    cmd.Dispose();
                    Conn.Close();
                    return resultList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        //获取未提交的统计
        public static List<Student> getNoSubmit(string classId, string courseId, string qNo)
        {
            // Works like getSubmit but keeps rows whose qNo column is exactly empty. A student
            // with several result rows for the course appears once per row in either list.
            if (!IsColumnName(qNo))
                return null;

            string sql = "select a.cardId,b.studentName from tb_card_result a,TB_STUDENT b where a.cardId=b.cardId and a.courseInfoId=@courseId and b.classId=@classId and a." + qNo + "=''";
            try
            {
                List<Student> resultList = new List<Student>();
                System.Data.SQLite.SQLiteParameter sqlPara_1 = new System.Data.SQLite.SQLiteParameter("courseId", courseId ?? "");
                System.Data.SQLite.SQLiteParameter sqlPara_2 = new System.Data.SQLite.SQLiteParameter("classId", classId ?? "");
                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.Add(sqlPara_1);
                    cmd.Parameters.Add(sqlPara_2);

                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        Student st = new Student();
                        st.studentName = dr["studentName"] == null ? "" : dr["studentName"].ToString();
                        st.cardId = dr["cardId"] == null ? "" : dr["cardId"].ToString();


                        resultList.Add(st);
                    }
                    cmd.Dispose();
                    Conn.Close();
                    return resultList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Runs sql as given. Returns true only when exactly one row changed, or with schema true
        /// (a CREATE TABLE changes no rows) when it ran, and false on any error.
        /// </summary>
        public static bool ExecuteNonQuery(string sql, bool schema = false)
        {
            try
            {
                string FileName = Application.StartupPath+"\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = sql;

                    int Result = cmd.ExecuteNonQuery();
                    cmd.Dispose();

                    Conn.Close();
                    return schema || Result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Parameterized form used by removeBind. AddRange takes every parameter given, an empty
        /// params array runs the SQL with none, and the result is true only for exactly one changed
        /// row.
        /// </summary>
        private static bool ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            try
            {
                string FileName = Application.StartupPath + "\\card.db";
                string connString = "Data Source=" + FileName + ";Pooling=true;FailIfMissing=false";
                using (SQLiteConnection Conn = new SQLiteConnection(connString))
                {
                    Conn.Open();

                    SQLiteCommand cmd = Conn.CreateCommand();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddRange(parameters);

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

        /// <summary>
        /// Accepts a letter or underscore followed by letters, digits or underscores: "q3" and
        /// "_a1" pass, while "3q", "q 3" and "q-3" fail, and null fails before the regex runs. A
        /// pass checks only the shape of the name; an unknown column still makes the query throw,
        /// and the caller returns null.
        /// </summary>
        private static bool IsColumnName(string name)
        {
            return name != null && System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z_][A-Za-z0-9_]*$");
        }

        /// <summary>
        /// Creates TB_STUDENT through the schema overload, so success returns true even though
        /// CREATE changes no rows. When the table already exists, CREATE throws and the result is
        /// false, the same as for any other failure.
        /// </summary>
        public static bool InitTable()
        {
            // This order puts id at ordinal 0, which get, getAll and getSutdentBind read with
            // GetInt32(0); every other field is read by name.
            string sql = "CREATE TABLE TB_STUDENT(id INTEGER PRIMARY KEY AUTOINCREMENT ,studentId varchar(32),studentName varchar(32),classId varchar(32),cardId varchar(32))";
            return  ExecuteNonQuery(sql, true);
        }
    }
}
