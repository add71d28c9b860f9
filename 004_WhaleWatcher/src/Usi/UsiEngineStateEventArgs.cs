/*
 * Describes an engine state change either as an old and new state pair or as a failure. The
 * failure constructor rejects a null exception with ArgumentException and leaves both states at
 * their default, while Exception stays null for a normal change.
 */
namespace WhaleWatcher.Usi
{
    using System;
    using Ragnarok.Presentation;

    public sealed class UsiEngineStateEventArgs : EventArgs
    {
        public UsiEngineStateEventArgs(UsiEngineState oldState, UsiEngineState newState)
        {
            this.OldState = oldState;
            this.NewState = newState;
        }

        public UsiEngineStateEventArgs(Exception error)
        {
            if (error == null)
            {
                throw new ArgumentException("error");
            }

            this.Exception = error;
        }

        /// <summary>
        /// この状態になる前の状態を表します。
        /// </summary>
        public UsiEngineState OldState
        {
            get;
            private set;
        }

        /// <summary>
        /// この状態を表します。
        /// </summary>
        public UsiEngineState NewState
        {
            get;
            private set;
        }

        /// <summary>
        /// エラーが発生したとき、例外を取得します。正常である場合はnullを返します。
        /// </summary>
        public Exception Exception
        {
            get;
            private set;
        }
    }
}
