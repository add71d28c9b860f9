/*
 * Ties the move tree to the GUI board model and keeps them in step. The tree holds the root node,
 * the current node, and nodeList, which is the selected line from the root flattened for the move
 * list. Moves made on the GUI reach AddMoveNodeIN through the board model's BoardChanged event.
 * DoMove, Redo, Undo and the index setters move the current node and push its position to the
 * board model through SetCurrNodeInternal. Changes that affect nodes run under LazyLock and then
 * rebuild nodeList with UpdateNodeList.
 */
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Shogi.ViewModel;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// グラフ情報を保持するクラスです。
    /// </summary>
    public sealed class MoveNodeTree : NotifyObject
    {
        /// <summary>
        /// This is the GUI board model. The position it shows can differ from CurrNode.Board, and
        /// CanUndo and CanRedo test for that.
        /// </summary>
        private readonly BoardModel boardModel;
        /// <summary>
        /// The selected line from RootNode, rebuilt by UpdateNodeList. NodeListIndex points into
        /// it.
        /// </summary>
        private List<MoveNode> nodeList = new List<MoveNode>();

        /// <summary>
        /// 盤面モデルを指定して、<see cref="MoveNodeTree"/>のインスタンスを初期化します。
        /// </summary>
        /// <param name="boardModel"></param>
        public MoveNodeTree(BoardModel boardModel)
        {
            this.boardModel = boardModel;

            // The handler is attached before ResetBoard, so it is already in place when the first
            // root is pushed to the board model.
            ViewBoardChanged += OnViewBoardChangedChanged;
            ScoreIsForGame = true;
            ScoreEngineNameList = new List<string>();
            CanMakeMoveByGui = true;
            // Every tree starts with a one-node root on a fresh Board, so RootNode and CurrNode
            // are never null after construction.
            ResetBoard(new Board());
            // This registers the board model so that the DependOnProperty attributes naming
            // BoardModel can track its changes.
            this.AddDependModel(boardModel);
        }

        /// <summary>
        /// 盤面モデルの<see cref="BoardModel.BoardChanged"/>をイベントソースにしたイベントです。
        /// </summary>
        public event EventHandler<BoardChangedEventArgs> ViewBoardChanged
        {
            // Handlers are attached straight to the board model's event, so the model raises them
            // with its own arguments.
            add { boardModel.BoardChanged += value; }
            remove { boardModel.BoardChanged -= value; }
        }

        /// <summary>
        /// <see cref="MoveNode"/>が変更された際に発生します。
        /// </summary>
        public event EventHandler NodeTreeChanged;

        /// <summary>
        /// <see cref="NodeTreeChanged"/>を発生させます。
        /// </summary>
        private void FireNodeTreeChanged()
        {
            // Of the code shown, only NodeUpdated raises this.
            this.NodeTreeChanged.SafeRaiseEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// GUI上のグラフ表示を更新する必要がある場合に発生します。
        /// </summary>
        public event EventHandler GraphUpdateRequired;

        /// <summary>
        /// <see cref="GraphUpdateRequired"/>を発生させて、同期的にグラフの更新処理を行います。
        /// </summary>
        public void UpdateGraph()
        {
            // Handlers run on the calling thread before this method returns.
            GraphUpdateRequired.SafeRaiseEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// 局面を取得します。
        /// </summary>
        [DependOnProperty(nameof(CurrNode))]
        public Board Board => CurrNode?.Board;

        /// <summary>
        /// GUI上の局面を取得・設定します。
        /// </summary>
        [DependOnProperty(typeof(BoardModel), nameof(BoardModel.Board))]
        public Board ViewBoard
        {
            // This is the board the GUI shows, while Board is the current node's position. The two
            // match only after SetCurrNodeInternal or a GUI move.
            get => boardModel.Board;
            set => boardModel.Board = value;
        }

        /// <summary>
        /// ルートノードを取得します。
        /// </summary>
        public MoveNode RootNode
        {
            get => GetValue<MoveNode>(nameof(RootNode));
            private set => SetValue(nameof(RootNode), value);
        }

        /// <summary>
        /// 現在のノードを取得します。
        /// </summary>
        public MoveNode CurrNode
        {
            get => GetValue<MoveNode>(nameof(CurrNode));
            private set => SetValue(nameof(CurrNode), value);
        }

        /// <summary>
        /// <see cref="ScoreEngineNameList"/>が差し示す評定値が対局用のエンジンかどうかを取得・設定します。
        /// </summary>
        public bool ScoreIsForGame
        {
            get => GetValue<bool>(nameof(ScoreIsForGame));
            set => SetValue(nameof(ScoreIsForGame), value);
        }

        /// <summary>
        /// 評定値を表示するエンジン名のリストを取得・設定します。
        /// </summary>
        public List<string> ScoreEngineNameList
        {
            get => GetValue<List<string>>(nameof(ScoreEngineNameList));
            set => SetValue(nameof(ScoreEngineNameList), value);
        }

        /// <summary>
        /// 局面のリストを取得します。
        /// </summary>
        public ReadOnlyCollection<MoveNode> NodeList => new ReadOnlyCollection<MoveNode>(nodeList);

        /// <summary>
        /// ノードのリストのカウントを取得します。
        /// </summary>
        public int NodeListCount => nodeList.Count;

        /// <summary>
        /// ノードのリストのインデックスを取得します。
        /// </summary>
        public int NodeListIndex
        {
            get => GetValue<int>(nameof(NodeListIndex));
            private set => SetValue(nameof(NodeListIndex), value);
        }

        /// <summary>
        /// 現在の手数を返します。
        /// </summary>
        [DependOnProperty(nameof(CurrNode))]
        public int MoveCount => CurrNode == null ? 0 : CurrNode.MoveCount;

        /// <summary>
        /// GUIや記録読み込みによって指し手を追加することができるかどうかを取得・設定します。
        /// </summary>
        public bool CanMakeMoveByGui
        {
            get => GetValue<bool>(nameof(CanMakeMoveByGui));
            set => SetValue(nameof(CanMakeMoveByGui), value);
        }

        /// <summary>
        /// 編集モードを取得・設定します。
        /// </summary>
        public EditMode EditMode
        {
            get => GetValue<EditMode>(nameof(EditMode));
            set => SetValue(nameof(EditMode), value);
        }

        /// <summary>
        /// 一手戻すことができるかどうかを取得します。
        /// </summary>
        [DependOnProperty(typeof(BoardModel), nameof(BoardModel.CanMove))]
        [DependOnProperty(nameof(CanMakeMoveByGui))]
        [DependOnProperty(nameof(ViewBoard))]
        [DependOnProperty(nameof(CurrNode))]
        public bool CanUndo => boardModel.CanMove && Board.BoardEquals(Board, ViewBoard) && CanMakeMoveByGui && CurrNode.PrevNode != null;

        /// <summary>
        /// 一手進めることができるかどうかを取得します。
        /// </summary>
        [DependOnProperty(typeof(BoardModel), nameof(BoardModel.CanMove))]
        [DependOnProperty(nameof(CanMakeMoveByGui))]
        [DependOnProperty(nameof(ViewBoard))]
        [DependOnProperty(nameof(CurrNode))]
        public bool CanRedo => boardModel.CanMove && Board.BoardEquals(Board, ViewBoard) && CanMakeMoveByGui && CurrNode.NextNode != null;

        /// <summary>
        /// <see cref="MoveNode"/>をList化します。
        /// </summary>
        /// <param name="head"></param>
        /// <param name="selected"></param>
        /// <param name="selectedIndex"></param>
        /// <returns></returns>
        private static List<MoveNode> NodeToList(MoveNode head, MoveNode selected, out int selectedIndex)
        {
            // Walks the selected line from head and records where selected sits in it. It throws
            // when selected is not on that line.
            List<MoveNode> list = new List<MoveNode>();
            int index = -1;

            for (MoveNode curr = head; curr != null; curr = curr.NextNode)
            {
                if (selected == curr)
                {
                    index = list.Count();
                }
                list.Add(curr);
            }

            if (index == -1)
            {
                throw new WhaleLibraryException("MoveNodeTree: 選択された指し手が見つかりません。");
            }

            selectedIndex = index;
            return list;
        }

        /// <summary>
        /// 現在の局面と指し手のシーケンス情報を取り出します。
        /// </summary>
        /// <param name="startBoard"></param>
        /// <param name="root"></param>
        public void GetRagnarokMoveNode(out Board startBoard, out Ragnarok.Shogi.MoveNode root)
        {
            // The start position is cloned, so the caller cannot change the root's board through
            // it.
            startBoard = RootNode.Board.Clone(true);
            root = RootNode.ToRagnarok();
        }

        /// <summary>
        /// GUIからの指し手追加処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnViewBoardChangedChanged(object sender, BoardChangedEventArgs e)
        {
            // Only forward moves made on the GUI are added to the tree. Undo events and changes
            // made by code are not added.
            if (e.IsMovedByGui)
            {
                if ((e.Move != null) && !e.IsUndo)
                {
                    AddMoveNodeIN(e.Board, e.Move);
                }
            }

            // The move sound plays for any forward, non-special move, whether it came from the GUI
            // or not, and only when a sound manager exists.
            if (!e.IsUndo && (e.Move != null) && !e.Move.IsSpecialMove && LibGlobal.SoundManager != null)
            {
                // Board is the current node's position after the move. Undoing one ply on a clone
                // gives the position the move was made from, which is needed to turn the move into
                // literal notation.
                Board clone = Board.Clone(true);
                clone.Undo();

                LiteralMove lm = clone.ConvertLiteralFromMove(e.Move);
                if (lm != null && lm.Validate())
                {
                    LibGlobal.SoundManager.PlayMoveSE(lm);
                }
            }
        }

        /// <summary>
        /// GUIからの指し手追加を行います。
        /// </summary>
        /// <param name="board"></param>
        /// <param name="move"></param>
        private void AddMoveNodeIN(Board board, Move move)
        {
            // The GUI board is cloned at once so that later GUI changes do not alter the stored
            // position. A GUI move is never added as main and has no time.
            MoveNode newNode = new MoveNode(board.Clone(true), move, false) { Duration = TimeSpan.Zero };

            using (LazyLock())
            {
                // AddNextNode may return an existing sibling with the same move, so CurrNode
                // becomes that node rather than newNode. The board model is not updated because
                // the GUI already shows the move.
                CurrNode = CurrNode.AddNextNode(newNode);
                UpdateNodeList();
            }
        }

        /// <summary>
        /// 指し手のリストを更新します。
        /// </summary>
        private void UpdateNodeList()
        {
            using (LazyLock())
            {
                // If CurrNode is not on the selected line, the index stays -1. For example, with
                // root, m1 and m2 selected and CurrNode at m1, the list is [root, m1, m2] and the
                // index is 1.
                int index = -1;
                nodeList.Clear();
                for (MoveNode curr = RootNode; curr != null; curr = curr.NextNode)
                {
                    if (CurrNode == curr)
                    {
                        index = nodeList.Count;
                    }
                    nodeList.Add(curr);
                }
                NodeListIndex = index;
                // NodeListCount is a computed property, so it needs its change raised explicitly.
                this.RaisePropertyChanged(nameof(NodeListCount));
            }

            // The command states are re-evaluated after each rebuild, because CanUndo and CanRedo
            // depend on the new position.
            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// ノードが更新されたことを通知します。
        /// </summary>
        public void NodeUpdated()
        {
            // Callers that change nodes directly call this, so the list is rebuilt and the change
            // is announced.
            UpdateNodeList();
            FireNodeTreeChanged();
        }

        /// <summary>
        /// 指し手を一つ進めます。
        /// </summary>
        /// <param name="move">指す手。</param>
        /// <param name="isMain">本譜として追加する場合はtrue。</param>
        /// <param name="durationSec">必要時間</param>
        /// <returns>指した手。手が無い場合はnull。</returns>
        public MoveNode DoMove(Move move, bool isMain = true, int durationSec = 0)
        {
            // The move is checked by playing it on a clone of the current position. An illegal
            // move is logged and gives null, and the tree stays as it was.
            Board board = Board.Clone(true);
            if (!board.DoMove(move, MoveFlags.Normal))
            {
                Log.Error(string.Format("{0}: その手は現局面では指せません。", move));
                return null;
            }

            // If the move is already a child, the tree just moves to that node. isMain and
            // durationSec are then ignored.
            MoveNode node = CurrNode.NextNodes.FirstOrDefault(e => e.Move == move);
            if (node != null)
            {
                return SetCurrNodeInternal(node);
            }

            // ノードに追加します。
            MoveNode newNode = new MoveNode(board, move, isMain) { Duration = TimeSpan.FromSeconds(durationSec) };
            // The returned node is used because AddNextNode can replace newNode with an existing
            // one. Passing its move lets the board model show a move rather than a jump.
            return SetCurrNodeInternal(CurrNode.AddNextNode(newNode));
        }

        /// <summary>
        /// 手順を一つ進めます。
        /// </summary>
        public MoveNode Redo()
        {
            // Refused while the GUI board is out of step with CurrNode, while the board model
            // cannot move, while GUI moves are disabled, or at the end of the selected line.
            if (!CanRedo) { return null; };
            return SetCurrNodeInternal(CurrNode.NextNode);
        }

        /// <summary>
        /// 現在の手で一つ戻します。
        /// </summary>
        public MoveNode Undo()
        {
            if (!CanUndo) { return null; };
            // The arguments are evaluated before CurrNode changes, so the board model gets the
            // move being taken back, marked as an undo.
            return SetCurrNodeInternal(CurrNode.PrevNode, CurrNode.Move, true);
        }

        /// <summary>
        /// 指定したノードを現在のノードに変更します。
        /// </summary>
        /// <param name="node">新しいノード。</param>
        /// <returns>指した手。手が無い場合はnull。</returns>
        public MoveNode SetCurrNode(MoveNode node)
        {
            // A null move tells the board model this is a jump to a position, not a played move.
            return SetCurrNodeInternal(node, null, false);
        }

        /// <summary>
        /// ノードの指し手を使って現在のノードを変更します。
        /// </summary>
        /// <param name="node">新しいノード。</param>
        /// <returns>設定したノード。</returns>
        private MoveNode SetCurrNodeInternal(MoveNode node)
        {
            // Passing the node's own move makes the board model treat the change as that move
            // being played forward.
            return SetCurrNodeInternal(node, node.Move, false);
        }

        /// <summary>
        /// 現在のノードを変更します。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="move"></param>
        /// <param name="isUndo"></param>
        /// <returns></returns>
        private MoveNode SetCurrNodeInternal(MoveNode node, Move move, bool isUndo)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }

            using (LazyLock())
            {
                // CurrNode is set before UpdateNodeList, because the rebuild finds the index by
                // comparing against CurrNode.
                CurrNode = node;
                UpdateNodeList();
                // The board model gets its own clone, so GUI changes to it never alter the node's
                // stored position.
                boardModel.SetBoard(node.Board.Clone(true), move, isUndo);
            }

            return node;
        }

        /// <summary>
        /// ノードツリーを変更します。
        /// </summary>
        /// <param name="root"></param>
        public void SetRootNode(MoveNode root)
        {
            if (root == null) { throw new ArgumentNullException(nameof(root)); }
            // Any auto-play is stopped before the tree is replaced.
            if (LibGlobal.AutoPlayManager != null) { LibGlobal.AutoPlayManager.StopAndClearAutoPlay(false); }

            using (LazyLock())
            {
                // Duplicate moves are merged before the tree goes into use, since trees from
                // CreateFromRagnarok come in without normalisation.
                root.Regulalize();
                RootNode = root;
                MoveNode n = root;
                // The current node becomes the last node of the selected line, so a loaded game
                // opens at its final position.
                while (n.NextNode != null)
                {
                    n = n.NextNode;
                }
                SetCurrNode(n);
            }
        }

        /// <summary>
        /// ノードツリーを変更します。
        /// </summary>
        /// <param name="startBoard">初期局面。</param>
        /// <param name="root">ルートノードとなるMove。</param>
        public void SetRootNode(Board startBoard, Ragnarok.Shogi.MoveNode root)
        {
            if (root == null) { throw new ArgumentNullException(nameof(root)); }

            // The conversion can throw if a move cannot be applied to the position. It returns
            // null only for a null source, and that case is already rejected above.
            MoveNode newroot = MoveNode.CreateFromRagnarok(startBoard, root);
            if (newroot == null)
            {
                throw new WhaleLibraryException("ノードの変換に失敗しました。");
            }
            SetRootNode(newroot);
        }

        public void ResetBoard(Board board)
        {
            if (board == null)
            {
                throw new ArgumentNullException(nameof(board));
            }

            // A root holding only the start position, with no moves.
            MoveNode newRoot = new MoveNode(board);
            SetRootNode(newRoot);
        }

        /// <summary>
        /// GUIの<see cref="BoardModel"/>を操作する場合に設定してください。
        /// </summary>
        /// <param name="board">設定する<see cref="Board"/></param>
        public void SetViewBoard(Board board)
        {
            if (board == null)
            {
                throw new ArgumentNullException(nameof(board));
            }

            // The board is reassigned only when it differs, which avoids an extra change
            // notification for the same board.
            if (ViewBoard != board)
            {
                ViewBoard = board;
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 現在のノードに対する特殊指し手を削除して、現局面を最終手にします。
        /// </summary>
        public void RemoveCurrentSpecialMove()
        {
            using (LazyLock())
            {
                // The walk goes back from the current node while its move is special, unlinking
                // each such node from its parent. For example, the line m10 then resign ends at
                // m10 with the resign removed. It stops at the root, whose move is null.
                while (CurrNode.Move != null && CurrNode.Move.IsSpecialMove)
                {
                    MoveNode removeNode = CurrNode;
                    CurrNode = CurrNode.PrevNode;
                    CurrNode.RemoveNextNode(removeNode);
                }
                UpdateNodeList();
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 現在のノードに対する次のノードをすべて削除します。
        /// </summary>
        public void ClearNextNodes()
        {
            using (LazyLock())
            {
                // nodeList is trimmed in place after the current index rather than rebuilt, so it
                // ends at CurrNode.
                if (NodeListIndex + 1 < nodeList.Count)
                {
                    nodeList.RemoveRange(NodeListIndex + 1, nodeList.Count - (NodeListIndex + 1));
                }
                CurrNode.ClearNextNodes();
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 本譜を構成する分岐以外の指し手を削除します。
        /// </summary>
        public void ClearVariations()
        {
            using (LazyLock())
            {
                // After each call the kept child sits at index 0, so the loop goes on along the
                // same selected line.
                for (MoveNode curr = RootNode; curr != null; curr = curr.NextNode)
                {
                    curr.ClearVariationNextNodes();
                }
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 現在選択されている手順を本譜にします。
        /// </summary>
        public void SetSelectedAsMain()
        {
            using (LazyLock())
            {
                // The main flags of the whole tree are rebuilt from the root along the current
                // selection.
                SetNodeAsMain(RootNode, true);
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 本譜指定のリセットを行います。
        /// </summary>
        /// <param name="node"></param>
        /// <param name="isMain"></param>
        private void SetNodeAsMain(MoveNode node, bool isMain)
        {
            while (node != null)
            {
                // Passing false only clears this node's flag, so flags are reset in every branch
                // visited, not only on the selected line.
                node.SetMain(isMain);
                if (node.NextNodes.Count() == 1)
                {
                    node = node.NextNode;
                }
                else
                {
                    // At a branch only the selected child keeps the main flag down its subtree.
                    // For example, with 3 children and NextNodeIndex 1, child 1's line becomes
                    // main and the subtrees of children 0 and 2 are all set to false.
                    node.NextNodes.ForEachWithIndex((e, i) => SetNodeAsMain(e, isMain && i == node.NextNodeIndex));
                    break;
                }
            }
        }

        /// <summary>
        /// 指し手リストのインデックスを変更します。
        /// </summary>
        /// <param name="moveCount"></param>
        /// <param name="force">対局中など変更できないときでも強制的に変更する場合はtrue。</param>
        public void SetNodeListIndex(int moveCount, bool force = false)
        {
            using (LazyLock())
            {
                // moveCount is an index into nodeList, and anything outside 0 to the last index
                // throws.
                if (moveCount < 0 || NodeListCount <= moveCount)
                {
                    throw new IndexOutOfRangeException("moveCount");
                }
                else if (NodeListIndex == moveCount)
                {
                    return;
                }
                else if (!force && !CanMakeMoveByGui)
                {
                    // Without force, the move is silently ignored while GUI moves are disabled.
                    return;
                }

                MoveNode node = nodeList[moveCount];
                // A null move makes this a jump, so the board model does not animate or announce a
                // move.
                SetCurrNodeInternal(node, null, false);
            }

            FormsUtil.InvalidateCommand();
        }

        /// <summary>
        /// 指し手リストのインデックスを増減します。
        /// </summary>
        /// <param name="offset">増減する値。</param>
        /// <param name="force">対局中など変更できないときでも強制的に変更する場合はtrue。</param>
        public void AddNodeListIndex(int offset, bool force = false)
        {
            if (offset == 0)
            {
                return;
            }

            int newIndex = nodeList.Count - 1;
            // The target is bounded by 0 and the last index. For example, with 5 nodes, index 3
            // and offset +4, the target stays at index 4.
            newIndex = MathEx.Between(0, newIndex, NodeListIndex + offset);
            SetNodeListIndex(newIndex, force);
        }
    }
}
