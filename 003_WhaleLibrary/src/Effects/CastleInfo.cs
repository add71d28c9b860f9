// The castles that the castle effect looks for.
using System.Collections.Generic;
using System.Linq;
using Ragnarok.Shogi;

namespace WhaleLibrary.Effects
{
    /// <summary>
    /// 囲いの情報です。駒の位置は先手から見たマスです。
    /// </summary>
    public sealed class CastleInfo
    {
        /// <summary>
        /// Four castles are listed, and both anaguma entries use Anaguma.png. Squares are (file,
        /// rank) as Black sees the board, for example yagura's king on 8-8.
        /// </summary>
        public static readonly List<CastleInfo> CastleList = new List<CastleInfo>
        {
            new CastleInfo("yagura", "矢倉", "Yagura.png", P(PieceType.Gyoku, 8, 8), P(PieceType.Kin, 7, 8), P(PieceType.Gin, 7, 7), P(PieceType.Kin, 6, 7)),
            new CastleInfo("mino", "美濃囲い", "Mino.png", P(PieceType.Gyoku, 2, 8), P(PieceType.Gin, 3, 8), P(PieceType.Kin, 4, 9), P(PieceType.Kin, 5, 8)),
            new CastleInfo("ibisha_anaguma", "居飛車穴熊", "Anaguma.png", P(PieceType.Gyoku, 9, 9), P(PieceType.Kyo, 9, 8), P(PieceType.Kei, 8, 9), P(PieceType.Gin, 8, 8), P(PieceType.Kin, 7, 9)),
            new CastleInfo("furibisha_anaguma", "振り飛車穴熊", "Anaguma.png", P(PieceType.Gyoku, 1, 9), P(PieceType.Kyo, 1, 8), P(PieceType.Kei, 2, 9), P(PieceType.Gin, 2, 8), P(PieceType.Kin, 3, 9)),
        };

        /// <summary>
        /// A shorthand that keeps the table above on one line per castle.
        /// </summary>
        static CastlePiece P(PieceType type, int file, int rank)
        {
            return new CastlePiece(type, new Square(file, rank));
        }

        public CastleInfo(string id, string name, string imageName, params CastlePiece[] pieces)
        {
            Id = id;
            Name = name;
            ImageName = imageName;
            // The params array is copied into a new list.
            PieceList = pieces.ToList();
        }

        public string Id { get; private set; }

        public string Name { get; private set; }

        public string ImageName { get; private set; }

        public List<CastlePiece> PieceList { get; private set; }

        /// <summary>
        /// 指定の手番の駒がこの囲いになっているか調べます。(成り駒は数えません)
        /// </summary>
        public bool Match(Board board, BWType turn)
        {
            // Every listed piece must be in place. Pieces on any other squares do not affect the
            // result. Each stored square is passed through GetViewSquare with the turn before the
            // board lookup.
            return PieceList.All(e =>
            {
                var piece = board[e.GetViewSquare(turn)];
                // The square must be occupied by the given side's piece of the same type,
                // unpromoted. For example, a promoted silver on yagura's silver square fails the
                // match.
                return piece != null && piece.BWType == turn && piece.PieceType == e.PieceType && !piece.IsPromoted;
            });
        }
    }
}
