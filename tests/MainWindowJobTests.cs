/*
 * Drives the main window as a user does: clicking tool strip and menu items found by their Tag,
 * pressing keys through the form's ProcessCmdKey, and using the tray menu. It works on the started
 * program held by GodwhaleClientFixture. Before each test the constructor leaves any mode and
 * plays five moves on the shared node tree, so every test starts at move 5 of the same game. Some
 * state changes arrive after a delay, so Click waits for its item to be enabled and other checks
 * use app.WaitFor. Tests that change settings, windows or connections put them back in finally
 * blocks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GodwhaleClient;
using GodwhaleClient.AppModes;
using GodwhaleClient.View;
using Ragnarok;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using WhaleLibrary;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's jobs, run as a user runs them: tool strip and menu items (bound by Tag)
    /// and keys, on a game of five moves played on the tree as a joined game plays them.
    /// </summary>
    [Collection("GodwhaleClient")]
    public class MainWindowJobTests
    {
        /// <summary>
        /// The started program, shared across the collection. Each call that touches the forms or
        /// LibGlobal goes through app.Ui.
        /// </summary>
        readonly GodwhaleClientFixture app;

        public MainWindowJobTests(GodwhaleClientFixture app)
        {
            this.app = app;
            app.Ui(() =>
            {
                AppMode.NextMode(null);
                var tree = LibGlobal.NodeTree;
                tree.ResetBoard(new Board());
                // Moves in USI notation, each converted against the current board before DoMove.
                // The game ends at move 5.
                foreach (var move in "7g7f 3c3d 2g2f 8c8d 2f2e".Split(' '))
                    tree.DoMove(tree.Board.SfenToMove(move));
            });
        }

        int MoveCount => app.Ui(() => LibGlobal.NodeTree.MoveCount);

        void Click(string tag)
        {
            var item = app.FindItem(tag);
            // PerformClick does nothing on a disabled item, so the click waits until the item is
            // enabled.
            app.WaitFor(() => item.Enabled, tag + " enabled");
            app.Ui(() => item.PerformClick());
        }

        /// <summary>A key pressed in the main window, as the window's message loop hands it on.</summary>
        bool Key(Form form, Keys keys) => app.Ui(() =>
        {
            // 0x100 is WM_KEYDOWN, and wParam carries only the key code. ProcessCmdKey is
            // protected, so it is called by reflection with the full key value, modifiers
            // included. Its result tells whether the window handled the key.
            var msg = Message.Create(form.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            return (bool)form.GetType().GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { msg, keys });
        });

        [Fact]
        public void NavigationItemsAndArrowKeysStepThroughTheGame()
        {
            Click("GotoFirstState");
            Assert.Equal(0, MoveCount);
            Click("MoveRedo");
            Click("MoveRedo");
            Assert.Equal(2, MoveCount);
            Click("MoveUndo");
            Assert.Equal(1, MoveCount);
            // Right and Left step one move each, like redo and undo: two presses of Right take
            // move 1 to 3, and one Left brings it back to 2.
            Key(app.Form, Keys.Right);
            Key(app.Form, Keys.Right);
            Assert.Equal(3, MoveCount);
            Key(app.Form, Keys.Left);
            Assert.Equal(2, MoveCount);
            Click("GotoLastState");
            Assert.Equal(5, MoveCount);
            // The tool strip label follows the move count.
            Assert.Equal("手数 5", app.Ui(() => app.Form.Controls.Find("iconMenuToolStrip", true).OfType<ToolStrip>().Single().Items["moveCountToolStripLabel"].Text));

            // A variation played from move 2; ReturnToMain goes back to where it leaves the main line.
            app.Ui(() =>
            {
                var tree = LibGlobal.NodeTree;
                // Two moves are played from move 2 with false passed to DoMove. The assertions
                // show the current node is off the main line afterwards, while the main line still
                // goes on with ▲２六歩.
                tree.SetNodeListIndex(2);
                tree.DoMove(tree.Board.SfenToMove("6g6f"), false);
                tree.DoMove(tree.Board.SfenToMove("8c8d"), false);
            });
            Assert.False(app.Ui(() => LibGlobal.NodeTree.CurrNode.IsMain));
            Click("ReturnToMain");
            Assert.True(app.Ui(() => LibGlobal.NodeTree.CurrNode.IsMain));
            Assert.Equal(2, MoveCount);
            Assert.Equal("▲２六歩", app.Ui(() => LibGlobal.NodeTree.CurrNode.NextNode.Move.ToString()));
        }

        [Fact]
        public void ContinueItemsPlayMovesUntilStopped()
        {
            var settings = Global.Settings;
            var saved = new[] { settings.AP_AutoPlayBeginningIntervalMS, settings.AP_AutoPlayMoveIntervalMS, settings.AP_AutoPlayEndingIntervalMS };
            // All intervals are zero except 300 ms between moves. This leaves time to click
            // MoveStop after move 2 is reached and before the next move.
            app.Ui(() => { settings.AP_AutoPlayBeginningIntervalMS = 0; settings.AP_AutoPlayMoveIntervalMS = 300; settings.AP_AutoPlayEndingIntervalMS = 0; });
            try
            {
                Click("MoveUndoContinue");
                // Undo runs down to move 0, and auto play then stops on its own.
                app.WaitFor(() => LibGlobal.NodeTree.MoveCount == 0 && !LibGlobal.AutoPlayManager.IsPlaying, "undone to the start");
                Click("MoveRedoContinue");
                app.WaitFor(() => LibGlobal.NodeTree.MoveCount == 2, "two moves redone");
                Click("MoveStop");
                Assert.False(app.Ui(() => LibGlobal.AutoPlayManager.IsPlaying));
                // 800 ms spans more than two move intervals, so a player still running would have
                // moved by now.
                Thread.Sleep(800);
                Assert.Equal(2, MoveCount);
            }
            finally
            {
                app.Ui(() => { settings.AP_AutoPlayBeginningIntervalMS = saved[0]; settings.AP_AutoPlayMoveIntervalMS = saved[1]; settings.AP_AutoPlayEndingIntervalMS = saved[2]; });
            }
        }

        [Fact]
        public void WindowsOpenFromTheirShortcutsAndMenu()
        {
            // Each shortcut returns true once handled. Together with the debug menu item, they
            // open the four windows checked below, each owned by the main window.
            Assert.True(Key(app.Form, Keys.Control | Keys.G));
            Assert.True(Key(app.Form, Keys.Control | Keys.K));
            Assert.True(Key(app.Form, Keys.Control | Keys.I));
            var debug = app.FindItem("OpenDebugWindow");
            app.Ui(() => debug.PerformClick());
            // Adds an engine line so the debug window has text; it appears as the engine name, '>
            // ' and the line.
            app.Ui(() => LibGlobal.DebugFormViewModel.AddLine("usiok", "godwhale0", true));
            try
            {
                Form[] forms = app.Ui(() => new Form[] { LibGlobal.ScoreGraph, LibGlobal.KifuForm, LibGlobal.InfoForm, LibGlobal.DebugForm });
                Assert.All(forms, f => Assert.True(app.Ui(() => f != null && f.Visible && f.Owner == app.Form)));
                // The kifu window lists the game; the debug window shows the engine's lines.
                app.WaitFor(() => ((ListView)LibGlobal.KifuForm.Controls.Find("kifuListView", true).Single()).Items.Count == LibGlobal.NodeTree.NodeListCount, "kifu rows");
                app.WaitFor(() => LibGlobal.DebugForm.Controls.Find("textBox", true).Single().Text.Contains("godwhale0> usiok"), "debug line");
                // A graph shrunk to nothing, as in a minimized window, keeps its font.
                Assert.Null(app.Ui(() =>
                {
                    // Setting an empty size on a new GraphControl must not throw.
                    using (var graph = new WhaleLibrary.View.Controls.GraphControl())
                        return Record.Exception(() => graph.Size = System.Drawing.Size.Empty);
                }));
            }
            finally
            {
                // Each window that is open is closed. The assertion after this checks that closing
                // cleared every LibGlobal reference.
                app.Ui(() => new Form[] { LibGlobal.ScoreGraph, LibGlobal.KifuForm, LibGlobal.InfoForm, LibGlobal.DebugForm }.Where(f => f != null).ToList().ForEach(f => f.Close()));
            }
            Assert.True(app.Ui(() => LibGlobal.ScoreGraph == null && LibGlobal.KifuForm == null && LibGlobal.InfoForm == null && LibGlobal.DebugForm == null));
        }

        [Fact]
        public void AnotherBoardStepsItsOwnCopyOfTheBoard()
        {
            // Ctrl+B opens the other board window as a copy of the main board.
            Assert.True(Key(app.Form, Keys.Control | Keys.B));
            var form = app.Ui(() => LibGlobal.AnotherBoardForm);
            try
            {
                Assert.True(app.Ui(() => form.Visible && form.Owner == app.Form));
                Assert.True(app.Ui(() => form.Board.BoardEquals(LibGlobal.NodeTree.Board)));
                // These helpers find, click and count on the other window's own tool strip, not
                // the main one.
                ToolStripItem item(string tag) => app.Ui(() => form.Controls.Find("iconMenuToolStrip", true).OfType<ToolStrip>().Single().Items.OfType<ToolStripItem>().First(i => (i.Tag as string) == tag));
                void click(string tag) { var i = item(tag); app.WaitFor(() => i.Enabled, tag + " enabled"); app.Ui(() => i.PerformClick()); }
                int count() => app.Ui(() => form.Board.MoveCount);

                click("GotoFirstState");
                Assert.Equal(0, count());
                click("MoveRedo");
                click("MoveRedo");
                Assert.Equal(2, count());
                click("MoveUndo");
                Assert.Equal(1, count());
                Key(form, Keys.Right);
                Assert.Equal(2, count());
                click("GotoLastState");
                Assert.Equal(5, count());
                // Stepping the copy leaves the main tree at move 5.
                Assert.Equal(5, MoveCount);

                var side = app.Ui(() => form.ViewSide);
                click("FlipViewSide");
                Assert.NotEqual(side, app.Ui(() => form.ViewSide));
                // Flipping the copy's view side leaves the main board's side as it was.
                Assert.Equal(side, app.Ui(() => LibGlobal.MainBoardModel.ViewSide));

                // The main board moves on; refresh copies it again.
                app.Ui(() => LibGlobal.NodeTree.SetNodeListIndex(3));
                // RefreshBoard copies the main board again, now at move 3.
                click("RefreshBoard");
                Assert.Equal(3, count());
                Assert.True(app.Ui(() => form.Board.BoardEquals(LibGlobal.NodeTree.Board)));
            }
            finally
            {
                app.Ui(() => form.Close());
            }
            Assert.Null(app.Ui(() => LibGlobal.AnotherBoardForm));
        }

        [Fact]
        public void ViewTogglesChangeTheBoardView()
        {
            var side = app.Ui(() => LibGlobal.MainBoardModel.ViewSide);
            Assert.True(Key(app.Form, Keys.Control | Keys.T));
            Assert.NotEqual(side, app.Ui(() => LibGlobal.MainBoardModel.ViewSide));
            // Pressed again to restore the side for the tests that follow.
            Key(app.Form, Keys.Control | Keys.T);

            // The evaluation item is found by control name among the drop-down items of every
            // top-level menu.
            var visible = app.Ui(() => app.Form.Controls.Find("mainMenuStrip", true).OfType<MenuStrip>().Single().Items.OfType<ToolStripMenuItem>()
                .SelectMany(i => i.DropDownItems.OfType<ToolStripItem>()).Single(i => i.Name == "visibleEvaluationToolStripMenuItem"));
            try
            {
                Assert.True(app.Ui(() => ((ToolStripMenuItem)visible).Checked && app.Form.EvaluationElement1.IsVisible));
                app.Ui(() => visible.PerformClick());
                app.WaitFor(() => !LibGlobal.MainBoardModel.IsUseEvaluation && !app.Form.EvaluationElement1.IsVisible, "evaluation image hidden");
                app.Ui(() => visible.PerformClick());
                app.WaitFor(() => app.Form.EvaluationElement1.IsVisible, "evaluation image shown");
            }
            finally
            {
                // Restored even if one of the waits fails.
                app.Ui(() => LibGlobal.MainBoardModel.IsUseEvaluation = true);
            }
        }

        [Fact]
        public void AutoPlayAndMoveArrowToggleWhileJoined()
        {
            var autoPlay = app.FindItem("ToggleAutoPlay");
            var arrow = app.FindItem("ToggleMoveArrow");
            // While not joined to a server, both toggles are disabled.
            app.WaitFor(() => !autoPlay.Enabled && !arrow.Enabled, "toggles disabled when not joined");
            var arrowOn = app.Ui(() => LibGlobal.MainBoardModel.IsUseArrowVisible);
            var connect = Global.ConnectViewModel;
            // Port 0 lets the system pick a free loopback port, which is read back from
            // LocalEndpoint.
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // Joined with a server that takes the connection and says nothing.
                app.Ui(() =>
                {
                    connect.ServerAddress = "127.0.0.1";
                    connect.ServerPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port.ToString();
                    AppGodwhaleMode.GotoGodwhaleMode(connect);
                });
                app.WaitFor(() => autoPlay.Enabled && arrow.Enabled, "toggles enabled when joined");
                app.Ui(() => autoPlay.PerformClick());
                // The button's Checked state follows IsHandleAutoPlay.
                Assert.True(app.Ui(() => LibGlobal.AutoPlayManager.IsHandleAutoPlay && ((ToolStripButton)autoPlay).Checked));
                app.Ui(() => arrow.PerformClick());
                Assert.Equal(!arrowOn, app.Ui(() => LibGlobal.MainBoardModel.IsArrowVisible));
                app.Ui(() => autoPlay.PerformClick());
                Assert.False(app.Ui(() => LibGlobal.AutoPlayManager.IsHandleAutoPlay));
            }
            finally
            {
                app.Ui(() =>
                {
                    // Leaving the joined mode and restoring the arrow setting and the server
                    // settings from Global leaves later tests unjoined.
                    AppMode.NextMode(null);
                    LibGlobal.MainBoardModel.IsUseArrowVisible = arrowOn;
                    connect.ServerAddress = Global.ServerAddress;
                    connect.ServerPort = Global.ServerPort.ToString();
                });
                listener.Stop();
            }
        }

        [Fact]
        public void TrayMenuHidesAndShowsTheWindow()
        {
            var items = app.Ui(() => TaskTrayUtil.NotifyIcon.ContextMenuStrip.Items.OfType<ToolStripItem>().ToList());
            var hide = items.Single(i => (i.Tag as string) == "HideProgram");
            var show = items.Single(i => (i.Tag as string) == "ShowProgram");
            try
            {
                // Hiding a minimized window and then showing it must bring the window back in
                // Normal state.
                app.Ui(() => { app.Form.WindowState = FormWindowState.Minimized; hide.PerformClick(); });
                Assert.False(app.Ui(() => app.Form.Visible));
                app.Ui(() => show.PerformClick());
                Assert.True(app.Ui(() => app.Form.Visible && app.Form.WindowState == FormWindowState.Normal));
            }
            finally
            {
                // Shown and set to Normal again in case an assertion fails.
                app.Ui(() => { app.Form.Show(); app.Form.WindowState = FormWindowState.Normal; });
            }
        }

        [Fact]
        public void CtrlNumPadShowsACastleEffect()
        {
            // Only the text the log gained during this test is searched, starting from its earlier
            // length, or 0 if the file did not exist.
            var log = Path.Combine(Log.LogDir, "log.txt");
            var before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            // Ctrl with NumPad3 and then NumPad1 each write a castle effect test line naming a
            // castle, and both lines are expected in the new log text.
            Key(app.Form, Keys.Control | Keys.NumPad3);
            Key(app.Form, Keys.Control | Keys.NumPad1);
            var added = File.ReadAllText(log).Substring(before);
            Assert.Contains("castle effect test: 矢倉", added);
            Assert.Contains("castle effect test: 居飛車穴熊", added);
        }
    }
}
