// Stand-in for the maker's library (Ragnarok): general helpers the program calls.
using System;
using System.Linq;
using System.Threading;

namespace Ragnarok
{
    public static class Util
    {
        /// <summary>Rethrows the exceptions that must not be swallowed.</summary>
        public static void ThrowIfFatal(this Exception ex)
        {
            if (ex is OutOfMemoryException || ex is StackOverflowException || ex is ThreadAbortException
                || ex is AccessViolationException)
            {
                throw ex;
            }
        }

        /// <summary>Calls func; a thrown exception is logged (when isLog) and swallowed.</summary>
        public static void SafeCall(Action func, bool isLog = false)
        {
            if (func == null) return;
            try { func(); }
            catch (Exception ex)
            {
                ThrowIfFatal(ex);
                if (isLog) Log.ErrorException(ex, "SafeCall: an error occurred.");
            }
        }

        public static void RaiseEvent<T>(this EventHandler<T> handler, object sender, T e) => handler?.Invoke(sender, e);

        /// <summary>Raises the event; an exception of a handler is logged and swallowed.</summary>
        public static void SafeRaiseEvent<T>(this EventHandler<T> handler, object sender, T e) =>
            SafeCall(() => handler?.Invoke(sender, e), true);
        public static void SafeRaiseEvent(this EventHandler handler, object sender, EventArgs e) =>
            SafeCall(() => handler?.Invoke(sender, e), true);

        private static int HankakuWidth(char c) => c <= '\u007e' || (c >= '\uff61' && c <= '\uff9f') ? 1 : 2;

        /// <summary>Width of text counting full-width characters as two.</summary>
        public static int HankakuLength(string text) => text == null ? 0 : text.Sum(HankakuWidth);

        /// <summary>The longest head of text whose width (full-width as two) is at most length.</summary>
        public static string HankakuSubstring(string text, int length)
        {
            if (text == null) return null;
            int width = 0, i = 0;
            for (; i < text.Length; ++i)
            {
                width += HankakuWidth(text[i]);
                if (width > length) break;
            }
            return text.Substring(0, i);
        }
    }
}
