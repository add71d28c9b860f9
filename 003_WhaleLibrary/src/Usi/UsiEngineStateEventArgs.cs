/*
 * Carries either a state transition or an error, one per constructor; an error instance leaves
 * OldState and NewState at their default enum value.
 */
using Ragnarok;
using System;
namespace WhaleLibrary.Usi
{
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

        public UsiEngineState OldState { get; private set; }

        public UsiEngineState NewState { get; private set; }

        public Exception Exception { get; private set; }
    }
}
