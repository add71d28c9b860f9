// Stand-in for the maker's library (Ragnarok): a square of the board (1-based file and rank) and a list of squares.
using System;
using System.Collections.Generic;

namespace Ragnarok.Shogi
{
    public sealed class Square : IEquatable<Square>
    {
        public Square(int file, int rank) { File = file; Rank = rank; }

        public int File { get; }
        public int Rank { get; }

        public bool Validate() => 1 <= File && File <= 9 && 1 <= Rank && Rank <= 9;

        /// <summary>The same square seen from the other side (180° turn).</summary>
        public Square Flip() => new Square(10 - File, 10 - Rank);

        public bool Equals(Square other) => !ReferenceEquals(other, null) && File == other.File && Rank == other.Rank;
        public override bool Equals(object obj) => Equals(obj as Square);
        public override int GetHashCode() => File * 10 + Rank;
        public static bool operator ==(Square x, Square y) => ReferenceEquals(x, null) ? ReferenceEquals(y, null) : x.Equals(y);
        public static bool operator !=(Square x, Square y) => !(x == y);
        public override string ToString() => $"{File}{Rank}";
    }

    public class SquareCollection : List<Square>
    {
        public SquareCollection(IEnumerable<Square> squares) : base(squares) { }
    }
}
