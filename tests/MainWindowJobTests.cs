using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GodwhaleClient.AppModes;
using WhaleLibrary;
using WhaleLibrary.Command;
using Xunit;
using Xunit.Abstractions;

namespace Tests
{
    [Collection("GodwhaleClient")]
    public class MainWindowJobTests
    {
        readonly GodwhaleClientFixture app;
        readonly ITestOutputHelper output;

        public MainWindowJobTests(GodwhaleClientFixture app, ITestOutputHelper output)
        {
            this.app = app;
            this.output = output;
        }

        const string Kif = "   1 ７六歩(77)\n   2 ３四歩(33)\n   3 ２六歩(27)\n   4 ８四歩(83)\n   5 ２五歩(26)\n";

        string State(params string[] tags) => app.Ui(() => $"count={LibGlobal.NodeTree.MoveCount} label={app.Form.Controls.Find("iconMenuToolStrip", true).OfType<ToolStrip>().Single().Items["moveCountToolStripLabel"].Text} view={LibGlobal.NodeTree.ViewBoard.MoveCount} canUndo={LibGlobal.NodeTree.CanUndo} canRedo={LibGlobal.NodeTree.CanRedo} playing={LibGlobal.AutoPlayManager.IsPlaying} " + string.Join(" ", tags.Select(t => t + ":" + app.FindItem(t).Enabled)));

        [Fact]
        public void Explore()
        {
            var tags = new[] { "ReturnToMain", "GotoFirstState", "MoveUndoContinue", "MoveUndo", "MoveStop", "MoveRedo", "MoveRedoContinue", "GotoLastState" };
            app.Ui(() => { AppMode.NextMode(null); LibCommands.LoadKifu(new StringReader(Kif)); });
            File.AppendAllText("/tmp/mainjobs/explore.txt", "loaded " + State(tags) + "\n");
            var sw = System.Diagnostics.Stopwatch.StartNew();
            Action<string> log = m => File.AppendAllText("/tmp/mainjobs/explore.txt", sw.ElapsedMilliseconds + " " + m + " " + State(tags) + "\n");
            app.Ui(() => app.FindItem("MoveUndoContinue").PerformClick()); log("undocont");
            for (int i = 0; i < 32; i++) { Thread.Sleep(250); log("w"); }
            app.Ui(() => app.FindItem("MoveRedoContinue").PerformClick()); log("redocont");
            for (int i = 0; i < 14; i++) { Thread.Sleep(250); log("w"); }
            app.Ui(() => app.FindItem("MoveStop").PerformClick()); log("stop");
            for (int i = 0; i < 8; i++) { Thread.Sleep(250); log("w"); }
        }
    }
}
