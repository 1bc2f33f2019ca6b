/*
 * Reads a TV listing page named by the first argument, sends parse failures to the log path in the
 * second, and prints one tab-separated line per station header and per program cell.
 */
using System;
using System.IO;
using BRINOVIK;

// 使い方: dotnet run --project example -- ページファイル エラーログのファイルパス
// ページファイルの更新日時をファイル作成日時として番組終了日時の計算に使います
string page = File.ReadAllText(args[0]);
// The tests expect EndTime to count the program length from this time instead of the start when
// this time is later.
DateTime fileTime = File.GetLastWriteTime(args[0]);
Cls_AnalyzeTVData tv = new Cls_AnalyzeTVData(page, Path.GetFileName(args[0]), args[1]);
for (int i = 0; i < tv.Program_Count; i++)
{
    if (tv.IsURL(i))
    {
        // 放送局の見出し
        Console.WriteLine(tv.GetStation(i) + "\t" + tv.GetURL(i));
    }
    else if (tv.IsProgram(i))
    {
        // 番組一件分（チャンネルは取得元がないので設定しない）
        _WriteData data = new _WriteData();
        data.Start = tv.GetProgramStartDay(i);
        // Start must be set first, because the end is derived from it.
        data.End = tv.EndTime(i, data.Start, fileTime);
        data.Station = tv.GetStation(i);
        data.URL = tv.GetURL(i);
        data.Program = tv.GetProgramName(i);
        data.Contents = tv.GetProgramContents(i);
        data.Genre = tv.GetProgramGenre(i);
        Console.WriteLine(data.Station + "\t" + data.Start.ToString("yyyy/MM/dd HH:mm") + "\t" + data.End.ToString("yyyy/MM/dd HH:mm")
            + "\t" + data.Program + "\t" + data.Contents + "\t" + data.Genre + "\t" + data.URL);
    }
}
