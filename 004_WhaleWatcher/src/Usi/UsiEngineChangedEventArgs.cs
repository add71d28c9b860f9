/*
 * Carries the engine that a UsiEngineHolder switched to; Engine is null when the holder cleared
 * its engine.
 */
namespace WhaleWatcher.Usi
{
    using System;

    public sealed class UsiEngineChangedEventArgs : EventArgs
    {
        public UsiEngineChangedEventArgs(UsiEngine engine)
        {
            this.Engine = engine;
        }

        public UsiEngine Engine
        {
            get;
            private set;
        }
    }
}
