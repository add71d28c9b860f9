using System;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// コマンド情報を持つ<see cref="EventArgs"/>です。
    /// </summary>
    public sealed class CommandEventArgs : EventArgs
    {
        /// <summary>
        /// コマンドを指定して、<see cref="CommandEventArgs"/>の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="command"></param>
        /// <param name="ex"></param>
        public CommandEventArgs(string command, Exception ex)
        {
            Command = command;
            Error = ex;
        }

        /// <summary>
        /// コマンドを取得します。
        /// </summary>
        public string Command { get; private set; }

        /// <summary>
        /// エラーを取得します。
        /// </summary>
        public Exception Error { get; private set; }
    }
}
