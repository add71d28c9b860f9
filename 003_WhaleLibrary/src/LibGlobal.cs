// The library's shared models and windows, set at the program's start, and its error display.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.Forms.Utility;
using WhaleLibrary.Effects;
using WhaleLibrary.Model;
using WhaleLibrary.View;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary
{
    /// <summary>
    /// ライブラリ全体で使うモデルとウィンドウです。プログラムの開始時に設定されます。
    /// </summary>
    public static class LibGlobal
    {
        /// <summary>データフォルダ(末尾は"/")です。</summary>
        public static Uri DataDir { get; set; }

        /// <summary>実行ファイルのフォルダ(末尾は"/")です。</summary>
        public static Uri AsmDir { get; set; }

        /// <summary>
        /// When this is null, the tray icon uses the client's own resource icon.
        /// </summary>
        public static Icon AppIcon { get; set; }

        public static BoardModel BoardModel { get; set; }

        public static MoveNodeTree NodeTree { get; set; }

        /// <summary>
        /// The settings dialog's board tab is bound to this model.
        /// </summary>
        public static MainBoardViewModel MainBoardModel { get; set; }

        public static GameModel GameModel { get; set; }

        public static ThinkTimeManager ThinkTimeManager { get; set; }

        /// <summary>
        /// The settings dialog's auto-play tab is bound to this manager.
        /// </summary>
        public static AutoPlayManager AutoPlayManager { get; set; }

        public static SoundManager SoundManager { get; set; }

        public static FrameTimer FrameTimer { get; set; }

        /// <summary>
        /// OutOpenGLInfo searches this window's controls. When it is null, the file holds only the
        /// time and version lines.
        /// </summary>
        public static Form MainWindow { get; set; }

        public static GLShogiElement ShogiElement { get; set; }

        /// <summary>
        /// The settings dialog's effect tab is bound to this manager.
        /// </summary>
        public static EffectManager EffectManager { get; set; }

        public static KifuFormViewModel KifuFormViewModel { get; set; }

        public static InfoFormViewModel InfoFormViewModel { get; set; }

        public static ScoreGraphViewModel ScoreGraphViewModel { get; set; }

        public static DebugFormViewModel DebugFormViewModel { get; set; }

        public static AnotherBoardFormViewModel AnotherBoardFormViewModel { get; set; }

        public static KifuForm KifuForm { get; set; }

        public static InfoForm InfoForm { get; set; }

        public static ScoreGraph ScoreGraph { get; set; }

        public static DebugForm DebugForm { get; set; }

        public static AnotherBoardForm AnotherBoardForm { get; set; }

        /// <summary>
        /// The message is logged before the dialog opens, so it is recorded even while the dialog
        /// is still open.
        /// </summary>
        public static void ShowError(string message)
        {
            Log.Error(message);
            DialogUtil.ShowError(message);
        }

        public static void ShowError(Exception ex, string message)
        {
            Log.ErrorException(ex, message);
            DialogUtil.ShowError(ex, message);
        }

        /// <summary>
        /// メインウィンドウの描画コンテナの情報をファイルに書き出します。
        /// </summary>
        public static void OutOpenGLInfo(string path)
        {
            // Any failure here is logged and not rethrown by this method; Util.ThrowIfFatal is
            // called on the exception first.
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
                sb.AppendLine("OS: " + Environment.OSVersion + ", CLR: " + Environment.Version);
                // Each GLContainer found anywhere under the window adds one line: its name, type,
                // screen and control sizes, and element count.
                foreach (var c in Descendants(MainWindow).OfType<GLContainer>())
                {
                    sb.AppendFormat("{0} ({1}): screen {2}x{3}, control {4}x{5}, elements {6}",
                        c.Name, c.GetType().FullName, c.ScreenWidth, c.ScreenHeight, c.Width, c.Height, c.GLElements.Count);
                    sb.AppendLine();
                }
                // GetFullPath makes a bare file name such as "gl.txt" yield a real parent folder
                // to create. Otherwise GetDirectoryName would return an empty string.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                // Any existing file is overwritten.
                File.WriteAllText(path, sb.ToString(), Encoding.UTF8);
            }
            catch (Exception ex)
            {
                Util.ThrowIfFatal(ex);
                Log.ErrorException(ex, "描画情報の出力に失敗しました。");
            }
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            if (control == null)
                return Enumerable.Empty<Control>();
            // Depth-first order: each child comes right before its own descendants. A panel P
            // holding a container C yields P, then C.
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
