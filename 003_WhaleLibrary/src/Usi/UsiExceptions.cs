/*
 * Defines UsiException as the base exception of this namespace and UsiEngineException derived from
 * it; both only forward the usual message and inner-exception constructors.
 */
using System;
using System.Linq.Expressions;
namespace WhaleLibrary.Usi
{
    /// <summary>
    /// WhaleLibrary.Usiの例外の基底クラスです。
    /// </summary>
    public class UsiException : Exception
    {
        public UsiException() { }

        public UsiException(string message) : base(message) { }

        public UsiException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class UsiEngineException : UsiException
    {
        public UsiEngineException() { }

        public UsiEngineException(string message) : base(message) { }

        public UsiEngineException(string message, Exception innerException) : base(message, innerException) { }
    }
}
