/*
 * Runs board setup, kifu copy and paste, and background image commands through
 * CommandUtil.ExecuteCommand on a started program held by GodwhaleClientFixture. Whether a command
 * runs depends on the answers to QueryCommand. The first test therefore checks that the idle mode
 * leaves the setup commands without effect, then adds a handler that grants them. Run executes one
 * command and returns a cloned board, after checking that the tree is out of edit mode and holds
 * only its root node. Because the program is shared across the collection, each test resets the
 * tree to the starting position when it is done.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GodwhaleClient.AppModes;
using Ragnarok;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using WhaleLibrary;
using WhaleLibrary.Command;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library commands run as a caller runs them (CommandUtil.ExecuteCommand on the UI thread)
    /// with the program started, so the current mode decides whether they run.
    /// </summary>
    [Collection("GodwhaleClient")]
    public class LibCommandJobTests
    {
        /// <summary>
        /// The started program, shared across the collection. Every call that touches LibGlobal or
        /// the forms goes through app.Ui.
        /// </summary>
        readonly GodwhaleClientFixture app;

        public LibCommandJobTests(GodwhaleClientFixture app)
        {
            this.app = app;
        }

        /// <summary>
        /// Every piece type that can be held in hand, that is all except None and the king. It is
        /// used to check each hand and the piece box one type at a time.
        /// </summary>
        static readonly PieceType[] HandTypes = EnumEx.GetValues<PieceType>().Where(p => p != PieceType.None && p != PieceType.Gyoku).ToArray();

        Board Run(ICommand command)
        {
            app.Ui(() => CommandUtil.ExecuteCommand(command));
            Assert.Equal(EditMode.None, app.Ui(() => LibGlobal.NodeTree.EditMode));
            // A single node means the command set up a fresh position with no moves.
            Assert.Single(app.Ui(() => LibGlobal.NodeTree.NodeList));
            // The board is cloned on the UI thread, so the assertions read a copy rather than the
            // tree's live board.
            return app.Ui(() => LibGlobal.NodeTree.Board.Clone());
        }

        [Fact]
        public void BoardSetupCommandsSetThePosition()
        {
            var setup = new[] { LibCommands.SetBoard, LibCommands.SetNoHandicapBoard, LibCommands.SetProblemBoard, LibCommands.FlipBoardPieces,
                                LibCommands.FlipTurn, LibCommands.AllPieceToKomaBox, LibCommands.KomaBoxPieceToWhiteHandBox };
            // NextMode(null) leaves any joined mode, and the tree starts from the normal starting
            // position.
            app.Ui(() => { AppMode.NextMode(null); LibGlobal.NodeTree.ResetBoard(new Board()); });

            // The program's modes do not grant them: as a caller runs them, the board stays.
            foreach (var c in setup)
                Assert.True(Run(c).BoardEquals(new Board()));

            // Granted as a mode that offers them would grant them.
            EventHandler<CanExecuteRelayEventArgs> grant = (_, e) => e.CanExecute |= setup.Contains(e.Command);
            // The grant is or-ed into CanExecute, so it adds to whatever the mode answers. It is
            // removed in finally.
            LibCommands.QueryCommand += grant;
            try
            {
                var b = Run(LibCommands.SetProblemBoard);
                Assert.Equal(new BoardPiece(PieceType.Gyoku, BWType.White), b[5, 1]);
                // Maps i from 1 to 81 to file (i-1)/9+1 and rank (i-1)%9+1; for example, i = 10
                // gives square 2,1. The count of occupied squares is 1, so the white king on 5,1
                // is the only piece on the board.
                Assert.Equal(1, Enumerable.Range(1, 81).Count(i => b[(i - 1) / 9 + 1, (i - 1) % 9 + 1] != null));
                Assert.All(HandTypes, p => Assert.Equal(Board.GetMaxPieceCount(p), b.GetHand(p, BWType.White)));
                // Black holds nothing and the box holds none of the hand types, so white's hand
                // has the full count of each. Only one king remains in the box.
                Assert.All(HandTypes, p => Assert.Equal(0, b.GetHand(p, BWType.Black) + b.GetLeavePieceCount(p)));
                Assert.Equal(1, b.GetLeavePieceCount(PieceType.Gyoku));
                Assert.Equal(BWType.Black, b.Turn);
                // The window's board updates afterwards, so the test waits until it matches the
                // tree.
                app.WaitFor(() => app.Form.ShogiElement.Board.BoardEquals(LibGlobal.NodeTree.Board), "the window shows the problem board");

                Assert.Equal(BWType.White, Run(LibCommands.FlipTurn).Turn);

                // Flipping moves the king from 5,1 to 5,9 and swaps the hands. The turn reads
                // black again after the earlier FlipTurn.
                b = Run(LibCommands.FlipBoardPieces);
                Assert.Equal(new BoardPiece(PieceType.Gyoku, BWType.Black), b[5, 9]);
                Assert.Null(b[5, 1]);
                Assert.All(HandTypes, p => Assert.Equal(Board.GetMaxPieceCount(p), b.GetHand(p, BWType.Black)));
                Assert.All(HandTypes, p => Assert.Equal(0, b.GetHand(p, BWType.White)));
                Assert.Equal(BWType.Black, b.Turn);

                app.Ui(() => LibGlobal.NodeTree.ResetBoard(new Board()));
                b = Run(LibCommands.AllPieceToKomaBox);
                // new Board(false) is an empty board. Every piece type, kings included, goes to
                // the piece box at its maximum count.
                Assert.True(b.BoardEquals(new Board(false)));
                Assert.All(EnumEx.GetValues<PieceType>(), p => Assert.Equal(Board.GetMaxPieceCount(p), b.GetLeavePieceCount(p)));

                b = Run(LibCommands.KomaBoxPieceToWhiteHandBox);
                Assert.All(HandTypes, p => Assert.Equal(Board.GetMaxPieceCount(p), b.GetHand(p, BWType.White)));
                // Both kings stay in the box, since the king is not a hand type.
                Assert.Equal(2, b.GetLeavePieceCount(PieceType.Gyoku));

                Assert.True(Run(LibCommands.SetNoHandicapBoard).BoardEquals(new Board()));
            }
            finally
            {
                LibCommands.QueryCommand -= grant;
                app.Ui(() => LibGlobal.NodeTree.ResetBoard(new Board()));
            }
        }

        const string Kif = "先手：Alice\n後手：Bob\n手合割：平手\n手数----指手---------消費時間--\n" +
                           "   1 ７六歩(77)   ( 0:03/00:00:03)\n   2 ３四歩(33)   ( 0:05/00:00:05)\n   3 ２二角成(88)   ( 1:02/00:01:05)\n   4 同　銀(31)   ( 0:02/00:00:07)\n";

        [Fact]
        public void CopiedKifuPastesBack()
        {
            // Moves lists the main line as text.
            string Moves() => app.Ui(() => string.Join(" ", LibGlobal.NodeTree.NodeList.Skip(1).Select(n => n.Move.ToString())));
            // The clipboard is read as PasteKifu reads it first, so a text it cannot read fails here rather than in the error dialog.
            void Paste() => app.Ui(() =>
            {
                KifuReader.Load(new StringReader(Clipboard.GetText(TextDataFormat.UnicodeText)));
                CommandUtil.ExecuteCommand(LibCommands.PasteKifu);
            });
            const string moves = "▲７六歩 △３四歩 ▲２二角成 △同　銀";
            // Starts idle, with the KIF text on the clipboard.
            app.Ui(() => { AppMode.NextMode(null); Clipboard.SetText(Kif); });
            Paste();
            Assert.Equal(moves, Moves());
            Assert.Equal("Alice", app.Ui(() => LibGlobal.MainBoardModel.BlackPlayerName));

            // Each copy command is paired with a piece of text its format writes for move 3. After
            // each copy, the tree and the white player name are cleared, so the paste must restore
            // both.
            foreach (var (command, text) in new[] { (LibCommands.CopyKifuAsKif, "２二角成(88)"), (LibCommands.CopyKifuAsKi2, "▲２二角成"), (LibCommands.CopyKifuAsCsa, "+8822UM") })
            {
                app.Ui(() => CommandUtil.ExecuteCommand(command));
                Assert.Contains(text, app.Ui(() => Clipboard.GetText()));
                app.Ui(() => { LibGlobal.NodeTree.ResetBoard(new Board()); LibGlobal.MainBoardModel.WhitePlayerName = null; });
                Paste();
                Assert.Equal(moves, Moves());
                Assert.Equal("Bob", app.Ui(() => LibGlobal.MainBoardModel.WhitePlayerName));
            }
            app.Ui(() => LibGlobal.NodeTree.ResetBoard(new Board()));
        }

        [Fact]
        public void BackgroundImageIndexSteps()
        {
            // One Next and then two Prev calls leave the index one below where it started. The
            // last Next puts it back.
            var index = app.Ui(() => LibGlobal.EffectManager.BackgroundImageIndex);
            app.Ui(() => CommandUtil.ExecuteCommand(LibCommands.NextBackgroundImageIndex));
            Assert.Equal(index + 1, app.Ui(() => LibGlobal.EffectManager.BackgroundImageIndex));
            app.Ui(() => { CommandUtil.ExecuteCommand(LibCommands.PrevBackgroundImageIndex); CommandUtil.ExecuteCommand(LibCommands.PrevBackgroundImageIndex); });
            Assert.Equal(index - 1, app.Ui(() => LibGlobal.EffectManager.BackgroundImageIndex));
            app.Ui(() => CommandUtil.ExecuteCommand(LibCommands.NextBackgroundImageIndex));
        }
    }
}
