/*
 * Describes one playback run on the shogi board and advances it one step at a time. The static
 * factories validate and clone the board. They then build either an important play, which applies
 * moves to the shared node tree or undoes and redoes on it, or a non-important fantasy play, which
 * moves the board model without history. The base class drives the run through the enumerator from
 * MakeUpdateEnumerator: fade, wait, repeated DoMove calls, wait, fade. OnStarted and OnStopped
 * swap the view board, move arrows, effect state and variation score in and out, and reset
 * moveIndex so the same instance can be run again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Consts;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;
using Ragnarok.Forms.Shogi.Converter;
using WhaleLibrary.Usi;
using WhaleLibrary.Effects;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// 自動対局のクラスです。
    /// </summary>
    public sealed class AutoPlayEx : AutoPlayBase, IUsiPriority
    {
        /// <summary>
        /// Arrows shown before a non-important play starts. OnStarted saves them, and OnStopped
        /// puts them back if the element is left with none.
        /// </summary>
        private IReadOnlyList<MoveArrowInfo> moveArrowList;
        /// <summary>
        /// Steps taken so far. In Normal mode it is the index of the next move in moveList; in Undo
        /// and Redo it counts steps. DoMove compares it with MaxMoveCount, and OnStopped resets it
        /// to 0.
        /// </summary>
        private int moveIndex;

        #region 初期化

        /// <summary>
        /// 感想戦する再生動作を作ります。
        /// </summary>
        /// <param name="board">盤面</param>
        /// <param name="maxMoveCount">最大で動かす手数、-1は制限なし</param>
        public static AutoPlayEx CreateForUndo( Board board , int maxMoveCount = -1 )
        {
            if ( board == null )
            {
                throw new ArgumentNullException( "board" );
            }
            if ( !board.Validate() )
            {
                throw new ArgumentException( "board" );
            }

            // The play works on a clone, so later changes to the caller's board do not affect it.
            // isImportant must be true here because the type-based constructor rejects
            // non-important plays.
            var autoPlay = new AutoPlayEx( board.Clone( true ) , true , AutoPlayType.Undo , maxMoveCount );
            // Undo and redo plays take the manager's intervals, leave the background season alone
            // and run without effects or a final wait.
            SetupForUndoRedo( autoPlay );
            return autoPlay;
        }

        /// <summary>
        /// 指定の手順で感想戦する再生動作を作ります。
        /// </summary>
        /// <param name="board">感想戦に移行する時点での盤面</param>
        /// <param name="redoMoves">再生したい手順列</param>
        public static AutoPlayEx CreateForRedo( Board board , IEnumerable<Move> redoMoves  )
        {
            if ( board == null )
            {
                throw new ArgumentNullException( "board" );
            }
            if ( !board.Validate() )
            {
                throw new ArgumentException( "board" );
            }

            // This overload replays the given moves in Normal mode. Because isImportant is true,
            // they go through the node tree rather than the board model.
            var autoPlay = new AutoPlayEx( board.Clone( true ) , true , redoMoves );
            SetupForUndoRedo( autoPlay );
            return autoPlay;
        }

        /// <summary>
        /// 進む再生動作を作ります。
        /// </summary>
        /// <param name="board">盤面</param>
        /// <param name="maxMoveCount">最大で動かす手数、-1は制限なし</param>
        public static AutoPlayEx CreateForRedo( Board board , int maxMoveCount = -1 )
        {
            if ( board == null )
            {
                throw new ArgumentNullException( "board" );
            }
            if ( !board.Validate() )
            {
                throw new ArgumentException( "board" );
            }

            var autoPlay = new AutoPlayEx( board.Clone( true ) , true , AutoPlayType.Redo , maxMoveCount );
            SetupForUndoRedo( autoPlay );
            return autoPlay;
        }

        /// <summary>
        /// Shared by the three undo/redo factories so they start with identical settings.
        /// CreateForFantasy sets the same properties inline, but turns on effects and the last-move
        /// wait.
        /// </summary>
        private static void SetupForUndoRedo( AutoPlayEx autoPlay )
        {
            autoPlay.EffectManager = LibGlobal.EffectManager;
            autoPlay.IsResetInterval = true;
            autoPlay.IsChangeBackgroundSeason = false;
            autoPlay.IsUseEffect = false;
            autoPlay.IsWaitForLastMove = false;
        }

        /// <summary>
        /// 妄想変化の再生動作を作ります。
        /// </summary>
        /// <param name="board">盤面</param>
        /// <param name="moveList">再生する指し手列</param>
        public static AutoPlayEx CreateForFantasy( Board board , IEnumerable<Move> moveList )
        {
            if ( board == null )
            {
                throw new ArgumentNullException( "board" );
            }
            if ( !board.Validate() )
            {
                throw new ArgumentException( "board" );
            }
            if ( moveList == null )
            {
                throw new ArgumentNullException( "moveList" );
            }

            // Fantasy plays are non-important, so DoMove applies their moves to the board model
            // without history, sound or notification.
            return new AutoPlayEx( board.Clone( true ) , false , moveList )
            {
                EffectManager = LibGlobal.EffectManager ,
                IsResetInterval = true ,
                IsChangeBackgroundSeason = false ,
                IsUseEffect = true ,
                IsWaitForLastMove = true ,
            };
        }
        /// <summary>
        /// 現在の局面に変化してきた手順を再生する自動対局を作ります。
        /// </summary>
        public AutoPlayEx( Board board , bool isImportant , IEnumerable<Move> moveList )
            : base( isImportant )
        {
            // The base class gets a factory rather than an enumerator, so the enumerator is built
            // from this instance only when the base class asks for it.
            this.UpdateEnumeratorFactory = () => this.MakeUpdateEnumerator();

            this.Board = board;
            this.Timestamp = DateTime.Now;
            this.AutoPlayType = AutoPlayType.Normal;
            // The move limit defaults to the list length, so 8 moves give a limit of 8.
            // AutoPlayPicker overwrites it with the configured maximum when it picks the play.
            this.MaxMoveCount = moveList.Count();
            this.moveList = moveList.ToList();
        }


        private List<Move> moveList;

        /// <summary>
        /// 汎用的な再生動作を作ります。
        /// </summary>
        /// <param name="board">盤面</param>
        /// <param name="isImportant">重要な再生かどうか</param>
        /// <param name="autoPlayType">再生方法</param>
        /// <param name="maxMoveCount">最大で動かす手数、-1は制限なし</param>
        public AutoPlayEx( Board board , bool isImportant , AutoPlayType autoPlayType , int maxMoveCount = -1 )
            : base( isImportant )
        {
            // Undo and redo act on the shared node tree, so only important plays may use this
            // constructor. CreateForFantasy uses the move-list constructor instead.
            if ( !isImportant )
            {
                throw new WhaleLibraryException( "妄想変化でUndo/Redoは使うことができません＞＜" );
            }
            this.UpdateEnumeratorFactory = () => this.MakeUpdateEnumerator();
            this.Board = board;
            this.Timestamp = DateTime.Now;
            this.AutoPlayType = autoPlayType;
            this.MaxMoveCount = maxMoveCount;
        }

        #endregion

        #region 自動対局用のプロパティ

        /// <summary>
        /// 盤面を取得します。
        /// </summary>
        public Board Board
        {
            get;
            private set;
        }
        /// <summary>
        /// 再生方法を取得または設定します。
        /// </summary>
        public AutoPlayType AutoPlayType
        {
            get;
            private set;
        }
        /// <summary>
        /// 移動する手数の最大値を取得または設定します。
        /// </summary>
        public int MaxMoveCount
        {
            get;
            set;
        }
        /// <summary>
        /// エフェクト処理を取得します。
        /// </summary>
        public EffectManager EffectManager
        {
            get;
            set;
        }
        /// <summary>
        /// 作成日時を取得または設定します。
        /// </summary>
        public DateTime Timestamp
        {
            get;
            set;
        }
        /// <summary>
        /// Score of the played line. OnStarted shows it as VariationScore1 and OnStopped clears it
        /// to null.
        /// </summary>
        public Score Score
        {
            get;
            set;
        }
        public long Nodes
        {
            get;
            set;
        }

        /// <summary>
        /// Key used by the manager and the picker. A newly queued non-important play replaces any
        /// queued play with the same priority, and the picker cycles through priorities in
        /// ascending order.
        /// </summary>
        public int Priority
        {
            get;
            set;
        }

        /// <summary>
        /// Incremented by the manager at every start. Non-important plays stay queued, so the same
        /// play can be started several times.
        /// </summary>
        public int PlayedCount
        {
            get;
            set;
        }

        /// <summary>
        /// When true, the manager overwrites Interval, BeginningInterval and EndingInterval with
        /// its current settings before each start.
        /// </summary>
        public bool IsResetInterval
        {
            get;
            set;
        }

        public bool IsChangeBackgroundSeason
        {
            get;
            set;
        }

        #endregion

        #region 再生処理

        /// <summary>
        /// 局面の更新を行います。
        /// </summary>
        /// <returns>
        /// 手を指した場合はtrue、指さなかった場合はfalse。
        /// </returns>
        protected override bool DoMove()
        {
            // Returns false to end the move phase: when the limit is reached, when no move, undo
            // or redo is left, or for an unknown type. For example, MaxMoveCount 3 allows
            // moveIndex 0, 1 and 2, so the fourth call returns false; -1 never limits.
            var tree = LibGlobal.NodeTree;
            var result = true;

            var canMove = (this.MaxMoveCount < 0) || (this.moveIndex < this.MaxMoveCount);

            switch ( this.AutoPlayType )
            {
                case AutoPlayType.Normal:
                    {
                        // The index advances as each move is read, so an exhausted list yields
                        // null and ends the run.
                        var nextMove = ( this.moveIndex < this.moveList.Count() ) ? this.moveList[this.moveIndex++] : null;
                        if ( ( nextMove != null ) && canMove )
                        {
                            if ( this.IsImportant )
                            {
                                tree.DoMove( nextMove , false , 0 );
                            }
                            else
                            {
                                // Non-important plays move only the board model, with flags that
                                // skip history, action, sound and notification.
                                LibGlobal.BoardModel.DoMove( nextMove , MoveFlags.NotHistory | MoveFlags.NoAction | MoveFlags.NoSound | MoveFlags.NotInformNotify );
                            }
                            
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                case AutoPlayType.Undo:
                    {
                        if ( tree.CanUndo && canMove )
                        {
                            // Undo and redo also count their steps so that MaxMoveCount bounds
                            // them. With -1 they continue until CanUndo or CanRedo turns false.
                            this.moveIndex++;
                            tree.Undo();
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                case AutoPlayType.Redo:
                    {
                        if ( tree.CanRedo && canMove )
                        {
                            this.moveIndex++;
                            tree.Redo();
                        }
                        else
                        {
                            result = false;
                        }
                        break;
                    }
                default:
                    {
                        result = false;
                        break;
                    }
            }
            return result;
        }

        #endregion

        #region 更新列挙子

        private IEnumerable<bool> MakeUpdateEnumerator()
        {
            // The phases run in a fixed order: fade with false, beginning wait, moves, ending
            // wait, fade with true. Each phase's yielded values are passed straight through from
            // the base class executors.
            foreach ( var wait in this.EffectFadeExecutor( false ) )
            {
                yield return wait;
            }

            foreach ( var wait in this.WaitExecutor( this.BeginningInterval ) )
            {
                yield return wait;
            }

            foreach ( var wait in this.DoMoveExecutor() )
            {
                // Checked on every step, so the effect manager follows the board's move count
                // while the moves advance.
                if ( this.IsChangeBackgroundSeason && this.EffectManager != null )
                {
                    this.EffectManager.ChangeMoveCount( this.Board.MoveCount );
                }
                yield return wait;
            }

            foreach ( var wait in this.WaitExecutor( this.EndingInterval ) )
            {
                yield return wait;
            }

            foreach ( var wait in this.EffectFadeExecutor( true ) )
            {
                yield return wait;
            }
        }

        #endregion

        #region 開始と終了時の処理

        protected override void OnStarted()
        {
            base.OnStarted();

            // A non-important play's moves go to the board model, so the view board is replaced
            // with a clone of the play's own starting board. The current arrows are saved first so
            // they can be restored.
            if ( !this.IsImportant )
            {
                this.moveArrowList = this.ShogiElement.MoveArrowList;

                //感想戦はビューの局面を動かしていきます。
                LibGlobal.NodeTree.SetViewBoard( this.Board.Clone( false ) );
            }

            // Effects switch to auto-playing mode only for non-important plays. The effect move
            // count restarts from zero in both cases.
            if ( this.EffectManager != null )
            {
                //自動対局の最中は一時的にエフェクトが邪魔にならない盤面にします。
                this.EffectManager.IsAutoPlaying = !this.IsImportant;
                this.EffectManager.EffectMoveCount = 0;
            }

            LibGlobal.MainBoardModel.VariationScore1 = this.Score;
        }

        protected override void OnStopped()
        {
            base.OnStopped();

            //感想戦を終えたらビューの局面を元に戻します。
            if ( !this.IsImportant )
            {
                // Rebuilds the view board from the node tree's own board, dropping the positions
                // the play showed.
                LibGlobal.NodeTree.SetViewBoard( LibGlobal.NodeTree.Board.Clone( true ) );

                // Saved arrows return only when the element has none, so arrows set during the
                // play are kept.
                if ( this.ShogiElement.MoveArrowList == null || !this.ShogiElement.MoveArrowList.Any() )
                {
                    this.ShogiElement.MoveArrowList = this.moveArrowList;
                }
            }

            if ( this.EffectManager != null )
            {
                //自動対局が終了したらエフェクトを元に戻します。
                this.EffectManager.IsAutoPlaying = false;
                this.EffectManager.EffectMoveCount = 0;
            }

            // Lets a queued non-important play start again from its first move the next time the
            // picker selects it.
            this.moveIndex = 0;
            LibGlobal.MainBoardModel.VariationScore1 = null;
        }

        #endregion

        #region その他

        /// <summary>
        /// 指定の手順で感想戦が可能かどうか検査します。
        /// </summary>
        public bool Validate()
        {
            // AddAutoPlay uses this check to drop plays that cannot run. The move list is tried on
            // a clone, so this.Board is left unchanged. Undo and redo plays only need a valid
            // board.
            if ( this.Board == null || !this.Board.Validate() )
            {
                return false;
            }

            var testBoard = this.Board.Clone( false );

            if ( this.AutoPlayType == AutoPlayType.Normal )
            {
                if ( this.moveList == null )
                {
                    return false;
                }
                return testBoard.CanMoveList( moveList );
            }
            return true;
        }

        #endregion
    }
}
