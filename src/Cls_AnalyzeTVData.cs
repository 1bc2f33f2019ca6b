/*
 * Parses the text of a TV listings web page into per-cell program fields. The constructor keeps
 * everything from a fixed marker comment onward, turns ASCII braces into full-width ones and
 * splits the text at each "<TD " into the strProgram array. The other public methods take an index
 * into that array, so callers loop from 0 to Program_Count - 1, use IsProgram or IsURL to classify
 * a cell and call the getters on it. Each getter cuts a slice out of the cell through
 * DataSubstring, which returns the "Error" sentinel on failure; the getters replace it with an
 * empty string, a placeholder text or a default time, and most of them log the failure through
 * Write_Error_Log. Text fields pass through tag stripping and character replacement, and
 * four-character station codes are looked up in two parallel switch tables.
 */
using System;
using System.Text;

namespace BRINOVIK
{
    /// <summary>
    /// テキストファイル形式のデータを解析するためのクラス
    /// </summary>
    public class Cls_AnalyzeTVData
    {
        /// <summary>
        /// Sentinel returned by DataSubstring on any failure. Callers test for it with ==, so a
        /// slice whose real text is exactly "Error" is also handled as a failure.
        /// </summary>
        private const string _ERROR_WORD = "Error";                         // SubString処理において何らかのエラーが起きた時に返される文字列
        /// <summary>
        /// IsProgram treats a cell as a program entry when this text occurs anywhere in it.
        /// </summary>
        private const string _CHECK_DATA = "/tvpi.epg";                     // データを判別するための中央部分の文字列
        /// <summary>
        /// IsURL treats a cell as a station header when this text occurs anywhere in it.
        /// </summary>
        private const string _CHECK_URL = "component-header";               // URLを判別するための文字列
        /// <summary>
        /// Used only as the second column of each error log line, to show which input an entry came
        /// from.
        /// </summary>
        private string _FileName;                                           // ファイル名
        /// <summary>
        /// Read only inside the constructor. After construction, every lookup goes through
        /// strProgram.
        /// </summary>
        private string strTVData;                                           // 放送局Ｗｅｂページファイルを取得しデータ部分のみを切り出した文字列
        /// <summary>
        /// Holds one element per "&lt;TD " occurrence plus the leading text. Element 0 is the text
        /// between the marker and the first cell. Every index parameter in this class refers to
        /// this array.
        /// </summary>
        private string[] strProgram;                                        // 各<TD></TD>までに分けて格納する文字列
        /// <summary>
        /// Opened in append mode on each Write_Error_Log call, so the file accumulates lines across
        /// calls.
        /// </summary>
        private string _ErrorFileName;                                      // エラーログのファイルパス
        /// <summary>
        /// Ｗｅｂページファイルをチェックしまとめて変数に入れます
        /// </summary>
        /// <param name="s">取得データファイル全て</param>
        /// <param name="file">自分自身のファイル名</param>
        /// <param name="error_file">エラーログのファイルパス</param>
        public Cls_AnalyzeTVData(string s, string file,string error_file)
        {
            int start;
            //　開始部分を確認しデータ部分を取り出します
            start = s.IndexOf("<!-------- tv -------->");
            // The input must contain the marker. If it is missing, IndexOf yields -1 and
            // Substring(-1) throws ArgumentOutOfRangeException, so construction fails. A null s
            // fails on the IndexOf call before that.
            strTVData = s.Substring(start);
            // この中間部分の文字列は最後に「その他、番組内容」といった名前の値にデータを入れる時に番組名の「｛」と混ざってしまうことからTVKING視聴更新の形式とは合致しない
            // 混ざらないうちに「｛」「｝」だけを最初に別の文字列
            strTVData = strTVData.Replace("{", "｛");
            // The brace conversion must come before the split. Once no ASCII '}' remains, the only
            // '}' characters are the ones inserted for "<TD ", so each split point marks a cell
            // start. For example, "A<TD x>B<TD y>C" becomes "A}x>B}y>C" and splits into "A", "x>B"
            // and "y>C". The "<TD " text itself is dropped, and lower-case "<td " is not split on.
            strTVData = strTVData.Replace("}", "｝");
            // <TD></TD>までの部分で文字列分割
            strProgram = strTVData.Replace("<TD ", "}").Split('}');
            
            // Both values are read only by Write_Error_Log.
            _FileName = file;
            _ErrorFileName = error_file;
        }

        /// <summary>
        /// 読み込んだファイル中の<TD></TD>内の部分の個数を取得するプロパティ
        /// </summary>
        public int Program_Count
        {
            // Counts every piece, including piece 0 before the first cell. Valid indices for the
            // other methods run from 0 to this value minus 1; a larger index throws
            // IndexOutOfRangeException.
            get { return strProgram.Length; }
        }

        /// <summary>
        /// 番組情報かどうかを判別するメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>判定結果</returns>
        public bool IsProgram(int i)
        {
            // The test is a plain substring search over the whole cell, so the key may sit in any
            // attribute, link or text of that cell.
            bool rtn = false;
            // 番組情報の場合"/tvpi.epg"の文字列を含んでいる
            // この文字列がある場合Trueを返す
            if (strProgram[i].IndexOf(_CHECK_DATA) > -1)
            {
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// 放送局のURLかどうかを判定するメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>判定結果</returns>
        public bool IsURL(int i)
        {
            // Uses the same substring test as IsProgram with a different key. A cell can satisfy
            // both tests, and neither method excludes the other.
            bool rtn = false;
            // URL情報の場合"component-header"の文字列を含んでいる
            // この文字列がある場合Trueを返す
            if (strProgram[i].IndexOf(_CHECK_URL) > -1)
            {
                rtn = true;
            }
            return rtn;
        }

        /// <summary>
        /// 放送局Ｗｅｂページのアドレスを返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>放送局Ｗｅｂページのアドレス</returns>
        public string GetURL(int i)
        {
            // Takes exactly four characters after "program=p"; for a cell containing
            // "program=p0101..." the slice is "0101". If the key is absent or fewer than four
            // characters follow it, the sentinel comes back.
            string rtn = DataSubstring(i, "program=p", "", 0, "", 4);
            // エラーだった場合は空白を返す
            if (rtn == _ERROR_WORD)
            {
                rtn = "";
            }
            // An empty code falls to the default branch of Get_Station_URL, so a failed extraction
            // yields "" without a log entry.
            return Get_Station_URL(rtn);
        }

        /// <summary>
        /// 放送局名を返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>放送局名</returns>
        public string GetStation(int i)
        {
            // Uses the same four-character slice as GetURL. The two methods differ only in which
            // lookup table receives the code, and a code missing from the table gives "".
            string rtn = DataSubstring(i, "program=p", "", 0, "", 4);
            // エラーだった場合は空白を返す
            if (rtn == _ERROR_WORD)
            {
                rtn = "";
            }
            return Get_Station_Name(rtn);
        }

        /// <summary>
        /// 番組開始日時を返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>放送開始日時</returns>
        public DateTime GetProgramStartDay(int i)
        {
            // The slice skips "&program=p" plus four more characters (the station code GetURL
            // reads) and takes the next twelve. Only the first ten are used: two digits each for
            // year, month, day, hour and minute.
            DateTime rtn;       // 戻り値
            //もし、時間が24以上ならば日付をプラスする
            string target = DataSubstring(i, "&program=p", "", 4, "", 12);
            // エラーだったら戻る
            if (target == _ERROR_WORD)
            {
                // The first log column names the field and the second says whether extraction or
                // conversion failed; every getter uses this same pair of words.
                Write_Error_Log("放送開始日時","取得失敗");
                // new DateTime() is DateTime.MinValue, which callers receive whenever the slice
                // cannot be taken.
                return new DateTime();
            }
            try
            {   // 取得したデータを日時に編集
                bool flg = false;       // プラスフラグ
                // Characters 6 and 7 hold the hour, which may be 24 or more. Such an hour is
                // folded back into 0–23 and the date is moved forward below.
                int hour = Convert.ToInt32(target.Substring(6, 2));
                // Only one day is ever added, so hours 24 to 47 convert. For 48 or more, the
                // reduced hour is still above 23, Convert.ToDateTime fails, and the catch returns
                // the default.
                if (hour > 23)
                {
                    hour -= 24;
                    flg = true;
                }
                // Builds text shaped like "20yy/MM/dd H:mm", so the two-digit year is read as
                // 20yy. The hour is written from the int, without a leading zero. For hour digits
                // "25" and minute digits "30", the time part is "1:30", and the day is added
                // afterwards.
                target = "20" + target.Substring(0, 2) + "/" + target.Substring(2, 2) + "/" + target.Substring(4, 2) + " " + hour + ":" + target.Substring(8, 2);
                // Convert.ToDateTime parses with the current culture's rules.
                rtn = Convert.ToDateTime(target);
                if (flg)
                {
                    // Adding the day after parsing lets DateTime handle month and year rollover;
                    // the last day of a month moves to the first day of the next month.
                    rtn = rtn.AddDays(1);
                }
            }
            catch
            {
                // Reached for non-digit text in the hour field or a date string the parser
                // rejects, such as a month field of 13.
                Write_Error_Log("放送開始日時", "変換失敗");
                rtn = new DateTime();
            }
            return rtn;
        }

        /// <summary>
        /// 番組終了日時を返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <param name="startTime">番組開始日時</param>
        /// <param name="fileTime">ファイル作成日時</param>
        /// <returns>番組終了日時</returns>
        public DateTime EndTime(int i, DateTime startTime, DateTime fileTime)
        {
            // The result is the start time plus the cell's rowSpan taken as minutes, counted from
            // the file time instead when the file time is later. Without a usable rowSpan, the
            // program is given a 30-minute length.
            DateTime rtn = startTime;
            int topLength = 0;
            // Takes the text between rowSpan=" and the next "> ; for rowSpan="45"> the slice is
            // "45".
            string target = DataSubstring(i, "rowSpan=\"", "", 0, "\">", 0);
            // エラーだったら番組終了日時は開始日時30分として戻る
            if (target == _ERROR_WORD)
            {
                Write_Error_Log("番組終了日時", "取得失敗");
                // The fallback length keeps End after Start even when the cell has no rowSpan, and
                // a log line records the case.
                return startTime.AddMinutes(30);
            }
            try
            {
                // 数値に変換
                topLength = Convert.ToInt32(target);
                // もしファイルの作成日時より後の場合差分を足す
                TimeSpan timeSpan = fileTime - startTime;
                // A positive difference means the file was made after the program began. Adding it
                // moves rtn to fileTime, so the length is counted from the file time. For example,
                // start 10:00, file 10:20 and rowSpan 30 give 10:50 rather than 10:30.
                if (timeSpan.TotalMinutes > 0)
                {
                    rtn = rtn.AddMinutes(timeSpan.TotalMinutes);
                }
                // 開始日時に番組分数を足す
                rtn = rtn.AddMinutes(topLength);
                // もし返値の値が開始日時と同じかそれより前だったら一日足す
                if (rtn.CompareTo(startTime) <= 0)
                {
                    // Reached when the minutes are zero or negative and the file time is not
                    // later. For example, rowSpan 0 with an earlier file time leaves End equal to
                    // Start, and one day is added.
                    rtn = rtn.AddDays(1);
                }
            }
            catch
            {
                Write_Error_Log("番組終了日時", "変換失敗");
                // A rowSpan that is not an integer lands here and gets the same 30-minute fallback
                // as a missing one.
                rtn = startTime.AddMinutes(30);
            }
            return rtn;
        }

        /// <summary>
        /// 番組名を返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>番組名</returns>
        public string GetProgramName(int i)
        {
            // The slice starts at the first link whose href begins with "/DET", skips past the
            // "\">" that closes that tag and stops before the next "</a>", so it is the link text.
            // Any nested tags inside it are removed next.
            string rtn = DataSubstring(i, "<a href=\"/DET", "\">", 0, "</a>", 0);
            // エラーだったらおかしいことを記入して戻る
            if (rtn == _ERROR_WORD)
            {
                Write_Error_Log("番組名", "取得失敗");
                // Callers get this non-empty placeholder as the name rather than the sentinel.
                return "取得失敗";
            }
            try
            {
                // Tags are stripped before ReplaceWords, so the tag removals inside ReplaceWords
                // only meet tags that had no closing ">".
                rtn = Replace_Parenthesis(rtn);
                rtn = ReplaceWords(rtn);
                // ReplaceWords turns full-width spaces into half-width ones, so this line removes
                // both kinds. It runs after the 254-character cut, so a name can end up shorter
                // than that.
                rtn = rtn.Replace(" ", "");
            }
            catch
            {
                Write_Error_Log("番組名", "変換失敗");
                rtn = "変換失敗";
            }
            return rtn;
        }

        /// <summary>
        /// 番組内容を返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>番組内容</returns>
        public string GetProgramContents(int i)
        {
            // The slice starts after the same title link, then after its "</a><br>", and ends
            // before the next "<a href=". It is the text between the title and the following link.
            // If no later link exists, the length goes negative and the sentinel comes back.
            string rtn = DataSubstring(i, "<a href=\"/DET", "</a><br>", 0, "<a href=", 0);
            // エラーだった場合は新たにする
            if (rtn == _ERROR_WORD)
            {
                Write_Error_Log("番組内容", "取得失敗");
                return "取得失敗";
            }
            try
            {
                // Unlike the program name, the contents keep their spaces.
                rtn = Replace_Parenthesis(rtn);
                rtn = ReplaceWords(rtn);
            }
            catch
            {
                Write_Error_Log("番組内容", "変換失敗");
                rtn = "変換失敗";
            }
            return rtn;
        }

        /// <summary>
        /// ジャンルを返すメソッド
        /// </summary>
        /// <param name="i">個数</param>
        /// <returns>ジャンル</returns>
        public string GetProgramGenre(int i)
        {
            // Takes the three characters right after class="genre; for class="genre003" the slice
            // is "003".
            string rtn = DataSubstring(i, "class=\"genre", "", 0, "", 3);
            // エラーだったら新たにする
            if (rtn == _ERROR_WORD)
            {
                Write_Error_Log("ジャンル", "取得失敗");
                return "取得失敗";
            }
            // 数字では意味がわからないので文字にする
            try
            {
                // The match is exact on the three-character text, so "3" or "03" would not match
                // "003".
                switch (rtn)
                {
                    case "003": rtn = "映画"; break;
                    case "006": rtn = "スポーツ"; break;
                    case "004": rtn = "音楽"; break;
                    case "001": rtn = "ドラマ"; break;
                    case "002": rtn = "バラエティ"; break;
                    case "005": rtn = "アニメ／特撮"; break;
                    case "007": rtn = "社会・報道"; break;
                    case "008": rtn = "演劇"; break;
                    case "009": rtn = "その他"; break;
                    // Three different codes share the same label.
                    case "010": rtn = "その他"; break;
                    case "090": rtn = "その他"; break;
                    // An unlisted code gives "" rather than the failure text, so an empty genre
                    // means a code was read but is not in this table.
                    default: rtn = ""; break;
                }
            }
            catch
            {
                Write_Error_Log("ジャンル", "変換失敗");
                rtn = "変換失敗";
            }
            return rtn;
        }

        /// <summary>
        /// データ内の「<BR>」文字を削除するメソッド
        /// </summary>
        /// <param name="rep">削除文字が入っている入力文字列</param>
        /// <returns>削除後の入力文字列</returns>
        private string Replace_Parenthesis(string rep)
        {
            string rtn = rep;
            // This removes everything from the first "<" to the first ">" after it and repeats until
            // no such pair is left. A lone "<" or ">" is left in the text.
            while (rtn.IndexOf("<") != -1 && rtn.IndexOf(">", rtn.IndexOf("<")) != -1)
            {
                // Each pass removes at least the two characters "<" and ">", so the text shrinks
                // every time and the loop ends.
                int start = rtn.IndexOf("<");
                int end = rtn.IndexOf(">", start);
                // For example, "A<b>B</b>" becomes "AB</b>" on the first pass and "AB" on the second.
                rtn = rtn.Substring(0, start) + rtn.Substring(end + 1);
            }
            return rtn;
        }

        /// <summary>
        /// データ内のうち使えない文字を別の文字に修正するメソッド
        /// </summary>
        /// <param name="rep">修正前の入力文字列</param>
        /// <returns>修正後の入力文字列</returns>
        private string ReplaceWords(string rep)
        {
            // Order matters in this method, because some replacements produce characters that a
            // later one also matches. For example, "&amp;" first becomes "&" and then "＆", so the
            // final text shows one full-width ampersand instead of "＆amp;".
            string rtn = rep;
            // 「[」「]」「!」「?」はTVKING視聴更新形式では使用できない文字なので全角の「（」「）」「！」「？」にする
            StringEdit sed = new StringEdit(rtn);
            // Only the return of Replace_Value_Narrow is kept in rtn. The symbol and alphabet
            // calls therefore affect the result only through the text sed holds between calls.
            sed.Replace_Change_Symbol("[［]］!?", "(())！？",true);
            // アルファベットを半角に
            sed.Replace_Alphabet_Narrow(true);
            // 数値を半角に
            rtn = sed.Replace_Value_Narrow(true);
            // 改行を削除
            rtn = rtn.Replace("\n", "");
            // wordbreak元タグ
            rtn = rtn.Replace("<WBR>", "");
            rtn = rtn.Replace("<wbr/>", "");
            // 改行タグを削除
            rtn = rtn.Replace("<BR>", "");
            // Runs after the "<BR>" replacement, so a complete tag is removed whole. This second
            // pass catches a "<BR" with no ">" after it, which is the only kind of tag text
            // Replace_Parenthesis leaves behind. Only "\n" is removed above, so a "\r" stays in
            // the text.
            rtn = rtn.Replace("<BR", "");
            // ＆文字記号
            rtn = rtn.Replace("&amp;", "&");
            // シングルクォーテーションを日本版に |→’
            rtn = rtn.Replace("'", "’");
            // & → ＆
            rtn = rtn.Replace("&", "＆");
            // カンマをカンマの全角に
            rtn = rtn.Replace(",", "，");
            // 半角スペースと全角スペースが混同していたので修正
            rtn = rtn.Replace(@"　", " ");
            // 255文字以上の場合は254文字にする
            if (rtn.Length >= 255)
            {
                // Text of 255 or more characters is cut to its first 254: 300 characters become
                // 254, and 254 stay as they are. The cut counts UTF-16 chars and runs after all
                // replacements.
                rtn = rtn.Substring(0, 254);
            }
            return rtn;
        }

        /// <summary>
        ///<p>指定したインスタンスの文字を切り出して取得するメソッド</p>
        /// <p>何かのエラーで怒った場合はエラーとして返します</p>
        /// </summary>
        /// <param name="pos">インスタンスの位置</param>
        /// <param name="startFirstWord">切り込み始める一単語目</param>
        /// <param name="startSecondWord">切り込み始める二単語目</param>
        /// <param name="startOffset">切り込み始める文字数（マイナス可）</param>
        /// <param name="endWord">切り込み終わる直前の一単語前（この文字は切り込まれない）</param>
        /// <param name="endOffset">切り込み終わる文字数（マイナス可）</param>
        /// <returns>戻り値</returns>
        private string DataSubstring(int pos, string startFirstWord, string startSecondWord, int startOffset, string endWord, int endOffset)
        {
            // start and length are built in steps. start goes past startFirstWord, then past
            // startSecondWord searched from there, then moves by startOffset. length is the
            // distance to endWord (0 without one) plus endOffset. With no endWord, the call takes
            // exactly endOffset characters, which is how GetURL, GetProgramStartDay and
            // GetProgramGenre read fixed-width fields.
            int start = 0;
            int length = 0;
            // Every early return hands back this sentinel unchanged.
            string rtn = _ERROR_WORD;       // 戻り値　デフォルト値はクラス内変数「ERROR」
            if (startFirstWord != "")
            {   // 初めの指標になる単語で切り込み開始位置を指定する
                // The search runs from the start of the cell, so the first occurrence is used.
                start = strProgram[pos].IndexOf(startFirstWord);
                if (start == -1)
                {   // 取得できなかったら終了
                    return rtn;
                }
                start += startFirstWord.Length;
            }
            if (startSecondWord != "")
            {   // 初めの指標になる単語で切り込み開始位置を指定する
                // The second word is searched from just after the first, so it must follow the
                // first word in the cell.
                start = strProgram[pos].IndexOf(startSecondWord, start);
                if (start == -1)
                {   // 取得できなかったら終了
                    return rtn;
                }
                start += startSecondWord.Length;
            }
            // 一番最後の文字を指定する
            start += startOffset;
            // startOffset is applied before endWord is searched, so endWord must occur after the
            // shifted position.
            if (endWord != "")
            {   // 切り込みの長さを「切り込み終わる直前の一単語前」までの長さで指定する
                // IndexOf gives -1 when endWord is missing, which makes length -1 - start. That
                // equals -1 only when start is 0. Otherwise it is a lower negative value that
                // passes the check below but makes Substring throw, so both cases return the
                // sentinel.
                length = strProgram[pos].IndexOf(endWord, start) - start;
                if (length == -1)
                {   // 取得できなかったら終了
                    return rtn;
                }
            }
            // 「切り込み終わる文字数」の分マイナス（プラス）する
            length += endOffset;
            try
            {   // 戻り値を取得
                // Substring throws when start or length reaches outside the cell, for example a
                // fixed-width field near the end of the text. The catch turns that into the
                // sentinel.
                rtn = strProgram[pos].Substring(start,length);
            }
            catch
            {   // 取得できなかったら終了
                rtn = _ERROR_WORD;
            }
            return rtn;
        }

        /// <summary>
        /// エラーをログに出力するメソッド
        /// </summary>
        /// <param name="head">エラーの情報</param>
        /// <param name="contents">エラーの内訳</param>
        private void Write_Error_Log(string head,string contents)
        {
            // The file is opened and closed on every call, so each line is written out by the time
            // the method returns. Append mode creates the file if it does not exist.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(_ErrorFileName, true, Encoding.Default);
            // Line layout: local time as yyyy/MM/dd HH:mm, the input file name, the field name and
            // the failure kind, separated by tabs.
            sw.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm") + "\t" + _FileName + "\t" + head + "\t" + contents);
            sw.Close();
        }

        /// <summary>
        /// 放送局名を取得するメソッド
        /// </summary>
        /// <param name="no">放送局番号</param>
        /// <returns>放送局名</returns>
        private string Get_Station_Name(string no)
        {
            // Maps the four-character code from GetStation to a display name. Several codes in
            // different regions map to the same name, and unknown codes or "" give "".
            string rtn = "";
            switch (no)
            {
                #region AllArea
                // 北海道
                case "0101": rtn = "ＮＨＫ総合"; break;
                case "0102": rtn = "ＮＨＫ教育"; break;
                case "0104": rtn = "ＨＢＣ"; break;
                case "0105": rtn = "ＳＴＶ"; break;
                case "0106": rtn = "ＨＴＢ"; break;
                case "0107": rtn = "ＵＨＢ"; break;
                case "0108": rtn = "ＴＶｈ"; break;
                // 青森県
                case "0204": rtn = "青森放送"; break;
                case "0205": rtn = "青森テレビ"; break;
                case "0226": rtn = "青森朝日放送"; break;
                case "0225": rtn = "めんこいテレビ"; break;
                // 秋田県
                case "0232": rtn = "ＮＨＫ総合"; break;
                case "0242": rtn = "ＮＨＫ教育"; break;
                case "0206": rtn = "秋田放送"; break;
                case "0207": rtn = "秋田テレビ"; break;
                case "0229": rtn = "秋田朝日放送"; break;
                // 岩手県
                case "0208": rtn = "ＩＢＣテレビ"; break;
                case "0209": rtn = "テレビ岩手"; break;
                case "0227": rtn = "岩手朝日テレビ"; break;
                // 山形県
                case "0210": rtn = "山形放送"; break;
                case "0211": rtn = "山形テレビ"; break;
                case "0224": rtn = "テレビユー山形"; break;
                case "0228": rtn = "さくらんぼ"; break;
                // 宮城県
                case "0231": rtn = "ＮＨＫ総合"; break;
                case "0241": rtn = "ＮＨＫ教育"; break;
                case "0212": rtn = "ＴＢＣテレビ"; break;
                case "0213": rtn = "仙台放送"; break;
                case "0214": rtn = "ミヤギテレビ"; break;
                case "0219": rtn = "東日本放送"; break;
                // 福島
                case "0215": rtn = "福島テレビ"; break;
                case "0216": rtn = "福島中央テレビ"; break;
                case "0221": rtn = "福島放送"; break;
                case "0223": rtn = "テレビユー福島"; break;
                // 東京広域
                case "0008": rtn = "テレビ東京"; break;
                // 関東
                case "0031": rtn = "ＮＨＫ総合"; break;
                case "0041": rtn = "ＮＨＫ教育"; break;
                case "0004": rtn = "日本テレビ"; break;
                case "0005": rtn = "ＴＢＳテレビ"; break;
                case "0006": rtn = "フジテレビ"; break;
                case "0007": rtn = "テレビ朝日"; break;
                case "0016": rtn = "ＴＯＫＹＯ　ＭＸ"; break;
                case "0009": rtn = "ｔｖｋ"; break;
                case "0012": rtn = "テレ玉"; break;
                case "0010": rtn = "チバテレビ"; break;
                case "0011": rtn = "群馬テレビ"; break;
                case "0018": rtn = "とちぎテレビ"; break;
                case "0331": rtn = "ＮＨＫ総合"; break;
                case "0341": rtn = "ＮＨＫ教育"; break;
                case "0217": rtn = "新潟放送"; break;
                case "0218": rtn = "新潟総合テレビ"; break;
                case "0220": rtn = "テレビ新潟"; break;
                case "0222": rtn = "ＵＸ　新潟テレビ２１"; break;
                // 長野県
                case "0304": rtn = "信越放送"; break;
                case "0305": rtn = "長野放送"; break;
                case "0308": rtn = "テレビ信州"; break;
                case "0310": rtn = "長野朝日放送"; break;
                case "0306": rtn = "ＹＢＳテレビ"; break;
                case "0307": rtn = "テレビ山梨"; break;
                // 静岡県
                case "0431": rtn = "ＮＨＫ総合"; break;
                case "0441": rtn = "ＮＨＫ教育"; break;
                case "0408": rtn = "ＳＢＳテレビ"; break;
                case "0419": rtn = "静岡第一テレビ"; break;
                case "0418": rtn = "あさひテレビ"; break;
                case "0409": rtn = "テレビ静岡"; break;
                // 中京圏
                case "0432": rtn = "ＮＨＫ総合"; break;
                case "0442": rtn = "ＮＨＫ教育"; break;
                case "0406": rtn = "東海テレビ"; break;
                case "0405": rtn = "ＣＢＣテレビ"; break;
                case "0404": rtn = "メ～テレ"; break;
                case "0407": rtn = "中京テレビ"; break;
                case "0420": rtn = "テレビ愛知"; break;
                case "0417": rtn = "三重テレビ"; break;
                case "0416": rtn = "ぎふチャン"; break;
                // 近畿
                case "0512": rtn = "びわ湖放送"; break;
                case "0508": rtn = "京都テレビ"; break;
                case "0510": rtn = "テレビ和歌山"; break;
                // 北陸
                case "0437": rtn = "ＮＨＫ総合"; break;
                case "0447": rtn = "ＮＨＫ教育"; break;
                case "0410": rtn = "ＫＮＢテレビ"; break;
                case "0411": rtn = "富山テレビ"; break;
                case "0422": rtn = "チューリップ"; break;
                case "0474": rtn = "北陸朝日放送"; break;
                case "0412": rtn = "ＭＲＯテレビ"; break;
                case "0413": rtn = "石川テレビ"; break;
                case "0429": rtn = "テレビ金沢"; break;
                case "0414": rtn = "ＦＢＣテレビ"; break;
                case "0415": rtn = "福井テレビ"; break;
                case "0505": rtn = "ＡＢＣテレビ"; break;
                // 近畿広域
                case "0513": rtn = "テレビ大阪"; break;
                // 近畿大阪
                case "0501": rtn = "ＮＨＫ総合"; break;
                case "0502": rtn = "ＮＨＫ教育"; break;
                case "0504": rtn = "毎日放送"; break;
                case "0506": rtn = "関西テレビ"; break;
                case "0507": rtn = "読売テレビ"; break;
                case "0509": rtn = "サンテレビ"; break;
                case "0511": rtn = "奈良テレビ"; break;
                // 岡山県広域
                case "0632": rtn = "ＮＨＫ総合"; break;
                case "0642": rtn = "ＮＨＫ教育"; break;
                case "0607": rtn = "山陽放送"; break;
                case "0608": rtn = "ＯＨＫテレビ"; break;
                case "0615": rtn = "テレビせとうち"; break;
                case "0707": rtn = "西日本テレビ"; break;
                case "0708": rtn = "瀬戸内海放送"; break;
                // 島根鳥取
                case "0631": rtn = "ＮＨＫ総合"; break;
                case "0641": rtn = "ＮＨＫ教育"; break;
                case "0609": rtn = "ＲＣＣ"; break;
                case "0610": rtn = "広島テレビ"; break;
                case "0611": rtn = "広島ホーム"; break;
                case "0612": rtn = "ＴＳＳテレビ"; break;
                case "0604": rtn = "日本海テレビ"; break;
                case "0605": rtn = "ＢＳＳ山陰放送"; break;
                case "0606": rtn = "山陰中央テレビ"; break;
                case "0613": rtn = "ＫＲＹ"; break;
                case "0614": rtn = "ＴＹＳ"; break;
                case "0623": rtn = "ＹＡＢ"; break;
                case "0806": rtn = "ＴＮＣ"; break;
                case "0830": rtn = "ＴＶＱ"; break;
                case "0704": rtn = "四国放送"; break;
                case "0709": rtn = "南海テレビ"; break;
                case "0710": rtn = "テレビ愛媛"; break;
                case "0715": rtn = "あいテレビ"; break;
                case "0716": rtn = "愛媛朝日テレビ"; break;
                case "0705": rtn = "高知放送"; break;
                case "0706": rtn = "テレビ高知"; break;
                case "0718": rtn = "さんさんテレビ"; break;
                // 福岡よ
                case "0832": rtn = "ＮＨＫ総合"; break;
                case "0842": rtn = "ＮＨＫ教育"; break;
                case "0808": rtn = "ＫＢＣ"; break;
                case "0807": rtn = "ＲＫＢ"; break;
                case "0809": rtn = "ＦＢＳ"; break;
                case "0812": rtn = "ＳＴＳ"; break;
                // 熊本県
                case "0833": rtn = "ＮＨＫ総合"; break;
                case "0843": rtn = "ＮＨＫ教育"; break;
                case "0810": rtn = "ＮＢＣ"; break;
                case "0811": rtn = "ＫＴＮ"; break;
                case "0829": rtn = "ＮＣＣ"; break;
                case "0878": rtn = "ＮＩＢ"; break;
                case "0813": rtn = "ＲＫＫ"; break;
                case "0814": rtn = "ＴＫＵ"; break;
                case "0821": rtn = "ＫＫＴ"; break;
                case "0828": rtn = "ＫＡＢ"; break;
                // 鹿児島県
                case "0835": rtn = "ＮＨＫ総合"; break;
                case "0845": rtn = "ＮＨＫ教育"; break;
                case "0804": rtn = "ＯＢＳ"; break;
                case "0805": rtn = "ＴＯＳ"; break;
                case "0876": rtn = "ＯＡＢ"; break;
                case "0815": rtn = "ＭＲＴ"; break;
                case "0816": rtn = "ＵＭＫ"; break;
                case "0818": rtn = "ＫＴＳ"; break;
                case "0822": rtn = "ＫＫＢ"; break;
                case "0879": rtn = "ＫＹＴ"; break;
                // 沖縄県
                case "0817": rtn = "ＭＢＣ"; break;
                case "0819": rtn = "琉球放送"; break;
                case "0820": rtn = "沖縄テレビ"; break;
                #endregion
                #region Middle_Area
                case "0840": rtn = "琉球朝日放送"; break;
                #endregion
                default: rtn = ""; break;
            }
            return rtn;
        }

        /// <summary>
        /// 放送局Ｗｅｂページの名前を取得するメソッド
        /// </summary>
        /// <param name="no">放送局番号</param>
        /// <returns>放送局Ｗｅｂページの名前</returns>
        private string Get_Station_URL(string no)
        {
            string rtn = "";
            // The keys match Get_Station_Name one for one. A number added there also needs an entry
            // here.
            switch (no)
            {
                #region AllArea
                // 北海道
                case "0101": rtn = "http://www.nhk.or.jp/"; break;       // NHK総合(101)
                case "0102": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(102)
                case "0104": rtn = "http://www.hbc.co.jp/"; break;       // HBC(104)
                case "0105": rtn = "http://www.stv.ne.jp/"; break;       // STV(105)
                case "0106": rtn = "http://www.htb.co.jp/"; break;       // HTB(106)
                case "0107": rtn = "http://www.uhb.co.jp/"; break;       // UHB(107)
                case "0108": rtn = "http://www.tv-hokkaido.co.jp/"; break;       // TVｈ(108)
                // 青森県
                case "0204": rtn = "http://www.rab.co.jp/"; break;       // 青森放送(204)
                case "0205": rtn = "http://www.atv.co.jp/"; break;       // 青森テレビ(205)
                case "0226": rtn = "http://www.aba-net.com/"; break;       // 青森朝日放送(226)
                case "0225": rtn = "http://www.menkoi-tv.co.jp/"; break;       // めんこいテレビ(225)
                // 秋田県
                case "0232": rtn = "http://www.nhk.or.jp/akita/"; break;       // NHK総合(232)
                case "0242": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(242)
                case "0206": rtn = "http://www.akita-abs.co.jp/"; break;       // 秋田放送(206)
                case "0207": rtn = "http://www.akt.co.jp/"; break;       // 秋田テレビ(207)
                case "0229": rtn = "http://www.aab-tv.co.jp/"; break;       // 秋田朝日放送(229)
                // 岩手県
                case "0208": rtn = "http://www.ibc.co.jp/"; break;       // IBCテレビ(208)
                case "0209": rtn = "http://www.tvi.co.jp/"; break;       // テレビ岩手(209)
                case "0227": rtn = "http://www.iat.co.jp/"; break;       // 岩手朝日テレビ(227)
                // 山形県
                case "0210": rtn = "http://www.ybc.co.jp/"; break;       // 山形放送(210)
                case "0211": rtn = "http://www.yts.co.jp/"; break;       // 山形テレビ(211)
                case "0224": rtn = "http://www.tuy.co.jp/"; break;       // テレビユー山形(224)
                case "0228": rtn = "http://www.sakuranbo.co.jp/"; break;       // さくらんぼ(228)
                // 宮城県
                case "0231": rtn = "http://www.nhk.or.jp/sendai/"; break;       // NHK総合(231)
                case "0241": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(241)
                case "0212": rtn = "http://www.tbc-sendai.co.jp/"; break;       // TBCテレビ(212)
                case "0213": rtn = "http://www.ox-tv.co.jp/"; break;       // 仙台放送(213)
                case "0214": rtn = "http://www.mmt-tv.co.jp/"; break;       // ミヤギテレビ(214)
                case "0219": rtn = "http://www.khb-tv.co.jp/"; break;       // 東日本放送(219)
                // 福島
                case "0215": rtn = "http://www.fukushima-tv.co.jp/index.htm"; break;       // 福島テレビ(215)
                case "0216": rtn = "http://www.fct.co.jp/"; break;       // 福島中央テレビ(216)
                case "0221": rtn = "http://www.kfb.co.jp/"; break;       // 福島放送(221)
                case "0223": rtn = "http://www.tuf.co.jp/"; break;       // テレビユー福島(223)
                // 東京広域
                case "0008": rtn = "http://www.tv-tokyo.co.jp/"; break;       // テレビ東京(008)
                // 関東
                case "0031": rtn = "http://www.nhk.or.jp/"; break;       // NHK総合(031)
                case "0041": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(041)
                case "0004": rtn = "http://www.ntv.co.jp/"; break;       // 日本テレビ(004)
                case "0005": rtn = "http://www.tbs.co.jp/"; break;       // ＴＢＳテレビ(005)
                case "0006": rtn = "http://www.fujitv.co.jp/jp/index.html"; break;       // フジテレビ(006)
                case "0007": rtn = "http://www.tv-asahi.co.jp/"; break;       // テレビ朝日(007)
                case "0016": rtn = "http://www.mxtv.co.jp/"; break;       // ＴＯＫＹＯ　ＭＸ(016)
                case "0009": rtn = "http://www.tvk-yokohama.com/"; break;       // ｔｖｋ(009)
                case "0012": rtn = "http://www.teletama.jp/"; break;       // テレ玉(012)
                case "0010": rtn = "http://www.chiba-tv.com/"; break;       // チバテレビ(010)
                case "0011": rtn = "http://www.gtv.co.jp/"; break;       // 群馬テレビ(011)
                case "0018": rtn = "http://www.tochigi-tv.jp/"; break;       // とちぎテレビ(018)
                case "0331": rtn = "http://www.nhk.or.jp/nagano/"; break;       // NHK総合(331)
                case "0341": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(341)
                case "0217": rtn = "http://www.ohbsn.com"; break;       // 新潟放送(217)
                case "0218": rtn = "http://www.nsttv.com/"; break;       // 新潟総合テレビ(218)
                case "0220": rtn = "http://www.teny.co.jp/"; break;       // テレビ新潟(220)
                case "0222": rtn = "http://www.nt21.co.jp/"; break;       // ＵＸ　新潟テレビ２１(222)
                // 長野県
                case "0304": rtn = "http://www.sbc21.co.jp/"; break;       // 信越放送(304)
                case "0305": rtn = "http://www.nbs-tv.co.jp/"; break;       // 長野放送(305)
                case "0308": rtn = "http://www.tsb.co.jp/"; break;       // テレビ信州(308)
                case "0310": rtn = "http://www.abn-tv.co.jp/"; break;       // 長野朝日放送(310)
                case "0306": rtn = "http://www.ybs.ne.jp/"; break;       // ＹＢＳテレビ(306)
                case "0307": rtn = "http://www.uty.co.jp/"; break;       // テレビ山梨(307)
                // 静岡県
                case "0431": rtn = "http://www.nhk.or.jp/shizuoka/"; break;       // NHK総合(431)
                case "0441": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(441)
                case "0408": rtn = "http://www.digisbs.com/"; break;       // ＳＢＳテレビ(408)
                case "0419": rtn = "http://www.tv-sdt.co.jp/"; break;       // 静岡第一テレビ(419)
                case "0418": rtn = "http://www.satv.co.jp/"; break;       // あさひテレビ(418)
                case "0409": rtn = "http://www.sut-tv.com/"; break;       // テレビ静岡(409)
                // 中京圏
                case "0432": rtn = "http://www.nhk.or.jp/nagoya/"; break;       // NHK総合(432)
                case "0442": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(442)
                case "0406": rtn = "http://www.tokai-tv.com/"; break;       // 東海テレビ(406)
                case "0405": rtn = "http://hicbc.com/"; break;       // ＣＢＣテレビ(405)
                case "0404": rtn = "http://www.nbn.co.jp/"; break;       // メ～テレ(404)
                case "0407": rtn = "http://www.ctv.co.jp/"; break;       // 中京テレビ(407)
                case "0420": rtn = "http://www.tv-aichi.co.jp/"; break;       // テレビ愛知(420)
                case "0417": rtn = "http://www.mietv.com/"; break;       // 三重テレビ(417)
                case "0416": rtn = "http://www.zf-web.com/"; break;       // ぎふチャン(416)
                // 近畿
                case "0512": rtn = "http://www.bbc-tv.co.jp/"; break;       // びわ湖放送(512)
                case "0508": rtn = "http://www.kbs-kyoto.co.jp/"; break;       // 京都テレビ(508)
                case "0510": rtn = "http://www.tv-wakayama.co.jp/"; break;       // テレビ和歌山(510)
                // 北陸
                case "0437": rtn = "http://www.nhk.or.jp/kanazawa/"; break;       // NHK総合(437)
                case "0447": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(447)
                case "0410": rtn = "http://www.knb.ne.jp/"; break;       // KNBテレビ(410)
                case "0411": rtn = "http://www.bbt.co.jp/"; break;       // 富山テレビ(411)
                case "0422": rtn = "http://www.tulip-tv.co.jp/"; break;       // チューリップ(422)
                case "0474": rtn = "http://www.hab.co.jp/"; break;       // 北陸朝日放送(474)
                case "0412": rtn = "http://www.mro.co.jp/"; break;       // ＭＲＯテレビ(412)
                case "0413": rtn = "http://www.ishikawa-tv.com/"; break;       // 石川テレビ(413)
                case "0429": rtn = "http://www.tvkanazawa.co.jp/"; break;       // テレビ金沢(429)
                case "0414": rtn = "http://www.fbc.ne.jp/"; break;       // 福井放送(414)
                case "0415": rtn = "http://www.fukui-tv.co.jp/"; break;       // テレビ福井(415)
                case "0505": rtn = "http://www.asahi.co.jp/"; break;       // ＡＢＣテレビ(505)
                // 近畿広域
                case "0513": rtn = "http://www.tv-osaka.co.jp/"; break;       // テレビ大阪(513)
                // 近畿大阪
                case "0501": rtn = "http://www.nhk.or.jp/osaka/"; break;       // NHK総合(501)
                case "0502": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(502)
                case "0504": rtn = "http://mbs.co.jp/"; break;       // 毎日放送(504)
                case "0506": rtn = "http://www.ktv.co.jp/"; break;       // 関西テレビ(506)
                case "0507": rtn = "http://www.ytv.co.jp/"; break;       // 読売テレビ(507)
                case "0509": rtn = "http://www.sun-tv.co.jp/"; break;       // サンテレビ(509)
                case "0511": rtn = "http://www.naratv.co.jp/"; break;       // 奈良テレビ(511)
                // 岡山県広域
                case "0632": rtn = "http://www.nhk.or.jp/okayama/"; break;       // NHK総合(632)
                case "0642": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(642)
                case "0607": rtn = "http://www.rsk.co.jp/"; break;       // 山陽放送(607)
                case "0608": rtn = "http://www.ohk.co.jp/"; break;       // 岡山放送(608)
                case "0615": rtn = "http://www.webtsc.com/"; break;       // テレビせとうち(615)
                case "0707": rtn = "http://www.rnc.co.jp/"; break;       // 西日本放送(707)
                case "0708": rtn = "http://www.ksb.co.jp/"; break;       // 瀬戸内海放送(708)
                // 島根鳥取
                case "0631": rtn = "http://www.nhk.or.jp/hiroshima/"; break;       // NHK総合(631)
                case "0641": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(641)
                case "0609": rtn = "http://www.rcc.co.jp/"; break;       // ＲＣＣ(609)
                case "0610": rtn = "http://www.htv.jp/"; break;       // 広島テレビ(610)
                case "0611": rtn = "http://www.home-tv.co.jp/"; break;       // 広島ホーム(611)
                case "0612": rtn = "http://www.tss-tv.co.jp/"; break;       // ＴＳＳテレビ(612)
                case "0604": rtn = "http://www.nkt-tv.co.jp/"; break;       // 日本海テレビ(604)
                case "0605": rtn = "http://bss.jp/"; break;       // ＢＳＳ山陰放送(605)
                case "0606": rtn = "http://www.tsk-tv.com/"; break;       // 山陰中央テレビ(606)
                case "0613": rtn = "http://www.kry.co.jp/"; break;       // ＫＲＹ(613)
                case "0614": rtn = "http://www.tys.co.jp/"; break;       // ＴＹＳ(614)
                case "0623": rtn = "http://www.yab.co.jp/"; break;       // ＹＡＢ(623)
                case "0806": rtn = "http://www.tnc.co.jp/"; break;       // ＴＮＣ(806)
                case "0830": rtn = "http://www.tvq.co.jp/"; break;       // ＴＶＱ(830)
                case "0704": rtn = "http://www.jrt.co.jp/"; break;       // 四国放送(704)
                case "0709": rtn = "http://www.rnb.co.jp/"; break;       // 南海テレビ(709)
                case "0710": rtn = "http://www.ebc.co.jp/"; break;       // テレビ愛媛(710)
                case "0715": rtn = "http://www.itv-ehime.co.jp/"; break;       // あいテレビ(715)
                case "0716": rtn = "http://eat.jp/"; break;       // 愛媛朝日テレビ(716)
                case "0705": rtn = "http://www.rkc-kochi.co.jp/"; break;       // 高知放送(705)
                case "0706": rtn = "http://www.kutv.co.jp/"; break;       // テレビ高知(706)
                case "0718": rtn = "http://www.sunsuntv.co.jp/"; break;       // さんさんテレビ(718)
                // 福岡よ
                case "0832": rtn = "http://www.nhk.or.jp/fukuoka/"; break;       // NHK総合(832)
                case "0842": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(842)
                case "0808": rtn = "http://www.kbc.co.jp/"; break;       // ＫＢＣ(808)
                case "0807": rtn = "http://www.rkb.ne.jp/"; break;       // ＲＫＢ(807)
                case "0809": rtn = "http://www.fbs.co.jp/"; break;       // ＦＢＳ(809)
                case "0812": rtn = "http://www.sagatv.co.jp/"; break;       // ＳＴＳ(812)

                // 熊本県
                case "0833": rtn = "http://www.nhk.or.jp/kumamoto/"; break;       // NHK総合(833)
                case "0843": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(843)
                case "0810": rtn = "http://www.nbc-nagasaki.co.jp/"; break;       // ＮＢＣ(810)
                case "0811": rtn = "http://www.ktn.co.jp/"; break;       // ＫＴＮ(811)
                case "0829": rtn = "http://www.ncctv.co.jp/"; break;       // ＮＣＣ(829)
                case "0878": rtn = "http://www.nib.jp/"; break;       // ＮＩＢ(878)
                case "0813": rtn = "http://www.rkk.co.jp/"; break;       // ＲＫＫ(813)
                case "0814": rtn = "http://www.tku.co.jp/webland/"; break;       // ＴＫＵ(814)
                case "0821": rtn = "http://www.kkt.jp/"; break;       // ＫＫＴ(821)
                case "0828": rtn = "http://www.kab.co.jp/"; break;       // ＫＡＢ(828)
                // 鹿児島県
                case "0835": rtn = "http://www.nhk.or.jp/kagoshima/"; break;       // NHK総合(835)
                case "0845": rtn = "http://www.nhk.or.jp/"; break;       // NHK教育(845)
                case "0804": rtn = "http://www.e-obs.com/"; break;       // ＯＢＳ(804)
                case "0805": rtn = "http://www.tostv.co.jp/"; break;       // ＴＯＳ(805)
                case "0876": rtn = "http://www.oab.co.jp/"; break;       // ＯＡＢ(876)
                case "0815": rtn = "http://www.mrt-miyazaki.co.jp/"; break;       // ＭＲＴ(815)
                case "0816": rtn = "http://www.umk.co.jp/"; break;       // ＵＭＫ(816)
                case "0818": rtn = "http://www.kts-tv.co.jp/"; break;       // ＫＴＳ(818)
                case "0822": rtn = "http://www.kkb.co.jp/"; break;       // ＫＫＢ(822)
                case "0879": rtn = "http://www.kyt-tv.com/"; break;       // ＫＹＴ(879)
                // 沖縄県
                case "0817": rtn = "http://www.mbc.co.jp/"; break;       // ＭＢＣ(817)
                case "0819": rtn = "http://www.rbc-ryukyu.co.jp/"; break;       // 琉球放送(819)
                case "0820": rtn = "http://www.otv.co.jp/"; break;       // 沖縄テレビ(820)
                #endregion
                #region Middle_Area
                case "0840": rtn = "http://www.qab.co.jp/"; break;       // 琉球朝日放送(840)
                #endregion
                // A code without an entry keeps rtn as "", matching the default of
                // Get_Station_Name.
                default: break;
            }
            return rtn;
        }
    }
}
