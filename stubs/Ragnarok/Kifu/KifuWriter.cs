// Stand-in for the maker's library (Ragnarok): writes kifu as KIF, KI2 or CSA.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ragnarok.Shogi
{
    public static class KifuWriter
    {
        /// <summary>The format named by the file extension (.kif, .ki2, .csa).</summary>
        public static KifuFormat GetFormat(string fileName)
        {
            var ext = (Path.GetExtension(fileName) ?? "").ToLowerInvariant();
            return ext == ".ki2" ? KifuFormat.Ki2 : ext == ".csa" ? KifuFormat.Csa : KifuFormat.Kif;
        }

        /// <summary>Writes the header, start position, main line, then (KIF/KI2) the variations.</summary>
        public static void Save(TextWriter writer, KifuObject kifu, KifuFormat format)
        {
            bool csa = format == KifuFormat.Csa;
            if (csa) writer.WriteLine("V2.2");
            foreach (var e in kifu.Header.Items.Where(e => !string.IsNullOrEmpty(e.Value)))
                writer.WriteLine(HeaderKey(e.Key, csa) + (csa ? "" : "：") + e.Value);
            var board = kifu.StartBoard ?? new Board();
            if (csa) writer.Write(board.ToCsa());
            else if (board.ToBod() == new Board().ToBod()) writer.WriteLine("手合割：平手");
            else writer.Write(board.ToBod());
            if (format == KifuFormat.Kif) writer.WriteLine("手数----指手---------消費時間--");
            WriteComments(writer, kifu.RootNode, csa);
            WriteLine(writer, format, board.Clone(), kifu.RootNode, kifu.RootNode.NextNode, new TimeSpan[2]);
        }

        internal static string HeaderKey(KifuHeaderType t, bool csa) =>
            t == KifuHeaderType.BlackPlayerName ? (csa ? "N+" : "先手") :
            t == KifuHeaderType.WhitePlayerName ? (csa ? "N-" : "後手") :
            t == KifuHeaderType.EndState ? (csa ? "$END_STATE:" : "終了状態") :
            csa ? $"$EVALUATE_NAME{t - KifuHeaderType.EvaluateNames0}:" : $"評価エンジン{t - KifuHeaderType.EvaluateNames0}";

        /// <summary>上 (forward), 引 (back) or 寄 (sideways) for the mover.</summary>
        internal static char Movement(Move m)
        {
            int d = (m.DstSquare.Rank - m.SrcSquare.Rank) * (m.BWType == BWType.White ? -1 : 1);
            return d < 0 ? '上' : d > 0 ? '引' : '寄';
        }

        /// <summary>The source file counted from the mover's right.</summary>
        internal static int RightX(Move m) => m.BWType == BWType.White ? 10 - m.SrcSquare.File : m.SrcSquare.File;

        static void WriteComments(TextWriter w, MoveNode node, bool csa)
        {
            foreach (var c in node.CommentList ?? new List<string>()) w.WriteLine((csa ? "'*" : "*") + c);
        }

        /// <summary>Writes the line from node on, then the variations branching from it, deepest first.</summary>
        static void WriteLine(TextWriter w, KifuFormat format, Board board, MoveNode prev, MoveNode node, TimeSpan[] total)
        {
            var branches = new List<Tuple<MoveNode, Board, TimeSpan[]>>();
            int first = node == prev.NextNode ? 0 : 1;
            for (; node != null; prev = node, node = node.NextNode)
            {
                branches.Add(Tuple.Create(prev, board.Clone(), (TimeSpan[])total.Clone()));
                var move = node.Move;
                int side = move.BWType == BWType.White ? 1 : 0;
                var t = total[side] += node.Duration;
                if (format == KifuFormat.Csa)
                {
                    w.WriteLine(move.IsSpecialMove ? KifuText.CsaSpecial[move.SpecialMoveType] : CsaMove(move));
                    w.WriteLine("T" + (int)node.Duration.TotalSeconds);
                }
                else if (format == KifuFormat.Ki2)
                    w.WriteLine(move.IsSpecialMove ? Ki2End(node) : (side == 0 ? "▲" : "△") + Ki2Move(board, move, prev.Move));
                else
                    w.WriteLine("{0,4} {1}   ({2,2}:{3:00}/{4:00}:{5:00}:{6:00})", node.MoveCount, KifMove(move, prev.Move),
                        (int)node.Duration.TotalMinutes, node.Duration.Seconds, (int)t.TotalHours, t.Minutes, t.Seconds);
                WriteComments(w, node, format == KifuFormat.Csa);
                if (!move.IsSpecialMove) board.DoMove(move, MoveFlags.All & ~MoveFlags.CheckLegal);
            }
            if (format == KifuFormat.Csa) return;
            for (int i = branches.Count - 1; i >= first; i--)
                foreach (var alt in branches[i].Item1.NextNodes.Skip(1))
                {
                    w.WriteLine();
                    w.WriteLine($"変化：{alt.MoveCount}手");
                    WriteLine(w, format, branches[i].Item2.Clone(), branches[i].Item1, alt, (TimeSpan[])branches[i].Item3.Clone());
                }
        }

        static string DstText(Move m, Move prev) => prev != null && !prev.IsSpecialMove && KifuText.SameSquare(prev.DstSquare, m.DstSquare)
            ? "同　" : KifuText.Zenkaku[m.DstSquare.File] + "" + KifuText.Kanji[m.DstSquare.Rank];

        static string Promotion(Move m) => m.IsPromote ? "成" : m.IsUnpromote ? "不成" : "";

        static string KifMove(Move m, Move prev) => m.IsSpecialMove ? KifuText.KifSpecial[m.SpecialMoveType]
            : DstText(m, prev) + (m.IsDrop ? KifuText.MoveName(m.DropPieceType, false) + "打"
            : KifuText.MoveName(m.MovePiece.PieceType, m.MovePiece.IsPromoted) + Promotion(m) + $"({m.SrcSquare.File}{m.SrcSquare.Rank})");

        static string CsaMove(Move m) => (m.BWType == BWType.White ? "-" : "+") + (m.IsDrop ? "00" : $"{m.SrcSquare.File}{m.SrcSquare.Rank}")
            + $"{m.DstSquare.File}{m.DstSquare.Rank}"
            + (m.IsDrop ? KifuText.CsaName(m.DropPieceType, false) : KifuText.CsaName(m.MovePiece.PieceType, m.MovePiece.IsPromoted || m.IsPromote));

        static string Ki2End(MoveNode node)
        {
            var m = node.Move;
            return $"まで{node.MoveCount - 1}手で" + (m.SpecialMoveType == SpecialMoveType.Resign
                ? (m.BWType == BWType.White ? "先手" : "後手") + "の勝ち" : KifuText.KifSpecial[m.SpecialMoveType]);
        }

        /// <summary>The KI2 text: 打 when a board piece could move there too, else 上引寄/右左/直 as the other pieces need.</summary>
        static string Ki2Move(Board board, Move move, Move prev)
        {
            var dst = DstText(move, prev);
            var moves = board.ListupMoves(move.BWType).Where(e => !e.IsDrop && KifuText.SameSquare(e.DstSquare, move.DstSquare));
            board.Annotate(move);
            if (move.IsDrop) return dst + KifuText.MoveName(move.DropPieceType, false) + (move.ShowDrop ? "打" : "");
            var mp = move.MovePiece;
            var others = moves.Where(e => e.MovePiece.PieceType == mp.PieceType && e.MovePiece.IsPromoted == mp.IsPromoted
                && !KifuText.SameSquare(e.SrcSquare, move.SrcSquare)).GroupBy(e => RightX(e) * 10 + e.SrcSquare.Rank).Select(g => g.First()).ToList();
            var rel = "";
            if (others.Any())
            {
                char mv = Movement(move);
                int x = RightX(move);
                var same = others.Where(e => Movement(e) == mv).ToList();
                bool bigPiece = mp.IsPromoted && (mp.PieceType == PieceType.Hisya || mp.PieceType == PieceType.Kaku);
                if (!same.Any()) rel = mv.ToString();
                else if (!bigPiece && mv == '上' && move.SrcSquare.File == move.DstSquare.File) rel = "直";
                else
                {
                    var lr = same.All(e => RightX(e) > x) ? "右" : same.All(e => RightX(e) < x) ? "左" : "";
                    rel = lr + (lr != "" && others.All(e => lr == "右" ? RightX(e) > x : RightX(e) < x) ? "" : mv.ToString());
                }
            }
            return dst + KifuText.MoveName(mp.PieceType, mp.IsPromoted) + rel + Promotion(move);
        }
    }
}
