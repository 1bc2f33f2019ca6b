/*
 * Converts full-width letters and digits in a held string to ASCII by mapping each character
 * through a pair of equal-order tables. Each call returns the converted text, and with keep set it
 * also replaces the held string, so a following call builds on that result rather than on the
 * original text.
 */
using System;
using System.Text;

namespace BRINOVIK
{
    /// <summary>
    /// 文字列の中の文字を別の文字に置き換えるためのクラス
    /// </summary>
    public class StringEdit
    {
        /// <summary>
        /// The wide and narrow tables must keep the same order, since a character's index in one
        /// picks its replacement at that index in the other.
        /// </summary>
        private const string _WIDE_ALPHABET = "ＡＢＣＤＥＦＧＨＩＪＫＬＭＮＯＰＱＲＳＴＵＶＷＸＹＺａｂｃｄｅｆｇｈｉｊｋｌｍｎｏｐｑｒｓｔｕｖｗｘｙｚ";   // 全角アルファベット
        private const string _NARROW_ALPHABET = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";   // 半角アルファベット
        private const string _WIDE_VALUE = "０１２３４５６７８９";        // 全角数字
        private const string _NARROW_VALUE = "0123456789";                // 半角数字
        private string strText;                                             // 変換する文字列

        /// <summary>
        /// 変換する文字列を受け取ります
        /// </summary>
        /// <param name="s">変換する文字列</param>
        public StringEdit(string s)
        {
            strText = s;
        }

        /// <summary>
        /// 一つ目の文字列にある文字を、二つ目の文字列の同じ位置にある文字に置き換えるメソッド
        /// </summary>
        /// <param name="before">置き換える文字を並べた文字列</param>
        /// <param name="after">置き換え後の文字を同じ順に並べた文字列（beforeと同じ長さ）</param>
        /// <param name="keep">Trueの場合は変換後の文字列をこのインスタンスの文字列にする</param>
        /// <returns>変換後の文字列</returns>
        public string Replace_Change_Symbol(string before, string after, bool keep)
        {
            // The capacity equals the input length because each character maps to exactly one
            // character.
            StringBuilder sb = new StringBuilder(strText.Length);
            // 一文字ずつ置き換えるので、置き換え後の文字が再び置き換えられることはない
            foreach (char c in strText)
            {
                // Lookup by index: with the digit tables, '２' sits at index 2, so after[2] gives
                // '2'. A character not found gives -1 and is copied unchanged, and if a character
                // appears twice in before, its first position is used.
                int pos = before.IndexOf(c);
                sb.Append(pos == -1 ? c : after[pos]);
            }
            string rtn = sb.ToString();
            // Without keep the held string stays as it was, so Replace_Alphabet_Narrow(false)
            // followed by Replace_Value_Narrow(false) returns text with only the digits narrowed.
            if (keep)
            {
                strText = rtn;
            }
            return rtn;
        }

        /// <summary>
        /// 全角のアルファベットを半角にするメソッド
        /// </summary>
        /// <param name="keep">Trueの場合は変換後の文字列をこのインスタンスの文字列にする</param>
        /// <returns>変換後の文字列</returns>
        public string Replace_Alphabet_Narrow(bool keep)
        {
            return Replace_Change_Symbol(_WIDE_ALPHABET, _NARROW_ALPHABET, keep);
        }

        /// <summary>
        /// 全角の数字を半角にするメソッド
        /// </summary>
        /// <param name="keep">Trueの場合は変換後の文字列をこのインスタンスの文字列にする</param>
        /// <returns>変換後の文字列</returns>
        public string Replace_Value_Narrow(bool keep)
        {
            return Replace_Change_Symbol(_WIDE_VALUE, _NARROW_VALUE, keep);
        }
    }
}
