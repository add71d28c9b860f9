/*
 * Drives an external USI engine over a pair of byte streams: outgoing commands are queued and
 * written one at a time, and incoming bytes are split into lines and dispatched by their first
 * word. Requests from the base class become USI commands. OnGoState sends usi, isready or
 * usinewgame, OnStartThink sends position and go, and OnMoveImmediate sends stop. The replies
 * usiok, readyok and bestmove complete those requests through EndGoState and EndThink. A receive
 * chain starts in the constructor and re-arms after each read until the stream ends, which
 * disposes the engine and sends quit. Options reported before usiok are merged with
 * DefaultOptionList and sent back as setoption commands, while info lines update engine statistics
 * and add think reports.
 */
namespace WhaleWatcher.Usi.Engine
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Ragnarok;
    using Ragnarok.Utility;
    using Ragnarok.Shogi;
    using Ragnarok.Shogi.Sfen;

    public class UsiComputerEngine : UsiEngine
    {

        #region フィールド

        /// <summary>
        /// Engine output; reads of up to readBuffer's 256 bytes are chained one after another by
        /// BeginRecvCommand and HandleRecvCommand.
        /// </summary>
        private readonly Stream readStream;

        /// <summary>
        /// Accumulates received bytes; HandleRecvCommand pulls '\n'-terminated lines from it until
        /// ReadUntil yields null.
        /// </summary>
        private readonly BinarySplitReader reader = new BinarySplitReader(2048);

        private readonly byte[] readBuffer = new byte[256];

        /// <summary>
        /// The command whose write is in flight, or null when none is; DoSendCommand starts a write
        /// only while it is null, so at most one BeginWrite is outstanding and commands leave in
        /// queue order.
        /// </summary>
        private volatile string sendingCommand;

        /// <summary>
        /// Guards the check of sendingCommand and the dequeue in DoSendCommand; the queue itself is
        /// guarded by its own lock.
        /// </summary>
        private readonly object writeSyncRoot = new object();

        private readonly Stream writeStream;

        private readonly Queue<string> writeCommandList = new Queue<string>();

        #endregion

        #region 初期化メソッド

        public UsiComputerEngine(Guid id, bool useDefaultOption, Stream readerStream, Stream writerStream)
            : base(id, UsiEngineType.Computer, useDefaultOption)
        {
            this.readStream = readerStream;
            this.writeStream = writerStream;
            // An empty list lets LoadDefaultOption run when no saved options are given;
            // UsiEngineCreator replaces it through an object initializer, which runs after this
            // constructor.
            this.DefaultOptionList = new List<UsiOptionMin>();
            // Starts the receive chain; from here every completed read schedules the next until
            // the stream ends.
            this.BeginRecvCommand();
        }

        protected override void OnDisposed(bool disposing)
        {
            base.OnDisposed(disposing);

            if (disposing)
            {
                // Asks the engine process to exit; UsiEngineCreator disposes that process when
                // Disposed fires, killing it only if the engine never left the None state.
                this.SendCommand("quit");
            }
        }

        private void OnDisconnected()
        {
            // Reached when the stream reports end of data or a read cannot be started; neither
            // path starts another read.
            this.Dispose();
        }

        #endregion

        #region プロパティ

        public List<UsiOptionMin> DefaultOptionList
        {
            get { return this.GetValue<List<UsiOptionMin>>("DefaultOptionList"); }

            set { this.SetValue("DefaultOptionList", value); }
        }

        #endregion

        #region 状態遷移

        protected override void OnGoState(UsiEngineState state)
        {
            // UsiOk and ReadyOk finish later, when HandleUsiOk and HandleReadOk see usiok and
            // readyok, while InTheGame finishes at once because usinewgame gets no reply.
            switch (state)
            {
                case UsiEngineState.UsiOk:
                    this.SendCommand("usi");
                    break;

                case UsiEngineState.ReadyOk:
                    this.SendCommand("isready");
                    break;

                case UsiEngineState.InTheGame:
                    this.SendCommand("usinewgame");
                    this.EndGoState(UsiEngineState.InTheGame);
                    break;

                default:
                    // States other than these three have no command here and are rejected.
                    throw new UsiEngineException(state + ": invalid state.");
            }
        }

        #endregion

        #region コマンド発信

        protected override void OnStartThink(UsiStartThinkData data)
        {
            // The position goes first so that the following go applies to it.
            this.SendPosition(data.Board);

            if (data.IsInfinate)
            {
                this.SendCommand("go infinite");
            }
            else
            {
                // Times are sent as whole milliseconds, the cast dropping any fraction; e.g. 10
                // minutes each with 30 s byoyomi gives "go btime 600000 wtime 600000 byoyomi
                // 30000".
                this.SendCommand(
                    string.Format(
                        "go btime {0} wtime {1} byoyomi {2}",
                        (int)data.BlackTotalTime.TotalMilliseconds,
                        (int)data.WhiteTotalTime.TotalMilliseconds,
                        (int)data.Byoyomi.TotalMilliseconds));
            }
        }

        protected override void OnMoveImmediate()
        {
            // In USI, stop makes the engine answer with bestmove at once, which ends the think
            // through HandleBestMove.
            this.SendCommand("stop");
        }

        public void SendSetOptionList()
        {
            // Button options are skipped and options whose command is null or empty are dropped;
            // each remaining command gets a trailing '\n' so all can be queued as one write, e.g.
            // two options give "A\nB\n".
            var commands = this.OptionList
                .Where(c => (c.OptionType != UsiOptionType.Button))
                .Select(c => c.MakeSetOptionCommand())
                .Where(c => (!string.IsNullOrEmpty(c)))
                .Select(c => (c + '\n'))
                .ToArray();

            var command = string.Join(string.Empty, commands);
            // Sending nothing when no option qualifies keeps SendCommand from throwing on an empty
            // command.
            if (!string.IsNullOrEmpty(command))
            {
                this.SendCommand(command, false);
            }
        }

        /// <summary>
        /// setoptionコマンドを送信します。
        /// </summary>
        public void SendSetOption(UsiOption option)
        {
            if (option == null)
            {
                throw new ArgumentNullException("option");
            }

            // An empty command from MakeSetOptionCommand makes SendCommand throw
            // ArgumentNullException.
            var command = option.MakeSetOptionCommand();
            this.SendCommand(command);
        }

        private void SendPosition(Board board)
        {
            if (board == null)
            {
                throw new ArgumentNullException("board");
            }

            // Works on a clone so the caller's board keeps its moves; the move list is copied
            // before UndoAll rewinds the clone to the position the game started from.
            var clone = board.Clone();
            var moveList = clone.MoveList.ToArray();
            clone.UndoAll();

            var buffer = new List<string>();
            buffer.Add("position");

            // A start equal to a fresh Board is sent as startpos, any other as its SFEN; e.g. two
            // moves from the initial position give "position startpos moves 7g7f 3c3d".
            if (Board.BoardEquals(clone, new Board()))
            {
                buffer.Add("startpos");
            }
            else
            {
                buffer.Add("sfen");
                buffer.Add(SfenBoard.ToSfen(clone));
            }

            if (moveList.Any())
            {
                buffer.Add("moves");
                buffer.AddRange(moveList.Select(c => c.ToSfen()));
            }

            this.SendCommand(string.Join(" ", buffer));
        }

        #endregion

        #region コマンド受信

        /// <summary>
        /// 非同期のコマンド受信を開始します。
        /// </summary>
        private void BeginRecvCommand()
        {
            try
            {
                // HandleRecvCommand runs when this read completes and starts the next one, so only
                // one read is pending at a time.
                this.readStream.BeginRead(
                    this.readBuffer,
                    0,
                    this.readBuffer.Count(),
                    this.HandleRecvCommand,
                    null);
            }
            catch (Exception ex)
            {
                // A failure to start reading is treated as a lost connection.
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, "コマンドの受信開始処理に失敗しました。");
                this.OnDisconnected();
            }
        }

        /// <summary>
        /// コマンドを受信したときの処理を行います。
        /// </summary>
        private void HandleRecvCommand(IAsyncResult ar)
        {
            try
            {
                var readCount = this.readStream.EndRead(ar);

                // Zero bytes means the engine closed its output; the engine is disposed and no
                // further read is started.
                if (readCount == 0)
                {
                    this.OnDisconnected();
                    return;
                }

                // A read may carry several lines or part of one; each complete line is decoded
                // with Encoding and handled in arrival order before the next read starts.
                this.reader.Write(this.readBuffer, 0, readCount);

                for (;;)
                {
                    var bytes = this.reader.ReadUntil((byte)'\n');

                    if (bytes == null)
                    {
                        break;
                    }

                    var command = this.Encoding.GetString(bytes);

                    Util.SafeCall(() => this.OnHandleUsiCommand(command));
                }
            }
            catch (Exception ex)
            {
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, "コマンドの受信完了処理に失敗しました。");
            }

            // Reading continues even when handling failed, so one bad line does not stop
            // reception.
            this.BeginRecvCommand();
        }

        #endregion

        #region 書き込みキュー

        /// <summary>
        /// 書き込みキューにコマンドを設定します。
        /// </summary>
        private void AddWriteCommand(string command)
        {
            // Senders on any thread enqueue while write completions dequeue, so both sides take
            // this lock.
            lock (this.writeCommandList)
            {
                this.writeCommandList.Enqueue(command);
            }
        }

        /// <summary>
        /// 書き込みキューからコマンドを取得します。
        /// </summary>
        private string GetWriteCommand()
        {
            lock (this.writeCommandList)
            {
                // Null tells DoSendCommand that the queue is empty.
                return (this.writeCommandList.Any() ? this.writeCommandList.Dequeue() : null);
            }
        }

        #endregion

        #region コマンド送信

        private void SendCommand(string command, bool addDelim = true)
        {
            // Both null and empty commands are rejected.
            if (string.IsNullOrEmpty(command))
            {
                throw new ArgumentNullException("command");
            }

            if (addDelim)
            {
                // USI commands are newline terminated; SendSetOptionList passes false because its
                // text already ends each command with '\n'.
                command += '\n';
            }

            // The command is queued first; if a write is in flight it waits there and
            // HandleSendCommand picks it up later.
            this.AddWriteCommand(command);
            this.DoSendCommand();
        }

        /// <summary>
        /// コマンドを送信します。
        /// </summary>
        private void DoSendCommand()
        {
            var command = string.Empty;

            lock (this.writeSyncRoot)
            {
                // Returning while a write is pending keeps writes strictly one at a time; that
                // write's completion calls back here for the next item.
                if (this.sendingCommand != null)
                {
                    return;
                }

                command = this.GetWriteCommand();

                if (command == null)
                {
                    return;
                }

                try
                {
                    var bytes = this.Encoding.GetBytes(command);
                    // Set before BeginWrite so any DoSendCommand call made while the write runs
                    // sees the writer as busy.
                    this.sendingCommand = command;

                    using (new Unlock(this.writeSyncRoot))
                    {
                        this.writeStream.BeginWrite(
                            bytes,
                            0,
                            bytes.Count(),
                            this.HandleSendCommand,
                            null);
                    }
                }
                catch (Exception ex)
                {
                    Util.ThrowIfFatal(ex);
                    Log.ErrorException(ex, "{0}: コマンド送信に失敗しました。", command);
                    // Clearing it lets a later SendCommand call start writing again; the failed
                    // command is not requeued.
                    this.sendingCommand = null;
                }
            }
        }

        private void HandleSendCommand(IAsyncResult ar)
        {
            try
            {
                // sendingCommand still holds this write's command here, because no other write can
                // start until it is cleared below.
                Log.Info("send: {0}", this.sendingCommand);
                this.writeStream.EndWrite(ar);
                this.writeStream.Flush();
            }
            catch (Exception ex)
            {
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, "{0}: コマンドの送信完了処理に失敗しました。", this.sendingCommand);
            }

            // Cleared even after a failed write, then the next queued command, if any, is started;
            // this chains writes until the queue is empty.
            this.sendingCommand = null;
            this.DoSendCommand();
        }

        #endregion

        #region コマンド受信処理

        private void OnHandleUsiCommand(string command)
        {
            // Blank lines are ignored; Trim also strips a leftover '\r' or '\n' around the text
            // before the first word is matched.
            if (string.IsNullOrWhiteSpace(command))
            {
                return;
            }

            command = command.Trim();
            Log.Info("recv: {0}", command);
            var scanner = new Scanner(command);
            scanner.SetDelimiters(" ");

            // The first word selects the handler; unrecognized words, B< included, are ignored.
            switch (scanner.ParseText())
            {
                case "usiok":
                    this.HandleUsiOk();
                    break;

                case "readyok":
                    this.HandleReadOk();
                    break;

                case "id":
                    this.HandleId(scanner);
                    break;

                case "option":
                    this.HandleOption(scanner);
                    break;

                case "bestmove":
                    this.HandleBestMove(scanner);
                    break;

                case "info":
                    this.HandleInfo(scanner);
                    break;

                case "B<":
                    break;
            }
        }

        private void HandleUsiOk()
        {
            // usiok is accepted only before any state was reached, as the reply to the first usi.
            if (this.State != UsiEngineState.None)
            {
                throw new UsiException("usiコマンドが不正なタイミングで送られました。");
            }
            // Option lines come before usiok in USI, so OptionList is complete here; queueing the
            // setoption commands before EndGoState puts them ahead of any command sent once this
            // state completes, since the write queue is first in, first out.
            this.LoadDefaultOption();
            this.EndGoState(UsiEngineState.UsiOk);
        }

        private void LoadDefaultOption()
        {
            foreach (var option in this.OptionList)
            {
                // A saved value matches an option by both name and type; Comment and Button
                // options are never restored.
                if ((option.OptionType != UsiOptionType.Comment)
                    && (option.OptionType != UsiOptionType.Button))
                {
                    var saved = this.DefaultOptionList
                        .FirstOrDefault(c => ((c.Name == option.Name) && (c.OptionType == option.OptionType)));

                    if (saved != null)
                    {
                        Util.SafeCall(() => option.SetDefault(saved.Value));
                    }
                }
            }

            this.SendSetOptionList();
        }

        private void HandleReadOk()
        {
            // readyok is accepted after usiok or during a game, so the engine can be readied again
            // while InTheGame.
            if ((this.State != UsiEngineState.UsiOk)
                && (this.State != UsiEngineState.InTheGame))
            {
                throw new UsiException("readyokコマンドが不正なタイミングで送られました。");
            }
            this.EndGoState(UsiEngineState.ReadyOk);
        }

        private void HandleId(Scanner scanner)
        {
            // Only name and author (also accepted as auther) are known; any other id key throws
            // UsiException.
            switch (scanner.ParseWord())
            {
                case "name":
                    this.OriginalName = scanner.LastText;
                    break;

                case "auther":
                case "author":
                    this.Author = scanner.LastText;
                    break;

                default:
                    throw new UsiException("invalid command: " + scanner.Text);
            }
        }

        private void HandleOption(Scanner scanner)
        {
            // Options are appended in the order the engine reports them; LoadDefaultOption reads
            // this list when usiok arrives.
            var option = UsiOption.Parse(scanner.Text);
            this.OptionList.Add(option);
        }

        private void HandleBestMove(Scanner scanner)
        {
            try
            {
                //create move.
                var command = scanner.ParseText();

                // resign ends the think as a loss, with no move.
                if (command == "resign")
                {
                    this.EndThink(new UsiThinkEventArgs(UsiGameResult.Lose));
                    return;
                }

                // The move is read against CurrBoard and then tried on a clone, so CurrBoard
                // itself is not changed here.
                var move = this.CurrBoard.SfenToMove(command);

                if ((move == null) || (!move.Validate()))
                {
                    throw new UsiException(command + ": SFEN形式の指し手が正しくありません。");
                }

                var board = this.CurrBoard.Clone();

                if (!board.DoMove(move, MoveFlags.SkipWrongColor | MoveFlags.Force))
                {
                    throw new UsiException(command + ": 指し手が正しくありません。");
                }

                //create ponder.
                BoardMove ponder = null;

                // Anything after the move must be "ponder <move>".
                if (!scanner.IsEof)
                {
                    if (scanner.ParseText() != "ponder")
                    {
                        throw new UsiException("invalid command: " + scanner.Text);
                    }

                    var command2 = scanner.ParseText();
                    // The ponder move is read against the board after the best move, as it is the
                    // reply the engine expects; e.g. "bestmove 7g7f ponder 3c3d".
                    ponder = board.SfenToMove(command2);

                    if ((ponder == null) || (!ponder.Validate()))
                    {
                        throw new UsiException(command2 + ": SFEN形式の先読み手が正しくありません。");
                    }

                    if (!board.DoMove(ponder, MoveFlags.SkipWrongColor | MoveFlags.Force))
                    {
                        throw new UsiException(command2 + ": 先読み手が正しくありません。");
                    }
                }

                this.EndThink(new UsiThinkEventArgs(move, ponder));
            }
            catch (UsiException ex)
            {
                // A protocol error still ends the think, carrying the exception, so the side
                // waiting for a move gets an answer.
                this.EndThink(new UsiThinkEventArgs(ex));
            }
        }

        private void HandleInfo(Scanner scanner)
        {
            // Engine-wide values (hashfull, nps, nodes, currmove, depth, seldepth, cp score) are
            // stored on the engine at once; time, score, pv and string go into this report.
            var report = new UsiThinkReport(this);
            var reportRequired = false;

            // pv and string take the rest of the line, so the loop stops after either.
            while ((!reportRequired) && (!scanner.IsEof))
            {
                switch (scanner.ParseText())
                {
                    case "hashfull":
                        // hashfull is per mille; dividing by 10 gives a percentage, e.g. 850
                        // becomes 85.
                        this.HashPercentage = (scanner.ParseDouble() / 10);
                        break;

                    case "nps":
                        this.Nps = long.Parse(scanner.ParseText());
                        break;

                    case "nodes":
                        this.Nodes = long.Parse(scanner.ParseText());
                        break;

                    case "currmove":
                        this.CurrMove = this.CurrBoard.SfenToMove(scanner.ParseText());
                        break;

                    case "depth":
                        this.Depth = scanner.ParseText();
                        break;

                    case "seldepth":
                        this.SelDepth = scanner.ParseText();
                        break;

                    case "time":
                        report.Time = TimeSpan.FromMilliseconds(scanner.ParseInt());
                        break;

                    case "score":
                        this.HandleInfoScore(scanner, report);
                        break;

                    case "pv":
                        report.PVSeq = this.HandlePVSeq(scanner);
                        reportRequired = true;
                        break;

                    case "string":
                        report.InfoString = scanner.LastText;
                        reportRequired = true;
                        break;

                    case "multipv":
                    case "currmovenumber":
                    case "cpuload":
                    case "refutation":
                    case "currline":
                        // These keywords are skipped by consuming one following token.
                        scanner.ParseText();
                        break;

                    default:
                        // An unknown keyword is logged and the scan goes on with the next token.
                        Log.Error("{0}: infoコマンドが正しくありません。", scanner.Text);
                        break;
                }
            }

            // A report is added only when it carries a PV or a string; a line with statistics
            // alone just updates the engine's properties.
            if ((report.PVSeq != null) || (report.InfoString != null))
            {
                this.AddThinkReport(report);
            }
        }

        private void HandleInfoScore(Scanner scanner, UsiThinkReport report)
        {
            // Only a cp score is recorded; a mate value is consumed, and neither the engine's nor
            // the report's score changes.
            switch (scanner.ParseText())
            {
                case "cp":
                    this.Score = scanner.ParseText();
                    report.Score = this.Score;
                    break;

                case "mate":
                    scanner.ParseText();
                    break;
            }
        }

        private List<BoardMove> HandlePVSeq(Scanner scanner)
        {
            // The rest of the line is split into move tokens and converted from CurrBoard.
            var commandArray = scanner.LastText.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var moveList = this.CurrBoard.SfenToMoveList(commandArray).ToList();

            // A PV is kept only if every token converted; e.g. two tokens that give one move make
            // this return null, and the report then has no PV.
            if (!moveList.Any() || (commandArray.Count() != moveList.Count()))
            {
                return null;
            }

            // The first PV move also becomes CurrMove.
            this.CurrMove = moveList[0];
            return moveList;
        }

        #endregion

    }

}
