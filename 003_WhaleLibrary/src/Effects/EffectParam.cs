/*
 * Builds the parameter objects handed to board effects, turning the state of a GLShogiElement into
 * screen-space values whose properties carry EffectArgument attributes. EffectParamBase captures
 * screen, board and square geometry plus a fixed ladder of Z-order constants. Subclasses add
 * squares, a turn, piece coordinates, a captured-piece direction, castle details or an image name.
 * Squares given in board terms are flipped when the view is not from Black's side, so each effect
 * lands where that square is drawn. Values are computed in the constructors and exposed through
 * private setters.
 */
namespace WhaleLibrary.Effects
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Ragnarok;
    using Ragnarok.Extra.Effect;
    using Ragnarok.Forms.Shogi.View;
    using Ragnarok.Shogi;
    using Ragnarok.Utility;

    public class EffectParamBase
    {
        /// <summary>
        /// Example: a 640x480 screen gives ScreenCenter (320,240,0) and ScreenScale (640,480,1);
        /// board bounds and square size are copied the same way, with Z set to 0 for positions and
        /// 1 for scales.
        /// </summary>
        public EffectParamBase(GLShogiElement shogi)
        {
            var screenSize = shogi.GLContainer.ScreenSize;
            var sg = shogi.BoardSquareBounds;
            var squareSize = shogi.SquareSize;
            ScreenCenter = new Point3d(screenSize.Width / 2, screenSize.Height / 2, 0);
            ScreenScale = new Point3d(screenSize.Width, screenSize.Height, 1);
            BoardCoord = new Point3d(sg.Left, sg.Top, 0);
            BoardScale = new Point3d(sg.Width, sg.Height, 1);
            SquareScale = new Point3d(squareSize.Width, squareSize.Height, 1);
        }

        [EffectArgument("0,0,0")]
        public Point3d ScreenCenter { get; private set; }

        [EffectArgument("1,1,1")]
        public Point3d ScreenScale { get; private set; }

        [EffectArgument("0,0,0")]
        public Point3d BoardCoord { get; private set; }

        [EffectArgument("1,1,1")]
        public Point3d BoardScale { get; private set; }

        [EffectArgument("1,1,1")]
        public Point3d SquareScale { get; private set; }

        /// <summary>
        /// Z-order values climb by one from 2 (board) to 12 (second post-effect layer), and each
        /// getter returns the same number its EffectArgument attribute names.
        /// </summary>
        [EffectArgument(2.0)]
        public double ZOrder_BoardZ
        {
            get { return 2; }
        }

        [EffectArgument(3.0)]
        public double ZOrder_PostBoardZ
        {
            get { return 3; }
        }

        [EffectArgument(4.0)]
        public double ZOrder_BoardEffectZ
        {
            get { return 4; }
        }

        [EffectArgument(5.0)]
        public double ZOrder_PieceZ
        {
            get { return 5; }
        }

        [EffectArgument(6.0)]
        public double ZOrder_MovingPieceZ
        {
            get { return 6; }
        }

        [EffectArgument(7.0)]
        public double ZOrder_PostPieceZ
        {
            get { return 7; }
        }

        [EffectArgument(8.0)]
        public double ZOrder_PreEffectZ
        {
            get { return 8; }
        }

        [EffectArgument(9.0)]
        public double ZOrder_PreEffectZ2
        {
            get { return 9; }
        }

        [EffectArgument(10.0)]
        public double ZOrder_EffectZ
        {
            get { return 10; }
        }

        [EffectArgument(11.0)]
        public double ZOrder_PostEffectZ
        {
            get { return 11; }
        }

        [EffectArgument(12.0)]
        public double ZOrder_PostEffectZ2
        {
            get { return 12; }
        }
    }

    public class SquareEffectParam : EffectParamBase
    {
        public SquareEffectParam(GLShogiElement shogi, IEnumerable<Square> squares)
            : base(shogi)
        {
            // Null squares are dropped; when the view side is not Black, each remaining square is
            // flipped so it matches the rotated board drawing.
            var list = (squares == null || shogi.ViewSide == BWType.Black
                ? squares.Where(e => e != null)
                : squares.Where(e => e != null).Select(e => e.Flip()));
            Squares = new SquareCollection(list);
        }

        /// <summary>
        /// Wraps the single square in a one-element array and reuses the collection constructor,
        /// including its null filtering and flipping.
        /// </summary>
        public SquareEffectParam(GLShogiElement shogi, Square square)
            : this(shogi, new[] { square })
        { }

        [EffectArgument("")]
        public SquareCollection Squares { get; private set; }
    }

    public class TebanEffectParam : EffectParamBase
    {
        public TebanEffectParam(GLShogiElement shogi, BWType turn)
            : base(shogi)
        {
            Turn = turn;
        }

        [EffectArgument("Black")]
        public BWType Turn { get; private set; }
    }

    public class PieceEffectParam : EffectParamBase
    {
        public PieceEffectParam(GLShogiElement shogi, BWType turn, Square square)
            : base(shogi)
        {
            var point = shogi.SquareToPoint(square);
            var color = GetTurnColor(turn);

            Square = square;
            Coord = new Point3d(point.X, point.Y, 0);
            // Formats the color as #AARRGGBB hex: Black's Color.Red becomes #FFFF0000, and any
            // other turn gets Color.Blue, which becomes #FF0000FF.
            TurnColor = string.Format("#{0:X2}{1:X2}{2:X2}{3:X2}", color.A, color.R, color.G, color.B);
        }

        private static Color GetTurnColor(BWType bwType)
        {
            return (bwType == BWType.Black ? Color.Red : Color.Blue);
        }

        [EffectArgument("0,0,0")]
        public Point3d Coord { get; private set; }

        [EffectArgument("11")]
        public Square Square { get; private set; }

        [EffectArgument("#ffffffff")]
        public string TurnColor { get; private set; }
    }

    public sealed class PieceTookEffectParam : PieceEffectParam
    {
        public PieceTookEffectParam(GLShogiElement shogi, BWType turn, Square square, Piece tookPiece)
            : base(shogi, turn, square)
        {
            var sq = shogi.SquareToPoint(square);
            var ph = shogi.HandPieceToPoint(tookPiece.PieceType, turn);
            // HandPieceXY is the offset from the square's point to the hand slot of the taken
            // piece's type for this turn; for example, a square at (100,200) and a hand slot at
            // (300,200) give (200,0).
            var ret = PointF.Subtract(ph, new SizeF(sq));
            HandPieceXY = new Pointd(ret.X, ret.Y);

            // Adding π turns the angle to face opposite that offset: for (200,0) Atan2 returns 0,
            // so π radians is what MathEx.ToDeg converts into StartAngle.
            var radian = Math.Atan2(ret.Y, ret.X) + Math.PI;
            StartAngle = MathEx.ToDeg(radian);
        }

        [EffectArgument("0")]
        public double StartAngle { get; private set; }

        [EffectArgument("0,0")]
        public Pointd HandPieceXY { get; private set; }
    }

    public class GameOverEffectParam : EffectParamBase
    {
        /// <summary>
        /// ImageName defaults to null here, whereas BackgroundEffectParam defaults its ImageUri to
        /// an empty string.
        /// </summary>
        public GameOverEffectParam(GLShogiElement shogi, string imageName = null)
            : base(shogi)
        {
            ImageName = imageName;
        }

        [EffectArgument("")]
        public string ImageName { get; private set; }
    }

    public sealed class CastleEffectParam : EffectParamBase
    {
        public CastleEffectParam(GLShogiElement shogi, CastleInfo castle, BWType turn)
            : base(shogi)
        {
            // Each piece square is flipped once when the castle's turn is not Black and again when
            // the view side is not Black; a White castle seen from White's side is therefore
            // flipped twice and left unchanged.
            var squares = castle.PieceList
                .Where(e => e != null)
                .Select(e => ViewFlip(e.Square, turn))
                .Select(e => ViewFlip(e, shogi.ViewSide));
            // A castle with a null or empty image name falls back to "Other.png".
            var name = string.IsNullOrEmpty(castle.ImageName) ? "Other.png" : castle.ImageName;
            CastleId = castle.Id;
            CastleName = castle.Name;
            CastleImageName = name;
            CastleNameFontFamilyName = FontFamily.GenericSerif.Name;
            // Width grows by 32 per character from a base of 140, and the height is 90 only for
            // two-character names: a two-character name gives (204,90,1), while a three-character
            // name gives (236,80,1).
            CastleNameScale = new Point3d(140 + CastleName.Length * 32,
                CastleName.Length == 2 ? 90 : 80, 1);
            Squares = new SquareCollection(squares);
        }

        private static Square ViewFlip(Square square, BWType turn)
        {
            return ((turn == BWType.Black) ? square : square.Flip());
        }

        [EffectArgument("id")]
        public string CastleId { get; private set; }

        [EffectArgument("")]
        public string CastleName { get; private set; }

        [EffectArgument("")]
        public string CastleImageName { get; private set; }

        [EffectArgument("340,280,1")]
        public Point3d CastleNameScale { get; private set; }

        [EffectArgument("Times New Roman")]
        public string CastleNameFontFamilyName { get; private set; }

        [EffectArgument("")]
        public SquareCollection Squares { get; private set; }
    }

    public sealed class BackgroundEffectParam : EffectParamBase
    {
        public BackgroundEffectParam(GLShogiElement shogi, string imageUri = "")
            : base(shogi)
        {
            ImageUri = imageUri;
        }

        [EffectArgument("")]
        public string ImageUri { get; private set; }
    }
}
