// Stand-in for the maker's library (Ragnarok): the shogi board: position, hands, moves with the checks MoveFlags asks for, history.
using System;
using System.Collections.Generic;
using System.Linq;
using Ragnarok.Shogi.Sfen;

namespace Ragnarok.Shogi
{
    public partial class Board
    {
        internal static readonly PieceType[] HandTypes = { PieceType.Hisya, PieceType.Kaku, PieceType.Kin, PieceType.Gin, PieceType.Kei, PieceType.Kyo, PieceType.Hu };
        static readonly int[] MaxCounts = { 0, 2, 2, 2, 4, 4, 4, 4, 18 };
        static readonly Square[] AllSquares = Enumerable.Range(0, 81).Select(i => new Square(i / 9 + 1, i % 9 + 1)).ToArray();

        BoardPiece[] pieces = new BoardPiece[81];
        int[] hands = new int[18];
        List<(Move Move, BoardPiece Took, BWType Turn)> history = new List<(Move, BoardPiece, BWType)>();
        List<Move> redoList = new List<Move>();
        Move basePrevMove;

        /// <summary>The start position.</summary>
        public Board() : this(true) { }

        /// <summary>The start position, or with false an empty board with every piece in the piece box.</summary>
        public Board(bool isInitialized)
        {
            Turn = BWType.Black;
            if (!isInitialized) return;
            var back = new[] { PieceType.Kyo, PieceType.Kei, PieceType.Gin, PieceType.Kin, PieceType.Gyoku, PieceType.Kin, PieceType.Gin, PieceType.Kei, PieceType.Kyo };
            for (int file = 1; file <= 9; file++)
            {
                this[file, 1] = new BoardPiece(back[file - 1], BWType.White);
                this[file, 3] = new BoardPiece(PieceType.Hu, BWType.White);
                this[file, 7] = new BoardPiece(PieceType.Hu, BWType.Black);
                this[file, 9] = new BoardPiece(back[file - 1], BWType.Black);
            }
            this[8, 2] = new BoardPiece(PieceType.Hisya, BWType.White);
            this[2, 2] = new BoardPiece(PieceType.Kaku, BWType.White);
            this[2, 8] = new BoardPiece(PieceType.Hisya, BWType.Black);
            this[8, 8] = new BoardPiece(PieceType.Kaku, BWType.Black);
        }

        /// <summary>The piece on the square (1-based), null when empty or off the board.</summary>
        public BoardPiece this[int file, int rank]
        {
            get => 1 <= file && file <= 9 && 1 <= rank && rank <= 9 ? pieces[(file - 1) * 9 + rank - 1] : null;
            set => pieces[(file - 1) * 9 + rank - 1] = value;
        }

        public BoardPiece this[Square square]
        {
            get => this[square.File, square.Rank];
            set => this[square.File, square.Rank] = value;
        }

        public BWType Turn { get; set; }

        /// <summary>The number of moves made before this position (0 at the start).</summary>
        public int MoveCount { get; set; }

        /// <summary>The moves made on this board, oldest first.</summary>
        public List<Move> MoveList => history.Select(h => h.Move).ToList();

        public Move PrevMove => history.Count > 0 ? history[history.Count - 1].Move : basePrevMove;
        public bool CanUndo => history.Count > 0;
        public bool CanRedo => redoList.Count > 0;

        public int GetHand(PieceType type, BWType bw) => hands[HandIndex(type, bw)];
        public void SetHand(PieceType type, BWType bw, int count) => hands[HandIndex(type, bw)] = count;
        static int HandIndex(PieceType type, BWType bw) => (bw == BWType.White ? 9 : 0) + (int)type;

        public static int GetMaxPieceCount(PieceType type) => MaxCounts[(int)type];

        /// <summary>The pieces of the kind in the piece box: on neither the board nor a hand.</summary>
        public int GetLeavePieceCount(PieceType type) =>
            GetMaxPieceCount(type) - GetHand(type, BWType.Black) - GetHand(type, BWType.White) - pieces.Count(p => p != null && p.PieceType == type);

        public Board Clone(bool withHistory = true)
        {
            var board = (Board)MemberwiseClone();
            board.pieces = (BoardPiece[])pieces.Clone();
            board.hands = (int[])hands.Clone();
            board.history = withHistory ? history.ToList() : new List<(Move, BoardPiece, BWType)>();
            board.redoList = withHistory ? redoList.ToList() : new List<Move>();
            board.basePrevMove = withHistory ? basePrevMove : PrevMove;
            return board;
        }

        /// <summary>Same position: pieces, hands and turn.</summary>
        public bool BoardEquals(Board other) =>
            other != null && Turn == other.Turn && pieces.SequenceEqual(other.pieces) && hands.SequenceEqual(other.hands);

        public static bool BoardEquals(Board x, Board y) => ReferenceEquals(x, y) || x != null && x.BoardEquals(y);

        /// <summary>The position of a SFEN text, or null when it is empty or no position.</summary>
        public static Board ParseSfen(string sfen) => string.IsNullOrWhiteSpace(sfen) ? null : SfenBoard.Parse(sfen.Trim());

        /// <summary>No kind beyond its count, one king a side, no two pawns on a file, no piece left without a move.</summary>
        public bool Validate() =>
            Enumerable.Range(1, 8).All(t => GetLeavePieceCount((PieceType)t) >= 0) &&
            new[] { BWType.Black, BWType.White }.All(bw => pieces.Count(p => p != null && p.BWType == bw && p.PieceType == PieceType.Gyoku) <= 1 &&
                Enumerable.Range(1, 9).All(file => Enumerable.Range(1, 9).Count(rank => IsPawn(this[file, rank], bw)) <= 1)) &&
            AllSquares.All(sq => this[sq] == null || this[sq].IsPromoted || !IsDeadSquare(this[sq].PieceType, this[sq].BWType, sq));

        /// <summary>Turns the position round: each piece to the opposite square and side, hands and turn swapped; the history is dropped.</summary>
        public void FlipPieces()
        {
            pieces = pieces.Reverse().Select(p => p == null ? null : new BoardPiece(p.PieceType, p.IsPromoted, p.BWType.Flip())).ToArray();
            hands = hands.Skip(9).Concat(hands.Take(9)).ToArray();
            Turn = Turn.Flip();
            history.Clear();
            redoList.Clear();
            basePrevMove = null;
        }

        /// <summary>Whether <see cref="DoMove"/> would make the move with these flags.</summary>
        public bool CanMove(Move move, MoveFlags flags = MoveFlags.Normal)
        {
            if (move == null || !move.Validate()) return false;
            if (flags.HasFlag(MoveFlags.RejectTry) && move.BWType != Turn) return false;
            if (flags.HasFlag(MoveFlags.RejectTitled) && PrevMove != null && PrevMove.IsSpecialMove) return false;
            return move.IsSpecialMove || IsPossible(move) && (!flags.HasFlag(MoveFlags.CheckLegal) || IsLegal(move));
        }

        /// <summary>Makes the move (a special move only goes into the history); false when the flags refuse it.</summary>
        public bool DoMove(Move move, MoveFlags flags = MoveFlags.Normal)
        {
            if (!CanMove(move, flags)) return false;
            Annotate(move);
            var took = move.IsSpecialMove ? null : Apply(move);
            history.Add((move, took, Turn));
            if (redoList.Count > 0 && redoList[redoList.Count - 1] == move) redoList.RemoveAt(redoList.Count - 1);
            else redoList.Clear();
            if (!move.IsSpecialMove) Turn = move.BWType.Flip();
            MoveCount++;
            return true;
        }

        /// <summary>Takes back the last move; null when there is none.</summary>
        public Move Undo()
        {
            if (!CanUndo) return null;
            var h = history[history.Count - 1];
            history.RemoveAt(history.Count - 1);
            if (!h.Move.IsSpecialMove) Revert(h.Move, h.Took);
            Turn = h.Turn;
            MoveCount--;
            redoList.Add(h.Move);
            return h.Move;
        }

        /// <summary>Makes the last move taken back again; null when there is none.</summary>
        public Move Redo()
        {
            var move = CanRedo ? redoList[redoList.Count - 1] : null;
            return move != null && DoMove(move, 0) ? move : null;
        }

        public void UndoAll() { while (Undo() != null) { } }
        public void RedoAll() { while (Redo() != null) { } }

        /// <summary>Whether the moves can be made one after another from this position.</summary>
        public bool CanMoveList(IEnumerable<Move> moves)
        {
            var board = Clone(false);
            return moves.All(m => board.DoMove(m, MoveFlags.Normal));
        }

        /// <summary>Every legal move of the side in this position.</summary>
        public List<Move> ListupMoves(BWType turn)
        {
            var list = Candidates(turn).Where(m => IsPossible(m) && IsLegal(m)).ToList();
            list.ForEach(Annotate);
            return list;
        }

        /// <summary>The move as it is read out in this position (before it), or null when it cannot be made here.</summary>
        public LiteralMove ConvertLiteralFromMove(Move move)
        {
            if (!CanMove(move, 0)) return null;
            Annotate(move);
            return new LiteralMove
            {
                BWType = move.BWType,
                SpecialMoveType = move.SpecialMoveType,
                File = move.DstSquare?.File ?? 0,
                Rank = move.DstSquare?.Rank ?? 0,
                SameAsOld = move.SameAsPrev,
                Piece = move.IsSpecialMove ? null : move.IsDrop ? new Ragnarok.Piece(move.DropPieceType) : new Ragnarok.Piece(move.MovePiece.PieceType, move.MovePiece.IsPromoted),
                IsPromote = move.IsPromote,
                IsDrop = move.IsDrop,
            };
        }

        /// <summary>Sets what the move's text needs from this position (before the move): 同, 打 and the moving piece.</summary>
        internal void Annotate(Move m)
        {
            if (m.IsSpecialMove) return;
            m.SameAsPrev = PrevMove != null && !PrevMove.IsSpecialMove && PrevMove.DstSquare == m.DstSquare;
            if (m.IsDrop)
                m.ShowDrop = AllSquares.Any(s => this[s] is BoardPiece p && p.BWType == m.BWType && p.PieceType == m.DropPieceType && !p.IsPromoted && CanReach(s, m.DstSquare, p));
            else if (m.MovePiece == null)
                m.MovePiece = this[m.SrcSquare];
        }

        /// <summary>The rank counted from the side's far end (1 is its last rank).</summary>
        static int FarRank(BWType bw, int rank) => bw == BWType.White ? 10 - rank : rank;

        static bool IsDeadSquare(PieceType type, BWType bw, Square sq) =>
            (type == PieceType.Hu || type == PieceType.Kyo) && FarRank(bw, sq.Rank) == 1 || type == PieceType.Kei && FarRank(bw, sq.Rank) <= 2;

        static bool IsPawn(BoardPiece p, BWType bw) => p != null && p.BWType == bw && p.PieceType == PieceType.Hu && !p.IsPromoted;

        internal static bool CanPromote(BoardPiece p, Square src, Square dst) =>
            !p.IsPromoted && p.PieceType != PieceType.Gyoku && p.PieceType != PieceType.Kin &&
            (FarRank(p.BWType, src.Rank) <= 3 || FarRank(p.BWType, dst.Rank) <= 3);

        /// <summary>Whether the piece on src moves to dst by its kind, with the way clear.</summary>
        bool CanReach(Square src, Square dst, BoardPiece p)
        {
            int df = dst.File - src.File, dr = dst.Rank - src.Rank, af = Math.Abs(df), ar = Math.Abs(dr);
            int fwd = p.BWType == BWType.White ? dr : -dr;
            bool king = af <= 1 && ar <= 1 && af + ar > 0;
            var type = p.IsPromoted && p.PieceType != PieceType.Hisya && p.PieceType != PieceType.Kaku ? PieceType.Kin : p.PieceType;
            switch (type)
            {
                case PieceType.Gyoku: return king;
                case PieceType.Kin: return king && !(af == 1 && fwd == -1);
                case PieceType.Gin: return king && fwd != 0 && !(af == 0 && fwd == -1);
                case PieceType.Kei: return af == 1 && fwd == 2;
                case PieceType.Hu: return af == 0 && fwd == 1;
                case PieceType.Kyo: return af == 0 && fwd > 0 && IsClear(src, dst);
                case PieceType.Kaku: return p.IsPromoted && king || af == ar && af > 0 && IsClear(src, dst);
                case PieceType.Hisya: return p.IsPromoted && king || (af == 0) != (ar == 0) && IsClear(src, dst);
            }
            return false;
        }

        bool IsClear(Square src, Square dst)
        {
            int sf = Math.Sign(dst.File - src.File), sr = Math.Sign(dst.Rank - src.Rank);
            for (int f = src.File + sf, r = src.Rank + sr; f != dst.File || r != dst.Rank; f += sf, r += sr)
                if (this[f, r] != null) return false;
            return true;
        }

        bool IsChecked(BWType bw)
        {
            var king = AllSquares.FirstOrDefault(s => this[s] is BoardPiece p && p.BWType == bw && p.PieceType == PieceType.Gyoku);
            return king != null && AllSquares.Any(s => this[s] is BoardPiece p && p.BWType != bw && CanReach(s, king, p));
        }

        /// <summary>The piece is there and moves so (promoting only where it may), or the hand has the kind for an empty square.</summary>
        bool IsPossible(Move m)
        {
            if (m.IsDrop) return this[m.DstSquare] == null && GetHand(m.DropPieceType, m.BWType) > 0;
            var p = this[m.SrcSquare];
            var target = this[m.DstSquare];
            return p != null && p.BWType == m.BWType && (m.MovePiece == null || m.MovePiece.Equals(p)) && (target == null || target.BWType != m.BWType) &&
                CanReach(m.SrcSquare, m.DstSquare, p) && (!m.IsPromote || CanPromote(p, m.SrcSquare, m.DstSquare));
        }

        /// <summary>A possible move that leaves no piece without a move, drops no second pawn on a file,
        /// leaves the own king safe and, when asked, mates by no pawn drop.</summary>
        bool IsLegal(Move m, bool checkDropMate = true)
        {
            var p = m.IsDrop ? new BoardPiece(m.DropPieceType, m.BWType) : this[m.SrcSquare];
            if (!p.IsPromoted && !m.IsPromote && IsDeadSquare(p.PieceType, m.BWType, m.DstSquare)) return false;
            bool pawnDrop = m.IsDrop && m.DropPieceType == PieceType.Hu;
            if (pawnDrop && Enumerable.Range(1, 9).Any(rank => IsPawn(this[m.DstSquare.File, rank], m.BWType))) return false;
            var took = Apply(m);
            bool legal = !IsChecked(m.BWType) && !(checkDropMate && pawnDrop && IsChecked(m.BWType.Flip()) &&
                !Candidates(m.BWType.Flip()).Any(r => IsPossible(r) && IsLegal(r, false)));
            Revert(m, took);
            return legal;
        }

        IEnumerable<Move> Candidates(BWType bw) => AllSquares.SelectMany(dst =>
            AllSquares.Where(src => this[src] != null && this[src].BWType == bw)
                .SelectMany(src => new[] { false, true }.Select(promote => Move.CreateMove(bw, src, dst, this[src], promote)))
                .Concat(HandTypes.Select(type => Move.CreateDrop(bw, dst, type))));

        BoardPiece Apply(Move m)
        {
            if (m.IsDrop)
            {
                this[m.DstSquare] = new BoardPiece(m.DropPieceType, m.BWType);
                hands[HandIndex(m.DropPieceType, m.BWType)]--;
                return null;
            }
            var p = this[m.SrcSquare];
            var took = this[m.DstSquare];
            if (took != null) hands[HandIndex(took.PieceType, m.BWType)]++;
            this[m.SrcSquare] = null;
            this[m.DstSquare] = m.IsPromote ? new BoardPiece(p.PieceType, true, p.BWType) : p;
            return took;
        }

        void Revert(Move m, BoardPiece took)
        {
            if (m.IsDrop)
            {
                this[m.DstSquare] = null;
                hands[HandIndex(m.DropPieceType, m.BWType)]++;
                return;
            }
            var p = this[m.DstSquare];
            this[m.SrcSquare] = m.IsPromote ? new BoardPiece(p.PieceType, false, p.BWType) : p;
            this[m.DstSquare] = took;
            if (took != null) hands[HandIndex(took.PieceType, m.BWType)]--;
        }
    }
}
