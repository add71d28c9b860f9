// The engine that joins the distributed search: starts the engine program, does the USI handshake and sends connect.
using System;
using System.ComponentModel;
using Ragnarok;
using WhaleLibrary;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;

namespace GodwhaleClient.Engine
{
    /// <summary>
    /// エンジンが終了したときのイベント引数です。
    /// </summary>
    public sealed class EngineAbortedEventArgs : EventArgs
    {
        public EngineAbortedEventArgs(AbortReason reason)
        {
            Reason = reason;
        }

        public AbortReason Reason { get; private set; }
    }

    /// <summary>
    /// 分散探索に参加するエンジンを起動し、サーバーへの接続を指示します。
    /// </summary>
    public sealed class ClientEngine : IUsiEngine, IDisposable
    {
        /// <summary>
        /// Guards engine, aborted and disposed, which Start, Abort and Dispose change from the
        /// caller's thread and from engine callbacks.
        /// </summary>
        readonly object syncRoot = new object();
        UsiComputerEngine engine;
        /// <summary>
        /// aborted lets Abort raise Aborted at most once per started engine; Start sets it back to
        /// false for each new engine.
        /// </summary>
        bool aborted, disposed;

        public ClientEngine(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }

        public string Name => "godwhale" + Index;

        public UsiEngineType EngineType => UsiEngineType.Computer;

        public event EventHandler<UsiThinkReportEventArgs> ThinkReportChanged;

        /// <summary>
        /// エンジンとの間で送受信された各行について発生します。
        /// </summary>
        public event EventHandler<CommandEventArgs> CommandReceived;

        public event EventHandler<EngineAbortedEventArgs> Aborted;

        /// <summary>
        /// エンジンを(再)起動し、ハンドシェイクの後に connect コマンドを送ります。
        /// </summary>
        public void Start(string exeFilePath, string address, string port, string loginName, int threadNum, bool isLowPriority)
        {
            UsiComputerEngine old, e;
            lock (syncRoot)
            {
                if (disposed)
                    throw new ObjectDisposedException(GetType().Name);
                var data = UsiEngineData.CreateEngine(new UsiConnectData(exeFilePath));
                data.IsLowPriority = isLowPriority;
                // The previous engine is kept in old so that it can be disposed after the lock is
                // released.
                old = engine;
                engine = e = new UsiComputerEngine(data) { LogName = Name };
                aborted = false;
            }
            // The old engine is disposed outside the lock: its disconnect may wait for the
            // receiving thread, which takes the lock in Abort.
            old?.Dispose();
            // Each handler captures this e, so OnCommand and Abort can ignore events from an
            // engine that a later Start has replaced.
            e.CommandReceived += (_, a) => OnCommand(e, a.Command, true);
            e.CommandSent += (_, a) => OnCommand(e, a.Command, false);
            e.PropertyChanged += (_, a) => OnEnginePropertyChanged(e, a);
            try
            {
                e.Connect();
                // The handshake is chained: the ReadyOk step starts only after UsiOk succeeds, and
                // connect is sent only after ReadyOk. With address "host", port "4082", login name
                // "abc" and 4 threads, the line sent is "connect host 4082 abc 4".
                e.GoState(UsiEngineState.UsiOk, (_, a) =>
                {
                    if (OnStateError(e, a)) return;
                    e.GoState(UsiEngineState.ReadyOk, (__, b) =>
                    {
                        if (OnStateError(e, b)) return;
                        e.SendCommand($"connect {address} {port} {loginName} {threadNum}");
                    });
                });
            }
            catch (Exception ex)
            {
                Log.ErrorException(ex, Name + ": エンジンの起動に失敗しました。");
                // A failure while connecting aborts this engine. If a later Start has already
                // replaced it, Abort raises nothing.
                Abort(e, ex);
            }
        }

        /// <summary>
        /// 思考報告を追加します。nullなら報告のクリアです。
        /// </summary>
        public void AddReport(UsiThinkReport report)
        {
            ThinkReportChanged.SafeRaiseEvent(this, new UsiThinkReportEventArgs(report));
        }

        void OnCommand(UsiComputerEngine e, string command, bool isInput)
        {
            // Lines from an engine that has since been replaced are dropped.
            if (e != engine)
                return;
            LibGlobal.DebugFormViewModel?.AddLine(command, Name, isInput);
            // Sent and received lines are both raised as CommandReceived; only the debug view is
            // told which direction a line took.
            CommandReceived.SafeRaiseEvent(this, new CommandEventArgs(command, null));
        }

        bool OnStateError(UsiComputerEngine e, UsiEngineStateEventArgs a)
        {
            if (a.Exception == null)
                return false;
            Log.ErrorException(a.Exception, Name + ": エンジンの初期化に失敗しました。");
            Abort(e, a.Exception);
            return true;
        }

        void OnEnginePropertyChanged(UsiComputerEngine e, PropertyChangedEventArgs a)
        {
            // The process ended (or its pipe broke) when the state falls back to Null by itself.
            if (a.PropertyName == "State" && e.State == UsiEngineState.Null)
                Abort(e, null);
        }

        void Abort(UsiComputerEngine e, Exception ex)
        {
            AbortReason reason;
            lock (syncRoot)
            {
                // Returns when e is no longer the current engine. This includes the time after
                // Dispose, since engine is then null.
                if (e != engine || aborted)
                    return;
                aborted = true;
                // ObjectDisposedException maps to Disposed and FatalException to FatalError.
                // Anything else maps to Error, including the null ex passed when the process stops
                // on its own.
                reason = ex is ObjectDisposedException ? AbortReason.Disposed :
                         ex is FatalException ? AbortReason.FatalError : AbortReason.Error;
            }
            // Raised after the lock is released, so handlers run without holding syncRoot.
            Aborted.SafeRaiseEvent(this, new EngineAbortedEventArgs(reason));
        }

        /// <summary>
        /// quit を送り、終わらなければプロセスを終了させます。
        /// </summary>
        public void Dispose()
        {
            UsiComputerEngine old;
            lock (syncRoot)
            {
                // Once this is set, any later Start throws ObjectDisposedException.
                disposed = true;
                old = engine;
                engine = null;
            }
            old?.Dispose();
        }
    }
}
