// Stand-in for the maker's library (Ragnarok): board diagrams (KIF BOD, CSA) and the kifu text tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ragnarok.Shogi
{
    public partial class Board
    {
        /// <summary>The position as a KIF board diagram (BOD) with hands and turn.</summary>
        public string ToBod()
        {
            var sb = new StringBuilder();
            sb.AppendLine("後手の持駒：" + KifuText.HandText(this, BWType.White));
            sb.AppendLine("  ９ ８ ７ ６ ５ ４ ３ ２ １");
            sb.AppendLine("+---------------------------+");
            for (int rank = 1; rank <= 9; rank++)
            {
                sb.Append('|');
                for (int file = 9; file >= 1; file--)
                {
                    var p = this[file, rank];
                    sb.Append(p == null ? " ・"
                        : (p.BWType == BWType.White ? "v" : " ") + KifuText.BodName(p.PieceType, p.IsPromoted));
                }
                sb.AppendLine("|" + KifuText.Kanji[rank]);
            }
            sb.AppendLine("+---------------------------+");
            sb.AppendLine("先手の持駒：" + KifuText.HandText(this, BWType.Black));
            sb.AppendLine(Turn == BWType.White ? "後手番" : "先手番");
            return sb.ToString();
        }

        /// <summary>The position in CSA form: P1..P9, hands and turn.</summary>
        public string ToCsa()
        {
            var sb = new StringBuilder();
            for (int rank = 1; rank <= 9; rank++)
            {
                sb.Append("P" + rank);
                for (int file = 9; file >= 1; file--)
                {
                    var p = this[file, rank];
                    sb.Append(p == null ? " * "
                        : (p.BWType == BWType.White ? "-" : "+") + KifuText.CsaName(p.PieceType, p.IsPromoted));
                }
                sb.AppendLine();
            }
            foreach (var bw in new[] { BWType.Black, BWType.White })
            {
                sb.Append(bw == BWType.Black ? "P+" : "P-");
                foreach (var t in HandTypes)
                    sb.Append(string.Concat(Enumerable.Repeat("00" + KifuText.CsaName(t, false), GetHand(t, bw))));
                sb.AppendLine();
            }
            sb.AppendLine(Turn == BWType.White ? "-" : "+");
            return sb.ToString();
        }
    }

    /// <summary>Piece, number and special-move names shared by the kifu reader and writer.</summary>
    internal static class KifuText
    {
        public const string Kanji = "〇一二三四五六七八九十";
        public const string Zenkaku = "０１２３４５６７８９";
        static readonly PieceType[] Types =
            { PieceType.Gyoku, PieceType.Hisya, PieceType.Kaku, PieceType.Kin, PieceType.Gin, PieceType.Kei, PieceType.Kyo, PieceType.Hu };
        const string Names = "玉飛角金銀桂香歩", PromNames = "　龍馬　全圭杏と";
        const string CsaNames = "OUHIKAKIGIKEKYFU", CsaPromNames = "  RYUM  NGNKNYTO";

        public static readonly Dictionary<SpecialMoveType, string> KifSpecial = new Dictionary<SpecialMoveType, string>
        {
            { SpecialMoveType.Resign, "投了" }, { SpecialMoveType.Interrupt, "中断" },
            { SpecialMoveType.Sennichite, "千日手" }, { SpecialMoveType.OuteSennichite, "連続王手の千日手" },
            { SpecialMoveType.Jishogi, "持将棋" }, { SpecialMoveType.TimeUp, "切れ負け" },
            { SpecialMoveType.IllegalMove, "反則負け" }, { SpecialMoveType.CheckMate, "詰み" },
            { SpecialMoveType.MaxMoves, "最大手数" },
        };
        public static readonly Dictionary<SpecialMoveType, string> CsaSpecial = new Dictionary<SpecialMoveType, string>
        {
            { SpecialMoveType.Resign, "%TORYO" }, { SpecialMoveType.Interrupt, "%CHUDAN" },
            { SpecialMoveType.Sennichite, "%SENNICHITE" }, { SpecialMoveType.OuteSennichite, "%OUTE_SENNICHITE" },
            { SpecialMoveType.Jishogi, "%JISHOGI" }, { SpecialMoveType.TimeUp, "%TIME_UP" },
            { SpecialMoveType.IllegalMove, "%ILLEGAL_MOVE" }, { SpecialMoveType.CheckMate, "%TSUMI" },
            { SpecialMoveType.MaxMoves, "%MAX_MOVES" },
        };

        public static string BodName(PieceType t, bool promoted) => (promoted ? PromNames : Names)[Array.IndexOf(Types, t)].ToString();

        /// <summary>The name in KIF/KI2 moves: 成銀 etc. for the promoted minor pieces.</summary>
        public static string MoveName(PieceType t, bool promoted)
        {
            var name = BodName(t, promoted);
            int i = "全圭杏".IndexOf(name);
            return i < 0 ? name : new[] { "成銀", "成桂", "成香" }[i];
        }

        /// <summary>Reads a piece name of a move or diagram; null when unknown.</summary>
        public static Tuple<PieceType, bool> ParsePiece(string s)
        {
            s = s.Replace("成銀", "全").Replace("成桂", "圭").Replace("成香", "杏").Replace("王", "玉").Replace("竜", "龍");
            int i = Names.IndexOf(s), j = PromNames.IndexOf(s);
            return s.Length != 1 ? null : i >= 0 ? Tuple.Create(Types[i], false) : j >= 0 && s != "　" ? Tuple.Create(Types[j], true) : null;
        }

        public static string CsaName(PieceType t, bool promoted) => (promoted ? CsaPromNames : CsaNames).Substring(Array.IndexOf(Types, t) * 2, 2);

        public static Tuple<PieceType, bool> ParseCsaPiece(string s)
        {
            int i = CsaNames.IndexOf(s), j = CsaPromNames.IndexOf(s);
            return i >= 0 && i % 2 == 0 ? Tuple.Create(Types[i / 2], false) : j >= 0 && j % 2 == 0 && s.Trim() != "" ? Tuple.Create(Types[j / 2], true) : null;
        }

        /// <summary>1..18 as 一..十八.</summary>
        public static string Number(int n) => n <= 10 ? Kanji[n].ToString() : "十" + Kanji[n - 10];

        public static int ParseNumber(string s) =>
            s == "" ? 1 : s.Length == 1 ? Kanji.IndexOf(s[0]) : 10 + Kanji.IndexOf(s[1]);

        public static string HandText(Board board, BWType bw)
        {
            var items = Board.HandTypes.Where(t => board.GetHand(t, bw) > 0)
                .Select(t => BodName(t, false) + (board.GetHand(t, bw) > 1 ? Number(board.GetHand(t, bw)) : ""));
            return items.Any() ? string.Join("　", items) : "なし";
        }

        public static bool SameSquare(Square a, Square b) => a != null && b != null && a.File == b.File && a.Rank == b.Rank;
    }
}
