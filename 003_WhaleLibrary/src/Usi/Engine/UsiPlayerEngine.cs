/*
 * Represents the human player as an engine bound to the global move tree. State changes complete
 * at once, and thinking ends when the GUI plays a non-special move for this engine's turn on the
 * tree's view board. The board handler is attached in the constructor and detached on disconnect,
 * so each instance should be disconnected.
 */
using Ragnarok;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using System;
using WhaleLibrary.Model;

namespace WhaleLibrary.Usi.Engine
{
    public sealed class UsiPlayerEngine : UsiEngine
    {
        /// <summary>
        /// Every player engine shares this fixed id.
        /// </summary>
        public static readonly Guid PlayerGuid = new Guid(0, 0, 0, 0x00, 0x0A, 0x00, 0x14, 0x00, 0x00, 0x1E, 0x00);

        public UsiPlayerEngine(UsiEngineData data)
            : base(PlayerGuid, UsiEngineType.Player)
        {
            this.tree = LibGlobal.NodeTree;
            this.tree.ViewBoardChanged += OnViewBoardChanged;
            if (data != null)
            {
                Author = data.Author;
                Name = data.Name;
            }
        }

        readonly MoveNodeTree tree;

        protected override void OnDisconnect(bool clearCallback)
        {
            this.tree.ViewBoardChanged -= OnViewBoardChanged;
            base.OnDisconnect(clearCallback);
        }

        protected override void OnGoState(UsiEngineState state)
        {
            EndGoState(state);
        }

        protected override void OnStartThink(UsiStartThinkData data)
        {
            // A player cannot ponder, so a ponder request is rejected.
            if (data.Ponder != null)
                throw new UsiException("人間が指す時は先読みは使えません＞＜");
        }

        protected override void OnPonderHit()
        {
            throw new UsiEngineException("人間は先読み機能を使えません。");
        }

        protected override void OnMoveImmediate()
        {
            EndThink(new UsiThinkEventArgs(true));
        }

        protected override void OnGameOver(GameResult result)
        {
        }

        /// <summary>
        /// Only moves made through the GUI, by the side whose turn this engine holds and not
        /// special moves, end thinking; the result carries the move and no ponder move.
        /// </summary>
        void OnViewBoardChanged(object sender, BoardChangedEventArgs e)
        {
            var move = e.Move;
            if (move == null)
                return;

            if (!e.IsMovedByGui)
                return;

            if (move.BWType == MyTurn && !move.IsSpecialMove)
                EndThink(new UsiThinkEventArgs(move, null));
        }
    }
}
