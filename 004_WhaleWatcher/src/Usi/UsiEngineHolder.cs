/*
 * Holds the current engine and starts creating replacements. waitEvent is unsignaled while a
 * created engine's usi handshake is pending. StartCreate first waits for any earlier creation,
 * swaps in the new engine, resets the event and asks the engine for UsiOk. That request's callback
 * records any error and signals the event. WaitEngine blocks on the event and, if an error was
 * recorded, clears the engine and returns false.
 */
namespace WhaleWatcher.Usi
{
    using System;
    using System.Threading;
    using Ragnarok;
    using Ragnarok.Extension;
    using Ragnarok.ObjectModel;

    public sealed class UsiEngineHolder : NotifyObject
    {

        #region フィールド

        private UsiEngine engine;

        /// <summary>
        /// Starts signaled so that waiting before any creation returns at once.
        /// </summary>
        private readonly ManualResetEventSlim waitEvent = new ManualResetEventSlim(true);

        #endregion

        #region プロパティ

        public Exception Exception
        {
            get;
            private set;
        }

        #endregion

        #region エンジンスイッチング

        private void NotifyEngineChanged(UsiEngine engine)
        {
            this.EngineChanged.SafeRaiseEvent(this, new UsiEngineChangedEventArgs(engine));
        }

        public event EventHandler<UsiEngineChangedEventArgs> EngineChanged;

        public UsiEngine GetEngine(bool isWait)
        {
            if (isWait)
            {
                this.WaitEngine();
            }

            UsiEngine result;

            using (this.LazyLock())
            {
                result = this.engine;
            }

            return result;
        }

        /// <summary>
        /// engineを設定し、EngineChangedイベントを発生させます。
        /// </summary>
        private void SetEngine(UsiEngine engine)
        {
            using (this.LazyLock())
            {
                // The previous engine is disposed before the new one replaces it.
                if (this.engine != null)
                {
                    this.engine.Dispose();
                    this.engine = null;
                }

                this.engine = engine;
            }

            this.NotifyEngineChanged(engine);
        }

        public void StartCreate(UsiEngineData engineData)
        {
            if (engineData == null)
            {
                throw new ArgumentNullException("engineData");
            }

            try
            {
                // Any creation still running finishes before a new one starts.
                this.WaitEngine();

                using (this.LazyLock())
                {
                    var tempEngine = UsiEngineCreator.Create(engineData);
                    var oldEngine = this.engine;
                    this.SetEngine(tempEngine);

                    if (oldEngine != null)
                    {
                        oldEngine.Dispose();
                    }

                    // Reset after the new engine is stored, so WaitEngine blocks until its usi
                    // handshake reports back; the callback stores its exception, if any, and
                    // signals.
                    this.waitEvent.Reset();

                    tempEngine.GoState(UsiEngineState.UsiOk, (s, e) =>
                    {
                        this.Exception = e.Exception;
                        this.waitEvent.Set();
                    });
                }
            }
            catch (Exception ex)
            {
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, engineData.Name + ": エンジンの作成に失敗しました。");
                // On failure the engine is cleared, the exception is recorded and waiters are
                // released.
                this.SetEngine(null);
                this.Exception = ex;
                this.waitEvent.Set();
            }
        }

        /// <summary>
        /// エンジンを作成中である場合、作成が完了するまで待機します。
        /// </summary>
        public bool WaitEngine()
        {
            this.waitEvent.Wait();

            // A recorded failure clears the engine and reports false.
            if (this.Exception != null)
            {
                this.SetEngine(null);
                return false;
            }

            return true;
        }

        #endregion

    }

}
