/*
 * Stands in for a human player. State requests complete at once, and starting to think switches
 * the global node tree into normal editing. The think ends when the tree reports a board change
 * whose move color is this engine's turn. The engine listens to BoardPieceChanged from
 * construction until disposal.
 */
namespace WhaleWatcher.Usi.Engine
{
    using System;
    using Model;
    using Ragnarok.Shogi;

    /// <summary>
    /// ユーザの入力を待機するエンジンを表します。
    /// </summary>
    public sealed class UsiPlayerEngine : UsiEngine
    {

        #region フィールド

        private readonly MoveNodeTree tree;

        #endregion

        #region 初期化メソッド

        public UsiPlayerEngine() : base(UsiEngineData.PlayerGuid, UsiEngineType.Player, false)
        {
            this.tree = Global.NodeTree;
            this.tree.BoardPieceChanged += this.OnBoardPieceChanged;
        }

        protected override void OnDisposed(bool disposing)
        {
            if (disposing)
            {
                this.tree.BoardPieceChanged -= this.OnBoardPieceChanged;
            }
        }

        #endregion

        #region 状態遷移

        protected override void OnGoState(UsiEngineState state)
        {
            // No protocol exchange is needed, so every requested state is reported as reached
            // immediately.
            this.EndGoState(state);
        }

        protected override void OnStartThink(UsiStartThinkData data)
        {
            this.tree.EditMode = EditMode.Normal;
        }

        private void OnBoardPieceChanged(object sender, BoardChangedEventArgs e)
        {
            var move = e.Move;

            if (move == null)
            {
                throw new ArgumentException("e");
            }

            // Changes made for the other color do not end this player's think.
            if (move.BWType == this.MyTurn)
            {
                this.EndThink(new UsiThinkEventArgs(e.Move, null));
            }
        }

        protected override void OnMoveImmediate()
        {
            this.EndThink(new UsiThinkEventArgs(true));
        }

        #endregion

    }

}
