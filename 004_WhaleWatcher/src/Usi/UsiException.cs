/*
 * Holds two exception types. UsiException marks protocol messages that arrive in the wrong state
 * or cannot be parsed, and UsiEngineException marks a state an engine cannot be asked to enter.
 */
namespace WhaleWatcher.Usi
{
    using System;

    public class UsiException : Exception
    {
        public UsiException()
            : base()
        {
        }

        public UsiException(string message)
            : base(message)
        {
        }

        public UsiException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class UsiEngineException : Exception
    {
        public UsiEngineException()
            : base()
        {
        }

        public UsiEngineException(string message)
            : base(message)
        {
        }

        public UsiEngineException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

}
