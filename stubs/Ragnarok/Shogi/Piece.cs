// Stand-in for the maker's library (Ragnarok): pieces (kind and promotion, and a piece on the board of one side).
using System;
using Ragnarok.Shogi;

namespace Ragnarok.Shogi.Piece
{
    /// <summary>Japanese piece names.</summary>
    internal static class PieceName
    {
        static readonly string[] Names = { "", "玉", "飛", "角", "金", "銀", "桂", "香", "歩" };
        static readonly string[] PromotedNames = { "", "玉", "龍", "馬", "金", "成銀", "成桂", "成香", "と" };

        public static string Get(PieceType type, bool isPromoted) => (isPromoted ? PromotedNames : Names)[(int)type];
    }
}

namespace Ragnarok
{
    /// <summary>
    /// A piece kind with its promotion. It lives in this namespace because the namespace
    /// Ragnarok.Shogi.Piece exists and a type may not share its name.
    /// </summary>
    public sealed class Piece : IEquatable<Piece>
    {
        public Piece(PieceType pieceType, bool isPromoted = false) { PieceType = pieceType; IsPromoted = isPromoted; }

        public PieceType PieceType { get; }
        public bool IsPromoted { get; }

        public bool Equals(Piece other) => other != null && PieceType == other.PieceType && IsPromoted == other.IsPromoted;
        public override bool Equals(object obj) => Equals(obj as Piece);
        public override int GetHashCode() => (int)PieceType * 2 + (IsPromoted ? 1 : 0);
        public override string ToString() => Shogi.Piece.PieceName.Get(PieceType, IsPromoted);
    }
}

namespace Ragnarok.Shogi
{
    /// <summary>A piece of one side on the board.</summary>
    public sealed class BoardPiece : IEquatable<BoardPiece>
    {
        public BoardPiece(PieceType pieceType, BWType bwType) : this(pieceType, false, bwType) { }
        public BoardPiece(PieceType pieceType, bool isPromoted, BWType bwType) { PieceType = pieceType; IsPromoted = isPromoted; BWType = bwType; }

        public PieceType PieceType { get; }
        public bool IsPromoted { get; }
        public BWType BWType { get; }

        public bool Equals(BoardPiece other) => other != null && PieceType == other.PieceType && IsPromoted == other.IsPromoted && BWType == other.BWType;
        public override bool Equals(object obj) => Equals(obj as BoardPiece);
        public override int GetHashCode() => ((int)PieceType * 2 + (IsPromoted ? 1 : 0)) * 3 + (int)BWType;
    }
}
