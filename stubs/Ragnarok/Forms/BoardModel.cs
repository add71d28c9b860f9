// Stand-in for the maker's library (Ragnarok): the board model behind a board view, and its commands.
using System;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;

namespace Ragnarok.Forms.Shogi
{
    public class BoardChangedEventArgs : EventArgs
    {
        public BoardChangedEventArgs(Board board, Move move, bool isUndo, bool isMovedByGui)
        {
            Board = board;
            Move = move;
            IsUndo = isUndo;
            IsMovedByGui = isMovedByGui;
        }

        public Board Board { get; private set; }
        /// <summary>The move done (or undone); null when the board was replaced.</summary>
        public Move Move { get; private set; }
        public bool IsUndo { get; private set; }
        /// <summary>True for a move a person made on the board view.</summary>
        public bool IsMovedByGui { get; private set; }
    }

    /// <summary>
    /// Holds the board a view shows. Every change raises BoardChanged and the change of Board.
    /// </summary>
    public class BoardModel : NotifyObject
    {
        private Board board = new Board();

        public event EventHandler<BoardChangedEventArgs> BoardChanged;

        public BoardModel()
        {
            CanMove = true;
        }

        public Board Board
        {
            get { return board; }
            set { SetBoard(value, null, false); }
        }

        /// <summary>Whether moves may be made on the board now.</summary>
        public bool CanMove
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        /// <summary>True while a person is moving a piece on the board view.</summary>
        public bool InManipulating
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        /// <summary>Replaces the board; move and isUndo tell the listeners how it was reached.</summary>
        public void SetBoard(Board board, Move move, bool isUndo)
        {
            this.board = board;
            OnBoardChanged(move, isUndo);
        }

        /// <summary>Does the move on the board; with NotInformNotify nobody is told.</summary>
        public bool DoMove(Move move, MoveFlags flags = MoveFlags.Normal)
        {
            if (board == null || !board.DoMove(move, flags)) return false;
            if (!flags.HasFlag(MoveFlags.NotInformNotify)) OnBoardChanged(move, false);
            return true;
        }

        public void Undo()
        {
            if (board == null || !board.CanUndo) return;
            OnBoardChanged(board.Undo(), true);
        }

        public void Redo()
        {
            if (board == null || !board.CanRedo) return;
            OnBoardChanged(board.Redo(), false);
        }

        private void OnBoardChanged(Move move, bool isUndo)
        {
            RaisePropertyChanged(nameof(Board));
            BoardChanged?.Invoke(this, new BoardChangedEventArgs(board, move, isUndo, false));
            FormsUtil.InvalidateCommand();
        }
    }

    /// <summary>Commands on a board view; the parameter is the view's GLShogiElement.</summary>
    public static class ShogiCommands
    {
        public static readonly ICommand Undo = new RelayCommand(
            (_, e) => ModelOf(e.Parameter)?.Undo(), (_, e) => e.CanExecute = ModelOf(e.Parameter)?.Board?.CanUndo == true);

        public static readonly ICommand Redo = new RelayCommand(
            (_, e) => ModelOf(e.Parameter)?.Redo(), (_, e) => e.CanExecute = ModelOf(e.Parameter)?.Board?.CanRedo == true);

        private static BoardModel ModelOf(object parameter)
        {
            return (parameter as GLShogiElement)?.BoardModel;
        }
    }
}
