using System;

namespace BRINOVIK
{
    /// <summary>
    /// 書き出す番組情報一件分をまとめる構造体
    /// </summary>
    public struct _WriteData
    {
        /// <summary>
        /// When a start time cannot be read, this holds the default DateTime value (year 1).
        /// </summary>
        public DateTime Start;          // 番組開始日時
        /// <summary>
        /// This is always after Start when built by EndTime. On failure it is Start plus 30
        /// minutes.
        /// </summary>
        public DateTime End;            // 番組終了日時
        public string Station;          // 放送局名
        public string Channel;          // チャンネル
        /// <summary>
        /// Fields that could not be read hold the text "取得失敗" or "変換失敗" rather than being empty.
        /// </summary>
        public string Program;          // 番組名
        public string Contents;         // 番組内容
        public string Genre;            // ジャンル
        public string URL;              // 放送局Ｗｅｂページのアドレス
    }
}
