/*
 * Maps a defending piece's stored square to the viewing side's square. Black gets the stored
 * square; any other side gets Square.Flip().
 */
using Ragnarok.Shogi;

namespace WhaleLibrary.Effects
{
    /// <summary>囲いの表示に使う守り駒</summary>
    public class CastlePiece
    {
        /// <summary>駒の種類</summary>
        public PieceType PieceType { get; private set; }
        /// <summary>マス</summary>
        public Square Square { get; private set; }

        /// <summary>指定の手番から見たマスを取得する</summary>
        public Square GetViewSquare(BWType side)
        {
            if (side == BWType.Black)
                return this.Square;
            else
                return this.Square.Flip();
        }

        public CastlePiece(PieceType type, Square square)
        {
            this.PieceType = type;
            this.Square = square;
        }
    }
}
