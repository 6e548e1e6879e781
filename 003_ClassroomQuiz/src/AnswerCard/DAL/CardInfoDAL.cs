/*
 * Stores answer-card submissions in a SQLite file named card.db inside the folder held by the
 * static dbPath, and reads them back as tallies and per-card lookups. Two tables with identical
 * columns are used: TB_CARD, filled by Insert, and TB_CARD_RESULT, filled by Insert_result.
 * InitTable and InitResultTable create these tables, and they must run before any insert or query,
 * because until then those calls fail and return their error value. Each call opens its own pooled
 * connection, runs one statement and closes it, so no connection or transaction is shared between
 * calls. Exceptions are caught inside the methods and turned into false, 0 or null instead of
 * being thrown.
 */
using banbantong.DAL;
using banbantong.kthd;
using ClassroomQuiz.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SQLite;

namespace AnswerCard.DAL
{
    /// <summary>
    /// All members are static and share the single dbPath value, so setting dbPath once sends every
    /// later call to the card.db in that folder; there is no per-instance state.
    /// </summary>
    public class CardInfoDAL
    {
          /// <summary>
          /// Backing field for dbPath. It holds only the folder, because each method appends
          /// \card.db itself.
          /// </summary>
          private static string _dbPath;

        /// <summary>
        /// 数据库存放目录
        /// </summary>
        public static string dbPath
        {
            get { return CardInfoDAL._dbPath; }
            set { CardInfoDAL._dbPath = value; }
        }

        /// <summary>
        /// 插入应答数据
        /// </summary>
        /// <param name="cardInfo"></param>
        /// <returns></returns>
        public static bool Insert(CardInfo cardInfo)
        {
            // Inserts one TB_CARD row holding the card's answers to questions 1 to 10 plus its ids
            // and times, and lets AUTOINCREMENT assign id. On any exception it writes the message
            // to the console and returns false; no other method in this class reports its error.
            try
            {
                string path = dbPath + @"\card.db";
                // FailIfMissing=false lets SQLite create an empty card.db when the file is absent,
                // so opening succeeds but statements still fail until the tables exist.
                // Pooling=true lets the many short open and close cycles here reuse connections.
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO TB_CARD(cardId,upTime,q1,q2,q3,q4,q5,q6,q7,q8,q9,q10,courseInfoId,createTime,studentId)  values (@cardId,@upTime,@q1,@q2,@q3,@q4,@q5,@q6,@q7,@q8,@q9,@q10,@courseInfoId,@createTime,@studentId);";
                    // The fifteen parameters bind by name to the fifteen @ placeholders in the
                    // statement, so the order of these Add calls does not matter.
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardInfo.cardId));
                    cmd.Parameters.Add(new SQLiteParameter("upTime", cardInfo.upTime));

                    cmd.Parameters.Add(new SQLiteParameter("q1", cardInfo.q1));
                    cmd.Parameters.Add(new SQLiteParameter("q2", cardInfo.q2));
                    cmd.Parameters.Add(new SQLiteParameter("q3", cardInfo.q3));
                    cmd.Parameters.Add(new SQLiteParameter("q4", cardInfo.q4));
                    cmd.Parameters.Add(new SQLiteParameter("q5", cardInfo.q5));
                    cmd.Parameters.Add(new SQLiteParameter("q6", cardInfo.q6));
                    cmd.Parameters.Add(new SQLiteParameter("q7", cardInfo.q7));
                    cmd.Parameters.Add(new SQLiteParameter("q8", cardInfo.q8));
                    cmd.Parameters.Add(new SQLiteParameter("q9", cardInfo.q9));
                    cmd.Parameters.Add(new SQLiteParameter("q10", cardInfo.q10));
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", cardInfo.courseInfoId));

                    cmd.Parameters.Add(new SQLiteParameter("createTime", cardInfo.createTime));
                    cmd.Parameters.Add(new SQLiteParameter("studentId", cardInfo.studentId));
                    int result = cmd.ExecuteNonQuery();
                    // These Dispose and Close calls run only on success; on an exception the using
                    // block still disposes the connection before the catch runs.
                    cmd.Dispose();
                    conn.Close();
                    // ExecuteNonQuery returns the number of rows changed, and a single-row INSERT
                    // gives 1, so true means the row was stored.
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the same fifteen columns as Insert, but into TB_CARD_RESULT, the table read by
        /// getAll, getResult, getTotalList, getCardList and getValueList. Unlike Insert, it returns
        /// false on an exception without writing anything to the console.
        /// </summary>
        public static bool Insert_result(CardInfo cardInfo)
        {
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";

                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "INSERT INTO TB_CARD_RESULT (cardId,upTime,q1,q2,q3,q4,q5,q6,q7,q8,q9,q10,courseInfoId,createTime,studentId)  values (@cardId,@upTime,@q1,@q2,@q3,@q4,@q5,@q6,@q7,@q8,@q9,@q10,@courseInfoId,@createTime,@studentId);";
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardInfo.cardId));
                    cmd.Parameters.Add(new SQLiteParameter("upTime", cardInfo.upTime));

                    cmd.Parameters.Add(new SQLiteParameter("q1", cardInfo.q1));
                    cmd.Parameters.Add(new SQLiteParameter("q2", cardInfo.q2));
                    cmd.Parameters.Add(new SQLiteParameter("q3", cardInfo.q3));
                    cmd.Parameters.Add(new SQLiteParameter("q4", cardInfo.q4));
                    cmd.Parameters.Add(new SQLiteParameter("q5", cardInfo.q5));
                    cmd.Parameters.Add(new SQLiteParameter("q6", cardInfo.q6));
                    cmd.Parameters.Add(new SQLiteParameter("q7", cardInfo.q7));
                    cmd.Parameters.Add(new SQLiteParameter("q8", cardInfo.q8));
                    cmd.Parameters.Add(new SQLiteParameter("q9", cardInfo.q9));
                    cmd.Parameters.Add(new SQLiteParameter("q10", cardInfo.q10));
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", cardInfo.courseInfoId));

                    cmd.Parameters.Add(new SQLiteParameter("createTime", cardInfo.createTime));
                    cmd.Parameters.Add(new SQLiteParameter("studentId", cardInfo.studentId));
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除应答数据
        /// </summary>
        /// <param name="exerId"></param>
        /// <returns></returns>
        public static bool Delete(string exerId)
        {
            // Removes every TB_CARD row whose courseInfoId equals exerId. The result is true only
            // when exactly one row was removed: a course with three rows is still deleted but
            // gives 3 and returns false, and a course with no rows also returns false.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_CARD where courseInfoId=@courseInfoId;";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", exerId));
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same delete as Delete(string), but on TB_CARD_RESULT, with the same exactly-one-row rule
        /// for the return value.
        /// </summary>
        public static bool Delete_Result(string examId)
        {
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_CARD_RESULT where courseInfoId=@courseInfoId;";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", examId));
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same DELETE on TB_CARD_RESULT as Delete_Result(string), matching courseId
        /// against courseInfoId, and returns true only when one row was removed.
        /// </summary>
        public static bool DeleteByCourseId(string courseId)
        {
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_CARD_RESULT where courseInfoId=@courseInfoId ;";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseId));
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除全部应答数据
        /// </summary>
        /// <returns></returns>
        public static bool Delete()
        {
            // With no WHERE clause every TB_CARD row is removed. The result is true only if the
            // table held exactly one row, so clearing ten rows returns false even though the table
            // ends up empty.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "DELETE FROM TB_CARD  ;";
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 删除全部应答结果
        /// </summary>
        /// <returns></returns>
        public static bool Delete_Result()
        {
            // Clears TB_CARD_RESULT in the same way, with the same one-row rule for returning
            // true.
            try
            {
                string path = dbPath + @"\card.db";

                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();

                    cmd.CommandText = "DELETE FROM TB_CARD_RESULT  ;";
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 按编号获取记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static CourseInfo get(string id)
        {
            // Looks up one TB_CARD row by its numeric id. It copies column 0 (id) and column 1,
            // which by the table layout is cardId, into a CourseInfo as id and resId. Returns null
            // when no row matches or on error.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_CARD WHERE id=@id ";
                    cmd.Parameters.Add(new SQLiteParameter("id", id));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        CourseInfo classInfo = new CourseInfo();
                        classInfo.id = reader.GetInt32(0);
                        classInfo.resId = reader.GetString(1);
                        cmd.Dispose();
                        conn.Close();
                        return classInfo;
                    }
                    return null;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        public static List<CardInfo> getByParentId(string qNo, string parentId)
        {
            try
            {
                List<CardInfo> cardInfoList = new List<CardInfo>();
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select @qNo" +
                        " from TB_CARD_RESULT t where t.courseInfoId=@courseInfoId group by @qNo " +
                       " order by qNo ";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", parentId));
                    cmd.Parameters.Add(new SQLiteParameter("qNo", qNo));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        CourseInfo classInfo = new CourseInfo();
                        classInfo.id = reader.GetInt32(0);
                        classInfo.resId = reader.GetString(1);
                        cmd.Dispose();
                        conn.Close();
                        return null;
                    }
                    return null;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// 获取应答结果列表
        /// </summary>
        /// <returns></returns>
        public static List<CardInfo> getAll()
        {
            // Reads every row of TB_CARD_RESULT, whatever its course. Column positions follow the
            // CREATE TABLE order: 0 id, 1 cardId, 2 upTime, 3 to 12 q1 to q10, 13 courseInfoId, 14
            // createTime, 15 studentId. Reordering the table's columns would break these index
            // reads.
            try
            {
                List<CardInfo> cardInfoList = new List<CardInfo>();
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT * FROM TB_CARD_RESULT ";
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        CardInfo cardInfo = new CardInfo();
                        // Only id, cardId, upTime and courseInfoId are copied, so the answers are
                        // not loaded. A NULL in one of the string columns makes GetString throw,
                        // and the catch then returns null for the whole call instead of a partial
                        // list.
                        cardInfo.id = reader.GetInt32(0);
                        cardInfo.cardId = reader.GetString(1);
                        cardInfo.upTime = reader.GetString(2);
                        cardInfo.courseInfoId = reader.GetString(13);
                        cardInfoList.Add(cardInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return cardInfoList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取当前测验的答题卡数量
        /// </summary>
        /// <returns></returns>
        public static int getQTotal()
        {
            // Counts the distinct cards with at least one TB_CARD submission for one courseInfoId,
            // so repeated submissions count once. For example, card A sending three times and card
            // B once gives 2.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select count(DISTINCT cardid) from TB_CARD where courseInfoId=@courseInfoId";
                    // KthdPublic.examId is read when the method runs, so the count follows
                    // whatever value it holds at that moment.
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", KthdPublic.examId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    // count() returns one row even when nothing matches, which yields 0. The 0
                    // after the if and the 0 in the catch cover a missing row and an error.
                    if (reader.Read())
                    {
                        int count = reader.GetInt32(0);
                        cmd.Dispose();
                        conn.Close();
                        return count;
                    }
                    return 0;

                }
            }
            catch (Exception ex)
            {
                return 0;
            }
        }



        /// <summary>
        /// 获取指定时间后最近提交的答题卡
        /// </summary>
        /// <returns></returns>
        public static CardInfo getBindInfo(string time)
        {
            // Returns the newest TB_CARD row submitted at or after time, with only cardId filled
            // in, or null when nothing is that recent or on error. upTime is compared and sorted
            // on its stored values, so times need a format whose text order matches time order,
            // such as yyyy-MM-dd HH:mm:ss.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "SELECT *  FROM TB_CARD WHERE upTime>=@upTime order by upTime DESC ";
                    cmd.Parameters.Add(new SQLiteParameter("upTime", time));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        CardInfo cardInfo = new CardInfo();
                        // A NULL cardId comes back as DBNull, not null, and DBNull's ToString
                        // gives an empty string, so cardId ends up empty in that case.
                        cardInfo.cardId = reader["cardId"] == null ? "" : reader["cardId"].ToString();
                        cmd.Dispose();
                        conn.Close();
                        return cardInfo;
                    }
                    return null;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        #region 方法

        /// <summary>
        /// 执行无参数的SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="schema">A CREATE TABLE changes no rows, so with true running at all is success.</param>
        /// <returns></returns>
        public static bool ExecuteNonQuery(string sql, bool schema = false)
        {
            // Runs any SQL text exactly as given, without parameters. For data statements the
            // result is true only when exactly one row changed; with schema set, any run that does
            // not throw counts as success. Errors, such as creating a table that already exists,
            // are caught and return false.
            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sql;
                    int result = cmd.ExecuteNonQuery();
                    cmd.Dispose();
                    conn.Close();
                    return schema || result == 1;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// 初始化应答表
        /// </summary>
        /// <returns></returns>
        public static bool InitTable()
        {
            // Creates TB_CARD. The statement has no IF NOT EXISTS, so a second call on the same
            // card.db fails and returns false, and false alone does not tell that case apart from
            // other errors.
            string sql = "";
            sql += "CREATE TABLE TB_CARD(id INTEGER PRIMARY KEY AUTOINCREMENT ,cardId varchar(32),upTime varcahr(32),q1 varchar(32),q2 varchar(32),q3 varchar(32),q4 varchar(32),q5 varchar(32),q6 varchar(32),q7 varchar(32),q8 varchar(32),q9 varchar(32),q10 varchar(32),courseInfoId varchar(32),createTime varchar(32),studentId varchar(32))";
            return ExecuteNonQuery(sql, true);
        }


        /// <summary>
        /// Creates TB_CARD_RESULT with the same columns in the same order as TB_CARD, which lets
        /// Insert_result bind the same parameters and getAll read the same column positions. It
        /// also returns false when the table already exists.
        /// </summary>
        public static bool InitResultTable()
        {
            string sql = "CREATE TABLE TB_CARD_RESULT(id INTEGER PRIMARY KEY AUTOINCREMENT ,cardId varchar(32),upTime varcahr(32),q1 varchar(32),q2 varchar(32),q3 varchar(32),q4 varchar(32),q5 varchar(32),q6 varchar(32),q7 varchar(32),q8 varchar(32),q9 varchar(32),q10 varchar(32),courseInfoId varchar(32),createTime varchar(32),studentId varchar(32))";
            return ExecuteNonQuery(sql, true);
        }

        #endregion
        /// <summary>
        /// 获取各题作答总数
        /// </summary>
        /// <param name="courseId"></param>
        /// <returns></returns>
        public static List<QResult> getTotalList(string courseId)
        {
            // Counts, per question, how many rows of TB_CARD_RESULT hold a non-empty answer,
            // across all rows of the table. Each of the ten inner selects groups one q column by
            // value and counts it, tagging its rows with the question number. The outer query
            // drops empty answers and sums the counts per qno. Example for q1 holding A, A, B and
            // '': the inner rows are (A,2,1), (B,1,1) and ('',1,1); the empty one is dropped,
            // giving a total of 3 for qno 1.
            StringBuilder sb = new StringBuilder();
            // The names qvalue, qtotal and qno come from this first select and apply to all ten
            // branches. UNION removes duplicate rows, but no two inner rows can match, since each
            // branch has its own qno and grouping makes values distinct within a branch. A NULL
            // answer forms a group with count 0 and fails qvalue<>'', so it adds nothing.
            sb.Append("select sum(qtotal) total,qno from (select q1 as qvalue,count(q1) qtotal ,1 qno from TB_CARD_RESULT  group by (q1) UNION ");
            sb.Append("select Q2,count(q2) qtotal ,2 qno from TB_CARD_RESULT  group by (q2) UNION ");
            sb.Append("select Q3,count(q3) qtotal ,3 qno from TB_CARD_RESULT  group by (q3) UNION ");
            sb.Append("select Q4,count(q4) qtotal ,4 qno from TB_CARD_RESULT  group by (q4) UNION ");
            sb.Append("select Q5,count(q5) qtotal ,5 qno from TB_CARD_RESULT  group by (q5) UNION ");
            sb.Append("select Q6,count(q6) qtotal ,6 qno from TB_CARD_RESULT  group by (q6) UNION ");
            sb.Append("select Q7,count(q7) qtotal ,7 qno from TB_CARD_RESULT  group by (q7) UNION ");
            sb.Append("select Q8,count(q8) qtotal ,8 qno from TB_CARD_RESULT  group by (q8) UNION ");
            sb.Append("select Q9,count(q9) qtotal ,9 qno from TB_CARD_RESULT  group by (q9) UNION ");
            sb.Append("select Q10,count(q10) qtotal ,10 qno from TB_CARD_RESULT  group by (q10)) ");
            sb.Append("where qvalue<>'' group by qno order by qno ");


            try
            {
                List<QResult> resList = new List<QResult>();
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        QResult memberInfo = new QResult();
                        // Column 0 is the summed total, stored as text in qValue, and column 1 is
                        // the question number; qTotal is not set. A question with no non-empty
                        // answers produces no row, so the list can have fewer than ten entries.
                        memberInfo.qValue = reader.GetInt32(0).ToString();
                        memberInfo.qNo = reader.GetInt32(1);
                        resList.Add(memberInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return resList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// 获取各题各选项的统计结果
        /// </summary>
        /// <returns></returns>
        public static List<QResult> getResult()
        {
            // Returns one entry per question and distinct non-empty answer, with the number of
            // result rows giving it. For example, q2 answered C by 4 rows and D by 1 row yields
            // (C,4,2) and (D,1,2). Rows are ordered by qno only, so the order of answers within a
            // question is not fixed by the query, and every course's rows are counted.
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from (select q1 as qvalue,count(q1) qtotal ,1 qno from TB_CARD_RESULT  group by (q1) UNION ");
            sb.Append("select Q2,count(q2) qtotal ,2 qno from TB_CARD_RESULT  group by (q2) UNION ");
            sb.Append("select Q3,count(q3) qtotal ,3 qno from TB_CARD_RESULT  group by (q3) UNION ");
            sb.Append("select Q4,count(q4) qtotal ,4 qno from TB_CARD_RESULT  group by (q4) UNION ");
            sb.Append("select Q5,count(q5) qtotal ,5 qno from TB_CARD_RESULT  group by (q5) UNION ");
            sb.Append("select Q6,count(q6) qtotal ,6 qno from TB_CARD_RESULT group by (q6) UNION ");
            sb.Append("select Q7,count(q7) qtotal ,7 qno from TB_CARD_RESULT  group by (q7) UNION ");
            sb.Append("select Q8,count(q8) qtotal ,8 qno from TB_CARD_RESULT  group by (q8) UNION ");
            sb.Append("select Q9,count(q9) qtotal ,9 qno from TB_CARD_RESULT  group by (q9) UNION ");
            sb.Append("select Q10,count(q10) qtotal ,10 qno from TB_CARD_RESULT  group by (q10)) ");
            sb.Append("where qvalue<>'' order by qno ");


            try
            {
                List<QResult> resList = new List<QResult>();
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        QResult memberInfo = new QResult();
                        // qValue receives the answer text, qTotal its count and qNo the question
                        // number, matching the qvalue, qtotal, qno column order of the select.
                        memberInfo.qValue = reader.GetString(0);
                        memberInfo.qTotal = reader.GetInt32(1);
                        memberInfo.qNo = reader.GetInt32(2);
                        resList.Add(memberInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return resList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        public static List<QResult> getResult(string courseInfoId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select * from (select q1 as qvalue,count(q1) qtotal ,1 qno from TB_CARD_RESULT  where courseInfoId=@courseInfoId group by (q1) UNION ");
            sb.Append("select Q2,count(q2) qtotal ,2 qno from TB_CARD_RESULT   where courseInfoId=@courseInfoId  group by (q2) UNION ");
            sb.Append("select Q3,count(q3) qtotal ,3 qno from TB_CARD_RESULT   where courseInfoId=@courseInfoId  group by (q3) UNION ");
            sb.Append("select Q4,count(q4) qtotal ,4 qno from TB_CARD_RESULT    where courseInfoId=@courseInfoId group by (q4) UNION ");
            sb.Append("select Q5,count(q5) qtotal ,5 qno from TB_CARD_RESULT   where courseInfoId=@courseInfoId  group by (q5) UNION ");
            sb.Append("select Q6,count(q6) qtotal ,6 qno from TB_CARD_RESULT  where courseInfoId=@courseInfoId  group by (q6) UNION ");
            sb.Append("select Q7,count(q7) qtotal ,7 qno from TB_CARD_RESULT    where courseInfoId=@courseInfoId group by (q7) UNION ");
            sb.Append("select Q8,count(q8) qtotal ,8 qno from TB_CARD_RESULT   where courseInfoId=@courseInfoId  group by (q8) UNION ");
            sb.Append("select Q9,count(q9) qtotal ,9 qno from TB_CARD_RESULT    where courseInfoId=@courseInfoId group by (q9) UNION ");
            sb.Append("select Q10,count(q10) qtotal ,10 qno from TB_CARD_RESULT   where courseInfoId=@courseInfoId  group by (q10)) ");
            sb.Append("where qvalue<>'' order by qno ");


            try
            {
                List<QResult> resList = new List<QResult>();
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = sb.ToString();
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        QResult memberInfo = new QResult();
                        memberInfo.qValue = reader.GetString(0);
                        memberInfo.qTotal = reader.GetInt32(1);
                        memberInfo.qNo = reader.GetInt32(2);
                        resList.Add(memberInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return resList;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Lists the cards in one course whose answer to question qNo equals qValue. A column name
        /// cannot be a SQL parameter, so it is built as q plus qNo (qNo 3 gives q3) and placed in
        /// the statement text. qNo must therefore be one of 1 to 10; any other text makes the
        /// statement fail and the method return null.
        /// </summary>
        public static List<CardInfo> getCardList(string courseInfoId, string qValue, string qNo)
        {



            try
            {
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    List<CardInfo> list = new List<CardInfo>();
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    string qNos = "q" + qNo;
                    cmd.CommandText = "select " + qNos + " ,cardId from TB_CARD_RESULT where " + qNos + "=@qValue and courseInfoId=@courseInfoId";
                    cmd.Parameters.Add(new SQLiteParameter("qValue", qValue));
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        CardInfo cardInfo = new CardInfo();
                        // The matched answer is stored in q1 whichever question was queried, so
                        // callers read q1 for the value and cardId for the card.
                        cardInfo.q1 = reader.GetString(0);
                        cardInfo.cardId = reader.GetString(1);
                        list.Add(cardInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return list;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Returns the answer to question 1 together with its cardId for each TB_CARD_RESULT row of
        /// the course, one entry per row, including rows where q1 is empty.
        /// </summary>
        public static List<CardInfo> getValueList(string courseInfoId)
        {
            try
            {
                string path = dbPath + @"\card.db";

                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    List<CardInfo> list = new List<CardInfo>();
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select q1 ,cardId from TB_CARD_RESULT where courseInfoId=@courseInfoId";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        CardInfo cardInfo = new CardInfo();
                        cardInfo.q1 = reader.GetString(0);
                        cardInfo.cardId = reader.GetString(1);
                        list.Add(cardInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return list;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// Reads question 1 from TB_CARD rather than the result table, skipping empty answers.
        /// DISTINCT collapses identical repeat submissions: a card that sent A twice appears once,
        /// while a card that sent A and later B appears twice, once for each answer.
        /// </summary>
        public static List<CardInfo> getTmpValueList(string courseInfoId)
        {
            try
            {
                string path = dbPath + @"\card.db";

                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    List<CardInfo> list = new List<CardInfo>();
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select distinct q1 ,cardId from TB_CARD where  q1<>'' and courseInfoId=@courseInfoId";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        CardInfo cardInfo = new CardInfo();
                        cardInfo.q1 = reader.GetString(0);
                        cardInfo.cardId = reader.GetString(1);
                        list.Add(cardInfo);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return list;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }


        /// <summary>
        /// 获取答题卡最近一次的作答值
        /// </summary>
        /// <returns></returns>
        public static string getValue(string cardId, string startTime, string endTime, string field)
        {
            try
            {
                // value starts empty, so a card with no non-empty answer in the window yields an
                // empty string, while an error yields null from the catch; callers can tell these
                // two cases apart.
                string value = "";
                string path = dbPath + @"\card.db";

                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    // field is concatenated into the statement text as a column name, because
                    // parameters bind only values. It must name an actual TB_CARD column, such as
                    // q4.
                    SQLiteCommand cmd = conn.CreateCommand();
                    // Returns the newest non-empty value of the column for this card from
                    // startTime to endTime. Empty values are filtered out, so an answer left blank
                    // later does not hide an earlier one.
                    cmd.CommandText = "select " + field + " from tb_card where upTime >=@upTime and upTime <=@endTime and cardid=@cardId and " + field + "<> '' order by uptime desc";
                    cmd.Parameters.Add(new SQLiteParameter("upTime", startTime));
                    cmd.Parameters.Add(new SQLiteParameter("endTime", endTime));
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    // Rows come newest first, so reading only the first row gives the latest
                    // non-empty answer.
                    if (reader.Read())
                    {
                        value = reader.GetString(0);

                    }
                    cmd.Dispose();
                    conn.Close();
                    return value;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Follows the same return rules as the time-window overload: an empty string when the card
        /// has no non-empty answer in this column for the course, null on error. field is again
        /// inserted into the text as a column name.
        /// </summary>
        public static string getValue(string cardId, string courseInfoId, string field)
        {
            try
            {
                string value = "";
                string path = dbPath + @"\card.db";

                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    // This is the same lookup limited to one quiz instead of to a time window. The
                    // newest non-empty value still wins.
                    cmd.CommandText = "select " + field + " from tb_card where courseInfoId =@courseInfoId  and cardid=@cardId and " + field + "<> '' order by uptime desc";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        value = reader.GetString(0);
                    }
                    cmd.Dispose();
                    conn.Close();
                    return value;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }



        /// <summary>
        /// Returns the newest upTime of the card between startTime and endTime inclusive, an empty
        /// string when there is none, and null on error. Unlike getValue, no answer column is
        /// tested, so a submission with every answer empty still counts as the last one.
        /// </summary>
        public static string getLastSubmitTime(string cardId, string startTime, string endTime, string field)
        {
            try
            {
                string value = "";
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select uptime from tb_card where upTime >=@startTime and upTime <=@endTime and cardid=@cardId  order by uptime desc";
                    cmd.Parameters.Add(new SQLiteParameter("startTime", startTime));
                    cmd.Parameters.Add(new SQLiteParameter("endTime", endTime));
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        value = reader.GetString(0);

                    }
                    cmd.Dispose();
                    conn.Close();
                    return value;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 获取答题卡最近一次的提交时间
        /// </summary>
        /// <returns></returns>
        public static string getLastSubmitTime(string cardId, string courseInfoId, string field)
        {
            // Same latest-time lookup, limited to one courseInfoId instead of a time window; the
            // first row of the descending order is the card's newest submission for that course.
            try
            {
                string value = "";
                string path = dbPath + @"\card.db";
                string connStr = "Data Source=" + path + ";Pooling=true;FailIfMissing=false";
                using (var conn = new SQLiteConnection(connStr))
                {
                    conn.Open();
                    SQLiteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "select uptime from tb_card where courseInfoId =@courseInfoId  and cardid=@cardId  order by uptime desc";
                    cmd.Parameters.Add(new SQLiteParameter("courseInfoId", courseInfoId));
                    cmd.Parameters.Add(new SQLiteParameter("cardId", cardId));
                    SQLiteDataReader reader = cmd.ExecuteReader();
                    if (reader.Read())
                    {
                        value = reader.GetString(0);

                    }
                    cmd.Dispose();
                    conn.Close();
                    return value;

                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

    }
}
