// A think report read from a USI "info" line (with the server's count and rank).
using System;
using System.Collections.Generic;
using System.Linq;
using Ragnarok;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using Ragnarok.Utility;
using WhaleLibrary.Model;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USIの"info"コマンドで送られる思考報告です。
    /// </summary>
    public sealed class UsiThinkReport
    {
        public UsiThinkReport()
            : this(null)
        {
        }

        public UsiThinkReport(IUsiEngine engine)
        {
            Engine = engine;
            // Taken when the report is created, not when a line is parsed.
            Timestamp = DateTime.Now;
            MultiPV = 1;
            // -1 stands for "not reported", because count and rank are set only when the info line
            // holds them.
            GodwhaleCount = -1;
            GodwhaleRank = -1;
        }

        public IUsiEngine Engine { get; private set; }

        public DateTime Timestamp { get; private set; }

        public TimeSpan Time { get; set; }

        public string Depth { get; set; }

        public string SelDepth { get; set; }

        public long Nodes { get; set; }

        public long Nps { get; set; }

        /// <summary>ハッシュ使用率(％)です。</summary>
        public double HashPercentage { get; set; }

        public Score Score { get; set; }

        public int MultiPV { get; set; }

        public List<Move> PVSeq { get; set; }

        /// <summary>
        /// Null when PVSeq is null or empty.
        /// </summary>
        public Move PVMove => PVSeq?.FirstOrDefault();

        public string InfoString { get; set; }

        /// <summary>サーバーに接続しているクライアント数です。(count N、無い時は-1)</summary>
        public int GodwhaleCount { get; set; }

        /// <summary>サーバー内の順位です。(rank N、無い時は-1)</summary>
        public int GodwhaleRank { get; set; }

        /// <summary>読み筋か文字列を表示用に取得します。</summary>
        public string Text => ThinkTextUtil.ReportToText(this, 0);

        /// <summary>
        /// "info"に続く部分を解析します。pvは<paramref name="board"/>の局面からの指し手になります。
        /// </summary>
        /// <returns>解析できなかった場合はfalse。</returns>
        public bool Parse(Board board, Scanner scanner, IUsiEngine engine)
        {
            if (board == null || scanner == null)
                return false;

            // A null engine keeps the engine the report already has.
            Engine = engine ?? Engine;
            string scoreKind = null, scoreValue = null;
            var bound = ScoreBound.Exact;
            try
            {
                // Reads keywords until the end of the text; pv and string stop the loop, so
                // nothing after them is read as a keyword. Tokens the switch does not match are
                // skipped one at a time.
                for (var rest = false; !rest && !scanner.IsEof; )
                {
                    switch (scanner.ParseText())
                    {
                        case "depth": Depth = scanner.ParseText(); break;
                        case "seldepth": SelDepth = scanner.ParseText(); break;
                        // USI gives time in milliseconds; "time 1500" becomes 1.5 seconds.
                        case "time": Time = TimeSpan.FromMilliseconds(long.Parse(scanner.ParseText())); break;
                        case "nodes": Nodes = long.Parse(scanner.ParseText()); break;
                        case "nps": Nps = long.Parse(scanner.ParseText()); break;
                        // hashfull is per mille, so "hashfull 500" becomes 50.0 percent.
                        case "hashfull": HashPercentage = int.Parse(scanner.ParseText()) / 10.0; break;
                        case "multipv": MultiPV = int.Parse(scanner.ParseText()); break;
                        case "count": GodwhaleCount = int.Parse(scanner.ParseText()); break;
                        case "rank": GodwhaleRank = int.Parse(scanner.ParseText()); break;
                        // Kind and value are kept as text and turned into a Score after the loop,
                        // so a lowerbound or upperbound that follows them is still applied.
                        case "score": scoreKind = scanner.ParseText(); scoreValue = scanner.ParseText(); break;
                        case "lowerbound": bound = ScoreBound.Lower; break;
                        case "upperbound": bound = ScoreBound.Upper; break;
                        case "currmove": case "currmovenumber": case "cpuload": scanner.ParseText(); break;
                        // Their text is taken from scanner.LastText, and rest ends the loop.
                        case "pv": PVSeq = ParsePV(board, scanner.LastText); rest = true; break;
                        case "string": InfoString = scanner.LastText; rest = true; break;
                    }
                }
                if (scoreKind != null)
                    Score = MakeScore(board.Turn, scoreKind, scoreValue, bound);
                return true;
            }
            catch (Exception e)
            {
                // Fields set before the failure stay on the report, and the caller gets false.
                Util.ThrowIfFatal(e);
                Log.ErrorException(e, "infoコマンドの解析に失敗しました: " + scanner.Text);
                return false;
            }
        }

        /// <summary>
        /// "cp N"か"mate N"(N は +/- のみも可)を手番側から見た評価値にします。
        /// </summary>
        private static Score MakeScore(BWType turn, string kind, string value, ScoreBound bound)
        {
            if (kind == "cp")
                return new Score(turn, int.Parse(value), bound);
            if (kind != "mate")
                throw new UsiException(kind + ": 評価値の種類が正しくありません。");

            int mate;
            // A leading "-" means a loss and anything else a win; "-3" gives Mate 3 with IsMateWin
            // false, and "+" alone gives Mate 0 as a win.
            var isWin = !value.StartsWith("-");
            mate = int.TryParse(value.TrimStart('+', '-'), out mate) ? mate : 0;
            return new Score(turn, 0, bound) { ScoreType = ScoreType.Checkmate, Mate = mate, IsMateWin = isWin };
        }

        /// <summary>
        /// SFEN形式の指し手列を局面から順に指し、指せた手までを返します。
        /// </summary>
        private static List<Move> ParsePV(Board board, string text)
        {
            // Moves are played on a copy, so the caller's board is not changed.
            var clone = board.Clone();
            var list = new List<Move>();
            foreach (var sfen in (text ?? string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var move = clone.SfenToMove(sfen);
                // Stops at the first move that cannot be read or played; if the second of three
                // moves is illegal, the list holds only the first.
                if (move == null || !clone.DoMove(move, MoveFlags.Normal))
                    break;
                list.Add(move);
            }
            return list;
        }
    }
}
