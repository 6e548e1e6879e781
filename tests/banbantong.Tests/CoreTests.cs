using System;
using System.IO;
using System.Linq;
using AnswerCard.DAL;
using banbantong.DAL;
using banbantong.kthd;
using banbantong.Utils;
using Xunit;

namespace banbantong.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share a single Backend and do not run in parallel. That
    /// matters because they change static state such as LoginInfo and CardInfoDAL.dbPath.
    /// </summary>
    [Collection("backend")]
    public class CoreTests
    {
        private readonly Backend backend;

        public CoreTests(Backend backend)
        {
            this.backend = backend;
        }

        [Fact]
        public void Endpoint_settings_load_from_the_file_beside_the_program_and_fail_without_it()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServerConfig.xml");
            // A different address is set first, so the next assertion shows that loading overwrote
            // it rather than leaving an earlier value in place.
            ServerConfig.SERVER_BASE_URL = "http://203.0.113.10:8081/";
            Assert.True(PublicClass.Get_ServerConfig());
            Assert.Equal("http://127.0.0.1:8081/", ServerConfig.SERVER_BASE_URL);
            Assert.Equal("http://127.0.0.1:8081/ecp/bbt/single-get", ServerConfig.SERVER_BBT_SINGLE_GET);
            // The file is renamed, not deleted, and the finally block restores it, so it is back
            // even when the assertion fails.
            File.Move(file, file + ".off");
            try
            {
                Assert.False(PublicClass.Get_ServerConfig());
            }
            finally
            {
                File.Move(file + ".off", file);
            }
        }

        [Fact]
        public void A_finished_recording_is_queued_in_flv_db_and_listed_as_todays_local_recording()
        {
            backend.SignIn();
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "live_screen"));
            // A new key per run lets Assert.Single pick out this test's row from any rows already
            // in the database.
            string fileKey = Guid.NewGuid().ToString();
            LiveScreen.InitScreenUploadInfo(fileKey);
            var local = FlvResDAL.getLocalList(LoginInfo.CourseInfo["articleId"].ToString(), "teacher1", DateTime.Now.ToString("yyyy-MM-dd"));
            FlvRes row = Assert.Single(local, f => f.fileKey == fileKey);
            Assert.Equal("0", row.isUpload);
            Assert.Equal(fileKey + ".mp4", row.screenFile);
            // The same user and day under another lesson id must not list the row, which shows the
            // list is filtered by lesson.
            Assert.DoesNotContain(FlvResDAL.getLocalList("another-lesson", "teacher1", DateTime.Now.ToString("yyyy-MM-dd")), f => f.fileKey == fileKey);
        }

        [Fact]
        public void Card_db_counts_the_distinct_cards_of_the_quiz_in_progress()
        {
            // dbPath is static, so each test sets it itself rather than relying on which test ran
            // first.
            CardInfoDAL.dbPath = AppDomain.CurrentDomain.BaseDirectory;
            CardInfoDAL.InitTable();
            KthdPublic.examId = "EX-COUNT";
            // Clearing EX-COUNT first keeps rows from earlier runs out of the count.
            CardInfoDAL.Delete("EX-COUNT");
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000291", upTime = "1", q1 = "A", courseInfoId = "EX-COUNT" });
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000291", upTime = "2", q1 = "B", courseInfoId = "EX-COUNT" });
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000456", upTime = "3", q1 = "B", courseInfoId = "EX-COUNT" });
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000789", upTime = "4", q1 = "C", courseInfoId = "EX-OTHER" });
            // Card 0000000291 answers twice and 0000000456 once under EX-COUNT, while 0000000789
            // belongs to EX-OTHER. The examId set above therefore gives two distinct cards.
            Assert.Equal(2, CardInfoDAL.getQTotal());
        }

        [Fact]
        public void Card_results_are_read_for_the_asked_quiz_and_time_window()
        {
            CardInfoDAL.dbPath = AppDomain.CurrentDomain.BaseDirectory;
            CardInfoDAL.InitTable();
            CardInfoDAL.InitResultTable();
            CardInfoDAL.Delete_Result();
            CardInfoDAL.Insert_result(new CardInfo { cardId = "0000000291", upTime = "2020-01-01 09:00:00", q1 = "A", courseInfoId = "EX-A" });
            CardInfoDAL.Insert_result(new CardInfo { cardId = "0000000456", upTime = "2020-01-01 09:01:00", q1 = "A", courseInfoId = "EX-B" });
            // Card 0000000456 also answered A but under EX-B, so only the EX-A card is returned.
            Assert.Equal(new[] { "0000000291" }, CardInfoDAL.getCardList("EX-A", "A", "1").Select(c => c.cardId));
            Assert.Equal(new[] { "EX-A", "EX-B" }, CardInfoDAL.getAll().Select(c => c.courseInfoId));

            CardInfoDAL.Delete("EX-TIME");
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000291", upTime = "2020-01-01 10:00:00", q1 = "A", courseInfoId = "EX-TIME" });
            CardInfoDAL.Insert(new CardInfo { cardId = "0000000291", upTime = "2020-01-01 10:05:00", q1 = "B", courseInfoId = "EX-TIME" });
            // Only the 10:00 answer falls between 09:59 and 10:01, so A is read. The 10:05 answer
            // of B lies outside the window.
            Assert.Equal("A", CardInfoDAL.getValue("0000000291", "2020-01-01 09:59:00", "2020-01-01 10:01:00", "q1"));
        }

        [Fact]
        public void Class_roster_comes_from_the_user_service_with_card_numbers_in_decimal()
        {
            var students = PublicClass.Get_Student("CL01");
            Assert.Equal(new[] { "王小明", "赵小红", "刘小刚" }, students.Select(s => s.studentName));
            // The roster gives the first student's card number as 291, while the card records
            // above store the ten-digit form 0000000291.
            Assert.Equal("291", students[0].cardId);
            Assert.Empty(PublicClass.Get_Student("NO-SUCH-CLASS"));
        }

        [Fact]
        public void Usage_count_reaches_the_statistics_service()
        {
            backend.SignIn();
            FunctionStatistic.AddCount("1", "课堂测验");
            Assert.Contains(backend.State["log"], e => (string)e["kind"] == "userLogOperate" && e.ToString().Contains("课堂测验"));
        }
    }
}
