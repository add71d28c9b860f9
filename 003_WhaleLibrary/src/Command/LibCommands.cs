/*
 * Defines the application's UI commands as static RelayCommand fields, each pairing an execute
 * handler with an optional can-execute handler. Most can-execute handlers start from
 * CanExecuteCommandBase, which forces false and then lets QueryCommand subscribers grant
 * permission. The undo, redo, stop and return handlers then AND node-tree and auto-play conditions
 * into that answer. Execute handlers act on shared state held in LibGlobal: the NodeTree and board
 * models, the auto-play and effect managers, and single-instance tool windows whose references are
 * cleared when they close. Kifu text flows through LoadKifu and SaveKifu, which the file,
 * clipboard and paste commands all reuse, and many handlers turn exceptions into error dialogs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Controls;
using Ragnarok.Forms.Input;
using Ragnarok.Shogi;
using WhaleLibrary.Effects;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;
using WhaleLibrary.Usi.Engine;
using WhaleLibrary.View;
using WhaleLibrary.View.Dialog;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.Command
{
    /// <summary>
    /// コマンドのハンドル・生成を提供するクラスです。
    /// </summary>
    public static class LibCommands
    {
        /// <summary>
        /// 実行可否を一旦falseにした上で、<see cref="QueryCommand"/>に実行可否を問い合わせます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteCommandBase(object sender, CanExecuteRelayEventArgs e)
        {
            // Starting from false means a command guarded by this handler stays disabled unless
            // some QueryCommand subscriber sets CanExecute to true on the same event args; the
            // final value is whatever the subscribers leave there.
            e.CanExecute = false;
            // The combined handlers further down (undo, redo, stop, return to main) call this
            // first and then AND their own conditions into e.CanExecute, so both the host and the
            // node tree must agree before those commands are enabled.
            QueryCommand.RaiseEvent(sender, e);
        }

        #region # 共通ダイアログ表示 -----------------------------------------------------------
        /// <summary>
        /// バージョンダイアログを開くコマンドです。
        /// </summary>
        public static readonly RelayCommand OpenVersionDialog = new RelayCommand(ExecuteOpenVersionDialog);
        /// <summary>
        /// コマンドの実行可否を問い合わせるイベントです。
        /// </summary>
        public static event EventHandler<CanExecuteRelayEventArgs> QueryCommand;
        /// <summary>
        /// <see cref="OpenVersionDialog"/>コマンドの実行ハンドラです。.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenVersionDialog(object sender, ExecutedRelayEventArgs e)
        {
            // OpenVersionDialog was built without a can-execute handler, so unlike most commands
            // here it does not consult QueryCommand.
            try
            {
                // The using block disposes the version form as soon as ShowDialog returns,
                // whatever result the user chose.
                using (var versionForm = new VersionForm())
                {
                    // The accessor is pointed at the entry assembly's file, that is the host
                    // executable, not at WhaleLibrary's own assembly.
                    versionForm.AssemblyAccessor = new Ragnarok.Utility.AssemblyUtility.AssemblyAccessor(Assembly.GetEntryAssembly().Location, false);
                    // Both placement calls run before ShowDialog because ShowDialog blocks until
                    // the dialog closes; the engine connect, engine setting and engine list
                    // dialogs below use the same sequence.
                    versionForm.SetCenterMouse();
                    versionForm.AdjustInDisplay();
                    // Passing LibGlobal.MainWindow as owner makes the dialog modal to the main
                    // window.
                    versionForm.ShowDialog(LibGlobal.MainWindow);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including building the assembly accessor, is reported in an error
                // dialog instead of propagating to the command's caller.
                ex.ShowError("バージョン表示に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 必要に応じて接続リソースを生成し、エンジン接続ダイアログを表示します。
        /// </summary>
        public static readonly ICommand OpenEngineConnectDialog = new RelayCommand(ExecuteOpenEngineConnectDialog, CanExecuteOpenEngineConnectDialog);
        /// <summary>
        /// <see cref="OpenEngineConnectDialog"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenEngineConnectDialog(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // The parameter is expected to be a UsiEngineData; the dialog is seeded through ?.
                // with its current ConnectData, so a missing parameter gives the dialog a null
                // seed.
                var data = e.Parameter as UsiEngineData;
                using (var form = new EngineConnectDialog(data?.ConnectData))
                {
                    form.SetCenterMouse();
                    form.AdjustInDisplay();
                    // Any result other than OK, such as Cancel or the close box, returns with the
                    // engine's ConnectData untouched; only an accepted dialog writes the edited
                    // data back.
                    if (form.ShowDialog(LibGlobal.MainWindow) != System.Windows.Forms.DialogResult.OK)
                        return;
                    // The edited data is read from the form here, inside the using block, before
                    // the form is disposed.
                    data.ConnectData = form.ConnectData;
                }
            }
            catch (Exception ex)
            {
                // Failures while building, placing or showing the dialog, or while storing the
                // result, end here as an error dialog.
                ex.ShowError("エンジン起動設定ダイアログの表示に失敗しました(￣ω￣;)");
            }
        }
        /// <summary>
        /// <see cref="OpenEngineConnectDialog"/>コマンドの問合せハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteOpenEngineConnectDialog(object sender, CanExecuteRelayEventArgs e)
        {
            // Enabling depends only on a parameter being present; QueryCommand is not raised, so
            // the host cannot veto this command.
            e.CanExecute = e.Parameter != null;
        }

        /// <summary>
        /// エンジン設定ダイアログを表示します。
        /// </summary>
        public static readonly ICommand OpenEngineSettingDialog = new RelayCommand(ExecuteOpenEngineSettingDialog, CanExecuteOpenEngineSettingDialog);
        /// <summary>
        /// <see cref="OpenEngineSettingDialog"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenEngineSettingDialog(object sender, ExecutedRelayEventArgs e)
        {
            // The argument is checked before the try block, so a missing or non-UsiEngine
            // parameter leaves this handler as an ArgumentNullException to the caller rather than
            // as an error dialog.
            var engine = e.Parameter as UsiEngine;
            if (engine == null) throw new ArgumentNullException("engine");
            try
            {
                using (var dialog = new EngineSettingDialog())
                {
                    // Initialize receives the engine before placement and before ShowDialog
                    // blocks; the dialog result is not examined afterwards.
                    dialog.Initialize(engine);
                    dialog.SetCenterMouse();
                    dialog.AdjustInDisplay();
                    dialog.ShowDialog(LibGlobal.MainWindow);
                }
            }
            catch (Exception ex)
            {
                ex.ShowError("エンジン設定ダイアログの表示に失敗しました(￣ω￣;)");
            }
        }
        /// <summary>
        /// <see cref="OpenEngineSettingDialog"/>コマンドの問合せハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteOpenEngineSettingDialog(object sender, CanExecuteRelayEventArgs e)
        {
            // Enabling requires the narrower UsiComputerEngine type while the execute handler
            // accepts any UsiEngine; like the connect dialog, this query does not consult
            // QueryCommand.
            var engine = e.Parameter as UsiComputerEngine;
            if (engine == null)
            {
                e.CanExecute = false;
                return;
            }

            // いつでも実行できます。
            e.CanExecute = true;
        }

        /// <summary>
        /// エンジン一覧ダイアログを表示するハンドラです。
        /// </summary>
        public static readonly ICommand OpenEngineListDialog = new RelayCommand(ExecuteOpenEngineListDialog, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenEngineListDialog"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenEngineListDialog(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // The engine list dialog takes no parameter; it is only created, placed and shown
                // modally over the main window.
                using (var dialog = new EngineListDialog())
                {
                    dialog.SetCenterMouse();
                    dialog.AdjustInDisplay();
                    dialog.ShowDialog(LibGlobal.MainWindow);
                }
            }
            catch (Exception ex)
            {
                ex.ShowError("エンジン一覧ダイアログの表示に失敗しました(￣ω￣;)");
            }
        }
        #endregion

        #region # メインウィンドウ----------------------------------------------------------------------
        /// <summary>
        /// 別局面ウィンドウを開きます。
        /// </summary>
        public static readonly ICommand OpenAnotherBoardWindow = new RelayCommand(ExecuteOpenAnotherBoardWindow, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenAnotherBoardWindow"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenAnotherBoardWindow(object sender, ExecutedRelayEventArgs e)
        {
            // The LibGlobal.AnotherBoardForm reference doubles as the open flag: non-null means a
            // window exists and is reused, null means a new one must be built.
            try
            {
                // 既に開いているときはそちらにフォーカスを与える。
                if (LibGlobal.AnotherBoardForm != null)
                {
                    // A second execution only activates the existing window, so at most one such
                    // window is created through this command.
                    LibGlobal.AnotherBoardForm.Activate();
                    return;
                }

                // 開いていないときは、新規に生成する。
                var form = new AnotherBoardForm(LibGlobal.AnotherBoardFormViewModel);
                // The close handler is attached before Show, so the shared reference is cleared
                // whenever the window closes and the next execution builds a fresh form instead of
                // activating a closed one.
                form.FormClosed += (_, __) => LibGlobal.AnotherBoardForm = null; // 閉じるときにウィンドウへのアクセス手段を断つ。
                // Show with an owner keeps the window modeless, so the main window stays usable
                // while it is open.
                form.Show(LibGlobal.MainWindow); // 常に前面に表示するDialogとして動作する。
                // The reference is stored only after Show returns; if construction or Show throws,
                // the global stays null and the next execution tries again.
                LibGlobal.AnotherBoardForm = form;
            }
            catch (Exception ex)
            {
                ex.ShowError("継ぎ盤の表示に失敗しました (￣ω￣;)");
            }
        }

        /// <summary>
        /// デバッグウィンドウを開きます。
        /// </summary>
        public static readonly ICommand OpenDebugWindow = new RelayCommand(ExecuteOpenDebugWindow, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenDebugWindow"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenDebugWindow(object sender, ExecutedRelayEventArgs e)
        {
            // Same single-instance pattern as the board window: LibGlobal.DebugForm is set after
            // Show, cleared by FormClosed, and checked first to activate an existing window.
            try
            {
                // 既に開いているときはそちらにフォーカスを与える。
                if (LibGlobal.DebugForm != null)
                {
                    LibGlobal.DebugForm.Activate();
                    return;
                }

                // 開いていないときは、新規に生成する。
                var form = new DebugForm(LibGlobal.DebugFormViewModel);
                // The lambda ignores both event arguments; it only clears the global so the next
                // command creates a new debug window.
                form.FormClosed += (_, __) => LibGlobal.DebugForm = null; // 閉じるときにウィンドウへのアクセス手段を断つ。
                form.Show(LibGlobal.MainWindow); // 常に前面に表示するDialogとして動作する。
                LibGlobal.DebugForm = form;
            }
            catch (Exception ex)
            {
                ex.ShowError("デバッグウィンドウの表示に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 棋譜詳細ウィンドウを表示します。
        /// </summary>
        public static readonly ICommand OpenKifuWindow = new RelayCommand(ExecuteOpenKifuWindow, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenKifuWindow"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender">送信元。</param>
        /// <param name="e">イベント引数。</param>
        private static void ExecuteOpenKifuWindow(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Returns silently, with no error dialog, while MainWindow.IsShown() is false, so
                // the kifu window is never created before its owner.
                if (!LibGlobal.MainWindow.IsShown()) return;

                // 既に表示しているときは、フォーカスをくれてやる。
                if (LibGlobal.KifuForm != null)
                {
                    LibGlobal.KifuForm.Activate();
                    return;
                }

                // 開いていないときは、新規に生成する。
                var form = new KifuForm(LibGlobal.KifuFormViewModel);
                form.FormClosed += (_, __) => LibGlobal.KifuForm = null;
                form.Show(LibGlobal.MainWindow);
                // Stored after Show, as in the other window commands, so a failed Show leaves the
                // reference null.
                LibGlobal.KifuForm = form;
            }
            catch (Exception ex)
            {
                ex.ShowError("棋譜ウィンドウの表示に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// スコアグラフを表示します。
        /// </summary>
        public static readonly ICommand OpenScoreGraph = new RelayCommand(ExecuteOpenScoreGraph, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenScoreGraph"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender">送信元。</param>
        /// <param name="e">イベント引数。</param>
        private static void ExecuteOpenScoreGraph(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // The score graph has the same guard: nothing happens until the main window
                // reports it is shown.
                if (!LibGlobal.MainWindow.IsShown()) return;

                // 既に表示しているときは、フォーカスをくれてやる。
                if (LibGlobal.ScoreGraph != null)
                {
                    LibGlobal.ScoreGraph.Activate();
                    return;
                }

                // 開いていないときは、新規に生成する。
                var form = new ScoreGraph(LibGlobal.ScoreGraphViewModel);
                // Clearing LibGlobal.ScoreGraph on close is what lets the Activate branch above
                // tell a live window from a closed one.
                form.FormClosed += (_, __) => LibGlobal.ScoreGraph = null;
                form.Show(LibGlobal.MainWindow);
                LibGlobal.ScoreGraph = form;
            }
            catch (Exception ex)
            {
                ex.ShowError("グラフウィンドウの表示に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 情報ウィンドウを表示します。
        /// </summary>
        public static readonly ICommand OpenInfoWindow = new RelayCommand(ExecuteOpenInfoWindow, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="OpenInfoWindow"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender">送信元。</param>
        /// <param name="e">イベント引数。</param>
        private static void ExecuteOpenInfoWindow(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // The info window follows the same guard and single-instance rules as the kifu and
                // score graph windows.
                if (!LibGlobal.MainWindow.IsShown()) return;

                // 既に表示しているときは、フォーカスをくれてやる。
                if (LibGlobal.InfoForm != null)
                {
                    LibGlobal.InfoForm.Activate();
                    return;
                }

                // 開いていないときは、新規に生成する。
                var form = new InfoForm(LibGlobal.InfoFormViewModel);
                form.FormClosed += (_, __) => LibGlobal.InfoForm = null;
                form.Show(LibGlobal.MainWindow);
                // Assigned last so a throwing constructor or Show never leaves a stale reference.
                LibGlobal.InfoForm = form;
            }
            catch (Exception ex)
            {
                ex.ShowError("情報ウィンドウの表示に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 駒先後を入替えるハンドラです。
        /// </summary>
        public static readonly ICommand FlipBoardPieces = new RelayCommand(ExecuteFlipBoardPieces, CanExecuteCommandBase);
        /// <summary>
        /// 盤面の駒の先後を入替えるハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteFlipBoardPieces(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Edits the object returned by ViewBoard.Clone(true) rather than ViewBoard itself,
                // and the result reaches the tree only through ResetBoard.
                var board = LibGlobal.NodeTree.ViewBoard.Clone(true);
                board.FlipPieces();
                LibGlobal.NodeTree.ResetBoard(board);
            }
            catch (Exception ex)
            {
                ex.ShowError("先後反転に失敗しました (T∇T)");
            }
        }
        /// <summary>
        /// 手番を変更するハンドラです。
        /// </summary>
        public static readonly ICommand FlipTurn = new RelayCommand(ExecuteFlipTurn, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="FlipTurn"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteFlipTurn(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // As with piece flipping, the displayed board is cloned, edited and handed to
                // ResetBoard.
                var board = LibGlobal.NodeTree.ViewBoard.Clone(true);
                // Only the side to move changes; pieces on the board and in hand are carried over
                // from the clone as they are.
                board.Turn = board.Turn.Flip();
                LibGlobal.NodeTree.ResetBoard(board);
            }
            catch (Exception ex)
            {
                ex.ShowError("手番の変更に失敗しました (T∇T)");
            }
        }

        /// <summary>
        /// 初期局面設定を実行します。
        /// </summary>
        /// <param name="type"></param>
        private static void CallSetBoard(BoardType type)
        {
            // Routes through the SetBoard command via CommandUtil with the BoardType as parameter,
            // instead of calling ExecuteSetBoard directly.
            CommandUtil.ExecuteCommand(SetBoard, type);
        }
        /// <summary>
        /// 初期局面設定を行うハンドラです。
        /// </summary>
        public static readonly ICommand SetBoard = new RelayCommand(ExecuteSetBoard, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="SetBoard"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteSetBoard(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // The parameter is unboxed to BoardType, so any other parameter throws inside the
                // try and is reported as an error dialog. For example SetNoHandicapBoard passes
                // BoardType.NoHandicap, and its ToBoard result becomes the new position.
                var type = (BoardType)e.Parameter;
                LibGlobal.NodeTree.ResetBoard(type.ToBoard());
            }
            catch (Exception ex)
            {
                ex.ShowError("局面の設定に失敗しました (T∇T)");
            }
        }

        /// <summary>
        /// 局面を平手初期局面に設定するハンドラです。
        /// </summary>
        public static readonly ICommand SetNoHandicapBoard = new RelayCommand((_, __) => CallSetBoard(BoardType.NoHandicap), CanExecuteCommandBase);

        /// <summary>
        /// 局面を詰将棋初期局面に設定するハンドラです。
        /// </summary>
        public static readonly ICommand SetProblemBoard = new RelayCommand(ExecuteSetProblemBoard, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="SetProblemBoard"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteSetProblemBoard(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Starts from a Board constructed with false and places only a White Gyoku at
                // board[5, 1].
                var board = new Board(false);
                board[5, 1] = new BoardPiece(PieceType.Gyoku, BWType.White);
                // Each piece type except None and Gyoku is put in White's hand at its
                // Board.GetMaxPieceCount; Gyoku is skipped because it already stands on the board,
                // and None because it names no piece.
                EnumEx.GetValues<PieceType>().Where(p => p != PieceType.None).Where(p => p != PieceType.Gyoku).ForEach(p => board.SetHand(p, BWType.White, Board.GetMaxPieceCount(p)));
                LibGlobal.NodeTree.ResetBoard(board);
            }
            catch (Exception ex)
            {
                ex.ShowError("詰将棋初期局面への設定に失敗しました (T∇T)");
            }
        }

        /// <summary>
        /// 盤上のすべての駒を駒箱へ移動するハンドラです。
        /// </summary>
        public static readonly ICommand AllPieceToKomaBox = new RelayCommand(ExecuteAllPieceToKomaBox, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="AllPieceToKomaBox"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteAllPieceToKomaBox(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // A Board constructed with false is passed on with no pieces placed by this code,
                // and ResetBoard takes it as the new position.
                var board = new Board(false);
                LibGlobal.NodeTree.ResetBoard(board);
            }
            catch (Exception ex)
            {
                ex.ShowError("すべての駒を駒箱へ移動できませんでした (T∇T)");
            }
        }

        /// <summary>
        /// 駒箱の駒を後手の駒台に移動するハンドラです。
        /// </summary>
        public static readonly ICommand KomaBoxPieceToWhiteHandBox = new RelayCommand(ExecuteKomaBoxPieceToWhiteHandBox, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="KomaBoxPieceToWhiteHandBox"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteKomaBoxPieceToWhiteHandBox(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Starts from ViewBoard.Clone(false) and, for each type except None and Gyoku,
                // adds GetLeavePieceCount to White's current hand. Example: White holding 1 pawn
                // with a leave count of 3 ends up holding 4; Gyoku is skipped, so kings never go
                // to hand.
                var board = LibGlobal.NodeTree.ViewBoard.Clone(false);
                EnumEx.GetValues<PieceType>().Where(p => p != PieceType.None).Where(p => p != PieceType.Gyoku)
                    .ForEach(p => board.SetHand(p, BWType.White, board.GetHand(p, BWType.White) + board.GetLeavePieceCount(p)));
                LibGlobal.NodeTree.ResetBoard(board);
            }
            catch (Exception ex)
            {
                ex.ShowError("駒箱の駒を後手の駒台に移動できませんでした (T∇T)");
            }
        }
        #endregion

        #region # 棋譜入出力 -------------------------------------------------------------
        /// <summary>
        /// 棋譜ファイルを読み込みます。
        /// </summary>
        /// <param name="reader"></param>
        public static void LoadKifu(TextReader reader)
        {
            try
            {
                // A null reader returns without any message; the file and paste commands here
                // always construct a reader before calling.
                if (reader == null) return;
                // Parsing finishes before any shared state changes, so text that fails to parse
                // leaves the node tree and player names untouched and only shows the error dialog.
                var kifu = KifuReader.Load(reader);
                // The tree is replaced first and the player names are copied afterwards, so a
                // failure between these steps leaves the new moves with the previous names.
                LibGlobal.NodeTree.SetRootNode(kifu.StartBoard, kifu.RootNode);

                var board = LibGlobal.MainBoardModel;
                board.BlackPlayerName = kifu.Header[KifuHeaderType.BlackPlayerName];
                board.WhitePlayerName = kifu.Header[KifuHeaderType.WhitePlayerName];

                // 終了該当データのとき、検討フラグを設定する。
                var endState = kifu.Header[KifuHeaderType.EndState];
                if (!string.IsNullOrEmpty(endState))
                {
                    // Analysis mode is detected when EndState contains Analyze in any letter case,
                    // or 検討, the value SaveKifu writes. When neither matches, ScoreIsForGame keeps
                    // its previous value; it is not reset to true.
                    if (endState.IndexOf("Analyze", StringComparison.CurrentCultureIgnoreCase) >= 0 || endState.IndexOf("検討") >= 0)
                    {
                        board.NodeTree.ScoreIsForGame = false;
                        // Names are read from EvaluateNames0 + 1 through + 16, then trailing empty
                        // entries are trimmed by reversing, skipping empties and reversing back.
                        // Example: names only in slots 1 and 3 give a three-entry list with an
                        // empty middle, which keeps positions aligned with SaveKifu's i + 1
                        // mapping.
                        board.NodeTree.ScoreEngineNameList = Enumerable.Range(1, 16).Select(e => kifu.Header[KifuHeaderType.EvaluateNames0 + e])
                            .Reverse().SkipWhile(e => string.IsNullOrEmpty(e)).Reverse().ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure in parsing or applying the kifu stops here, so callers such as
                // ExecuteLoadKifFile never see parse errors.
                ex.ShowError("棋譜ファイルの読み込みに失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 棋譜ファイルを保存します。
        /// </summary>
        /// <param name="writer">出力ストリーム。</param>
        /// <param name="format">出力フォーマット。</param>
        public static void SaveKifu(TextWriter writer, KifuFormat format)
        {
            try
            {
                var board = LibGlobal.MainBoardModel;
                // Nothing is written and no message is shown when there is no board model or
                // writer; the writer stays open, since the caller owns and disposes it.
                if (board == null || writer == null) return;
                Board startBoard;
                Ragnarok.Shogi.MoveNode rootNode;
                // The tree is exported as a start board plus a Ragnarok.Shogi.MoveNode root
                // through out parameters, the same pair that LoadKifu hands to SetRootNode; both
                // then go into a KifuObject with the header built below.
                LibGlobal.NodeTree.GetRagnarokMoveNode(out startBoard, out rootNode);

                // ヘッダ作成
                var header = new KifuHeader();
                header[KifuHeaderType.BlackPlayerName] = board.BlackPlayerName;
                header[KifuHeaderType.WhitePlayerName] = board.WhitePlayerName;

                // In game mode only the player names go into the header; the analysis marker and
                // engine names are added only when ScoreIsForGame is false.
                if (!board.NodeTree.ScoreIsForGame)
                {
                    // Writing 検討 here is what lets LoadKifu switch a reloaded tree back into
                    // analysis mode.
                    header[KifuHeaderType.EndState] = "検討";
                    // List index i is stored at EvaluateNames0 + i + 1 and empty names are
                    // skipped; for example the list A, empty, C writes header slots 1 and 3 only.
                    board.NodeTree.ScoreEngineNameList.SelectWithIndex((e, i) => new { Index = i + 1, Name = e }).Where(e => !string.IsNullOrEmpty(e.Name))
                        .ForEach(e => header[KifuHeaderType.EvaluateNames0 + e.Index] = e.Name);
                }

                // 棋譜作成
                var kifu = new KifuObject(header, startBoard, rootNode, null);

                // 棋譜出力
                KifuWriter.Save(writer, kifu, format);
            }
            catch (Exception ex)
            {
                // Header building and writing failures are reported here; what the writer already
                // received stays in it.
                ex.ShowError("棋譜ファイルの出力に失敗しました(￣ω￣;)");
            }
        }

        // ファイル操作
        /// <summary>
        /// ファイルから棋譜を読み込みます。
        /// </summary>
        public static readonly ICommand LoadKifFile = new RelayCommand(ExecuteLoadKifFile, CanExecuteCommandBase);
        /// <summary>
        /// キーネームよりファイルを読み込み処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteLoadKifFile(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Only one file can be picked; when the user cancels, the command ends with no
                // change to the tree.
                var dialog = new OpenFileDialog
                {
                    DefaultExt = ".kif",
                    Title = "棋譜ファイルの選択",
                    Multiselect = false,
                    RestoreDirectory = false,
                    Filter = "Kif Files(*.kif,*.ki,*.csa)|*.kif;*.ki2;*.csa|All files (*.*)|*.*",
                    FilterIndex = 0,
                    DereferenceLinks = false,
                };
                if (dialog.ShowDialog() != DialogResult.OK) return;

                // The file is decoded with KifuObject.DefaultEncoding, the same encoding the save
                // command writes with. LoadKifu reports its own parse errors, so the catch below
                // sees dialog and file-open failures.
                using (var reader = new StreamReader(dialog.FileName, KifuObject.DefaultEncoding))
                    LoadKifu(reader);
            }
            catch (Exception ex)
            {
                ex.ShowError("棋譜ファイルの読み込みに失敗しました。(￣ω￣;)");
            }
        }

        // ファイル生成
        /// <summary>
        /// ファイルに棋譜を保存します。
        /// </summary>
        public static readonly ICommand SaveAsKifFile = new RelayCommand(ExecuteSaveAsKifFile, CanExecuteCommandBase);
        /// <summary>
        /// 名前を付けて棋譜を保存を保存処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteSaveAsKifFile(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                var dialog = new SaveFileDialog
                {
                    AddExtension = true,
                    CheckFileExists = false,
                    OverwritePrompt = true,
                    CreatePrompt = false,
                    Title = "棋譜ファイルの選択",
                    RestoreDirectory = false,
                    Filter = "Kif Files(*.kif,*.ki2,*.csa)|*.kif;*.ki2;*.csa|All files (*.*)|*.*",
                    FilterIndex = 0,
                    DereferenceLinks = false,
                };
                // Cancelling the save dialog ends the command before any file is created.
                if (dialog.ShowDialog() != DialogResult.OK) return;

                // The output format is obtained from the chosen file name through
                // KifuWriter.GetFormat, so one command serves every format that method recognises.
                var format = KifuWriter.GetFormat(dialog.FileName);
                // The false argument opens the file for overwrite, not append; OverwritePrompt has
                // already asked the user about an existing file.
                using (var writer = new StreamWriter(dialog.FileName, false, KifuObject.DefaultEncoding))
                    SaveKifu(writer, format);
            }
            catch (Exception ex)
            {
                ex.ShowError("棋譜ファイルの保存に失敗しました(￣ω￣;)");
            }
        }

        // クリップボードへのコピー
        /// <summary>
        /// クリップボードにKIF形式で棋譜をコピーします。
        /// </summary>
        public static readonly ICommand CopyKifuAsKif = new RelayCommand(ExecuteCopyKifuAsKif, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="CopyKifuAsKif"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteCopyKifuAsKif(object sender, ExecutedRelayEventArgs e)
        {
            // No try block is needed for the kifu text, because SaveKifu shows its own error
            // dialog; the StringWriter gathers the text in memory so it goes to the clipboard in
            // one call.
            using (var writer = new StringWriter())
            {
                SaveKifu(writer, KifuFormat.Kif);
                Clipboard.SetText(writer.ToString());
            }
        }
        /// <summary>
        /// クリップボードにKI2形式で棋譜をコピーします。
        /// </summary>
        public static readonly ICommand CopyKifuAsKi2 = new RelayCommand(ExecuteCopyKifuAsKi2, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="CopyKifuAsKi2"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteCopyKifuAsKi2(object sender, ExecutedRelayEventArgs e)
        {
            // Same sequence as the KIF copy, with KifuFormat.Ki2 as the only difference.
            using (var writer = new StringWriter())
            {
                SaveKifu(writer, KifuFormat.Ki2);
                Clipboard.SetText(writer.ToString());
            }
        }
        /// <summary>
        /// クリップボードにCSA形式で棋譜をコピーします。
        /// </summary>
        public static readonly ICommand CopyKifuAsCsa = new RelayCommand(ExecuteCopyKifuAsCsa, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="CopyKifuAsCsa"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteCopyKifuAsCsa(object sender, ExecutedRelayEventArgs e)
        {
            // Same sequence again with KifuFormat.Csa.
            using (var writer = new StringWriter())
            {
                SaveKifu(writer, KifuFormat.Csa);
                Clipboard.SetText(writer.ToString());
            }
        }

        /// <summary>
        /// クリップボードにKIF形式で局面をコピーします。
        /// </summary>
        public static readonly ICommand CopyBoardAsKif = new RelayCommand(ExecuteCopyBoardAsKif, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="CopyBoardAsKif"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteCopyBoardAsKif(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Copies NodeTree.Board, not ViewBoard, as text produced by ToBod.
                Clipboard.SetText(LibGlobal.NodeTree.Board.ToBod());
            }
            catch (Exception ex)
            {
                ex.ShowError("局面の出力に失敗しました(￣ω￣;)");
            }
        }
        /// <summary>
        /// クリップボードにCSA形式で局面をコピーします。
        /// </summary>
        public static readonly ICommand CopyBoardAsCsa = new RelayCommand(ExecuteCopyBoardAsCsa, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="CopyBoardAsCsa"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteCopyBoardAsCsa(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Uses the same NodeTree.Board as the KIF board copy, converted with ToCsa.
                Clipboard.SetText(LibGlobal.NodeTree.Board.ToCsa());
            }
            catch (Exception ex)
            {
                ex.ShowError("局面の出力に失敗しました(￣ω￣;)");
            }
        }

        // クリップボードからの貼り付け
        /// <summary>
        /// クリップボードから棋譜を貼り付けます。
        /// </summary>
        public static readonly ICommand PasteKifu = new RelayCommand(ExecutePasteKifu, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="PasteKifu"/>の実行処理を実行します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecutePasteKifu(object sender, ExecutedRelayEventArgs e)
        {
            // Clipboard text is read as Unicode and fed to the same LoadKifu used for files, so
            // pasted kifu gets the same parsing, header handling and analysis-mode check.
            using (var reader = new StringReader(Clipboard.GetText(TextDataFormat.UnicodeText)))
                LoadKifu(reader);
        }
        #endregion

        /// <summary>
        /// 仮想盤面とメイン盤面を反転します。
        /// </summary>
        public static readonly ICommand FlipViewSide = new RelayCommand(ExecuteFlipViewSide, CanExecuteCommandBase);
        /// <summary>
        /// <see cref="FlipViewSide"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteFlipViewSide(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Only the display orientation of the main board model changes; the position and
                // the node tree are untouched.
                var side = LibGlobal.MainBoardModel.ViewSide;
                LibGlobal.MainBoardModel.ViewSide = side.Flip();
            }
            catch (Exception ex)
            {
                ex.ShowError("盤面の反転に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// 自動再生の開始/停止用のコマンドです。(実行時の処理はありません)
        /// </summary>
        public static readonly ICommand ToggleAutoPlay = new RelayCommand((_, __) => { }, CanExecuteCommandBase);
        /// <summary>
        /// 移動矢印の表示/非表示用のコマンドです。(実行時の処理はありません)
        /// </summary>
        public static readonly ICommand ToggleMoveArrow = new RelayCommand((_, __) => { }, CanExecuteCommandBase);
        #region 手数操作コマンド関係

        /// <summary>
        /// アンドゥが可能かどうかを問い合わせます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteUndo(object sender, CanExecuteRelayEventArgs e)
        {
            // The host's QueryCommand answer is ANDed with NodeTree.CanUndo, so the first-state,
            // step-back and continuous-undo commands are disabled when nothing can be undone, even
            // if the host allows them.
            CanExecuteCommandBase(sender, e);
            e.CanExecute &= LibGlobal.NodeTree.CanUndo;
        }
        /// <summary>
        /// リドゥが可能かどうかを問い合わせます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteRedo(object sender, CanExecuteRelayEventArgs e)
        {
            CanExecuteCommandBase(sender, e);
            // Mirror of CanExecuteUndo for the forward commands, using NodeTree.CanRedo.
            e.CanExecute &= LibGlobal.NodeTree.CanRedo;
        }

        /// <summary>
        /// 開始局面まで手数を戻します。
        /// </summary>
        public static readonly ICommand GotoFirstState = new RelayCommand(ExecuteGotoFirstState, CanExecuteUndo);
        /// <summary>
        /// <see cref="GotoFirstState"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteGotoFirstState(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            // The execute handlers check CanUndo or CanRedo again themselves, so a call that
            // arrives after the tree changed since the last query does nothing.
            if (!tree.CanUndo) return;
            // Index 0 is the first entry of the node list, the start position.
            tree.SetNodeListIndex(0, false);
        }
        /// <summary>
        /// リドゥ最終局面まで手数を進めます。
        /// </summary>
        public static readonly ICommand GotoLastState = new RelayCommand(ExecuteGotoLastState, CanExecuteRedo);
        /// <summary>
        /// <see cref="GotoLastState"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteGotoLastState(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            if (!tree.CanRedo) return;
            // The last entry is NodeListCount - 1; with 10 nodes the tree moves to index 9.
            tree.SetNodeListIndex(tree.NodeListCount - 1, false);
        }
        /// <summary>
        /// アンドゥ(一手戻し)を行います。
        /// </summary>
        public static readonly ICommand MoveUndo = new RelayCommand(ExecuteMoveUndo, CanExecuteUndo);
        /// <summary>
        /// <see cref="MoveUndo"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteMoveUndo(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            if (!tree.CanUndo) return;
            // A single step back on the tree, with no auto-play involved.
            tree.Undo();
        }
        /// <summary>
        /// リドゥ(一手進め)を行います。
        /// </summary>
        public static readonly ICommand MoveRedo = new RelayCommand(ExecuteMoveRedo, CanExecuteRedo);
        /// <summary>
        /// <see cref="MoveRedo"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteMoveRedo(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            if (!tree.CanRedo) return;
            // A single step forward on the tree along its current selection.
            tree.Redo();
        }

        /// <summary>
        /// アンドゥ(一手戻し)の自動再生します。
        /// </summary>
        public static readonly ICommand MoveUndoContinue = new RelayCommand(ExecuteMoveUndoContinue, CanExecuteUndo);
        /// <summary>
        /// <see cref="MoveUndoContinue"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteMoveUndoContinue(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            if (!tree.CanUndo) return;
            // Builds an auto-play from the current tree board and queues it on the shared
            // AutoPlayManager; MoveStop later ends it through StopAutoPlay.
            var autoPlay = AutoPlayEx.CreateForUndo(tree.Board, -1);
            LibGlobal.AutoPlayManager.AddAutoPlay(autoPlay);
        }
        /// <summary>
        /// リドゥ(一手進め)の自動再生を行います。
        /// </summary>
        public static readonly ICommand MoveRedoContinue = new RelayCommand(ExecuteMoveRedoContinue, CanExecuteRedo);
        /// <summary>
        /// <see cref="MoveRedoContinue"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteMoveRedoContinue(object sender, ExecutedRelayEventArgs e)
        {
            var tree = LibGlobal.NodeTree;
            if (!tree.CanRedo) return;
            // A null current node raises WhaleLibraryException, which this handler does not catch,
            // so it reaches the command's caller.
            if (tree.CurrNode == null)
                throw new WhaleLibraryException("リドゥするのに適切な局面が存在しません。");
            // Forward counterpart of the undo auto-play, queued on the same manager.
            var autoPlay = AutoPlayEx.CreateForRedo(tree.Board, -1);
            LibGlobal.AutoPlayManager.AddAutoPlay(autoPlay);
        }

        /// <summary>
        /// 自動再生を停止します。
        /// </summary>
        public static readonly ICommand MoveStop = new RelayCommand(ExecuteMoveStop, CanExecuteMoveStop);
        /// <summary>
        /// <see cref="MoveStop"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteMoveStop(object sender, ExecutedRelayEventArgs e)
        {
            // Halts auto-play on the shared manager; the can-execute handler only offers this
            // while something is playing.
            LibGlobal.AutoPlayManager.StopAutoPlay();
        }
        /// <summary>
        /// <see cref="MoveStop"/>コマンドの条件付け実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteMoveStop(object sender, CanExecuteRelayEventArgs e)
        {
            CanExecuteCommandBase(sender, e);
            // Stop is offered only while an auto-play is running and the tree accepts GUI moves,
            // on top of the host's QueryCommand answer.
            e.CanExecute &= LibGlobal.NodeTree.CanMakeMoveByGui && LibGlobal.AutoPlayManager.IsPlaying;
        }

        /// <summary>
        /// 本譜へ戻ります。
        /// </summary>
        public static readonly ICommand ReturnToMain = new RelayCommand(ExecuteReturnToMain, CanExecuteReturnToMain);
        /// <summary>
        /// <see cref="ReturnToMain"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteReturnToMain(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                var tree = LibGlobal.NodeTree;
                // Navigation starts from the tree's current node.
                var node = tree.CurrNode;
                // 直前の本譜へ移動する。
                while (!node.IsMain)
                {
                    // Walks back to the nearest node on the main line; if the walk runs out of
                    // previous nodes without finding one, the command ends silently.
                    if (node.PrevNode == null) return;
                    node = node.PrevNode;
                }
                // prev keeps that main-line node; it becomes the current node once the forward
                // walk has reset the branch selections.
                var prev = node;
                // 直後の本譜をたどる。
                while (node != null && node.IsMain)
                {
                    // Walking forward along the main line, each node's NextNodeIndex is set back
                    // to MainNextNodeIndex when that index is non-negative; the loop stops at the
                    // first null or non-main node.
                    if (node.MainNextNodeIndex >= 0)
                        node.NextNodeIndex = node.MainNextNodeIndex;
                    node = node.MainNextNode;
                }
                // The current node is set first, then NodeUpdated is called so the changed branch
                // selections are reported.
                tree.SetCurrNode(prev);
                tree.NodeUpdated();
            }
            catch (Exception ex)
            {
                // ThrowIfFatal runs before ShowError, so the error dialog is reached only when
                // ThrowIfFatal returns normally.
                ex.ThrowIfFatal();
                ex.ShowError("本譜に戻る操作に失敗しました(￣ω￣;)");
            }
        }
        /// <summary>
        /// <see cref="ReturnToMain"/>コマンドの条件付け実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CanExecuteReturnToMain(object sender, CanExecuteRelayEventArgs e)
        {
            CanExecuteCommandBase(sender, e);
            // Same backward walk as the execute handler, used only to find the nearest main-line
            // node to test.
            var node = LibGlobal.NodeTree.CurrNode;
            while (node != null && !node.IsMain)
                node = node.PrevNode;

            // Enabled only when the board model allows moves, the tree's Board equals its
            // ViewBoard, GUI moves are allowed, no auto-play runs, and the nearest main-line node
            // exists and is not the root. Standing on the root, or on a variation that branches
            // off at the root, therefore disables it.
            e.CanExecute &=
                LibGlobal.BoardModel.CanMove
                && Board.BoardEquals(LibGlobal.NodeTree.Board, LibGlobal.NodeTree.ViewBoard)
                && LibGlobal.NodeTree.CanMakeMoveByGui
                && !LibGlobal.AutoPlayManager.IsPlaying
                && node != null && !node.IsRoot;
        }
        #endregion

        #region # アプリケーション終了 ----------------------------------------------------------

        /// <summary>
        /// Opens a file in a logs folder beside the entry assembly through Process.Start; for
        /// example log.txt resolves to the exe directory plus logs\log.txt and opens in the program
        /// associated with its extension.
        /// </summary>
        private static void ExecuteOpenLog(string filename)
        {
            try
            {
                Process.Start(Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "logs", filename));
            }
            catch (Exception ex)
            {
                // A missing file or folder, or no associated program, ends here as an error
                // dialog.
                ex.ShowError("ログ表示に失敗しました(￣ω￣;)");
            }
        }

        #region # OpenLog
        /// <summary>
        /// ログを開きます。
        /// </summary>
        public static readonly RelayCommand OpenLog =
            new RelayCommand((_, e) => ExecuteOpenLog("log.txt"));
        #endregion

        #region # OpenErrorLog
        /// <summary>
        /// エラーログを開きます。
        /// </summary>
        public static readonly RelayCommand OpenErrorLog =
            new RelayCommand((_, e) => ExecuteOpenLog("error.txt"));
        #endregion

        #region # OpenLink
        /// <summary>
        /// リンクを開きます。
        /// </summary>
        public static readonly RelayCommand OpenLink =
            new RelayCommand(ExecuteOpenLink);
        /// <summary>
        /// <see cref="OpenLink"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteOpenLink(object sender, ExecutedRelayEventArgs e)
        {
            // Only string parameters are used; any other parameter, including null, makes the
            // command a no-op with no message.
            string link = e.Parameter as string;
            if (link == null) return;

            try
            {
                // The string is handed to Process.Start, which asks the shell to open it, so it
                // may name a web address or a file.
                Process.Start(link);
            }
            catch (Exception ex)
            {
                ex.ShowError($"リンク'{link}'の表示に失敗しました(￣ω￣;)");
            }
        }
        #endregion

        #region # Close
        /// <summary>
        /// アプリケーションを終了する操作を制御します。
        /// </summary>
        public static readonly RelayCommand Close =
            new RelayCommand(ExecuteClose);
        /// <summary>
        /// <see cref="Close"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteClose(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                // Application.Exit asks every message loop to end and closes the application's
                // forms.
                System.Windows.Forms.Application.Exit();
            }
            catch (Exception ex)
            {
                ex.ShowError("アプリケーションの終了に失敗しました(￣ω￣;)");
            }
        }
        #endregion
        #endregion

        #region # 設定変更 -------------------------------------------------------------------

        /// <summary>
        /// 評価値スケールを上げます。
        /// </summary>
        public static readonly RelayCommand IncEvaluationValue =
            new RelayCommand(ExecuteIncEvaluationValue);
        /// <summary>
        /// <see cref="IncEvaluationValue"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteIncEvaluationValue(object sender, ExecutedRelayEventArgs e)
        {
        }

        /// <summary>
        /// 評価値スケールを下げます。
        /// </summary>
        public static readonly RelayCommand DecEvaluationValue =
            new RelayCommand(ExecuteDecEvaluationValue);
        /// <summary>
        /// <see cref="DecEvaluationValue"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteDecEvaluationValue(object sender, ExecutedRelayEventArgs e)
        {
        }

        /// <summary>
        /// バックグラウンドイメージを次のインデックスに更新します。
        /// </summary>
        public static readonly RelayCommand NextBackgroundImageIndex = new RelayCommand(ExecuteNextBackgroundImageIndex);
        /// <summary>
        /// <see cref="NextBackgroundImageIndex"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecuteNextBackgroundImageIndex(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                var mgr = LibGlobal.EffectManager;
                // The background index moves up by one, and UpdateBackground then applies it with
                // a TimeSpan of 0.2 seconds.
                mgr.BackgroundImageIndex += 1;
                mgr.UpdateBackground(TimeSpan.FromSeconds(0.2));
            }
            catch (Exception ex)
            {
                ex.ShowError("背景イメージの更新に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// バックグラウンドイメージを直前のインデックスに更新します。
        /// </summary>
        public static readonly RelayCommand PrevBackgroundImageIndex = new RelayCommand(ExecutePrevBackgroundImageIndex);
        /// <summary>
        /// <see cref="PrevBackgroundImageIndex"/>コマンドの実行ハンドラです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void ExecutePrevBackgroundImageIndex(object sender, ExecutedRelayEventArgs e)
        {
            try
            {
                var mgr = LibGlobal.EffectManager;
                // Mirror of the next-image command: the index moves down by one and the same 0.2
                // second UpdateBackground call applies it.
                mgr.BackgroundImageIndex -= 1;
                mgr.UpdateBackground(TimeSpan.FromSeconds(0.2));
            }
            catch (Exception ex)
            {
                ex.ShowError("背景イメージの更新に失敗しました(￣ω￣;)");
            }
        }
        #endregion

    }
}
