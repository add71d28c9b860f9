/*
 * Tests the USI layer. Engine info lines are parsed into think reports, scored for the side to
 * move on the given board. Option lines are parsed into options whose defaults produce setoption
 * commands. The last test starts a bundled engine executable through a holder, drives it from
 * UsiOk to ReadyOk with a callback, checks its options, and disconnects it.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using Ragnarok.Utility;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;
using Xunit;

namespace Tests
{
    public class UsiTests
    {
        /// <summary>
        /// Splits the info text on spaces and requires Parse to succeed. The third argument is
        /// passed as null.
        /// </summary>
        private static UsiThinkReport Parse(Board board, string info)
        {
            var scanner = new Scanner(info);
            scanner.SetDelimiters(" ");
            var report = new UsiThinkReport();
            Assert.True(report.Parse(board, scanner, null));
            return report;
        }

        [Fact]
        public void ParseInfoLineWithPV()
        {
            var board = new Board();
            // Expected results: hashfull 250 gives 25.0 percent, time 1500 becomes milliseconds,
            // and lowerbound sets a lower score bound. With no count or rank, both stay at -1.
            var report = Parse(board, "depth 10 seldepth 14 time 1500 nodes 123456 nps 82304 hashfull 250 score cp 120 lowerbound multipv 2 pv 7g7f 3c3d 2g2f");

            Assert.Equal("10", report.Depth);
            Assert.Equal("14", report.SelDepth);
            Assert.Equal(TimeSpan.FromMilliseconds(1500), report.Time);
            Assert.Equal(123456, report.Nodes);
            Assert.Equal(82304, report.Nps);
            Assert.Equal(25.0, report.HashPercentage);
            Assert.Equal(2, report.MultiPV);
            Assert.Equal(ScoreType.PointScore, report.Score.ScoreType);
            Assert.Equal(120, report.Score.Value);
            // The score's turn is the side to move on the board passed in, which is Black at the
            // start.
            Assert.Equal(BWType.Black, report.Score.Turn);
            Assert.Equal(ScoreBound.Lower, report.Score.ScoreBound);
            Assert.Equal(-1, report.GodwhaleCount);
            Assert.Equal(-1, report.GodwhaleRank);

            // The pv is made of moves of the given board, played in turn.
            Assert.Equal(3, report.PVSeq.Count);
            Assert.Equal(board.SfenToMove("7g7f"), report.PVMove);
            Assert.Equal(BWType.White, report.PVSeq[1].BWType);
            // Text joins the PV moves in Japanese notation, separated by spaces.
            Assert.Equal("▲７六歩 △３四歩 ▲２六歩", report.Text);
            Assert.Equal("互角（120）", ThinkTextUtil.ScoreToText(report.Score.Absolute));
            // Reading the PV leaves the passed board with no moves played.
            Assert.Equal(0, board.MoveCount);
        }

        [Fact]
        public void ParseMateScoreWithCountAndRank()
        {
            var board = new Board();
            board.DoMove(board.SfenToMove("7g7f"));
            // After 7g7f White is to move. Mate -5 means the side to move is mated in 5, so Mate
            // is 5, IsMateWin is false, and the absolute text names Black as winner. Everything
            // after string becomes InfoString, and with no pv, PVSeq stays null.
            var report = Parse(board, "score mate -5 nodes 10 count 12 rank 3 string mated soon");

            Assert.Equal(ScoreType.Checkmate, report.Score.ScoreType);
            Assert.Equal(BWType.White, report.Score.Turn);
            Assert.Equal(5, report.Score.Mate);
            Assert.False(report.Score.IsMateWin);
            Assert.Equal("先手勝ち（5手メイト）", ThinkTextUtil.ScoreToText(report.Score.Absolute));
            Assert.Equal(12, report.GodwhaleCount);
            Assert.Equal(3, report.GodwhaleRank);
            Assert.Equal("mated soon", report.InfoString);
            Assert.Null(report.PVSeq);

            // A bare "mate +" counts as a win of unknown length, so Mate is 0.
            var unknown = Parse(board, "score mate + pv 3c3d");
            Assert.True(unknown.Score.IsMateWin);
            Assert.Equal(0, unknown.Score.Mate);
            Assert.Single(unknown.PVSeq);
        }

        [Fact]
        public void ParseOption()
        {
            // The setoption command uses the default of 4. A default of 65 is above max 64, so
            // SetDefault throws.
            var spin = UsiOption.Parse("option name Threads type spin default 4 min 1 max 64");
            Assert.Equal(UsiOptionType.SpinBox, spin.OptionType);
            Assert.Equal(64, spin.MaxValue);
            Assert.Equal("setoption name Threads value 4", spin.MakeSetOptionCommand());
            Assert.Throws<UsiException>(() => spin.SetDefault("65"));

            // The var values keep their order, and setting the default to a listed value changes
            // the command.
            var combo = UsiOption.Parse("option name Style type combo default Normal var Solid var Normal var Risky");
            Assert.Equal(new[] { "Solid", "Normal", "Risky" }, combo.ComboList);
            combo.SetDefault("Risky");
            Assert.Equal("setoption name Style value Risky", combo.MakeSetOptionCommand());
        }

        [Fact]
        public void ComputerEngineThroughHolderReachesReadyOk()
        {
            // The engine executable must sit next to the test binaries. The path is shown if it is
            // missing.
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WhaleEngine.exe");
            Assert.True(File.Exists(exe), exe);

            var holder = new UsiEngineHolder();
            holder.StartCreate(UsiEngineData.CreateEngine(new UsiConnectData(exe)), "test");
            // The engine from GetEngine(true) is expected to have reached UsiOk already.
            var engine = holder.GetEngine(true) as UsiComputerEngine;
            try
            {
                Assert.NotNull(engine);
                Assert.Equal(UsiEngineState.UsiOk, engine.State);
                Assert.Equal("WhaleEngine", engine.Name);

                var done = new ManualResetEventSlim();
                Exception error = null;
                // GoState reports through the callback, which records any exception and signals
                // the event; the test then waits up to 20 seconds.
                engine.GoState(UsiEngineState.ReadyOk, (_, e) => { error = e.Exception; done.Set(); });
                Assert.True(done.Wait(TimeSpan.FromSeconds(20)));
                Assert.Null(error);
                Assert.Equal(UsiEngineState.ReadyOk, engine.State);

                // The option list holds the engine's own ThreadNum option and the standard ponder
                // option.
                var option = engine.OptionList.Single(e => e.Name == "ThreadNum");
                Assert.Equal(UsiOptionType.SpinBox, option.OptionType);
                Assert.Equal(64, option.MaxValue);
                Assert.Contains(engine.OptionList, e => e.Name == UsiOption.USI_Ponder.Name);
            }
            finally
            {
                // Disconnecting in finally stops the engine even when an assertion fails, and the
                // state then returns to Null.
                holder.Disconnect();
            }
            Assert.Equal(UsiEngineState.Null, engine.State);
        }
    }
}
