// Stand-in for the maker's library (Ragnarok): a move (board move, drop or game end), its Japanese text, and the move as read out.
using System;

namespace Ragnarok.Shogi
{
    public sealed class Move : IEquatable<Move>
    {
        public BWType BWType { get; set; }
        /// <summary>Null for drops and special moves.</summary>
        public Square SrcSquare { get; set; }
        public Square DstSquare { get; set; }
        /// <summary>The piece before moving.</summary>
        public BoardPiece MovePiece { get; set; }
        public PieceType DropPieceType { get; set; }
        public bool IsPromote { get; set; }
        public SpecialMoveType SpecialMoveType { get; set; }
        public bool IsSpecialMove => SpecialMoveType != SpecialMoveType.None;
        public bool IsDrop => !IsSpecialMove && DropPieceType != PieceType.None;

        /// <summary>Set by the board that makes or reads the move: 同 (the previous move's square) and 打 (a board piece could also go there).</summary>
        internal bool SameAsPrev, ShowDrop;

        /// <summary>Promotion was possible but not taken (不成).</summary>
        internal bool IsUnpromote => !IsDrop && !IsSpecialMove && !IsPromote && Board.CanPromote(MovePiece, SrcSquare, DstSquare);

        public static Move CreateMove(BWType bw, Square src, Square dst, BoardPiece movePiece, bool isPromote) =>
            new Move { BWType = bw, SrcSquare = src, DstSquare = dst, MovePiece = movePiece, IsPromote = isPromote };

        public static Move CreateDrop(BWType bw, Square dst, PieceType pieceType) => new Move { BWType = bw, DstSquare = dst, DropPieceType = pieceType };

        public static Move CreateSpecialMove(BWType bw, SpecialMoveType type) => new Move { BWType = bw, SpecialMoveType = type };

        /// <summary>Whether the move is well formed (squares on the board, a side, a droppable kind).</summary>
        public bool Validate() => BWType != BWType.None && (IsSpecialMove || DstSquare != null && DstSquare.Validate() &&
            (IsDrop ? SrcSquare == null && !IsPromote && DropPieceType != PieceType.Gyoku : SrcSquare != null && SrcSquare.Validate() && SrcSquare != DstSquare));

        public bool Equals(Move other) => !ReferenceEquals(other, null) && BWType == other.BWType && SpecialMoveType == other.SpecialMoveType &&
            SrcSquare == other.SrcSquare && DstSquare == other.DstSquare && DropPieceType == other.DropPieceType && IsPromote == other.IsPromote;
        public override bool Equals(object obj) => Equals(obj as Move);
        public override int GetHashCode() => ((int)BWType * 10 + (int)SpecialMoveType) * 10000 + (SrcSquare?.GetHashCode() ?? 0) * 100 + (DstSquare?.GetHashCode() ?? 0) + (IsPromote ? 7 : 0);
        public static bool operator ==(Move x, Move y) => ReferenceEquals(x, null) ? ReferenceEquals(y, null) : x.Equals(y);
        public static bool operator !=(Move x, Move y) => !(x == y);

        /// <summary>e.g. ▲７六歩, △同　歩, ▲５五角打, ▲２三歩成, △投了.</summary>
        public override string ToString()
        {
            var s = BWType == BWType.White ? "△" : "▲";
            if (IsSpecialMove) return s + KifuText.KifSpecial[SpecialMoveType];
            s += SameAsPrev ? "同　" : $"{KifuText.Zenkaku[DstSquare.File]}{KifuText.Kanji[DstSquare.Rank]}";
            if (IsDrop) return s + Piece.PieceName.Get(DropPieceType, false) + (ShowDrop ? "打" : "");
            return s + Piece.PieceName.Get(MovePiece.PieceType, MovePiece.IsPromoted) + (IsPromote ? "成" : IsUnpromote ? "不成" : "");
        }
    }

    /// <summary>A move as it is read out: side, square or 同, piece, and whether it promotes, declines promotion or drops.</summary>
    public sealed class LiteralMove
    {
        public BWType BWType { get; set; }
        public int File { get; set; }
        public int Rank { get; set; }
        public bool SameAsOld { get; set; }
        public Ragnarok.Piece Piece { get; set; }
        public bool IsPromote { get; set; }
        public bool IsDrop { get; set; }
        public SpecialMoveType SpecialMoveType { get; set; }
        public bool IsSpecialMove => SpecialMoveType != SpecialMoveType.None;

        public bool Validate() => BWType != BWType.None && (IsSpecialMove || Piece != null && (SameAsOld || 1 <= File && File <= 9 && 1 <= Rank && Rank <= 9));
    }
}
