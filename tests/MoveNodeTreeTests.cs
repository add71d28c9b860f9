/*
 * Tests a move tree built on a board model. Moves given as SFEN strings are played, undone, redone
 * and branched into a side variation. A second test checks that refused moves leave the tree
 * untouched.
 */
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Sfen;
using WhaleLibrary.Model;
using MoveNode = WhaleLibrary.Model.MoveNode;
using Xunit;

namespace Tests
{
    public class MoveNodeTreeTests
    {
        /// <summary>
        /// The SFEN string is turned into a move against the tree's current board, so it must be
        /// called after any Undo or Redo has set that board; isMain is passed straight on to
        /// DoMove.
        /// </summary>
        private static MoveNode Play(MoveNodeTree tree, string sfen, bool isMain = true)
        {
            return tree.DoMove(tree.Board.SfenToMove(sfen), isMain);
        }

        [Fact]
        public void MovesUndoRedoAndVariation()
        {
            var tree = new MoveNodeTree(new BoardModel());
            Assert.NotNull(Play(tree, "7g7f"));
            Assert.NotNull(Play(tree, "3c3d"));
            Assert.Equal(2, tree.MoveCount);
            // Two moves give three nodes, so the node list also holds the starting node.
            Assert.Equal(3, tree.NodeListCount);
            Assert.Equal(BWType.Black, tree.Board.Turn);
            Assert.True(Board.BoardEquals(tree.Board, tree.ViewBoard));

            Assert.NotNull(tree.Undo());
            Assert.Equal(1, tree.MoveCount);
            Assert.True(tree.CanRedo);
            Assert.NotNull(tree.Redo());
            Assert.Equal(2, tree.MoveCount);
            Assert.Equal("△３四歩", tree.CurrNode.Move.ToString());

            // A variation beside the main line: after 7g7f, 8c8d instead of 3c3d.
            tree.Undo();
            // After undoing 3c3d, playing with isMain false adds a second child to the 7g7f node,
            // and that child becomes the current node.
            var variation = Play(tree, "8c8d", false);
            var branch = variation.PrevNode;
            Assert.Equal(2, branch.NextNodes.Count);
            Assert.False(variation.IsMain);
            Assert.Equal("△３四歩", branch.MainNextNode.Move.ToString());
            Assert.Same(variation, tree.CurrNode);
            // Index 2 now holds the variation rather than the main line's move, so NodeList
            // follows the current path.
            Assert.Equal("△８四歩", tree.NodeList[2].Move.ToString());

            // Playing the main move again goes back to the main line's node.
            tree.Undo();
            // Replaying a move that already exists returns the existing node, so no third child is
            // added.
            Assert.Same(branch.MainNextNode, Play(tree, "3c3d"));
        }

        [Fact]
        public void IllegalMoveIsRefused()
        {
            var tree = new MoveNodeTree(new BoardModel());
            var node = tree.CurrNode;
            // The king cannot go two squares.
            var move = Move.CreateMove(BWType.Black, new Square(5, 9), new Square(5, 7), new BoardPiece(PieceType.Gyoku, BWType.Black), false);
            // DoMove returns null for a refused move.
            Assert.Null(tree.DoMove(move));
            // Nor may White move first.
            Assert.Null(tree.DoMove(Move.CreateMove(BWType.White, new Square(3, 3), new Square(3, 4), new BoardPiece(PieceType.Hu, BWType.White), false)));
            // Neither refusal moves the current node or changes the counts.
            Assert.Same(node, tree.CurrNode);
            Assert.Equal(0, tree.MoveCount);
            Assert.Equal(1, tree.NodeListCount);
        }
    }
}
