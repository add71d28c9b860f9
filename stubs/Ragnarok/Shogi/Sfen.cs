// Stand-in for the maker's library (Ragnarok): SFEN text of positions and moves.
using System.Linq;
using System.Text;

namespace Ragnarok.Shogi.Sfen
{
    public static class SfenBoard
    {
        /// <summary>The SFEN letters of the piece kinds (black's), indexed by PieceType.</summary>
        internal const string Letters = " KRBGSNLP";

        /// <summary>The position of a 4-field SFEN (board, turn, hands, move number), or null when it is none.</summary>
        public static Board Parse(string sfen)
        {
            var parts = sfen?.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
            var ranks = parts?.Length == 4 ? parts[0].Split('/') : null;
            if (ranks?.Length != 9 || (parts[1] != "b" && parts[1] != "w") || !int.TryParse(parts[3], out var number)) return null;
            var board = new Board(false) { Turn = parts[1] == "b" ? BWType.Black : BWType.White, MoveCount = number - 1 };
            for (int rank = 1; rank <= 9; rank++)
            {
                int file = 9;
                bool promoted = false;
                foreach (var c in ranks[rank - 1])
                {
                    int type = Letters.IndexOf(char.ToUpperInvariant(c));
                    if (c == '+') promoted = true;
                    else if ('1' <= c && c <= '9') file -= c - '0';
                    else if (type > 0 && file >= 1)
                    {
                        board[file--, rank] = new BoardPiece((PieceType)type, promoted, char.IsUpper(c) ? BWType.Black : BWType.White);
                        promoted = false;
                    }
                    else return null;
                }
                if (file != 0 || promoted) return null;
            }
            int count = 0;
            foreach (var c in parts[2] == "-" ? "" : parts[2])
            {
                int type = Letters.IndexOf(char.ToUpperInvariant(c));
                if ('0' <= c && c <= '9') { count = count * 10 + c - '0'; continue; }
                if (type <= 1) return null;
                var bw = char.IsUpper(c) ? BWType.Black : BWType.White;
                board.SetHand((PieceType)type, bw, board.GetHand((PieceType)type, bw) + (count > 0 ? count : 1));
                count = 0;
            }
            return Enumerable.Range(1, 8).All(t => board.GetLeavePieceCount((PieceType)t) >= 0) ? board : null;
        }

        /// <summary>e.g. "lnsgkgsnl/1r5b1/ppppppppp/9/9/9/PPPPPPPPP/1B5R1/LNSGKGSNL b - 1".</summary>
        public static string ToSfen(this Board board)
        {
            var sb = new StringBuilder();
            for (int rank = 1; rank <= 9; rank++)
            {
                int empty = 0;
                for (int file = 9; file >= 1; file--)
                {
                    var p = board[file, rank];
                    if (p == null) { empty++; continue; }
                    if (empty > 0) sb.Append(empty);
                    empty = 0;
                    sb.Append(p.IsPromoted ? "+" : "").Append(Letter(p.PieceType, p.BWType));
                }
                if (empty > 0) sb.Append(empty);
                if (rank < 9) sb.Append('/');
            }
            var hand = string.Concat(new[] { BWType.Black, BWType.White }.SelectMany(bw => Enumerable.Range(2, 7).Select(t => (PieceType)t)
                .Where(t => board.GetHand(t, bw) > 0).Select(t => (board.GetHand(t, bw) > 1 ? board.GetHand(t, bw).ToString() : "") + Letter(t, bw))));
            return $"{sb} {(board.Turn == BWType.White ? "w" : "b")} {(hand == "" ? "-" : hand)} {board.MoveCount + 1}";
        }

        static char Letter(PieceType type, BWType bw) => bw == BWType.White ? char.ToLowerInvariant(Letters[(int)type]) : Letters[(int)type];
    }

    public static class SfenMove
    {
        /// <summary>e.g. "7g7f", "8h2b+", "P*5e".</summary>
        public static string ToSfen(this Move move) => move.IsDrop
            ? $"{SfenBoard.Letters[(int)move.DropPieceType]}*{SquareText(move.DstSquare)}"
            : SquareText(move.SrcSquare) + SquareText(move.DstSquare) + (move.IsPromote ? "+" : "");

        /// <summary>The move of the SFEN text for the side to move, or null when the text is no move of this position.</summary>
        public static Move SfenToMove(this Board board, string sfen)
        {
            if (sfen == null || sfen.Length < 4 || sfen.Length > 5) return null;
            var dst = ParseSquare(sfen, 2);
            Move move;
            if (sfen[1] == '*')
            {
                int type = SfenBoard.Letters.IndexOf(sfen[0]);
                if (type <= 1 || sfen.Length != 4) return null;
                move = Move.CreateDrop(board.Turn, dst, (PieceType)type);
            }
            else
            {
                var src = ParseSquare(sfen, 0);
                if (src == null || sfen.Length == 5 && sfen[4] != '+') return null;
                move = Move.CreateMove(board.Turn, src, dst, board[src], sfen.Length == 5);
            }
            if (!board.CanMove(move, 0)) return null;
            board.Annotate(move);
            return move;
        }

        static string SquareText(Square sq) => $"{sq.File}{(char)('a' + sq.Rank - 1)}";

        static Square ParseSquare(string text, int index)
        {
            int file = text[index] - '0', rank = text[index + 1] - 'a' + 1;
            return 1 <= file && file <= 9 && 1 <= rank && rank <= 9 ? new Square(file, rank) : null;
        }
    }
}
