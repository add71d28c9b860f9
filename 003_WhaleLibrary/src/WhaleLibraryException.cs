// The library's exceptions.
using System;

namespace WhaleLibrary
{
    /// <summary>
    /// WhaleLibraryの例外の基底クラスです。
    /// </summary>
    public class WhaleLibraryException : Exception
    {
        public WhaleLibraryException(string message) : base(message) { }
    }

    /// <summary>
    /// 続行できないエラーを表す例外です。
    /// </summary>
    public class FatalException : WhaleLibraryException
    {
        public FatalException(string message) : base(message) { }
    }
}
