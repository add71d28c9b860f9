// Stand-in for the maker's library (Ragnarok): the board and background elements, without OpenGL.
// The board shows player names, clocks and the board as BOD text from the view side.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using Ragnarok.Forms.Shogi.Effect;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;

namespace Ragnarok.Forms.Shogi.View
{
    /// <summary>An arrow for a move (e.g. the engine's best move).</summary>
    public sealed class MoveArrowInfo
    {
        public MoveArrowInfo(Move move, Color color)
        {
            Move = move;
        }

        public Move Move { get; private set; }
    }

    /// <summary>The background; background effects run as its children.</summary>
    public class GLBackgroundElement : GLElement
    {
    }

    public class GLShogiElement : GLElement
    {
        private static Bitmap defaultPieceBitmap, defaultBoardBitmap, defaultPieceBoxBitmap;

        public static Bitmap DefaultPieceBitmap { get { return defaultPieceBitmap ?? (defaultPieceBitmap = new Bitmap(1, 1)); } }
        public static Bitmap DefaultBoardBitmap { get { return defaultBoardBitmap ?? (defaultBoardBitmap = new Bitmap(1, 1)); } }
        public static Bitmap DefaultPieceBoxBitmap { get { return defaultPieceBoxBitmap ?? (defaultPieceBoxBitmap = new Bitmap(1, 1)); } }

        public GLShogiElement(BoardModel boardModel)
        {
            BoardModel = boardModel;
            ViewSide = BWType.Black;
            BoardOpacity = 1.0;
            AddDependModel(boardModel);
        }

        public BoardModel BoardModel { get; private set; }

        [DependOnProperty(typeof(BoardModel), "Board")]
        public Board Board
        {
            get { return BoardModel.Board; }
            set { BoardModel.Board = value; }
        }

        public EditMode EditMode { get { return GetValue<EditMode>(); } set { SetValue(value); } }
        public BWType ViewSide { get { return GetValue<BWType>(); } set { SetValue(value); } }
        public double BoardOpacity { get { return GetValue<double>(); } set { SetValue(value); } }
        public Bitmap PieceBitmap { get { return GetValue<Bitmap>(); } set { SetValue(value); } }
        public Bitmap BoardBitmap { get { return GetValue<Bitmap>(); } set { SetValue(value); } }
        public Bitmap PieceBoxBitmap { get { return GetValue<Bitmap>(); } set { SetValue(value); } }
        public string BlackPlayerName { get { return GetValue<string>(); } set { SetValue(value); } }
        public string WhitePlayerName { get { return GetValue<string>(); } set { SetValue(value); } }
        public TimeSpan BlackTime { get { return GetValue<TimeSpan>(); } set { SetValue(value); } }
        public TimeSpan WhiteTime { get { return GetValue<TimeSpan>(); } set { SetValue(value); } }
        public TimeSpan BlackTotalTime { get { return GetValue<TimeSpan>(); } set { SetValue(value); } }
        public TimeSpan WhiteTotalTime { get { return GetValue<TimeSpan>(); } set { SetValue(value); } }
        public bool IsTimeVisible { get { return GetValue<bool>(); } set { SetValue(value); } }
        public bool IsArrowVisible { get { return GetValue<bool>(); } set { SetValue(value); } }
        public IReadOnlyList<MoveArrowInfo> MoveArrowList { get { return GetValue<IReadOnlyList<MoveArrowInfo>>(); } set { SetValue(value); } }

        /// <summary>Setting it tells the manager that its effects run on this element.</summary>
        public IEffectManager EffectManager
        {
            get { return GetValue<IEffectManager>(); }
            set
            {
                SetValue(value);
                if (value != null) value.Container = this;
            }
        }

        /// <summary>The 9x9 squares: a square of 90% of the element's height, centred in it.</summary>
        public RectangleF BoardSquareBounds
        {
            get
            {
                var b = Bounds;
                var side = Math.Min(b.Width, b.Height) * 0.9f;
                return new RectangleF(b.X + (b.Width - side) / 2, b.Y + (b.Height - side) / 2, side, side);
            }
        }

        public SizeF SquareSize
        {
            get { var s = BoardSquareBounds.Width / 9; return new SizeF(s, s); }
        }

        /// <summary>Centre of a square on the screen, from the view side.</summary>
        public PointF SquareToPoint(Square square)
        {
            var b = BoardSquareBounds;
            var s = SquareSize.Width;
            int file = square.File, rank = square.Rank;
            if (ViewSide == BWType.White) { file = 10 - file; rank = 10 - rank; }
            return new PointF(b.X + (9 - file + 0.5f) * s, b.Y + (rank - 0.5f) * s);
        }

        /// <summary>Place of a hand piece: the view side's hand right of the board, the other left.</summary>
        public PointF HandPieceToPoint(PieceType pieceType, BWType bwType)
        {
            var b = BoardSquareBounds;
            var s = SquareSize.Width;
            var index = Math.Max(0, Math.Min(8, (int)pieceType)) + 0.5f;
            return bwType == ViewSide
                ? new PointF(b.Right + s, b.Bottom - index * s)
                : new PointF(b.Left - s, b.Top + index * s);
        }

        /// <summary>Ends a piece move in progress; pieces are not moved with the mouse here.</summary>
        public void EndMove()
        {
        }

        public override string Text
        {
            get
            {
                var board = Board;
                var sb = new StringBuilder();
                var other = ViewSide == BWType.White ? BWType.Black : BWType.White;
                sb.AppendLine(PlayerLine(other));
                if (board != null) sb.AppendLine(ViewBod(board.ToBod(), ViewSide == BWType.White).TrimEnd());
                if (IsArrowVisible && MoveArrowList != null && MoveArrowList.Any())
                    sb.AppendLine("→ " + string.Join(" ", MoveArrowList.Where(_ => _.Move != null).Select(_ => _.Move)));
                sb.Append(PlayerLine(ViewSide == BWType.White ? BWType.White : BWType.Black));
                return sb.ToString();
            }
        }

        private string PlayerLine(BWType side)
        {
            var black = side == BWType.Black;
            var line = (black ? "☗" : "☖") + (black ? BlackPlayerName : WhitePlayerName);
            if (!IsTimeVisible) return line;
            return line + "  " + Clock(black ? BlackTime : WhiteTime) + " / " + Clock(black ? BlackTotalTime : WhiteTotalTime);
        }

        private static string Clock(TimeSpan t)
        {
            return string.Format("{0}:{1:00}", (int)t.TotalMinutes, t.Seconds);
        }

        /// <summary>
        /// From the white side the BOD is turned round: rows and their squares reversed, the file
        /// header reversed, and the two hand lines swapped.
        /// </summary>
        private static string ViewBod(string bod, bool fromWhite)
        {
            if (!fromWhite) return bod;
            var lines = bod.Replace("\r", "").Split('\n').ToList();
            var rows = lines.Select((l, i) => i).Where(i => lines[i].StartsWith("|")).ToList();
            var turned = rows.Select(i => lines[i]).Reverse().Select(TurnRow).ToList();
            for (int k = 0; k < rows.Count; k++) lines[rows[k]] = turned[k];
            var header = lines.FindIndex(_ => _.TrimStart().StartsWith("９"));
            if (header >= 0) lines[header] = "  " + string.Join(" ", lines[header].Trim().Split(' ').Reverse());
            var hands = lines.Select((l, i) => i).Where(i => lines[i].Contains("持駒")).ToList();
            if (hands.Count == 2)
            {
                var t = lines[hands[0]]; lines[hands[0]] = lines[hands[1]]; lines[hands[1]] = t;
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static string TurnRow(string row)
        {
            var end = row.IndexOf('|', 1);
            if (end != 19) return row;
            var cells = Enumerable.Range(0, 9).Select(i => row.Substring(1 + i * 2, 2)).Reverse();
            return "|" + string.Concat(cells) + row.Substring(end);
        }
    }
}
