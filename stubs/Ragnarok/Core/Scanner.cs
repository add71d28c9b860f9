// Stand-in for the maker's library (Ragnarok): token reader for command lines.
using System;
using System.Globalization;
using System.Linq;

namespace Ragnarok.Utility
{
    /// <summary>Reads tokens separated by delimiters (white space by default) from a line.</summary>
    public sealed class Scanner
    {
        private string[] delimiters = { " ", "\t" };
        private int pos;

        public Scanner(string text) { Text = text ?? ""; }

        /// <summary>The whole input.</summary>
        public string Text { get; }

        /// <summary>The unread rest, without surrounding delimiters.</summary>
        public string LastText { get { SkipDelimiters(); return TrimEndDelimiters(Text.Substring(pos)); } }

        public bool IsEof { get { SkipDelimiters(); return pos >= Text.Length; } }

        public void SetDelimiters(params string[] delimiters) { this.delimiters = delimiters.Where(d => !string.IsNullOrEmpty(d)).ToArray(); }

        private string DelimiterAt(int i) => delimiters.FirstOrDefault(d => string.CompareOrdinal(Text, i, d, 0, d.Length) == 0);

        private void SkipDelimiters()
        {
            for (string d; pos < Text.Length && (d = DelimiterAt(pos)) != null;) pos += d.Length;
        }

        private string TrimEndDelimiters(string s)
        {
            for (string d; (d = delimiters.FirstOrDefault(x => s.EndsWith(x, StringComparison.Ordinal))) != null;) s = s.Substring(0, s.Length - d.Length);
            return s;
        }

        /// <summary>The next word: the text up to the next delimiter.</summary>
        public string ParseWord()
        {
            if (IsEof) throw new FormatException("'" + Text + "': no more tokens.");
            int start = pos;
            while (pos < Text.Length && DelimiterAt(pos) == null) ++pos;
            return Text.Substring(start, pos - start);
        }

        /// <summary>The next text: a "quoted" string without its quotes, or else the next word.</summary>
        public string ParseText()
        {
            if (IsEof || Text[pos] != '"') return ParseWord();
            int end = Text.IndexOf('"', pos + 1);
            if (end < 0) throw new FormatException("'" + Text + "': unclosed quote.");
            var s = Text.Substring(pos + 1, end - pos - 1);
            pos = end + 1;
            return s;
        }

        public int ParseInt() => int.Parse(ParseWord(), NumberStyles.Integer, CultureInfo.InvariantCulture);
    }
}
