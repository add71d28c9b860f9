/*
 * Exposes six static relay commands that act on an AnotherBoardForm passed as the command
 * parameter: flipping its view side, reloading its board from the shared LibGlobal.NodeTree,
 * stepping one move back or forward, and jumping to the first or last position. The undo and
 * first-state commands share CanExecuteUndo, and the redo and last-state commands share
 * CanExecuteRedo; both checks read the form's Board. Each execute handler throws when the
 * parameter is not an AnotherBoardForm. Otherwise it catches failures and shows an error dialog
 * instead of letting them escape.
 */
namespace WhaleLibrary.Command
{
    using System;
    using Ragnarok;
    using Ragnarok.Forms;
    using Ragnarok.Forms.Input;
    using Ragnarok.Shogi;
    using WhaleLibrary.View;

    public static class AnotherBoardCommands
    {
        public static readonly ICommand FlipViewSide
            = new RelayCommand(ExecuteFlipViewSide);

        public static readonly ICommand RefreshBoard
            = new RelayCommand(ExecuteRefreshBoard);

        /// <summary>
        /// MoveUndo and GotoFirstState share one enable check, so both become unavailable together
        /// once the board has nothing to undo; MoveRedo and GotoLastState pair the same way on
        /// CanRedo.
        /// </summary>
        public static readonly ICommand MoveUndo
            = new RelayCommand(ExecuteMoveUndo, CanExecuteUndo);

        public static readonly ICommand GotoFirstState
            = new RelayCommand(ExecuteGotoFirstState, CanExecuteUndo);

        public static readonly ICommand MoveRedo
            = new RelayCommand(ExecuteMoveRedo, CanExecuteRedo);

        public static readonly ICommand GotoLastState
            = new RelayCommand(ExecuteGotoLastState, CanExecuteRedo);

        private static void ExecuteFlipViewSide(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                // Flipping only changes which side the form is viewed from; the board position
                // itself is not touched.
                form.ViewSide = form.ViewSide.Flip();
            }
            catch (Exception exception)
            {
                DialogUtil.ShowError(exception, "盤面の反転に失敗しました(￣ω￣;)");
            }
        }

        private static void ExecuteRefreshBoard(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                // Replaces the form's board with what Clone(true) returns for the global node
                // tree's board, so this second board shows whatever position the main tree is on.
                form.Board = LibGlobal.NodeTree.Board.Clone(true);
            }
            catch (Exception exception)
            {
                DialogUtil.ShowError(exception, "盤面の更新に失敗しました(￣ω￣;)");
            }
        }

        /// <summary>
        /// Both enable checks throw rather than report false, so a missing form or a form whose
        /// Board is still null surfaces as an exception while command state is queried.
        /// </summary>
        private static void CanExecuteUndo(object sender, CanExecuteRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("parameter");
            }
            if (form.Board == null)
            {
                throw new InvalidOperationException("form.Boardがnullです。");
            }
            e.CanExecute = form.Board.CanUndo;
        }

        private static void CanExecuteRedo(object sender, CanExecuteRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            if (form.Board == null)
            {
                throw new InvalidOperationException("form.Boardがnullです。");
            }
            e.CanExecute = form.Board.CanRedo;
        }

        private static void ExecuteMoveUndo(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                // Single-step moves go through form.BoardModel, while the jump commands below work
                // on form.Board directly.
                form.BoardModel.Undo();
            }
            catch (Exception exception)
            {
                // Util.ThrowIfFatal is given the exception before the dialog is shown;
                // FlipViewSide and RefreshBoard have no such call.
                Util.ThrowIfFatal(exception);
                DialogUtil.ShowError(exception, "指し手をⅰ手戻すことができませんでした (￣ω￣;)");
            }
        }

        private static void ExecuteGotoFirstState(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                // form.Board is reassigned only after UndoAll completes on the value Clone(true)
                // returned, so if either call throws the assignment is skipped.
                var board = form.Board.Clone(true);
                board.UndoAll();
                form.Board = board;
            }
            catch (Exception exception)
            {
                Util.ThrowIfFatal(exception);
                // Unlike the undo handler, this dialog receives only the message and not the
                // exception.
                DialogUtil.ShowError("局面を初期局面にすることができませんでした (￣ω￣;)");
            }
        }

        private static void ExecuteMoveRedo(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                form.BoardModel.Redo();
            }
            catch (Exception exception)
            {
                Util.ThrowIfFatal(exception);
                DialogUtil.ShowError("局面を１手進めることができませんでした (￣ω￣;)");
            }
        }

        private static void ExecuteGotoLastState(object sender, ExecutedRelayEventArgs e)
        {
            var form = e.Parameter as AnotherBoardForm;
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            try
            {
                // Mirrors ExecuteGotoFirstState: RedoAll runs on the cloned board and the result
                // is assigned only if it succeeds.
                var board = form.Board.Clone(true);
                board.RedoAll();
                form.Board = board;
            }
            catch (Exception exception)
            {
                Util.ThrowIfFatal(exception);
                DialogUtil.ShowError("局面を最終局面にできませんでした (￣ω￣;)");
            }
        }
    }
}
