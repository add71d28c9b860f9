// Data of a search: its start, the time settings and its end.
using System;
using Ragnarok.Shogi;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// 思考開始時の情報です。
    /// </summary>
    public sealed class UsiStartThinkData
    {
        /// <summary>
        /// StartThink throws ArgumentNullException when this is null and works on a copy of it.
        /// </summary>
        public Board Board { get; set; }

        public Move Ponder { get; set; }

        public bool IsInfinate { get; set; }

        public TimeSpan BlackTotalTime { get; set; }

        public TimeSpan WhiteTotalTime { get; set; }

        public TimeSpan Byoyomi { get; set; }
    }

    /// <summary>
    /// 持ち時間と秒読みの設定です。
    /// </summary>
    public sealed class UsiTimeData
    {
        public TimeSpan TotalTime { get; set; }

        public TimeSpan Byoyomi { get; set; }

        public bool Validate()
        {
            // Zero passes for both, so no main time and no byoyomi is accepted; any negative span
            // fails.
            return TotalTime >= TimeSpan.Zero && Byoyomi >= TimeSpan.Zero;
        }
    }

    /// <summary>
    /// 思考終了時の結果です。
    /// </summary>
    public sealed class UsiThinkEventArgs : EventArgs
    {
        /// <summary>
        /// Each constructor fills only its own members and leaves the rest at their defaults; for
        /// example, Result and Reason stay null unless the game-result constructor is used.
        /// </summary>
        public UsiThinkEventArgs(Move bestMove, Move ponder)
        {
            BestMove = bestMove;
            Ponder = ponder;
        }

        public UsiThinkEventArgs(GameResult result, GameReason reason)
        {
            Result = result;
            Reason = reason;
        }

        public UsiThinkEventArgs(Exception error)
        {
            Error = error;
        }

        public UsiThinkEventArgs(bool isCanceled)
        {
            IsCanceled = isCanceled;
        }

        public Move BestMove { get; private set; }

        public Move Ponder { get; private set; }

        /// <summary>
        /// Nullable, so a result that was not given can be told apart from any GameResult value.
        /// </summary>
        public GameResult? Result { get; private set; }

        public GameReason? Reason { get; private set; }

        public Exception Error { get; private set; }

        public bool IsCanceled { get; private set; }
    }
}
