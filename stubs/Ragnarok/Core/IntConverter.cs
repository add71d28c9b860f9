// Stand-in for the maker's library (Ragnarok): numbers written in kanji.
using System.Text;

namespace Ragnarok.Utility
{
    public enum NumberType
    {
        /// <summary>Kanji numerals with place units (十, 百, 千, 万), e.g. 二十三.</summary>
        KansuujiFull,
    }

    public static class IntConverter
    {
        private const string Digits = "〇一二三四五六七八九";
        private const string Units = "十百千";

        public static string Convert(NumberType type, int value)
        {
            if (value == 0) return "〇";
            if (value < 0) return "マイナス" + Convert(type, -value);
            var sb = new StringBuilder();
            if (value >= 10000) { sb.Append(Convert(type, value / 10000)).Append('万'); value %= 10000; }
            for (int u = 3, div = 1000; u >= 0; --u, div /= 10)
            {
                int d = value / div % 10;
                if (d == 0) continue;
                if (d > 1 || u == 0) sb.Append(Digits[d]);
                if (u > 0) sb.Append(Units[u - 1]);
            }
            return sb.ToString();
        }
    }
}
