// Stand-in for the maker's library (Ragnarok): an evaluation value and a principal variation.
using System.Collections.Generic;

namespace Ragnarok.Shogi
{
    /// <summary>An evaluation seen from <see cref="Turn"/>: points, or a mate in <see cref="Mate"/> moves.</summary>
    public sealed class Score
    {
        const int MateValue = 32000;
        int points;

        public Score() : this(BWType.Black, 0) { }
        public Score(BWType turn, int value, ScoreBound bound = ScoreBound.Exact) { Turn = turn; points = value; ScoreBound = bound; }

        /// <summary>Who gave the value (shown with it).</summary>
        public string Name { get; set; }
        public BWType Turn { get; set; }
        public ScoreType ScoreType { get; set; }
        public ScoreBound ScoreBound { get; set; }
        public int Mate { get; set; }
        /// <summary>For a mate: <see cref="Turn"/> mates.</summary>
        public bool IsMateWin { get; set; }

        /// <summary>The points, or ±(32000 − Mate) for a mate.</summary>
        public int Value => ScoreType == ScoreType.Checkmate ? (IsMateWin ? 1 : -1) * (MateValue - Mate) : points;

        /// <summary>The same score seen from the other side.</summary>
        public void FlipTurn()
        {
            Turn = Turn.Flip();
            points = -points;
            IsMateWin = !IsMateWin;
            ScoreBound = ScoreBound == ScoreBound.Upper ? ScoreBound.Lower : ScoreBound == ScoreBound.Lower ? ScoreBound.Upper : ScoreBound.Exact;
        }

        /// <summary>A copy seen from Black.</summary>
        public Score Absolute
        {
            get
            {
                var score = (Score)MemberwiseClone();
                if (Turn == BWType.White) score.FlipTurn();
                return score;
            }
        }
    }

    public sealed class PVInfo
    {
        public int Value { get; set; }
        public List<Move> MoveList { get; set; } = new List<Move>();
    }
}
