/*
 * Manages one current USI engine plus any engine still being initialized, moving an engine from
 * creatingEngine to engine when its asynchronous change to UsiOk completes. StartCreate builds an
 * engine and hands it to StartInit, which connects it, resets waitEvent and requests the state
 * change; the callback stores the result through SetEngine, which disposes the previous engine,
 * sets waitEvent and raises EngineChanged. GetEngine and WaitEngine block on waitEvent to see the
 * finished result. The static Create does the same steps synchronously without a holder.
 */
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.ObjectModel;
using System;
using System.Threading;
namespace WhaleLibrary.Usi
{
    /// <summary>
    /// On failure Engine is null and Exception holds the cause; on success Exception is null.
    /// </summary>
    public sealed class UsiEngineChangedEventArgs : EventArgs
    {
        public UsiEngineChangedEventArgs(UsiEngine engine, Exception ex)
        {
            this.Engine = engine;
            this.Exception = ex;
        }

        public UsiEngine Engine { get; private set; }

        public Exception Exception { get; private set; }
    }

    public sealed class UsiEngineHolder : NotifyObject
    {
        /// <summary>
        /// Starts signaled so waits return at once when nothing is initializing; StartInit resets
        /// it and SetEngine sets it again.
        /// </summary>
        private readonly ManualResetEventSlim waitEvent = new ManualResetEventSlim(true);
        private UsiEngine engine, creatingEngine;

        public static UsiEngine Create(UsiEngineData engineData, string logName)
        {
            if (engineData == null)
            {
                throw new ArgumentNullException("engineData");
            }

            UsiEngine engine = UsiEngineCreator.Create(engineData);
            engine.LogName = logName;
            engine.Connect();
            Exception error = null;
            ManualResetEventSlim ev = new ManualResetEventSlim();
            // On error the callback disposes the engine and clears the captured variable before
            // releasing the wait.
            engine.GoState(UsiEngineState.UsiOk, delegate(object _, UsiEngineStateEventArgs e)
            {
                if (e.Exception != null)
                {
                    engine.Dispose();
                    engine = null;
                }
                error = e.Exception;
                ev.Set();
            });
            // If the change to UsiOk does not finish within StateChangeTimeout (60 seconds by
            // default), a TimeoutException is thrown; a reported error is wrapped in an
            // AggregateException.
            if (!ev.Wait(engineData.StateChangeTimeout))
            {
                throw new TimeoutException("思考エンジンの初期化がタイムアウトしました。");
            }
            if (error != null)
            {
                throw new AggregateException(error);
            }
            return engine;
        }

        public event EventHandler<UsiEngineChangedEventArgs> EngineChanged;

        public UsiEngine GetEngine(bool isWait)
        {
            if (isWait)
            {
                this.WaitEngine();
            }

            using (this.LazyLock())
            {
                return this.engine;
            }
        }

        private void SetEngine(UsiEngine engine, Exception ex, bool callEvent)
        {
            using (this.LazyLock())
            {
                // Disposing the previous engine first keeps at most one engine owned; clearing
                // creatingEngine and setting waitEvent release waiting callers.
                if (this.engine != null)
                {
                    this.engine.Dispose();
                    this.engine = null;
                }
                this.engine = engine;
                this.creatingEngine = null;
                this.waitEvent.Set();
            }
            // EngineChanged is raised after leaving the lock; Disconnect passes false, so tearing
            // down raises no event.
            if (callEvent)
            {
                EngineChanged.SafeRaiseEvent(this, new UsiEngineChangedEventArgs(engine, ex));
            }
        }

        public void Disconnect()
        {
            // An engine still initializing is disconnected first, then the current one is
            // disposed.
            this.DisconnectCreatingEngine();
            this.SetEngine(null, null, false);
        }

        private void DisconnectCreatingEngine()
        {
            if (this.creatingEngine != null)
            {
                this.creatingEngine.Disconnect(true);
                this.creatingEngine = null;
            }
        }

        public void StartCreate(UsiEngineData engineData, string logName)
        {
            if (engineData == null)
            {
                throw new ArgumentNullException("engineData");
            }

            UsiEngine e = null;

            try
            {
                e = UsiEngineCreator.Create(engineData);
                e.LogName = logName;
            }
            catch (Exception ex)
            {
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, engineData.Name + ": エンジンの作成に失敗しました。");

                // A creation failure is not thrown to the caller; it is logged and reported
                // through EngineChanged with a null engine.
                this.SetEngine(null, ex, true);

                return;
            }

            this.StartInit(e);
        }

        public void StartInit(UsiEngine engine)
        {
            if (engine == null)
            {
                throw new ArgumentNullException("engine");
            }

            try
            {
                using (this.LazyLock())
                {
                    if (this.engine != null)
                    {
                        this.engine.Dispose();
                        this.engine = null;
                    }
                    this.DisconnectCreatingEngine();

                    this.creatingEngine = engine;
                    this.creatingEngine.Connect();
                    // Reset after Connect and before GoState, so waiters block until the callback
                    // reaches SetEngine.
                    this.waitEvent.Reset();
                    this.creatingEngine.GoState(UsiEngineState.UsiOk, delegate(object _, UsiEngineStateEventArgs e)
                    {
                        bool callevent = true;
                        if (e.Exception != null)
                        {
                            // An ObjectDisposedException suppresses EngineChanged; other errors
                            // disconnect the creating engine, which nulls creatingEngine so
                            // SetEngine stores null and reports the error.
                            if (e.Exception is ObjectDisposedException)
                            {
                                callevent = false;
                            }
                            else
                            {
                                this.DisconnectCreatingEngine();
                            }
                        }
                        // creatingEngine is read when the callback runs, so on success the engine
                        // registered by the latest StartInit becomes current.
                        this.SetEngine(this.creatingEngine, e.Exception, callevent);
                    });
                }
            }
            catch (Exception ex)
            {
                // If Connect or GoState throws, the half-started engine is disconnected and the
                // failure is reported like a creation failure.
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, engine.Name + ": エンジンの作成に失敗しました。");

                this.DisconnectCreatingEngine();
                this.SetEngine(null, ex, true);
            }
        }

        public bool WaitEngine()
        {
            // After 30 seconds without a result an error dialog is shown and the method returns
            // without waiting further; the result tells whether an engine is held now.
            if (!this.waitEvent.Wait(TimeSpan.FromSeconds(30)))
            {
                FormsUtil.UIProcess(delegate()
                {
                    DialogUtil.ShowError("思考エンジンが初期化されずにデッドロックしています。");
                }, false);
            }
            return this.engine != null;
        }
    }
}
