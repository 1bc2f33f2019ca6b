/*
 * Builds small pages from Page and Cell, loads them into Cls_AnalyzeTVData, and checks each getter
 * together with the error-log lines read back through Log. The last test runs the example program
 * on a sample page and compares its console output. Each test instance gets its own temporary log
 * file, and Dispose deletes it.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace BRINOVIK.Tests
{
    /// <summary>
    /// Cls_AnalyzeTVData の各取得処理を小さなページ文字列で確かめるテスト
    /// </summary>
    public class Cls_AnalyzeTVDataTests : IDisposable
    {
        /// <summary>
        /// Page puts this marker after a prefix cell, and the tests expect cells before it not to
        /// be counted.
        /// </summary>
        private const string _MARKER = "<!-------- tv -------->";         // データ部分の開始を示すコメント
        private readonly string _ErrorFileName = Path.GetTempFileName(); // エラーログのファイルパス

        public void Dispose()
        {
            File.Delete(_ErrorFileName);
        }

        /// <summary>
        /// 番組情報のセルを一つ作るメソッド（time は yyMMddHHmm と秒の2文字）
        /// </summary>
        private static string Cell(string genre, string rowSpan, string time, string title, string contents)
        {
            // The genre becomes the class suffix and rowSpan gives the minutes EndTime adds. The
            // time is embedded in both links, so "990401193000" reads as 2099-04-01 19:30.
            return "<TD class=\"genre" + genre + "\" rowSpan=\"" + rowSpan + "\"><a href=\"/tvpi.epg?area=001&program=p0101" + time + "\">x</a>"
                + "<a href=\"/DET0101" + time + "\">" + title + "</a><br>" + contents + "<a href=\"/tvpi.epg?detail=1\">詳細</a></TD>";
        }

        /// <summary>
        /// マーカーの前後にセルを並べたページを読み込むメソッド（0番目はセル以外の部分）
        /// </summary>
        private Cls_AnalyzeTVData Page(params string[] cells)
        {
            // The cells follow "<tr>" and are joined by newlines. Index 0 is the text from the
            // marker up to the first TD, so the first Cell is index 1, and two cells give a count
            // of 3.
            return new Cls_AnalyzeTVData("<TD class=\"menu\">前置き" + _MARKER + "<tr>" + string.Join("\n", cells), "page.html", _ErrorFileName);
        }

        /// <summary>
        /// エラーログの各行を項目と内訳の組にするメソッド
        /// </summary>
        private string[] Log()
        {
            // Each log line is split on tabs, and the fields from index 2 on, item and detail, are
            // joined with "/". This drops the timestamp and file name, which the ErrorLog test
            // checks separately.
            return Array.ConvertAll(File.ReadAllLines(_ErrorFileName), l => string.Join("/", l.Split('\t')[2..]));
        }

        [Fact]
        public void Load_KeepsTextFromMarker_ConvertsBraces_SplitsAtTD()
        {
            // The braces inside the title are expected to come back as full-width braces rather
            // than splitting the cell.
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "990401190000", "{特集}", "a"), Cell("001", "30", "990401193000", "b", "c"));
            // マーカーより前のセルは数えず、「}」でセルが分かれることもない
            Assert.Equal(3, tv.Program_Count);
            Assert.Equal("｛特集｝", tv.GetProgramName(1));
            // A page with no marker is expected to throw an ArgumentException or a subclass of it.
            Assert.ThrowsAny<ArgumentException>(() => new Cls_AnalyzeTVData("<TD class=\"genre001\">", "page.html", _ErrorFileName));
        }

        [Fact]
        public void IsURL_And_IsProgram_TellCellsApart()
        {
            Cls_AnalyzeTVData tv = Page("<TD class=\"component-header\"><a href=\"/st.epg?program=p0004\">局</a></TD>", Cell("001", "30", "990401190000", "a", "b"));
            // Index 0, the marker segment, is neither a station header nor a program.
            Assert.Equal(new[] { false, true, false }, new[] { tv.IsURL(0), tv.IsURL(1), tv.IsURL(2) });
            Assert.Equal(new[] { false, false, true }, new[] { tv.IsProgram(0), tv.IsProgram(1), tv.IsProgram(2) });
        }

        [Fact]
        public void Station_FromNumber_UnknownOrMissingGivesEmpty()
        {
            Cls_AnalyzeTVData tv = Page("<TD class=\"component-header\"><a href=\"/st.epg?program=p0004\">局</a></TD>",
                "<TD class=\"component-header\"><a href=\"/st.epg?program=p9999\">局</a></TD>");
            // The number p0004 maps to a station and its site, while an unknown number and a
            // non-header cell both give empty strings and write no log line.
            Assert.Equal("日本テレビ", tv.GetStation(1));
            Assert.Equal("http://www.ntv.co.jp/", tv.GetURL(1));
            Assert.Equal("", tv.GetStation(2));
            Assert.Equal("", tv.GetURL(2));
            Assert.Equal("", tv.GetStation(0));
            Assert.Equal("", tv.GetURL(0));
            Assert.Empty(Log());
        }

        [Fact]
        public void StartDay_ReadsTime_HourOver23RollsToNextDay()
        {
            // Hour 25 rolls over to 01:30 on the next day.
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "990401193000", "a", "b"), Cell("001", "30", "990401253000", "a", "b"));
            Assert.Equal(new DateTime(2099, 4, 1, 19, 30, 0), tv.GetProgramStartDay(1));
            Assert.Equal(new DateTime(2099, 4, 2, 1, 30, 0), tv.GetProgramStartDay(2));
        }

        [Fact]
        public void StartDay_MissingOrBad_GivesDefaultAndLogs()
        {
            // Index 0 has no time, so it logs a retrieval failure first. The "AB" in the month
            // then logs a conversion failure, so the log follows the order of the calls.
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "99AB01193000", "a", "b"));
            Assert.Equal(new DateTime(), tv.GetProgramStartDay(0));
            Assert.Equal(new DateTime(), tv.GetProgramStartDay(1));
            Assert.Equal(new[] { "放送開始日時/取得失敗", "放送開始日時/変換失敗" }, Log());
        }

        [Fact]
        public void EndTime_AddsRowSpan_PushedByLaterFileTime()
        {
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "990401190000", "a", "b"));
            DateTime start = new DateTime(2099, 4, 1, 19, 0, 0);
            // With the file time a day before the start, the end is start + 30 minutes. With the
            // file time at 19:20, the end is 19:50.
            Assert.Equal(start.AddMinutes(30), tv.EndTime(1, start, start.AddDays(-1)));
            Assert.Equal(start.AddMinutes(50), tv.EndTime(1, start, start.AddMinutes(20)));
        }

        [Fact]
        public void EndTime_MissingOrBad_GivesStartPlus30AndLogs()
        {
            // The row span "abc" cannot be parsed, and both failures fall back to start + 30
            // minutes.
            Cls_AnalyzeTVData tv = Page(Cell("001", "abc", "990401190000", "a", "b"));
            DateTime start = new DateTime(2099, 4, 1, 19, 0, 0);
            Assert.Equal(start.AddMinutes(30), tv.EndTime(0, start, start));
            Assert.Equal(start.AddMinutes(30), tv.EndTime(1, start, start));
            Assert.Equal(new[] { "番組終了日時/取得失敗", "番組終了日時/変換失敗" }, Log());
        }

        [Fact]
        public void ProgramName_StripsTagsConvertsAndDropsSpaces_MissingLogs()
        {
            // The full-width space is dropped, the brackets become parentheses, the tags are
            // stripped, the full-width letters and digits are narrowed, and '!' becomes
            // full-width.
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "990401190000", "ニュース　［字］<b>ＮＨＫ</b>２０２６!", "b"));
            Assert.Equal("ニュース(字)NHK2026！", tv.GetProgramName(1));
            Assert.Equal("取得失敗", tv.GetProgramName(0));
            Assert.Equal(new[] { "番組名/取得失敗" }, Log());
        }

        [Fact]
        public void ProgramContents_ConvertsAndKeepsSpaces()
        {
            Cls_AnalyzeTVData tv = Page(Cell("001", "30", "990401190000", "a", "主人公の 'ある<b>決断</b>',　第２話?"),
                Cell("001", "30", "990401193000", "a", "3 > 2 の<b>対決</b>"));
            // In contents, spaces survive, with the full-width space narrowed, while the quotes,
            // comma and '?' become full-width.
            Assert.Equal("主人公の ’ある決断’， 第2話？", tv.GetProgramContents(1));
            // 「<」より前の「>」は文字として残り、処理は止まらずに返る
            System.Threading.Tasks.Task<string> contents = System.Threading.Tasks.Task.Run(() => tv.GetProgramContents(2));
            Assert.True(contents.Wait(5000));
            Assert.Equal("3 > 2 の対決", contents.Result);
        }

        [Fact]
        public void Genre_CodeToLabel_UnlistedEmpty_MissingLogs()
        {
            // Code 003 gives 映画, and the unlisted code 099 gives an empty string without logging.
            Cls_AnalyzeTVData tv = Page(Cell("003", "30", "990401190000", "a", "b"), Cell("099", "30", "990401190000", "a", "b"));
            Assert.Equal("映画", tv.GetProgramGenre(1));
            Assert.Equal("", tv.GetProgramGenre(2));
            Assert.Equal("取得失敗", tv.GetProgramGenre(0));
            Assert.Equal(new[] { "ジャンル/取得失敗" }, Log());
        }

        [Fact]
        public void ErrorLog_AppendsTabSeparatedLinePerFailure()
        {
            // A page with no cells leaves only index 0, so both calls fail and each appends
            // exactly one line.
            Cls_AnalyzeTVData tv = Page();
            tv.GetProgramName(0);
            tv.GetProgramStartDay(0);
            string[] lines = File.ReadAllLines(_ErrorFileName);
            Assert.Equal(2, lines.Length);
            string[] items = lines[0].Split('\t');
            Assert.Equal(4, items.Length);
            // The first field is the failure time written in yyyy/MM/dd HH:mm format, followed by
            // the file name given to the constructor.
            Assert.True(DateTime.TryParseExact(items[0], "yyyy/MM/dd HH:mm", null, System.Globalization.DateTimeStyles.None, out _));
            Assert.Equal(new[] { "page.html", "番組名", "取得失敗" }, items[1..]);
        }

        [Fact]
        public void Example_FillsRecordPerProgramFromSample()
        {
            // example を sample.html で動かし、出力を確かめる
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                // Loads the example assembly by name and invokes its entry point with the argument
                // array, the same way a command-line run would.
                Assembly.Load("AnalyzeTVData.Example").EntryPoint.Invoke(null, new object[] { new[] { Path.Combine(AppContext.BaseDirectory, "sample.html"), _ErrorFileName } });
            }
            finally
            {
                // Restoring the console in finally keeps later output from being captured even
                // when the invocation throws.
                Console.SetOut(console);
            }
            Assert.Equal(new[]
            {
                "ＮＨＫ総合\thttp://www.nhk.or.jp/",
                "日本テレビ\thttp://www.ntv.co.jp/",
                "ＮＨＫ総合\t2099/04/01 19:00\t2099/04/01 19:30\tニュース7(字)\t今日の主な出来事， 全国の天気\t社会・報道\thttp://www.nhk.or.jp/",
                "日本テレビ\t2099/04/01 19:00\t2099/04/01 20:00\tドラマSP第2話！\t主人公の ’ある決断’ が明らかに\tドラマ\thttp://www.ntv.co.jp/",
                "日本テレビ\t2099/04/02 01:30\t2099/04/02 02:15\t深夜映画「星の海」\tNew Yorkを舞台にした物語\t映画\thttp://www.ntv.co.jp/",
            }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
            // The sample page is expected to parse without a single logged failure.
            Assert.Empty(Log());
        }
    }
}
