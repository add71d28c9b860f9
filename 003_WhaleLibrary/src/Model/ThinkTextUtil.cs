/*
 * Turns engine think-report values into Japanese display strings: candidate rank names, evaluation
 * labels in fixed score bands, mate text, bound markers, times, depths, node counts in 万 and 億
 * units, a rank derived from node count, and the PV move text.
 */
using Ragnarok;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using System;
using System.Linq;
using WhaleLibrary.Usi;


namespace WhaleLibrary.Model
{
    public static class ThinkTextUtil
    {
        public static string IndexToRank(int index)
        {
            if (index <= 0)
            {
                return "最善手";
            }
            if (index == 1)
            {
                return "次善手";
            }
            // From the third candidate on, index + 1 is converted through IntConverter with
            // NumberType.KansuujiFull; index 2 gives the ordinal for 3.
            return string.Format("{0}番手", IntConverter.Convert(NumberType.KansuujiFull, index + 1));
        }

        public static string ScoreToText(Score score)
        {
            if (score.ScoreType == ScoreType.PointScore)
            {
                return string.Format("{0}（{1}）", ScoreLabel(score.Value), score.Value);
            }

            // Non-point scores are treated as mate; the move count appears only when Mate is
            // positive, otherwise that part is empty.
            return string.Format("{0}勝ち（{1}メイト）",
                score.IsMateWin ? "先手" : "後手",
                score.Mate > 0 ? score.Mate + "手" : "");
        }

        public static string ScoreLabel(int value)
        {
            var abs = Math.Abs(value);
            var turn = value >= 0 ? "先手" : "後手";
            // Bands on the absolute value: below 300 is even, below 800 a small edge, below 1500 a
            // large edge, otherwise winning; the sign picks the side, so -950 gives 後手優勢.
            if (abs < 300)
            {
                return "互角";
            }
            else if (abs < 800)
            {
                return turn + "有利";
            }
            else if (abs < 1500)
            {
                return turn + "優勢";
            }
            else
            {
                return turn + "勝勢";
            }
        }

        public static string BoundToText(ScoreBound bound)
        {
            switch (bound)
            {
                case ScoreBound.Upper:
                    return "--";
                case ScoreBound.Lower:
                    return "++";
                default:
                    return string.Empty;
            }
        }

        public static string TimeToText(TimeSpan time)
        {
            // Floor of total minutes folds hours into minutes: 1h 5m 7s gives "65:07".
            var min = (int)Math.Floor(time.TotalMinutes);
            var sec = time.Seconds;
            return string.Format("{0:D2}:{1:D2}", min, sec);
        }

        public static string DepthToText(string depth, string selDepth)
        {
            if (string.IsNullOrEmpty(depth) && string.IsNullOrEmpty(selDepth))
                return string.Empty;

            // A missing half is shown as "??", so only depth "12" gives "12/??".
            string d1 = !string.IsNullOrEmpty(depth) ? depth : "??";
            string d2 = !string.IsNullOrEmpty(selDepth) ? selDepth : "??";
            return string.Format("{0}/{1}", d1, d2);
        }

        public static string NodesToText(long nodes)
        {
            // Example: 123456 nodes gives "12.35万" and 250000000 gives "2.50億".
            if (nodes < 10000L)
            {
                return nodes.ToString();
            }
            else if (nodes < 100000000L)
            {
                var man = (double)nodes / 10000.0;
                return string.Format("{0:F2}万", man);
            }
            else
            {
                var oku = (double)nodes / 10000.0 / 10000.0;
                return string.Format("{0:F2}億", oku);
            }
        }

        public static string NpsToText(long nps)
        {
            return NodesToText(nps);
        }

        public static string NodesToRank(long nodes, Score score)
        {
            // Under 10 nodes there was no real search, so the label comes from the score: none,
            // mate (or an absolute value over 20000), or book.
            if (nodes < 10)
            {
                if (score == null)
                    return "0段";
                if (score.ScoreType == ScoreType.Checkmate || Math.Abs(score.Value) > 20000)
                    return "詰み";
                return "定跡";
            }

            // The rank is log10 of the node count: 1000000 nodes gives "6.0段".
            var rank = Math.Log10(Convert.ToDouble(nodes));
            return string.Format("{0:F1}段", rank);
        }

        public static string HashPercentageToText(double percentage)
        {
            return string.Format("{0:F2}％", percentage);
        }

        public static string ReportToText(UsiThinkReport report, int skipPVSeq)
        {
            // An info string takes precedence over the PV; skipPVSeq drops that many leading moves
            // before joining with spaces.
            if (!string.IsNullOrEmpty(report.InfoString))
            {
                return report.InfoString;
            }
            else if (report.PVSeq != null)
            {
                var iter = report.PVSeq
                    .Skip(skipPVSeq)
                    .Select(e => e.ToString());
                return string.Join(" ", iter);
            }

            return string.Empty;
        }
    }
}
