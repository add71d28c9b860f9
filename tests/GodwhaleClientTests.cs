using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GodwhaleClient;
using GodwhaleClient.AppModes;
using GodwhaleClient.Command;
using GodwhaleClient.Engine;
using GodwhaleClient.View;
using GodwhaleClient.View.Dialog;
using Ragnarok.Forms.Input;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using WhaleLibrary;
using WhaleLibrary.Command;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs the program as Program.Main does: Program.Initialize and the message loop on an STA
    /// thread of its own; the tests act on that thread through Ui.
    /// </summary>
    public sealed class GodwhaleClientFixture : IDisposable
    {
        readonly Thread thread;

        /// <summary>
        /// The constructor waits up to 60 seconds until the form's Shown event, or a startup
        /// exception, sets the event. A stored exception is then reported by Assert.Null, so a
        /// broken startup fails with its cause rather than with a timeout.
        /// </summary>
        public GodwhaleClientFixture()
        {
            var ready = new ManualResetEventSlim();
            Exception error = null;
            thread = new Thread(() =>
            {
                try
                {
                    Form = Program.Initialize();
                    // Cloned before the message loop starts, so later tests that change the board
                    // cannot alter the start position checked later.
                    StartBoard = Form.ShogiElement.Board.Clone();
                    Form.Shown += (_, __) => ready.Set();
                    Application.Run(Form);
                    // Reached only after Application.Run returns, that is, after Dispose has
                    // closed the form.
                    Program.Terminate();
                }
                catch (Exception e)
                {
                    error = e;
                    ready.Set();
                }
            }) { IsBackground = true };
            // WinForms needs a single-threaded apartment, and the state must be set before Start.
            // The thread is a background thread, so a loop that never ends does not keep the test
            // process alive.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(ready.Wait(TimeSpan.FromSeconds(60)), "the main window did not open");
            Assert.Null(error);
        }

        public MainForm Form { get; private set; }

        /// <summary>The board the main window showed when it opened.</summary>
        public Board StartBoard { get; private set; }

        /// <summary>
        /// Invoke runs the delegate on the UI thread and waits for its result, so tests read and
        /// change form state on the thread that owns it.
        /// </summary>
        public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);

        public void Ui(Action action) => Form.Invoke(action);

        /// <summary>Waits until the condition (checked on the UI thread) holds.</summary>
        public void WaitFor(Func<bool> condition, string what, int timeoutMs = 20000)
        {
            var sw = Stopwatch.StartNew();
            // The condition is polled every 50 ms. On timeout, the message carries the status bar
            // and evaluation text, showing where the client stopped.
            while (!Ui(condition))
            {
                Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out waiting for: " + what + " (status: " + Ui(() => Form.StatusBar.Text) + ", evaluation: " + Ui(() => Form.EvaluationElement1.Text) + ")");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Searches both tool strips, nested drop-downs included, for the item whose Tag equals the
        /// given string; First throws if none matches, which fails the test.
        /// </summary>
        public ToolStripItem FindItem(string tag) =>
            Ui(() => Form.Controls.Find("mainMenuStrip", true).Concat(Form.Controls.Find("iconMenuToolStrip", true))
                .OfType<ToolStrip>().SelectMany(_ => Items(_.Items)).First(_ => (_.Tag as string) == tag));

        /// <summary>
        /// Yields each item before its drop-down children, depth first.
        /// </summary>
        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items) =>
            items.OfType<ToolStripItem>().SelectMany(_ => new[] { _ }.Concat(_ is ToolStripDropDownItem d ? Items(d.DropDownItems) : Enumerable.Empty<ToolStripItem>()));

        public void Dispose()
        {
            // Global.AppQuited is set in the same UI call just before Close; the join then waits
            // at most 20 seconds.
            Ui(() => { Global.AppQuited = true; Form.Close(); });
            thread.Join(TimeSpan.FromSeconds(20));
        }
    }

    /// <summary>
    /// Every test in this collection shares one fixture, so the application starts once per run.
    /// DisableParallelization keeps this collection from running alongside any other.
    /// </summary>
    [CollectionDefinition("GodwhaleClient", DisableParallelization = true)]
    public sealed class GodwhaleClientCollection : ICollectionFixture<GodwhaleClientFixture>
    {
    }

    [Collection("GodwhaleClient")]
    public class GodwhaleClientTests
    {
        readonly GodwhaleClientFixture app;

        public GodwhaleClientTests(GodwhaleClientFixture app)
        {
            this.app = app;
        }

        static string OutDir => AppDomain.CurrentDomain.BaseDirectory;

        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void MainWindowShowsStartPositionAndStatusBar()
        {
            app.Ui(() => AppMode.NextMode(null));
            Assert.True(app.Ui(() => app.Form.Visible && LibGlobal.MainWindow == app.Form));
            // Uses the board captured at startup, not the current one, and compares it with a new
            // Board's start position.
            Assert.True(app.StartBoard.BoardEquals(new Board()));
            Assert.Contains("GodwhaleClient", app.Ui(() => app.Form.Text));

            app.Ui(() => { Global.MainViewModel.TotalClientCount = 7; Global.MainViewModel.GodwhaleRank = 2; Global.ConnectViewModel.LoginName = "status_test"; });
            // The status bar is polled rather than read once, so its update may come some time
            // after the view-model assignments.
            app.WaitFor(() => app.Form.StatusBar.ClientCount == 7 && app.Form.StatusBar.GodwhaleRank == 2, "status bar values");
            var text = app.Ui(() => app.Form.StatusBar.Text);
            Assert.Contains("status_test", text);
            // The status text carries the login name and the client count 7 in its participant
            // wording.
            Assert.Contains("参加者 7人", text);
        }

        [Fact]
        public void ToolStripItemsRunTheirCommandsAndFollowTheMode()
        {
            app.Ui(() => AppMode.NextMode(null));
            var flip = app.FindItem("FlipViewSide");
            var side = app.Ui(() => LibGlobal.MainBoardModel.ViewSide);
            app.Ui(() => flip.PerformClick());
            Assert.NotEqual(side, app.Ui(() => LibGlobal.MainBoardModel.ViewSide));
            // The second click flips the view back, so later tests see the side they started with.
            app.Ui(() => flip.PerformClick());

            var connect = app.FindItem("Connect");
            var interrupt = app.FindItem("Interrupt");
            // These enabled states are polled, since they follow the mode rather than being set by
            // the test.
            app.WaitFor(() => connect.Enabled && !interrupt.Enabled, "Connect enabled when not joined");
        }

        [Fact]
        public void SettingDialogChangesFrameRateAndTab()
        {
            // The dialog is created, shown and disposed inside one UI call, because its controls
            // belong to the UI thread.
            app.Ui(() =>
            {
                using (var dialog = new SettingDialog(Global.SettingDialogViewModel))
                {
                    dialog.Show(app.Form);
                    var combo = (ComboBox)dialog.Controls.Find("renderingQualityComboBox", true).Single();
                    combo.SelectedValue = RenderingQuality.Low;
                    // Low quality gives 15 frames per second and High gives 60. After the reset to
                    // Normal, this test's last assertion expects 30.
                    Assert.Equal(15, LibGlobal.FrameTimer.TargetFPS);
                    combo.SelectedValue = RenderingQuality.High;
                    Assert.Equal(60, LibGlobal.FrameTimer.TargetFPS);
                    // Each tab shows its controls whole at the platform's font.
                    IEnumerable<Control> Descendants(Control c) => c.Controls.Cast<Control>().SelectMany(e => new[] { e }.Concat(Descendants(e)));
                    var tabs = (TabControl)dialog.Controls.Find("tabControl", true).Single();
                    foreach (TabPage page in tabs.TabPages)
                    {
                        tabs.SelectedTab = page;
                        // Each control's bounds go from its parent's coordinates to screen
                        // coordinates and back into the page's, so nested controls are measured
                        // against the page itself. A failure names the page and the control.
                        Assert.All(Descendants(page), c => Assert.True(page.ClientRectangle.Contains(page.RectangleToClient(c.Parent.RectangleToScreen(c.Bounds))), page.Text + ": " + c.Name));
                    }
                    tabs.SelectedIndex = 2;
                    // The chosen tab is saved to Settings at once. Both it and the quality are set
                    // back to tab 0 and Normal afterwards, so later tests start from those values.
                    Assert.Equal(2, Global.Settings.SD_SelectedTabIndex);
                    dialog.Close();
                }
                Global.Settings.SD_SelectedTabIndex = 0;
                Global.Settings.SD_RenderingQuality = RenderingQuality.Normal;

                // Starting at login is registered in the user's Run key (Mono keeps its own registry).
                // Cleared first: the setting may have been saved as set by an earlier run.
                const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
                Global.SettingDialogViewModel.IsAutoStartup = false;
                Global.SettingDialogViewModel.IsAutoStartup = true;
                // The value under the program's name holds a command containing
                // GodwhaleClient.exe, and turning the setting off removes that value.
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(run))
                    Assert.Contains("GodwhaleClient.exe", (string)key.GetValue("GodwhaleClient"));
                Global.SettingDialogViewModel.IsAutoStartup = false;
                using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(run))
                    Assert.Null(key.GetValue("GodwhaleClient"));
            });
            Assert.Equal(30, app.Ui(() => LibGlobal.FrameTimer.TargetFPS));
        }

        [Fact]
        public void ClosingInResidentModeHides()
        {
            app.Ui(() =>
            {
                Global.SettingDialogViewModel.IsResident = true;
                // With IsResident on, closing hides the form instead of disposing it, as the next
                // assertion checks.
                app.Form.Close();
            });
            try
            {
                Assert.False(app.Ui(() => app.Form.Visible || app.Form.IsDisposed));
                // ShowProgram brings the hidden window back.
                app.Ui(() => CommandUtil.ExecuteCommand(Commands.ShowProgram));
                Assert.True(app.Ui(() => app.Form.Visible));
            }
            finally
            {
                // The setting is switched off and the window shown again whatever happened, so
                // later tests find a visible window.
                app.Ui(() => { Global.SettingDialogViewModel.IsResident = false; app.Form.Show(); });
            }
        }

        /// <summary>Starts the server stand-in with a script and waits until it listens.</summary>
        static Process StartServer(int port, List<string> received, params string[] script)
        {
            // Each call overwrites the same script file before the server reads it.
            var file = Path.Combine(OutDir, "godwhale-test-script.txt");
            File.WriteAllLines(file, script);
            var listening = new ManualResetEventSlim();
            var server = Process.Start(new ProcessStartInfo(Path.Combine(OutDir, "WhaleServer.exe"), $"{port} \"{file}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // Every line the server prints, starting with its listening line, is added to received
            // under its lock. listening is set on any output event, including the end-of-stream
            // one, so the wait also ends if the server exits early.
            server.OutputDataReceived += (_, e) => { if (e.Data != null) lock (received) received.Add(e.Data); listening.Set(); };
            server.BeginOutputReadLine();
            Assert.True(listening.Wait(TimeSpan.FromSeconds(60)), "the server stand-in did not start");
            return server;
        }

        [Fact]
        public void JoinedModeFollowsTheServerScript()
        {
            var port = FreePort();
            var received = new List<string>();
            // The script waits for the engine's login and starts a game. It sends an initial
            // search and its result, two moves, then a second search with info and xinfo lines.
            // Finally it stops, pauses half a second and ends the game.
            var server = StartServer(port, received,
                "# the engine logs in first",
                "expect login",
                "xgameinfo black_player white_player b 600000 0 10000",
                "usinewgame",
                "xposition 1 sfen lnsgkgsnl/1r5b1/ppppppppp/9/9/9/PPPPPPPPP/1B5R1/LNSGKGSNL b - 1 moves 7g7f",
                "xgo initial",
                "bestmove 7g7f",
                "xmove 7g7f 3000 599",
                "xmove 3c3d 2000 598",
                "xgo normal",
                "info depth 10 nodes 100000 nps 50000 score cp 80 pv 2g2f",
                "xinfo depth 12 nodes 500000 nps 250000 count 12 rank 3 score cp 150 pv 2g2f 8c8d",
                "stop",
                "wait 500",
                "gameover win");
            // Declared outside the try so the finally can also kill the restarted server.
            Process server2 = null;
            // Each line from the server with the status it leaves.
            var statuses = new List<string>();
            try
            {
                // Windows are closed and the auto-show settings are fixed, so the later check can
                // tell which windows a new game opens: only the kifu window should appear.
                app.Ui(() =>
                {
                    AppMode.NextMode(null);
                    LibGlobal.NodeTree.ResetBoard(new Board());
                    LibGlobal.InfoForm?.Close();
                    LibGlobal.KifuForm?.Close();
                    LibGlobal.ScoreGraph?.Close();
                    Global.SettingDialogViewModel.IsAutoShowGameInfo = false;
                    Global.SettingDialogViewModel.IsAutoShowKifuInfo = true;
                    Global.SettingDialogViewModel.IsAutoShowScoreGraph = false;
                    Global.ConnectViewModel.ServerAddress = "127.0.0.1";
                    Global.ConnectViewModel.ServerPort = port.ToString();
                    Global.ConnectViewModel.LoginName = "tester";
                    Global.ConnectViewModel.ThreadNum = 1;
                    // Joining starts the engine at once and leaves the status at EngineBooting
                    // before any server line arrives. The handler added next records each command
                    // of the first engine, together with the status after it.
                    AppGodwhaleMode.GotoGodwhaleMode(Global.ConnectViewModel);
                    ((AppGodwhaleMode)AppMode.Current).EngineList[0].CommandReceived += (_, e) => { lock (statuses) statuses.Add(e.Command + " -> " + Global.AppStatus); };
                    Assert.Equal(AppStatus.EngineBooting, Global.AppStatus);
                });
                Assert.Equal(AppModeType.Godwhale, app.Ui(() => AppMode.CurrentType));
                var connect = app.FindItem("Connect");
                var undo = app.FindItem("MoveUndo");
                app.WaitFor(() => !connect.Enabled && !undo.Enabled, "Connect and MoveUndo disabled when joined");

                // The gameover line puts a special move in the tree, which marks the end of the
                // script.
                app.WaitFor(() => LibGlobal.NodeTree.NodeList.Any(_ => _.Move != null && _.Move.IsSpecialMove), "gameover", 30000);
                app.WaitFor(() => { lock (received) return received.Contains("login tester 1"); }, "login");

                var expected = new Board();
                expected.DoMove(expected.SfenToMove("7g7f"));
                expected.DoMove(expected.SfenToMove("3c3d"));
                Assert.True(app.Ui(() => LibGlobal.NodeTree.NodeList.Select(_ => _.Board).Any(b => b.BoardEquals(expected))));
                var moves = app.Ui(() => LibGlobal.NodeTree.NodeList.Where(_ => _.Move != null && !_.Move.IsSpecialMove).Select(_ => _.Move.ToSfen()).ToList());
                // After all the scripted lines, the tree holds exactly these two ordinary moves,
                // in order, however many lines name 7g7f.
                Assert.Equal(new[] { "7g7f", "3c3d" }, moves);
                var kif = app.Ui(() => { var w = new StringWriter(); LibCommands.SaveKifu(w, KifuFormat.Kif); return w.ToString(); });
                Assert.Contains("７六歩", kif);
                // In KIF notation, 7g7f is written ７六歩 and 3c3d is ３四歩: a full-width file digit, a
                // kanji rank, then the piece.
                Assert.Contains("３四歩", kif);

                // A new game opens the windows that the settings ask for.
                Assert.True(app.Ui(() => LibGlobal.KifuForm != null && LibGlobal.InfoForm == null && LibGlobal.ScoreGraph == null));

                // Filtered to search-related commands, so info, position and move lines do not
                // affect the order being checked. Each entry pairs a command with the status it
                // leaves.
                lock (statuses)
                    Assert.Equal(new[] { "xgo initial -> InitialSearching", "bestmove 7g7f -> InitialIdle", "xgo normal -> Searching", "stop -> Idle" },
                                 statuses.Where(_ => _.StartsWith("xgo") || _.StartsWith("bestmove") || _.StartsWith("stop")));

                // ClientCount, GodwhaleRank and TotalNps come from the xinfo line's count 12, rank
                // 3 and nps 250000. Nps comes from the engine's own info line, 50000.
                app.WaitFor(() => app.Form.StatusBar.ClientCount == 12 && app.Form.StatusBar.GodwhaleRank == 3 &&
                                  app.Form.StatusBar.TotalNps == 250000 && app.Form.StatusBar.Nps == 50000 &&
                                  app.Form.StatusBar.LoginName == "tester", "status bar follows info/xinfo");
                // The evaluation shows the xinfo score of 150, not the info line's 80.
                app.WaitFor(() => app.Form.EvaluationElement1.CurrentValue == 150, "evaluation follows xinfo");

                // The server goes away and the engine with it: ten seconds later the mode starts it again and it logs in anew.
                server.Kill();
                server.WaitForExit();
                var received2 = new List<string>();
                server2 = StartServer(port, received2, "expect login", "xgo initial");
                // The 40-second limit covers the ten-second wait before the restart, plus the
                // engine's start and login.
                app.WaitFor(() => { lock (received2) return received2.Contains("login tester 1"); }, "login after the restart", 40000);
                app.WaitFor(() => Global.AppStatus == AppStatus.InitialSearching, "status after the restart");
                // The connect command for the restarted engine is recorded with the status
                // ServerConnecting.
                lock (statuses) Assert.Contains($"connect 127.0.0.1 {port} tester 1 -> ServerConnecting", statuses);

                // Interrupt leaves joined mode at once, after which Connect becomes enabled again.
                app.Ui(() => CommandUtil.ExecuteCommand(Commands.Interrupt));
                Assert.Equal(AppModeType.None, app.Ui(() => AppMode.CurrentType));
                app.WaitFor(() => connect.Enabled, "Connect enabled after leaving");
            }
            finally
            {
                // Runs even after a failed assertion. It resets the mode, closes the kifu window
                // and sets the two auto-show settings back, then kills any server still running.
                app.Ui(() =>
                {
                    AppMode.NextMode(null);
                    LibGlobal.KifuForm?.Close();
                    Global.SettingDialogViewModel.IsAutoShowGameInfo = true;
                    Global.SettingDialogViewModel.IsAutoShowKifuInfo = false;
                });
                foreach (var s in new[] { server, server2 })
                    if (s != null && !s.HasExited) s.Kill();
            }
        }

        [Fact]
        public void EngineAbortCarriesTheReason()
        {
            var lines = new List<string>();
            // Reasons from the Aborted handler are queued here; take removes one per start and
            // waits at most 30 seconds for it.
            var aborted = new BlockingCollection<AbortReason>();
            Func<AbortReason> take = () =>
            {
                Assert.True(aborted.TryTake(out var r, TimeSpan.FromSeconds(30)), "no Aborted event");
                return r;
            };
            using (var engine = new ClientEngine(0))
            {
                engine.CommandReceived += (_, e) => { lock (lines) lines.Add(e.Command); };
                engine.Aborted += (_, e) => aborted.Add(e.Reason);

                // Nobody listens on the port: the engine process ends after the handshake.
                var port = FreePort().ToString();
                engine.Start(Global.EngineFileName, "127.0.0.1", port, "tester", 1, false);
                Assert.Equal(AbortReason.Error, take());
                lock (lines)
                {
                    Assert.Contains("usiok", lines);
                    // The recorded lines include both the engine's usiok and the connect command
                    // the client sent to it.
                    Assert.Contains($"connect 127.0.0.1 {port} tester 1", lines);
                }

                // The same instance starts again; a missing program fails at once.
                engine.Start(Path.Combine(OutDir, "no-such-engine.exe"), "127.0.0.1", port, "tester", 1, false);
                // A program path that does not exist also gives Error, through the same Aborted
                // event on the reused instance.
                Assert.Equal(AbortReason.Error, take());
            }
        }
    }
}
