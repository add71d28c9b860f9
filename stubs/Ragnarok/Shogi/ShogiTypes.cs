// Stand-in for the maker's library (Ragnarok): shogi enums (turn, piece kind, move flags, game end) and their helpers.
using System;
using Ragnarok.Utility;

namespace Ragnarok.Shogi
{
    public enum BWType
    {
        None = 0,
        [LabelDescription(Label = "先手")]
        Black,
        [LabelDescription(Label = "後手")]
        White,
    }

    /// <summary>Gyoku and the seven kinds a hand can hold, unpromoted.</summary>
    public enum PieceType { None, Gyoku, Hisya, Kaku, Kin, Gin, Kei, Kyo, Hu }

    /// <summary>
    /// What <see cref="Board.DoMove"/> checks. A move must always be possible for the piece on the board;
    /// CheckLegal adds own king safety, nifu, uchifuzume and pieces left without a move, RejectTry refuses
    /// a move by the side not to move, RejectTitled refuses any move after a game end (special move).
    /// The other flags are for the board model and the view; the board ignores them.
    /// </summary>
    [Flags]
    public enum MoveFlags
    {
        CheckLegal = 1,
        RejectTry = 2,
        RejectTitled = 4,
        MoveCheckmate = 8,
        DirectReplace = 16,
        NotHistory = 32,
        NoAction = 64,
        NoSound = 128,
        NotInformNotify = 256,
        Normal = CheckLegal | RejectTry | RejectTitled,
        All = Normal | MoveCheckmate | DirectReplace | NotHistory | NoAction | NoSound | NotInformNotify,
    }

    public enum SpecialMoveType { None, Resign, Interrupt, Sennichite, OuteSennichite, Jishogi, TimeUp, IllegalMove, CheckMate, MaxMoves }

    public enum ScoreType { PointScore, Checkmate }

    public enum ScoreBound { Exact, Upper, Lower }

    public enum EditMode { None, GameEditOnly }

    public enum BoardType { NoHandicap }

    /// <summary>Win/Lose are seen from a player; SenteWin/GoteWin name the winner.</summary>
    public enum GameResult { Win, Lose, Draw, SenteWin, GoteWin }

    public enum GameReason { Resign, Resigned, Jishogi, MaxMoves, DrawByRepeatition }

    public static class ShogiUtil
    {
        public static BWType Flip(this BWType turn) =>
            turn == BWType.Black ? BWType.White : turn == BWType.White ? BWType.Black : BWType.None;

        /// <summary>The winner when the game ended with <paramref name="turn"/> to move (Win/Lose are that side's).</summary>
        public static BWType GetWinTurn(this BWType turn, GameResult result) =>
            result == GameResult.SenteWin ? BWType.Black : result == GameResult.GoteWin ? BWType.White :
            result == GameResult.Win ? turn : result == GameResult.Lose ? turn.Flip() : BWType.None;

        public static Move ToSpecialMove(this GameReason reason, BWType turn) =>
            Move.CreateSpecialMove(turn, reason == GameReason.Jishogi ? SpecialMoveType.Jishogi :
                reason == GameReason.MaxMoves ? SpecialMoveType.MaxMoves :
                reason == GameReason.DrawByRepeatition ? SpecialMoveType.Sennichite : SpecialMoveType.Resign);

        public static Board ToBoard(this BoardType type) => new Board();
    }
}
