using System;

namespace WhaleLibrary
{
    /// <summary>
    /// WhaleLibraryの例外の基底クラスです。
    /// </summary>
    public class WhaleLibraryException : Exception
    {
        public WhaleLibraryException() { }

        public WhaleLibraryException(string message) : base(message) { }

        public WhaleLibraryException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// 続行できないエラーを表す例外です。
    /// </summary>
    public class FatalException : WhaleLibraryException
    {
        public FatalException() { }

        public FatalException(string message) : base(message) { }

        public FatalException(string message, Exception innerException) : base(message, innerException) { }
    }
}
