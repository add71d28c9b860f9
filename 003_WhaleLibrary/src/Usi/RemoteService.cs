// Sends and receives line commands over a read stream and a write stream.
using System;
using System.IO;
using System.Text;
using System.Threading;
using Ragnarok;
using WhaleLibrary.Model;

namespace WhaleLibrary.Usi
{
    /// <summary>
    /// 読み込み用と書き込み用のストリームで行単位のコマンドを送受信します。
    /// </summary>
    public sealed class RemoteService : IDisposable
    {
        /// <summary>
        /// UTF-8 without a byte order mark, so the written bytes hold only the command text.
        /// </summary>
        static readonly Encoding encoding = new UTF8Encoding(false);
        readonly Stream readStream, writeStream;
        /// <summary>
        /// Decides whether Dispose closes the two streams or leaves them to the caller.
        /// </summary>
        readonly bool ownsStreams;
        readonly object writeLock = new object();
        /// <summary>
        /// Volatile, so the receive thread sees a Dispose made on another thread.
        /// </summary>
        volatile bool disposed;

        public RemoteService(Stream readStream, Stream writeStream, bool ownsStreams)
        {
            this.readStream = readStream ?? throw new ArgumentNullException(nameof(readStream));
            this.writeStream = writeStream ?? throw new ArgumentNullException(nameof(writeStream));
            this.ownsStreams = ownsStreams;
        }

        public event EventHandler Disconnected;

        public event EventHandler<CommandEventArgs> CommandReceived;

        public event EventHandler<CommandEventArgs> CommandSent;

        /// <summary>
        /// ログに出す名前を取得または設定します。
        /// </summary>
        public string LogName { get; set; }

        /// <summary>
        /// Becomes false after Dispose, even if the write stream is still open.
        /// </summary>
        public bool CanSend => !disposed && writeStream.CanWrite;

        /// <summary>
        /// 受信スレッドを開始します。受信した行ごとに<see cref="CommandReceived"/>が発生します。
        /// </summary>
        public void BeginRecv()
        {
            // A background thread does not keep the process alive; each call starts another thread
            // that reads the same stream.
            new Thread(RecvLoop) { IsBackground = true, Name = "RemoteService " + LogName }.Start();
        }

        void RecvLoop()
        {
            try
            {
                // The last argument leaves readStream open when the reader is disposed, so closing
                // the stream depends only on Dispose and ownsStreams.
                using (var reader = new StreamReader(readStream, encoding, false, 1024, true))
                {
                    string line;
                    // Ends when ReadLine returns null at end of stream, or when disposed is seen
                    // between lines; a ReadLine that is blocked keeps waiting until a line arrives
                    // or the stream is closed.
                    while (!disposed && (line = reader.ReadLine()) != null)
                    {
                        // Copied into a local, so the lambda captures this line's text.
                        var command = line;
                        Util.SafeCall(() => CommandReceived.SafeRaiseEvent(this, new CommandEventArgs(command, null)), true);
                    }
                }
            }
            catch (Exception e)
            {
                // Closing the streams in Dispose can make ReadLine throw; those errors are not
                // logged.
                if (!disposed)
                    Log.ErrorException(e, LogName + ": コマンドの受信に失敗しました。");
            }

            // Disconnected is raised only when the loop ended by itself, not when Dispose ended
            // it.
            if (!disposed)
                Disconnected.SafeRaiseEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// コマンドを送信します。
        /// </summary>
        public void SendCommand(string command, bool addDelim = true)
        {
            // Null or empty commands, and sends after Dispose, are dropped without raising
            // CommandSent.
            if (string.IsNullOrEmpty(command) || !CanSend)
                return;

            // addDelim false sends the text as it is, for callers that supply their own ending.
            var text = addDelim ? command + "\n" : command;
            Exception error = null;
            try
            {
                var bytes = encoding.GetBytes(text);
                // Keeps commands sent at the same time from mixing their bytes on the stream.
                lock (writeLock)
                {
                    writeStream.Write(bytes, 0, bytes.Length);
                    writeStream.Flush();
                }
                Log.Info("{0}< {1}", LogName, command.TrimEnd());
            }
            catch (Exception e)
            {
                Log.ErrorException(e, LogName + ": コマンドの送信に失敗しました: " + command);
                error = e;
            }
            // Raised both on success and on failure; error is null when the write succeeded.
            CommandSent.SafeRaiseEvent(this, new CommandEventArgs(command, error));
        }

        public void Dispose()
        {
            if (disposed)
                return;
            // Set before the streams close, so RecvLoop treats the resulting exceptions as
            // expected and stays silent.
            disposed = true;
            if (ownsStreams)
            {
                Util.SafeCall(() => writeStream.Close(), true);
                Util.SafeCall(() => readStream.Close(), true);
            }
        }
    }
}
