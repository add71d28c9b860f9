/*
 * Connects this client to a distributed shogi search server through ClientEngine processes and
 * mirrors what the server sends onto the shared board, kifu tree, score display and status.
 * OnModeStarted creates the engines. Only engine 0 routes its received lines into
 * HandleGodwhaleUsi, which drops recent duplicates, reads the first word and dispatches to the
 * game-info, position, move, info and game-over handlers. Board changes go through UpdateBoard,
 * which moves the work onto the UI thread. An aborted engine is restarted after a 10-second timer
 * unless the abort was fatal or the mode has ended. CurrBoard lives in LibGlobal.NodeTree, while
 * BranchBoard, MyTurn and ReportList are model properties of this mode.
 */
using GodwhaleClient.Command;
using GodwhaleClient.Engine;
using GodwhaleClient.ViewModel;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using Ragnarok.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using WhaleLibrary;
using WhaleLibrary.Command;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;

namespace GodwhaleClient.AppModes
{
    public sealed class AppGodwhaleMode : AppMode
    {
        /// <summary>
        /// Global main view model captured at construction; the handlers write the search speed,
        /// client count and rank here.
        /// </summary>
        readonly MainViewModel model;
        /// <summary>
        /// Connection settings (engine thread count, server address, port, login name) are read
        /// again on every StartEngine call, so a restart uses whatever values it holds at that
        /// moment.
        /// </summary>
        readonly ConnectViewModel connectModel;

        /// <summary>
        /// Construction and the switch both run inside the try, so any exception from either is
        /// shown in an error dialog instead of propagating to the caller.
        /// </summary>
        public static void GotoGodwhaleMode(ConnectViewModel model)
        {
            try
            {
                NextMode(new AppGodwhaleMode(model));
            }
            catch(Exception e)
            {
                DialogUtil.ShowError(e, "クジラちゃんモードの開始に失敗しました。");
            }
        }

        #region プライベート

        /// <summary>
        /// Recently received commands, used to drop repeats. The trim-then-enqueue order in
        /// HandleGodwhaleUsi keeps at most 11 entries.
        /// </summary>
        readonly Queue<string> prevCommandList = new Queue<string>();

        /// <summary>
        /// Lists and BranchBoard are created here so the properties are non-null before
        /// OnModeStarted replaces EngineList and the handlers start reading BranchBoard.
        /// </summary>
        AppGodwhaleMode(ConnectViewModel model) : base(AppModeType.Godwhale)
        {
            this.ReportList = new List<UsiThinkReport>();
            this.BranchBoard = new Board();
            this.EngineList = new List<ClientEngine>();
            this.connectModel = model;
            this.model = Global.MainViewModel;
        }

        /// <summary>
        /// Slots can be null after HandleEngineAborted clears them, hence the null-conditional
        /// Dispose.
        /// </summary>
        protected override void OnDisposed(bool disposing)
        {
            if (disposing && EngineList != null)
            {
                foreach (var engine in EngineList)
                {
                    engine?.Dispose();
                }
                EngineList.Clear();
            }
        }

        #endregion

        #region モデルプロパティ

        public List<ClientEngine> EngineList
        {
            get => GetValue<List<ClientEngine>>(nameof(EngineList));
            private set => SetValue(nameof(EngineList), value);
        }

        public BWType MyTurn
        {
            get => GetValue<BWType>(nameof(MyTurn));
            private set => SetValue(nameof(MyTurn), value);
        }

        /// <summary>
        /// Not backed by this mode: reads the board of the shared node tree, and assigning hands
        /// the board to NodeTree.ResetBoard.
        /// </summary>
        public Board CurrBoard
        {
            get => LibGlobal.NodeTree.Board;
            private set => LibGlobal.NodeTree.ResetBoard(value);
        }
        public Board BranchBoard
        {
            get => GetValue<Board>(nameof(BranchBoard));
            private set => SetValue(nameof(BranchBoard), value);
        }
        public List<UsiThinkReport> ReportList
        {
            get => GetValue<List<UsiThinkReport>>(nameof(ReportList));
            private set => SetValue(nameof(ReportList), value);
        }

        /// <summary>
        /// The background effect is on only while Searching or Idle; every other status, including
        /// InitialSearching, turns it off.
        /// </summary>
        void SetAppStatus(AppStatus status)
        {
            LibGlobal.EffectManager.InTheBackgroundEffectEnabledMode = (status == AppStatus.Searching || status == AppStatus.Idle);
            LibGlobal.EffectManager.UpdateBackground();
            Global.AppStatus = status;
        }

        #endregion

        #region モード切り替え/ハンドラ

        protected override void OnModeSetup()
        {
            base.OnModeSetup();

            ModeUtil.InitGameMode();

            // 棋譜情報
            LibGlobal.NodeTree.ScoreIsForGame = false;
            LibGlobal.NodeTree.RemoveCurrentSpecialMove();
            LibGlobal.NodeTree.ScoreEngineNameList.Resize(1);
            LibGlobal.NodeTree.ScoreEngineNameList[0] = "godwhale";

            LibGlobal.GameModel.IsSaveReport = false;
            LibGlobal.AutoPlayManager.ResetAutoPlayBaseTime();
            if(LibGlobal.EffectManager != null)
                LibGlobal.EffectManager.InTheCastleEffectEnabledMode = true;
        }

        protected override void OnModeStarted()
        {
            base.OnModeStarted();

            // エンジンの起動
            int threadNum = Global.TestMode ? connectModel.ThreadNum : 1;
            EngineList = new List<ClientEngine>();
            EngineList.Resize(threadNum, null);
            for(int i=0; i<threadNum; ++i)
            {
                var engine = new ClientEngine(i);
                // Copy of the loop variable so each lambda captures its own index; capturing i
                // directly would give every handler the final value threadNum.
                var engineInex = i;
                // Only engine 0's output is handled; lines from the other engines reach no handler
                // in this mode.
                if(engineInex == 0)
                {
                    engine.CommandReceived += (_, e) => HandleGodwhaleUsi(e.Command);
                }
                engine.Aborted += (s, e) => Engine_Aborted(s, e, engineInex);
                StartEngine(engine);
                EngineList[engineInex] = engine;
            }
            SetAppStatus(AppStatus.EngineBooting);
        }

        /// <summary>
        /// Raised from the engine; a 10000 ms timer delays the reaction by 10 seconds before
        /// HandleEngineAborted decides whether to restart.
        /// </summary>
        void Engine_Aborted(object sender, EngineAbortedEventArgs e, int engineIndex)
        {
            Log.Info($"engine{engineIndex} is aborted. (reason={e.Reason})");
            var timer = new Timer(10000);
            timer.Elapsed += (_, __) => HandleEngineAborted(engineIndex, e.Reason, timer);
            timer.Start();
        }

        /// <summary>
        /// The timer is stopped and disposed on its first tick, so each abort leads to exactly one
        /// call here. It runs on a timer thread, which is why slot and status changes go through
        /// FormsUtil.UIProcess.
        /// </summary>
        void HandleEngineAborted(int engineIndex, AbortReason reason, Timer timer)
        {
            Log.Info($"HandleEngineAborted engine{engineIndex}. (reason={reason})");
            timer.Stop();
            timer.Dispose();
            // No restart for a fatal error, an engine disposal, a mode that is no longer current,
            // or an app that is quitting. In those cases the slot is cleared, and only engine 0
            // resets the status to Initial.
            if(reason == AbortReason.FatalError || reason == AbortReason.Disposed || AppMode.Current != this || Global.AppQuited)
            {
                FormsUtil.UIProcess(()=>
                {
                    if(engineIndex < EngineList.Count())
                        EngineList[engineIndex] = null;
                    if(engineIndex == 0)
                        SetAppStatus(AppStatus.Initial);
                });
            }
            else
            {
                // The restart reuses the same ClientEngine instance, whose handlers were attached
                // once in OnModeStarted.
                var engine = EngineList[engineIndex];
                if(engine != null)
                {
                    FormsUtil.UIProcess(()=> StartEngine(engine));
                }
            }
        }

        void StartEngine(ClientEngine engine)
        {
            // Inverse of the split in OnModeStarted: test engines run one thread each, and the
            // single normal engine runs ThreadNum threads.
            int threadNum = Global.TestMode ? 1 : connectModel.ThreadNum;
            engine.Start(Global.EngineFileName, connectModel.ServerAddress, connectModel.ServerPort, connectModel.LoginName, threadNum, true);
        }

        /// <summary>
        /// Resets both clocks to zero, both scores to an exact 0, and the move-count effect, then
        /// forces a redraw with two fresh boards; force skips the equality shortcut in UpdateBoard.
        /// </summary>
        void GameStarted()
        {
            FormsUtil.UIProcess(() =>
            {
                if(Global.SettingDialogViewModel.IsAutoShowGameInfo) CommandUtil.ExecuteCommand(LibCommands.OpenInfoWindow);
                if(Global.SettingDialogViewModel.IsAutoShowKifuInfo) CommandUtil.ExecuteCommand(LibCommands.OpenKifuWindow);
                if(Global.SettingDialogViewModel.IsAutoShowScoreGraph) CommandUtil.ExecuteCommand(LibCommands.OpenScoreGraph);

                LibGlobal.MainBoardModel.SetTime(BWType.Black, TimeSpan.Zero);
                LibGlobal.MainBoardModel.SetTime(BWType.White, TimeSpan.Zero);

                LibGlobal.MainBoardModel.EvaluationScore1 = new Score(BWType.Black, 0, ScoreBound.Exact);
                LibGlobal.MainBoardModel.EvaluationScore2 = new Score(BWType.White, 0, ScoreBound.Exact);

                LibGlobal.EffectManager.ChangeMoveCount(0);
                UpdateBoard(new Board(), new Board(), true);
            });
        }

        void HandleGodwhaleUsi(string command)
        {
            try
            {
                // サーバーからのメッセージを表示
                if(command.StartsWith(">> ") || command.StartsWith("<< "))
                {
                    // Drops the three-character direction marker, so the duplicate check below
                    // compares only the payload: "<< stop" followed by ">> stop" is treated as one
                    // command.
                    command = command.Substring(3);
                }

                // 重複したメッセージは処理しない
                if(prevCommandList.Any(e => e == command))
                    return;
                // Any command identical to one of the last stored entries is ignored, even if the
                // server really sent it twice.
                while(10 < prevCommandList.Count())
                    prevCommandList.Dequeue();
                prevCommandList.Enqueue(command);

                // 受信
                var s = new Scanner(command);
                s.SetDelimiters(" ");
                var first = s.ParseText();
                switch(first)
                {
                    case "connect":
                        SetAppStatus(AppStatus.ServerConnecting);
                        break;
                    case "xgo":
                        {
                            var kind = s.ParseWord();
                            SetAppStatus((kind == "initial") ? AppStatus.InitialSearching : AppStatus.Searching);
                        }
                        break;
                    case "bestmove":
                    case "stop":
                        // The pair ends a search, and InitialSearching falls back to InitialIdle
                        // so the initial phase stays distinguishable from a normal idle state.
                        SetAppStatus((Global.AppStatus == AppStatus.InitialSearching) ? AppStatus.InitialIdle : AppStatus.Idle);
                        break;
                    case "usinewgame":
                        // ゲーム開始
                        GameStarted();
                        break;
                    case "xgameinfo":
                        HandleGameInfo(s);
                        break;
                    case "xposition":
                        HandlePosition(s);
                        break;
                    case "xmove":
                        HandleMove(s);
                        break;
                    case "info":
                        HandleInfo(s);
                        break;
                    case "xinfo":
                        HandleXInfo(s);
                        break;
                    case "gameover":
                        HandleGameOver(s);
                        break;

                    // Handshake and keep-alive traffic is ignored explicitly; words not listed at
                    // all also fall out of the switch without any effect.
                    case "usi":
                    case "id":
                    case "option":
                    case "setoption":
                    case "usiok":
                    case "isready":
                    case "readyok":
                    case "quit":
                    case "keepalive":
                    case "xkeepalive":
                        break;
                }
            }
            catch(Exception e)
            {
                // The exception is logged with the offending line and not rethrown, so one
                // malformed command does not stop the handling of later ones.
                Log.ErrorException(e, $"受信文字列でエラーが発生しました: '{command}'");
            }
        }

        /// <summary>
        /// Expected order: black name, white name, our side ("b" for black, any other word means
        /// white), main time in ms, an unused integer, then byoyomi in ms. For example, 600000 and
        /// 10000 give 10 minutes of main time and 10 seconds of byoyomi for both sides. Engine 0 is
        /// registered as the engine for our side.
        /// </summary>
        void HandleGameInfo(Scanner scanner)
        {
            LibGlobal.MainBoardModel.BlackPlayerName = scanner.ParseText();
            LibGlobal.MainBoardModel.WhitePlayerName = scanner.ParseText();
            if(scanner.ParseWord() == "b")
            {
                LibGlobal.GameModel.BlackEngine = EngineList[0];
                LibGlobal.GameModel.WhiteEngine = null;
                this.MyTurn = BWType.Black;
            }
            else
            {
                LibGlobal.GameModel.BlackEngine = null;
                LibGlobal.GameModel.WhiteEngine = EngineList[0];
                this.MyTurn = BWType.White;
            }
            LibGlobal.MainBoardModel.ViewSide = this.MyTurn;

            var mainTime = scanner.ParseInt();
            scanner.ParseInt();
            var byoyomi2 = scanner.ParseInt();
            var time = new UsiTimeData() { TotalTime = TimeSpan.FromMilliseconds(mainTime), Byoyomi = TimeSpan.FromMilliseconds(byoyomi2) };
            LibGlobal.ThinkTimeManager.InitThinkTime(UsiEngineType.Software, time, UsiEngineType.Software, time, 0.2);
        }

        /// <summary>
        /// Expects an integer, then the word "sfen", then the four SFEN fields, which are joined
        /// back with single spaces for SfenBoard.Parse. Any other kind word is ignored without
        /// logging.
        /// </summary>
        void HandlePosition(Scanner scanner)
        {
            scanner.ParseInt(); // 手番
            var kind = scanner.ParseText();
            if(kind != "sfen")
                return;

            var boardText = scanner.ParseText();
            var turnText = scanner.ParseText();
            var handText = scanner.ParseText();
            var moveCountText = scanner.ParseText();
            var text = boardText + " " + turnText + " " + handText + " " + moveCountText;
            var board = SfenBoard.Parse(text);
            if(board == null)
            {
                Log.Error("'{0}': 局面の解析に失敗しました。", scanner.Text);
                return;
            }

            // The parsed position becomes CurrBoard. The tokens after it, with the "moves" and
            // "branch" markers skipped, are all played onto a clone to produce BranchBoard. A
            // single unparsable or illegal move abandons the whole update, leaving both boards
            // unchanged.
            var branchBoard = board.Clone();
            while(!scanner.IsEof)
            {
                var key = scanner.ParseText();
                if(key == "moves")
                    continue;
                if(key == "branch")
                    continue;

                var move = branchBoard.SfenToMove(key);
                if(move == null || !branchBoard.DoMove(move, MoveFlags.RejectTry|MoveFlags.RejectTitled))
                {
                    Log.Error("'{0}': 局面の解析に失敗しました。", scanner.Text);
                    return;
                }
            }
            UpdateBoard(board, branchBoard, false);
        }

        /// <summary>
        /// Format: move, elapsed ms, a remaining count, and optionally a trailing SFEN. When that
        /// SFEN differs from CurrBoard, it replaces CurrBoard first, so the move is parsed against
        /// the server's position.
        /// </summary>
        void HandleMove(Scanner scanner)
        {
            var moveText = scanner.ParseText();
            var timeMs = scanner.ParseInt();
            var rest = scanner.ParseInt();
            // 末尾にboardがついてれば、もっと解析する
            var board = Board.ParseSfen(scanner.LastText);
            if(board != null)
            {
                if(!board.BoardEquals(CurrBoard))
                    CurrBoard = board;
            }

            var move = CurrBoard.SfenToMove(moveText);
            if(move == null || !move.Validate())
                return;

            LibGlobal.ThinkTimeManager.StopLeaveTime();
            var node = LibGlobal.NodeTree.DoMove(move, true);
            if(node != null)
            {
                // Integer division truncates, so 1999 ms is recorded as 1 second.
                node.DurationSeconds = timeMs/1000;
            }
            this.ReportList.Clear();

            // 棋譜には残り時間はないので、とりあえず手番エンジンに入れとく
            EngineList.FirstOrDefault()?.AddReport(null);

            ModeUtil.SetMoveSetting(CurrBoard);

            // A remaining count of zero or less leaves the move-count effect unchanged.
            if(LibGlobal.EffectManager != null && rest > 0)
            {
                LibGlobal.EffectManager.ChangeMoveCount(rest);
            }
        }

        /// <summary>
        /// Flips a score so it is expressed from the given side's viewpoint; a null score is
        /// ignored.
        /// </summary>
        void AdjustScoreTurn(Score score, BWType turn)
        {
            if(score == null)
                return;
            if(score.Turn != turn)
                score.FlipTurn();
        }

        /// <summary>
        /// Parsed against BranchBoard, the position after the branch moves. The report itself is
        /// discarded, and only Nps is published when the line carries no info string.
        /// </summary>
        void HandleInfo(Scanner scanner)
        {
            var result = new UsiThinkReport();
            if(result.Parse(this.BranchBoard, scanner, null))
            {
                AdjustScoreTurn(result.Score, this.MyTurn);
                if(string.IsNullOrEmpty(result.InfoString))
                {
                    model.Nps = result.Nps;
                }
            }
        }

        /// <summary>
        /// Server-wide report parsed against CurrBoard; it is labelled, turned to our side's
        /// viewpoint and recorded through AddServerReport.
        /// </summary>
        void HandleXInfo(Scanner scanner)
        {
            var result = new UsiThinkReport();
            if(result.Parse(CurrBoard, scanner, null))
            {
                if(result.Score != null)
                    result.Score.Name = "クジラたん";
                AdjustScoreTurn(result.Score, this.MyTurn);
                AddServerReport(result);

                // The client count, rank and total speed are updated together, and only when both
                // count and rank are non-negative.
                if(result.GodwhaleCount >= 0 && result.GodwhaleRank >= 0)
                {
                    model.TotalClientCount = result.GodwhaleCount;
                    model.GodwhaleRank = result.GodwhaleRank;
                    model.TotalNps = result.Nps;
                }
            }
        }

        /// <summary>
        /// サーバーからの受信場合
        /// </summary>
        void AddServerReport(UsiThinkReport report)
        {
            // Reports arriving after the mode has changed are ignored, as are reports without a
            // principal variation.
            if(AppMode.CurrentType != AppModeType.Godwhale)
                return;

            if(report?.PVSeq == null || !report.PVSeq.Any())
                return;

            // The current node keeps exactly one PV entry, replaced on every report; a missing
            // score stores 0 as its value.
            LibGlobal.NodeTree.CurrNode.PVInfoList.Resize(1);
            LibGlobal.NodeTree.CurrNode.PVInfoList[0] = new PVInfo()
            {
                MoveList = report.PVSeq,
                Value = report.Score?.Value ?? 0,
            };
            LibGlobal.NodeTree.UpdateGraph();

            if(report.Score != null)
                LibGlobal.MainBoardModel.EvaluationScore1 = report.Score;
            LibGlobal.GameModel.AddReport(report, MyTurn);

            // text/graphはクジラちゃん個人の反映
            EngineList.FirstOrDefault()?.AddReport(report);
        }

        /// <summary>
        /// "win" and "lose" are treated as resignations. Any other word is a draw, classified as
        /// MaxMoves when the move count exceeds 250 (251 qualifies, 250 does not) and otherwise as
        /// repetition.
        /// </summary>
        void HandleGameOver(Scanner scanner)
        {
            var result = scanner.ParseWord();
            GameResult r;
            GameReason s;
            if(result == "win")
            {
                r = GameResult.SenteWin;
                s = GameReason.Resigned;
            }
            else if(result == "lose")
            {
                r = GameResult.GoteWin;
                s = GameReason.Resigned;
            }
            else
            {
                r = GameResult.Draw;
                s = (CurrBoard.MoveCount > 250) ? GameReason.MaxMoves : GameReason.DrawByRepeatition;
            }
            if(r == GameResult.SenteWin || r == GameResult.GoteWin)
            {
                ModeUtil.OnGameOver(CurrBoard.Turn, GameResult.GoteWin, s);
            }
            else
            {
                ModeUtil.OnGameOver(CurrBoard.Turn, r, s);
            }
        }

        #endregion

        #region 盤面更新関係

        /// <summary>
        /// The equality check runs on the calling thread and skips the UI work when both boards
        /// already match, unless force is set. Errors go to ModeUtil.OnError instead of escaping.
        /// </summary>
        void UpdateBoard(Board currBoard, Board branchBoard, bool force)
        {
            if(IsDisposed)
                return;
            try
            {
                if(!force && currBoard.BoardEquals(CurrBoard) && branchBoard.BoardEquals(BranchBoard))
                    return;

                Log.Debug("godwhale mode: UpdateBoard");
                FormsUtil.UIProcess(() => UpdateBoardUI(currBoard, branchBoard));
            }
            catch(Exception e)
            {
                ModeUtil.OnError(e, "クジラちゃんの局面設定に失敗しました。");
            }
        }

        /// <summary>
        /// Compares again because the shared boards may have changed between queueing and running.
        /// Clones are stored so that later changes to the caller's boards cannot alter the
        /// displayed ones. Any auto-play is stopped afterwards.
        /// </summary>
        void UpdateBoardUI(Board currBoard, Board branchBoard)
        {
            if(IsDisposed)
                return;

            if(!CurrBoard.BoardEquals(currBoard))
                CurrBoard = currBoard.Clone();
            if(!this.BranchBoard.BoardEquals(branchBoard))
                this.BranchBoard = branchBoard.Clone();
            LibGlobal.AutoPlayManager.StopAndClearAutoPlay(true);
        }

        void OnThinkEnd(UsiThinkEventArgs e)
        {
        }

        #endregion

        #region コマンド

        /// <summary>
        /// When auto-play is running, the first interrupt only stops it; an interrupt while it is
        /// idle leaves the mode through NextMode(null).
        /// </summary>
        public override void OnInterrupt()
        {
            if(LibGlobal.AutoPlayManager.IsPlaying)
            {
                LibGlobal.AutoPlayManager.StopAutoPlay();
                return;
            }
            NextMode(null);
        }

        /// <summary>
        /// After the base decision, interrupt, the move arrow and auto-play are forced on, and the
        /// undo/redo navigation commands are forced off; all other commands keep the base result.
        /// </summary>
        protected override void OnQueryCommand(CanExecuteRelayEventArgs e)
        {
            base.OnQueryCommand(e);
            if(e.Command == Commands.Interrupt
 || e.Command == LibCommands.ToggleMoveArrow
 || e.Command == LibCommands.ToggleAutoPlay)
            {
                e.CanExecute = true;
            }
            else if(e.Command == LibCommands.MoveUndo
                 || e.Command == LibCommands.MoveRedo
                 || e.Command == LibCommands.MoveUndoContinue
                 || e.Command == LibCommands.MoveRedoContinue
                 || e.Command == LibCommands.MoveStop)
            {
                e.CanExecute = false;
            }
        }

        #endregion
    }
}
