/*
 * Runs an external USI engine process and translates between the engine state machine and USI
 * text. Connecting launches the executable with redirected stdin and stdout, wraps the streams in
 * a RemoteService, and routes each received line to a handler by its first token. OnGoState sends
 * usi or isready, and the usiok and readyok handlers finish the matching state with EndGoState;
 * usinewgame finishes at once. Thinking sends a position built from the board's move history plus
 * a go command, and bestmove and info replies are checked against the current board before
 * becoming EndThink results or think reports. Declared options get Hash and Ponder added, saved
 * values applied, and are sent back as setoption lines.
 */
using Ragnarok;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using Ragnarok.Utility;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WhaleLibrary.Model;

namespace WhaleLibrary.Usi.Engine
{
    public class UsiComputerEngine : UsiEngine
    {
        public UsiComputerEngine(UsiEngineData data)
            : base(data.Id, UsiEngineType.Computer)
        {
            // ConnectData is required because connecting launches its ExeFilePath;
            // DefaultOptionList keeps the saved option values that are applied after usiok.
            if (data.ConnectData == null)
                throw new ArgumentNullException("data.ConnectData");

            Name = data.Name;
            Author = data.Author;
            ConnectData = data.ConnectData.Clone();
            DefaultOptionList = data.OptionList.ToList();
            StateChangeTimeout = data.StateChangeTimeout;
            IsLowPriority = data.IsLowPriority;
            // Changing IsLowPriority re-applies the process priority through
            // UpdateProcessPriority.
            AddPropertyChangedHandler("IsLowPriority", (_, __) => UpdateProcessPriority());
        }

        protected override void OnConnect()
        {
            base.OnConnect();

            // The new process and service are created before any old service is disposed and
            // replaced.
            var newService = CreateRemoteService();
            if (service != null)
            {
                service.Dispose();
                service = null;
            }

            service = newService;
            service.BeginRecv();
        }

        private RemoteService CreateRemoteService()
        {
            // An empty working directory falls back to the directory holding the executable.
            var currdir = string.IsNullOrEmpty(ConnectData.ExeWorkingDir) ? Path.GetDirectoryName(ConnectData.ExeFilePath) : ConnectData.ExeWorkingDir;
            var psi = new ProcessStartInfo()
            {
                FileName = ConnectData.ExeFilePath,
                WorkingDirectory = currdir,
                Arguments = ConnectData.ExeArguments,
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
            };

            var process = new Process()
            {
                StartInfo = psi,
            };
            process.Start();

            // The translation is opened for this executable and later passed to UsiOption.Parse
            // for each option line.
            translation.Open(ConnectData.ExeFilePath, currdir);

            exeProcess = process;
            var rs = new RemoteService(process.StandardOutput.BaseStream, process.StandardInput.BaseStream, true)
            {
                LogName = LogName,
            };
            // Losing the stream disconnects the engine with Disconnect(false); received lines go
            // to OnHandleUsiCommand, and sent commands are re-raised as CommandSent.
            rs.Disconnected += (_, e) => Disconnect(false);
            rs.CommandReceived += (_, e) => OnHandleUsiCommand(e.Command);
            rs.CommandSent += (_, e) => CommandSent.SafeRaiseEvent(this, e);
            return rs;
        }

        public void UpdateProcessPriority()
        {
            if (exeProcess == null)
                throw new InvalidOperationException("exeProcess");

            try
            {
                // Low priority maps to BelowNormal, otherwise Normal; the class is assigned only
                // when it differs, and any failure is logged instead of thrown.
                var newClass = IsLowPriority ? ProcessPriorityClass.BelowNormal : ProcessPriorityClass.Normal;
                if (exeProcess.PriorityClass != newClass)
                {
                    exeProcess.PriorityClass = newClass;
                }
            }
            catch (Exception e)
            {
                Log.ErrorException(e, "エンジンの実行優先順位を下げることができませんでした；；");
            }
        }

        protected override void OnDisconnect(bool clearCallback)
        {
            // quit is sent only once the handshake has gone past Connected.
            if (State != UsiEngineState.Null && State != UsiEngineState.Connected)
            {
                SendCommand("quit", true);
            }

            if (exeProcess != null)
            {
                // The process is stopped before the service is disposed and the base disconnect
                // runs.
                KillProcess();
            }

            if (service != null)
            {
                service.Dispose();
                service = null;
            }

            base.OnDisconnect(clearCallback);
        }

        private void KillProcess()
        {
            try
            {
                // The process gets 500 ms to exit after quit before it is killed.
                if (!exeProcess.WaitForExit(500))
                {
                    exeProcess.Kill();
                }
                exeProcess.Close();
                exeProcess.Dispose();
                exeProcess = null;
            }
            catch (Exception e)
            {
                // Fatal exceptions pass through Util.ThrowIfFatal; others are only logged.
                Util.ThrowIfFatal(e);
                Log.ErrorException(e, "思考エンジンの終了に失敗しました。");
            }
        }

        public UsiConnectData ConnectData
        {
            get { return GetValue<UsiConnectData>("ConnectData"); }
            private set { SetValue<UsiConnectData>("ConnectData", value); }
        }

        private RemoteService service;
        public List<UsiOptionMin> DefaultOptionList
        {
            get { return GetValue<List<UsiOptionMin>>("DefaultOptionList"); }
            private set { SetValue<List<UsiOptionMin>>("DefaultOptionList", value); }
        }

        private Process exeProcess;

        /// <summary>
        /// The first spin-box option named multipv or mpv, compared case-insensitively; null when
        /// the engine has neither.
        /// </summary>
        public UsiOption MultiPVOption
        {
            get
            {
                return OptionList
                    .Where(e => e.OptionType == UsiOptionType.SpinBox)
                    .Where(e => string.Compare(e.Name, "multipv", true) == 0 || string.Compare(e.Name, "mpv", true) == 0)
                    .FirstOrDefault();
            }
        }

        public bool HasMultiPV
        {
            get { return MultiPVOption != null; }
        }

        public event EventHandler<CommandEventArgs> CommandReceived;
        public event EventHandler<CommandEventArgs> CommandSent;

        public bool IsLowPriority
        {
            get { return GetValue<bool>("IsLowPriority"); }
            private set { SetValue<bool>("IsLowPriority", value); }
        }

        protected override void OnGoState(UsiEngineState state)
        {
            switch (state)
            {
                // UsiOk and ReadyOk only send the command and wait for the reply handlers to end
                // the state; InTheGame ends immediately.
                case UsiEngineState.UsiOk:
                    SendCommand("usi", true);
                    break;
                case UsiEngineState.ReadyOk:
                    SendCommand("isready", true);
                    break;
                case UsiEngineState.InTheGame:
                    SendCommand("usinewgame", true);
                    EndGoState(UsiEngineState.InTheGame);
                    break;
                default:
                    throw new UsiEngineException(state + ": invalid state.");
            }
        }

        protected override void OnStartThink(UsiStartThinkData data)
        {
            SendPosition(data.Board);

            if (data.IsInfinate)
            {
                SendCommand("go infinite", true);
            }
            else
            {
                // Example: pondering with 60 s, 55 s and 10 s sends "go ponder btime 60000 wtime
                // 55000 byoyomi 10000".
                var ponder = (data.Ponder != null) ? " ponder" : "";
                SendCommand(string.Format("go{0} btime {1} wtime {2} byoyomi {3}",
                    ponder,
                    (int)data.BlackTotalTime.TotalMilliseconds,
                    (int)data.WhiteTotalTime.TotalMilliseconds,
                    (int)data.Byoyomi.TotalMilliseconds),
                    true);
            }
        }

        protected override void OnPonderHit()
        {
            SendCommand("ponderhit", true);
        }

        protected override void OnMoveImmediate()
        {
            SendCommand("stop", true);
        }

        protected override void OnGameOver(GameResult result)
        {
            // Lose and Win map directly; any other result is sent as draw.
            var val =
                result == GameResult.Lose ? "lose" :
                result == GameResult.Win ? "win" :
                "draw";
            SendCommand("gameover " + val, true);
        }

        public void SendSetOptionList()
        {
            // Button options are skipped and empty commands dropped; each line gets its own
            // newline and the block is sent without an extra delimiter.
            var iter = OptionList
                .Where(e => e.OptionType != UsiOptionType.Button)
                .Select(e => e.MakeSetOptionCommand())
                .Where(e => !string.IsNullOrEmpty(e))
                .Select(e => e + "\n");
            var command = string.Join("", iter.ToArray());
            SendCommand(command, false);
        }

        public void SendSetOption(UsiOption option)
        {
            if (option == null)
                throw new ArgumentNullException("option");

            var command = option.MakeSetOptionCommand();
            SendCommand(command);
        }

        public void SendMultiPV(int count)
        {
            var mpv = MultiPVOption;
            if (mpv == null)
                return;

            // count must lie within the option's MinValue..MaxValue; it is stored as the option's
            // value and sent as one setoption.
            if (count < mpv.MinValue || mpv.MaxValue < count)
                throw new ArgumentException("countが許容する値を越えています。");

            mpv.SetDefault(count.ToString());
            SendSetOption(mpv);
        }

        private void SendPosition(Board board)
        {
            if (board == null)
                throw new ArgumentNullException("board");

            // A clone with history is undone to its start, so the command is that start position
            // plus every non-special move played since.
            var clone = board.Clone(true);
            var seq = clone.MoveList.ToArray();
            clone.UndoAll();
            var sb = new List<string>();
            sb.Add("position");
            // A start matching a default Board is sent as startpos; any other start is sent as an
            // SFEN string.
            if (Board.BoardEquals(clone, new Ragnarok.Shogi.Board()))
            {
                sb.Add("startpos");
            }
            else
            {
                sb.Add("sfen");
                sb.Add(clone.ToSfen());
            }

            if (seq.Any())
            {
                sb.Add("moves");
                sb.AddRange(seq.Where(e => !e.IsSpecialMove).Select(e => e.ToSfen()));
            }
            var command = string.Join(" ", sb);
            SendCommand(command);
        }

        public void SendCommand(string command, bool addDelim = true)
        {
            // Commands are silently dropped when empty, when there is no service, or when it
            // cannot send.
            if (string.IsNullOrEmpty(command))
                return;

            if (service == null || !service.CanSend)
                return;

            service.SendCommand(command, addDelim);
        }

        private void OnHandleUsiCommand(string command)
        {
            if (string.IsNullOrWhiteSpace(command))
                return;

            var text = command.Trim();
            Log.Info("{0}> {1}", LogName, text);

            var scanner = new Scanner(text);
            scanner.SetDelimiters(" ");

            // Unknown first tokens are ignored, but CommandReceived is raised for every non-blank
            // line either way.
            switch (scanner.ParseText())
            {
                case "usiok":
                    HandleUsiOk();
                    break;
                case "readyok":
                    HandleReadyOk();
                    break;
                case "id":
                    HandleId(scanner);
                    break;
                case "option":
                    HandleOption(scanner);
                    break;
                case "bestmove":
                    HandleBestMove(scanner);
                    break;
                case "info":
                    HandleInfo(scanner);
                    break;
            }

            CommandReceived.SafeRaiseEvent(this, new CommandEventArgs(text, null));
        }

        private void HandleUsiOk()
        {
            // usiok is accepted only in the Connected state.
            if (State != UsiEngineState.Connected)
                throw new UsiException("usiコマンドが不正なタイミングで送られました。");

            // Hash and Ponder must exist before saved defaults are applied and the option list is
            // sent.
            ComplementOptions();
            LoadDefaultOption();
            EndGoState(UsiEngineState.UsiOk);
        }

        private void ComplementOptions()
        {
            // Both inserts go to the front, so if both are missing Ponder ends up before Hash.
            if (!OptionList.Any(e => e.Name == UsiOption.USI_Hash.Name))
            {
                OptionList.Insert(0, UsiOption.USI_Hash.Clone());
            }

            if (!OptionList.Any(e => e.Name == UsiOption.USI_Ponder.Name))
            {
                OptionList.Insert(0, UsiOption.USI_Ponder.Clone());
            }
        }

        private readonly UsiTranslation translation = new UsiTranslation();

        private void LoadDefaultOption()
        {
            foreach (var option in OptionList)
            {
                if (option.OptionType == UsiOptionType.Null)
                    continue;
                if (option.OptionType == UsiOptionType.Button)
                    continue;

                // A saved value applies only when both name and option type match.
                var saved = DefaultOptionList
                    .FirstOrDefault(e => e.Name == option.Name && e.OptionType == option.OptionType);
                if (saved != null)
                {
                    Util.SafeCall(() => option.SetDefault(saved.Value), true);
                }
            }

            SendSetOptionList();
        }

        private void HandleReadyOk()
        {
            // readyok is accepted only after UsiOk; the priority is applied then because the
            // process exists.
            if (State != UsiEngineState.UsiOk)
                throw new UsiException("readyokコマンドが不正なタイミングで送られました。");

            UpdateProcessPriority();
            EndGoState(UsiEngineState.ReadyOk);
        }

        private void HandleId(Scanner scanner)
        {
            // Both "author" and "auther" are accepted; any other id keyword throws.
            switch (scanner.ParseWord())
            {
                case "name":
                    OriginalName = scanner.LastText;
                    break;
                case "author":
                case "auther":
                    Author = scanner.LastText;
                    break;
                default:
                    throw new UsiException("invalid command: " + scanner.Text);
            }
        }

        private void HandleOption(Scanner scanner)
        {
            var option = UsiOption.Parse(scanner.Text, translation);
            OptionList.Add(option);
        }

        private void HandleBestMove(Scanner scanner)
        {
            try
            {
                Move bestMove;
                Move ponder = null;

                var move = scanner.ParseText();
                // resign, win and lose end thinking with a result and no move.
                switch (move)
                {
                    case "resign":
                        // 投了。
                        EndThink(new UsiThinkEventArgs(GameResult.Lose, GameReason.Resign));
                        return;
                    case "win":
                        // 試合終局宣言勝ち。
                        EndThink(new UsiThinkEventArgs(GameResult.Win, GameReason.Jishogi));
                        return;
                    case "lose":
                        // 試合終局宣言負け。
                        EndThink(new UsiThinkEventArgs(GameResult.Lose, GameReason.Jishogi));
                        return;
                }

                // The move is parsed against the current board and played on a clone, so the
                // ponder move can be parsed from the position after it.
                bestMove = CurrBoard.SfenToMove(move);
                if (bestMove == null || !bestMove.Validate())
                    throw new UsiException(move + ": SFEN形式の指し手が正しくありません。");

                var nextBoard = CurrBoard.Clone(true);
                if (!nextBoard.DoMove(bestMove, MoveFlags.DirectReplace | MoveFlags.MoveCheckmate))
                    throw new UsiException(move + ": 指し手が正しくありません。");

                // An optional trailer must be "ponder"; an unparsable ponder move is ignored,
                // while a parsed one that cannot be played throws.
                if (!scanner.IsEof)
                {
                    if (scanner.ParseText() != "ponder")
                        throw new UsiException("invalid command: " + scanner.Text);

                    var bestPonder = scanner.ParseText();

                    var pond = nextBoard.SfenToMove(bestPonder);
                    if (pond != null && pond.Validate())
                    {
                        if (!nextBoard.DoMove(pond, MoveFlags.DirectReplace | MoveFlags.MoveCheckmate))
                            throw new UsiException(bestPonder + ": 先読み手が正しくありません。");
                        ponder = pond;
                    }
                }

                EndThink(new UsiThinkEventArgs(bestMove, ponder));
            }
            catch (UsiException e)
            {
                // Any UsiException raised above ends thinking with an error result instead of
                // propagating.
                EndThink(new UsiThinkEventArgs(e));
            }
        }

        private void HandleInfo(Scanner scanner)
        {
            var report = new UsiThinkReport(this);
            // Reports that fail to parse are dropped, and only reports with a PV or an info string
            // are added.
            if (!report.Parse(CurrBoard, scanner, this))
                return;

            if (report.PVSeq != null && report.PVSeq.Any() || report.InfoString != null)
            {
                AddThinkReport(report);
            }
        }
    }
}
