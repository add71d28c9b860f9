/*
 * Checks that a think report from a computer engine set as the black engine shows up, formatted,
 * in the black side's panel of the info window. The LibGlobal models are filled first, since the
 * form and its view model read the board, node tree and game model from there. The engine is
 * attached after the form exists. The report is parsed from a USI info line and then handed on
 * through the engine's event.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using WhaleLibrary;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.View;
using WhaleLibrary.ViewModel;
using Xunit;

namespace Tests
{
    public class InfoFormTests
    {
        /// <summary>
        /// A minimal engine whose AddReport raises ThinkReportChanged, which is how the test pushes
        /// a report to whatever subscribed through the game model.
        /// </summary>
        private sealed class TestEngine : IUsiEngine
        {
            public string Name { get { return "TestEngine"; } }
            public UsiEngineType EngineType { get { return UsiEngineType.Computer; } }
            public event EventHandler<UsiThinkReportEventArgs> ThinkReportChanged;
            public void AddReport(UsiThinkReport report) { ThinkReportChanged?.Invoke(this, new UsiThinkReportEventArgs(report)); }
        }

        [Fact]
        public void ShowsReportAddedByEngine()
        {
            var settings = new SettingsBase();
            LibGlobal.BoardModel = new BoardModel();
            LibGlobal.NodeTree = new MoveNodeTree(LibGlobal.BoardModel);
            LibGlobal.MainBoardModel = new MainBoardViewModel(settings, LibGlobal.NodeTree);
            LibGlobal.GameModel = new GameModel();

            using (var form = new InfoForm(new InfoFormViewModel(settings)))
            {
                var engine = new TestEngine();
                LibGlobal.GameModel.BlackEngine = engine;

                var scanner = new Scanner("depth 10 seldepth 14 time 1500 nodes 123456 nps 82304 score cp 120 pv 7g7f");
                // The scanner splits on single spaces, the token separator of a USI info line.
                scanner.SetDelimiters(" ");
                var report = new UsiThinkReport(engine);
                // Parse must succeed, or the labels below would be checked against an empty
                // report.
                Assert.True(report.Parse(new Board(), scanner, engine));
                engine.AddReport(report);

                var control = form.Controls.Find("blackThinkControl", true).Single();
                Func<string, string> text = name => control.Controls.Find(name, true).Single().Text;
                Assert.Equal("▲TestEngine", text("nameLabel"));
                Assert.Equal("互角（120）", text("scoreLabel"));
                Assert.Equal("深さ 10/14", text("depthLabel"));
                // Nodes are shown in units of 万 (ten thousand): 123456 gives 12.3456, shown as
                // 12.35, and NPS 82304 gives 8.23 the same way.
                Assert.Equal("ノード 12.35万", text("nodesLabel"));
                Assert.Equal("NPS 8.23万", text("npsLabel"));
                Assert.Equal("▲７六歩", text("pvLabel"));
            }
        }
    }
}
