// Base of the USI engines: connection, state changes with a timeout, options and think reports.
using System;
using System.Collections.Generic;
using System.Threading;
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// USIエンジンの状態遷移と思考の流れを管理する基底クラスです。
    /// </summary>
    /// <remarks>
    /// Connect → GoState(UsiOk) → GoState(ReadyOk) → GoState(InTheGame) の順に状態を進めます。
    /// 状態変更の結果は GoState に渡したコールバックで通知され、StateChangeTimeout 以内に
    /// EndGoState が呼ばれなければ TimeoutException が渡されます。
    /// </remarks>
    public abstract class UsiEngine : NotifyObject, IUsiEngine, IDisposable
    {
        /// <summary>
        /// Guards stateCallback, goingState, stateTimer and stateGeneration, which GoState, the
        /// timer, EndGoState and OnDisconnect all touch.
        /// </summary>
        readonly object stateLock = new object();
        /// <summary>
        /// Serializes Disconnect calls, so OnDisconnect does not run twice at the same time.
        /// </summary>
        readonly object disconnectLock = new object();
        EventHandler<UsiEngineStateEventArgs> stateCallback;
        UsiEngineState goingState;
        Timer stateTimer;
        /// <summary>
        /// Goes up by one on each GoState and is handed to the timer, so a timer from an earlier
        /// request that fires late sees a different number and does nothing.
        /// </summary>
        int stateGeneration;
        volatile bool disposed;

        protected UsiEngine(Guid id, UsiEngineType engineType)
        {
            Id = id;
            EngineType = engineType;
            LogName = "engine";
            OptionList = new List<UsiOption>();
            StateChangeTimeout = UsiEngineData.DefaultStateChangeTimeout;
            CurrBoard = new Board();
            MyTurn = BWType.Black;
        }

        public event EventHandler<UsiThinkReportEventArgs> ThinkReportChanged;

        /// <summary>
        /// 思考が終わったときに発生します。
        /// </summary>
        public event EventHandler<UsiThinkEventArgs> ThinkEnded;

        public Guid Id { get; private set; }

        public UsiEngineType EngineType { get; private set; }

        /// <summary>
        /// 表示名を取得または設定します。未設定の時はエンジンが名乗った名前を返します。
        /// </summary>
        [DependOnProperty(nameof(OriginalName))]
        public string Name
        {
            // A null or empty stored name falls back to OriginalName, which is the name the engine
            // reported.
            get { var name = GetValue<string>(nameof(Name)); return string.IsNullOrEmpty(name) ? OriginalName : name; }
            set { SetValue(nameof(Name), value); }
        }

        /// <summary>
        /// エンジンが"id name"で名乗った名前を取得します。
        /// </summary>
        public string OriginalName
        {
            get { return GetValue<string>(nameof(OriginalName)); }
            protected set { SetValue(nameof(OriginalName), value); }
        }

        public string Author
        {
            get { return GetValue<string>(nameof(Author)); }
            set { SetValue(nameof(Author), value); }
        }

        /// <summary>
        /// ログに出す名前を取得または設定します。
        /// </summary>
        public string LogName { get; set; }

        public TimeSpan StateChangeTimeout { get; set; }

        public UsiEngineState State
        {
            get { return GetValue<UsiEngineState>(nameof(State)); }
            private set { SetValue(nameof(State), value); }
        }

        public List<UsiOption> OptionList { get; private set; }

        /// <summary>
        /// 思考中の局面を取得します。
        /// </summary>
        public Board CurrBoard
        {
            get { return GetValue<Board>(nameof(CurrBoard)); }
            private set { SetValue(nameof(CurrBoard), value); }
        }

        /// <summary>
        /// 思考する側の手番を取得します。
        /// </summary>
        public BWType MyTurn
        {
            get { return GetValue<BWType>(nameof(MyTurn)); }
            private set { SetValue(nameof(MyTurn), value); }
        }

        public void Dispose()
        {
            if (disposed)
                return;
            disposed = true;
            Disconnect(false);
        }

        public void Connect()
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().Name);
            // Disconnect sets State back to Null, which lets Connect run again.
            if (State != UsiEngineState.Null)
                throw new InvalidOperationException("既に接続されています。");

            // OnConnect runs before State changes, so if it throws, State stays Null.
            OnConnect();
            State = UsiEngineState.Connected;
        }

        protected virtual void OnConnect()
        {
        }

        /// <summary>
        /// 接続を切ります。clearCallbackがtrueなら待機中のコールバックは呼ばずに破棄します。
        /// </summary>
        public void Disconnect(bool clearCallback)
        {
            lock (disconnectLock)
                OnDisconnect(clearCallback);
        }

        protected virtual void OnDisconnect(bool clearCallback)
        {
            // TakeCallback removes the pending callback, so EndGoState or the timeout cannot also
            // complete it.
            State = UsiEngineState.Null;
            var callback = TakeCallback();
            if (callback != null && !clearCallback)
            {
                // The error type tells the caller whether Dispose or a lost connection ended the
                // wait.
                var error = disposed ? new ObjectDisposedException(GetType().Name) : (Exception)new UsiEngineException(LogName + ": エンジンとの接続が切れました。");
                Util.SafeCall(() => callback(this, new UsiEngineStateEventArgs(error)), true);
            }
        }

        /// <summary>
        /// 状態を変更します。結果はcallbackで通知されます。
        /// </summary>
        public void GoState(UsiEngineState state, EventHandler<UsiEngineStateEventArgs> callback)
        {
            if (disposed)
                throw new ObjectDisposedException(GetType().Name);

            lock (stateLock)
            {
                // Only one state change can be pending; a second GoState throws until the first is
                // completed, times out or is cleared.
                if (stateCallback != null)
                    throw new InvalidOperationException("状態の変更中です。");
                goingState = state;
                // A null callback is replaced with one that does nothing, so a non-null
                // stateCallback always marks a change that is pending.
                stateCallback = callback ?? ((_, __) => { });
                // A period of -1 ms turns off repeating, so the timer fires once, after
                // StateChangeTimeout.
                stateTimer = new Timer(OnStateTimeout, ++stateGeneration, StateChangeTimeout, TimeSpan.FromMilliseconds(-1));
            }

            try
            {
                // Runs outside the lock, so the derived class may call EndGoState from inside
                // OnGoState or later from another thread.
                OnGoState(state);
            }
            catch
            {
                // Throws away the pending callback without calling it and disposes the timer, so
                // the caller learns of the failure only from the rethrown exception.
                TakeCallback();
                throw;
            }
        }

        void OnStateTimeout(object generation)
        {
            EventHandler<UsiEngineStateEventArgs> cb;
            lock (stateLock)
            {
                // A timer from an earlier GoState carries an older number and returns here.
                if ((int)generation != stateGeneration)
                    return;
                cb = TakeCallback();
            }
            if (cb != null)
                Util.SafeCall(() => cb(this, new UsiEngineStateEventArgs(new TimeoutException(goingState + ": 状態の変更がタイムアウトしました。"))), true);
        }

        /// <summary>
        /// 状態の変更が完了したときに派生クラスから呼ばれます。
        /// </summary>
        protected void EndGoState(UsiEngineState state)
        {
            EventHandler<UsiEngineStateEventArgs> callback = null;
            // Read before State is set, so the callback gets the state it is leaving.
            var oldState = State;
            lock (stateLock)
            {
                State = state;
                // State is always updated, but the callback completes only on the requested state;
                // with GoState(ReadyOk) pending, EndGoState(UsiOk) changes State and keeps
                // waiting.
                if (goingState == state)
                    callback = TakeCallback();
            }
            if (callback != null)
                Util.SafeCall(() => callback(this, new UsiEngineStateEventArgs(oldState, state)), true);
        }

        /// <summary>
        /// Takes the callback and clears it, then disposes the timer; a second call returns null,
        /// so each callback is called at most once. Calling it while stateLock is already held
        /// works, because Monitor locks are re-entrant.
        /// </summary>
        EventHandler<UsiEngineStateEventArgs> TakeCallback()
        {
            lock (stateLock)
            {
                var callback = stateCallback;
                stateCallback = null;
                if (stateTimer != null)
                    stateTimer.Dispose();
                stateTimer = null;
                return callback;
            }
        }

        public void StartThink(UsiStartThinkData data)
        {
            if (data == null || data.Board == null)
                throw new ArgumentNullException(nameof(data));

            // A copy is kept, so later changes to the caller's board do not change CurrBoard.
            CurrBoard = data.Board.Clone(true);
            MyTurn = data.Board.Turn;
            // A null report tells listeners to clear the old reports before the new search starts.
            AddThinkReport(null);
            OnStartThink(data);
        }

        public void PonderHit()
        {
            OnPonderHit();
        }

        public void MoveImmediate()
        {
            OnMoveImmediate();
        }

        public void GameOver(GameResult result)
        {
            OnGameOver(result);
            // Only InTheGame falls back to ReadyOk; any other state is left as it is.
            if (State == UsiEngineState.InTheGame)
                State = UsiEngineState.ReadyOk;
        }

        /// <summary>
        /// 思考を終了し、<see cref="ThinkEnded"/>を発生させます。
        /// </summary>
        protected void EndThink(UsiThinkEventArgs e)
        {
            ThinkEnded.SafeRaiseEvent(this, e);
        }

        /// <summary>
        /// 思考報告を追加します。nullの場合はクリアを通知します。
        /// </summary>
        protected void AddThinkReport(UsiThinkReport report)
        {
            ThinkReportChanged.SafeRaiseEvent(this, new UsiThinkReportEventArgs(report));
        }

        protected abstract void OnGoState(UsiEngineState state);

        protected abstract void OnStartThink(UsiStartThinkData data);

        protected abstract void OnPonderHit();

        protected abstract void OnMoveImmediate();

        protected abstract void OnGameOver(GameResult result);

        public override string ToString()
        {
            return Name;
        }
    }
}
