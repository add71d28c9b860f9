/*
 * A node in a tree of shogi moves: it holds the move, the position after it, the time spent,
 * comments and engine lines, plus links to its parent and its child nodes. A root node has no move
 * and holds the start position. Each node's NextNodeIndex picks one child; following NextNode from
 * the root gives the selected line. IsMain marks the main line separately, and SetMain keeps the
 * flag on at most one child of a parent. AddNextNode links nodes and merges duplicate moves, and
 * the CreateFromRagnarok and ToRagnarok methods convert whole trees to and from the
 * Ragnarok.Shogi.MoveNode form.
 */
using Ragnarok;
using Ragnarok.Shogi;
using System;
using System.Collections.Generic;
using System.Linq;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// 指し手を保持するノードを表します。
    /// </summary>
    public sealed class MoveNode
    {
        /// <summary>
        /// 初期配置を指定して、指し手を拡張データを保持するインスタンスを初期化します。
        /// </summary>
        /// <param name="board">設定する初期配置。</param>
        public MoveNode(Board board)
        {
            // The board is cloned, so later changes to the caller's board do not reach this node.
            // Move stays null here, which makes the node a root (IsRoot), and a new root counts as
            // part of the main line.
            Board = board.Clone(true);
            IsMain = true;
            CommentList = new List<string>();
            PVInfoList = new List<PVInfo>();
            NextNodes = new List<MoveNode>();
        }

        /// <summary>
        /// 指し手と初期配置、次のノードかどうかを指定して、指し手を拡張データを保持するインスタンスを初期化します。
        /// </summary>
        /// <param name="board">設定する初期配置。</param>
        /// <param name="move">設定する指し手。</param>
        /// <param name="isMain">本譜かどうか。</param>
        public MoveNode(Board board, Move move, bool isMain = false) : this(board)
        {
            Move = move;
            // PrevNode is still null at this point, so only this node's own flag is set.
            // AddNextNode calls SetMain again after linking, and that second call is what clears
            // the flag on the sibling nodes.
            SetMain(isMain);
        }

        /// <summary>
        /// 現在の手数を取得します。
        /// </summary>
        public int MoveCount
        {
            // AddNextNode sets this to the parent's count plus one. CreateFromRagnarok copies it
            // from the source node, and a root made by the constructor has 0.
            get;
            private set;
        }

        /// <summary>
        /// 元の局面を取得します。
        /// </summary>
        public Board Board
        {
            // Both builders apply the move before they create the node, so this is the position
            // after Move. For a root it is the start position.
            get;
            private set;
        }

        /// <summary>
        /// 指し手を取得します。
        /// </summary>
        public Move Move
        {
            get;
            private set;
        }

        /// <summary>
        /// この指し手にかかった時間を取得・設定します。
        /// </summary>
        public TimeSpan Duration { get; set; }

        /// <summary>
        /// この指し手にかかった時間（秒単位）を取得・設定します。
        /// </summary>
        public int DurationSeconds
        {
            // The getter drops the fraction, so 90.9 seconds reads back as 90.
            get { return (int)Duration.TotalSeconds; }
            set { Duration = TimeSpan.FromSeconds(value); }
        }

        /// <summary>
        /// ルートノードから現在までの指し手での総和経過時間を取得します。
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                // The sum skips the parent and steps back two plies each time, so it adds up only
                // the moves of the side that made this move. For example, at ply 5 it adds the
                // durations of plies 5, 3 and 1. At ply 4 it adds plies 4 and 2 and also the
                // root's own Duration.
                if ((PrevNode == null) || (PrevNode.PrevNode == null))
                {
                    return Duration;
                }
                else
                {
                    return PrevNode.PrevNode.TotalDuration + Duration;
                }
            }
        }

        /// <summary>
        /// このノードがルートノードかどうかを取得します。
        /// </summary>
        public bool IsRoot
        {
            // Only roots have a null move. AddNextNode refuses to link a node whose move is null.
            get { return Move == null; }
        }

        /// <summary>
        /// コメントのリストを取得・設定します。
        /// </summary>
        public List<string> CommentList { get; set; }

        /// <summary>
        /// 評価情報のリストを取得・設定します。
        /// </summary>
        public List<PVInfo> PVInfoList { get; set; }

        /// <summary>
        /// 読み筋の評価値を返します。
        /// </summary>
        public Int32? Value
        {
            get
            {
                // Only the first engine line counts. The result is null when the list is null or
                // empty.
                if ((PVInfoList == null) || !PVInfoList.Any())
                {
                    return null;
                }
                PVInfo info = PVInfoList.First();
                return info.Value;
            }
        }

        /// <summary>
        /// 前のノードを取得します。
        /// </summary>
        public MoveNode PrevNode
        {
            get;
            private set;
        }

        /// <summary>
        /// 次のノードのリストを取得します。
        /// </summary>
        public List<MoveNode> NextNodes
        {
            get;
            private set;
        }

        /// <summary>
        /// <see cref="NextNodes"/> 内の現在アクティブなインデックスを取得・設定します。
        /// </summary>
        public int NextNodeIndex
        {
            get;
            set;
        }

        /// <summary>
        /// 次の手を取得します。
        /// </summary>
        public MoveNode NextNode
        {
            get
            {
                // A leaf returns null. An index past the end throws instead of being clamped, so
                // callers that shrink NextNodes must fix NextNodeIndex themselves, as
                // RemoveNextNode and ClearVariationNextNodes do.
                if (!NextNodes.Any())
                {
                    return null;
                }
                else if (NextNodeIndex >= NextNodes.Count())
                {
                    throw new IndexOutOfRangeException("NextNode");
                }
                else
                {
                    return NextNodes[NextNodeIndex];
                }
            }
        }

        /// <summary>
        /// このノードが現在の本譜かどうかを返します。
        /// しかし、新規追加時には十分な判定が出来ない場合がありますので、
        /// SetMain/UnsetMainSubTreeを使用して判定できるようにしてください。
        /// </summary>
        public bool IsMain
        {
            get;
            private set;
        }

        /// <summary>
        /// <see cref="NextNodes"/> 内の現在IsMainがアクティブなインデックスを取得・設定します。
        /// </summary>
        public int MainNextNodeIndex
        {
            get
            {
                if (!NextNodes.Any())
                {
                    return -1;
                }
                else
                {
                    // FindIndex also gives -1 when there are children but none of them is flagged
                    // as main.
                    return NextNodes.FindIndex(e => e.IsMain);
                }
            }
        }

        /// <summary>
        /// 本譜となる次の手を取得します。
        /// </summary>
        public MoveNode MainNextNode
        {
            get
            {
                if (!NextNodes.Any())
                {
                    return null;
                }
                else
                {
                    return NextNodes.FirstOrDefault(e => e.IsMain);
                }
            }
        }

        /// <summary>
        /// 本譜フラグをセットします。
        /// </summary>
        /// <param name="isMain">本譜にする場合はtrue。</param>
        public void SetMain(bool isMain = true)
        {
            // Setting the flag first clears it on every child of the parent, this node included.
            // Setting false touches only this node, so a parent can end up with no main child.
            if (PrevNode != null && isMain)
            {
                PrevNode.NextNodes.ForEach(e => e.IsMain = false);
            }
            IsMain = isMain;
        }

        /// <summary>
        /// 木構造全体から本譜フラグを取り除きます。
        /// </summary>
        public void UnsetMainSubTree()
        {
            // This recurses through every descendant, not just the selected line, so deep trees
            // mean deep recursion.
            SetMain(false);
            NextNodes.ForEach(e => e.UnsetMainSubTree());
        }

        /// <summary>
        /// 指し手を追加します。
        /// </summary>
        /// <param name="node">追加するノード。</param>
        /// <param name="isRegularize">追加後、指し手を正規化するかどうか。</param>
        /// <param name="changeNextNode"><see cref="NextNode"/>を追加した指し手に変更するかどうか。</param>
        public MoveNode AddNextNode(MoveNode node, bool isRegularize = true, bool changeNextNode = true)
        {
            // The node must carry a move and must not be linked yet. A node that already has a
            // parent is rejected rather than moved.
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            else if ((node.Move == null) || (node.PrevNode != null))
            {
                throw new ArgumentException("node.Move");
            }

            // Moves are compared with ==, so a move that is already present is found even when the
            // caller passes a different node for it.
            int index = NextNodes.FindIndex(e => e.Move == node.Move);

            // 重複する指し手の場合は末端ノードを現在のノードにして終了します。
            if (index >= 0)
            {
                // The caller's node is thrown away, and only its main flag carries over to the
                // existing child. Callers must use the returned node, not the one they passed in.
                if (node.IsMain)
                {
                    NextNodes[index].SetMain(true);
                }
                NextNodeIndex = index;
                return NextNodes[index];
            }

            // ノード情報を設定します。
            node.PrevNode = this;
            node.MoveCount = this.MoveCount + 1;
            NextNodes.Add(node);
            if (changeNextNode)
            {
                NextNodeIndex = NextNodes.Count() - 1;
            }

            // The tree is normalised starting at this node, which merges duplicate children in
            // this subtree.
            if (isRegularize)
            {
                Regulalize(this.MoveCount);
            }

            // Now that PrevNode is set, SetMain can clear the flag on the siblings. The
            // constructor's earlier call could not do that.
            if (node.IsMain)
            {
                node.SetMain();
            }

            return node;
        }

        /// <summary>
        /// 次のノードをすべて削除します。
        /// </summary>
        public void ClearNextNodes()
        {
            NextNodes.Clear();
        }

        /// <summary>
        /// 指定した指し手を持つ次のノードを削除します。
        /// </summary>
        /// <param name="node">削除するノード。</param>
        /// <returns>削除した場合はtrue。</returns>
        public bool RemoveNextNode(MoveNode node)
        {
            if (node == null)
            {
                throw new ArgumentNullException("node");
            }
            else if ((node.Move == null) || (node.PrevNode == null))
            {
                throw new ArgumentException("node");
            }

            // Every child with the same move is removed, matched by move rather than by reference.
            // The node must already have a parent, even though only its move is used.
            bool removed = NextNodes.RemoveIf(e => e.Move == node.Move);
            // The selection is clamped so that NextNode stays valid. For example, with 3 children,
            // index 2 and one child removed, the count becomes 2 and the index 1. When no children
            // are left the index becomes 0.
            if (NextNodeIndex >= NextNodes.Count)
            {
                NextNodeIndex = Math.Max(0, NextNodes.Count - 1);
            }
            return removed;
        }

        /// <summary>
        /// 現在の次のノード以外の変化を削除します。
        /// </summary>
        public void ClearVariationNextNodes()
        {
            // The selected child is read before the list is cleared. It becomes the only child at
            // index 0, and all other branches and their subtrees are dropped.
            MoveNode node = NextNode;
            NextNodes.Clear();
            NextNodeIndex = 0;
            if (node != null)
            {
                NextNodes.Add(node);
            }
        }

        /// <summary>
        /// 特殊指し手を含むかどうかを判定します。
        /// </summary>
        /// <returns></returns>
        public bool HasSpecialMoveInSubTree()
        {
            // The walk follows only the selected line and tests each node's next move. This node's
            // own move is never tested.
            for (MoveNode curr = this; curr != null; curr = curr.NextNode)
            {
                bool? boolValue = curr.NextNode?.Move?.IsSpecialMove;
                if (boolValue == true)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指し手を正規化します。
        /// </summary>
        public void Regulalize(int startMoveCount = 0)
        {
            RegulalizeStatic(this, startMoveCount);
        }

        /// <summary>
        /// <see cref="Regulalize"/>の実処理です。
        /// </summary>
        /// <param name="node">ルートノード。</param>
        /// <param name="startMoveCount">開始手数。</param>
        private static void RegulalizeStatic(MoveNode node, int startMoveCount)
        {
            // Along a chain of single children the loop just steps forward. At a branch it
            // recurses into each child and stops, so each node is visited once.
            while (node != null)
            {
                // 重複する指し手を削除します。
                for (int i = 0; i < node.NextNodes.Count(); i++)
                {
                    // j only advances when no merge happens, because RemoveAt moves the next
                    // sibling into slot j.
                    for (int j = i + 1; j < node.NextNodes.Count();)
                    {
                        MoveNode node1 = node.NextNodes[i];
                        MoveNode node2 = node.NextNodes[j];
                        if (node1.Move == node2.Move)
                        {
                            // The later duplicate's children are moved under the earlier one and
                            // appended after its own children. Any duplicates among them are
                            // merged when the recursion reaches node1.
                            node2.NextNodes.ForEach(e => e.PrevNode = node1);
                            node1.NextNodes.AddRange(node2.NextNodes);
                            node.NextNodes.RemoveAt(j);
                            // The selection follows the merge. If the removed slot j was selected,
                            // the selection moves to the kept slot i. If a later slot was
                            // selected, the index shifts down by one. For example, with children
                            // [a, b, a'] and index 2, a' is merged into a and the index becomes 0.
                            if (node.NextNodeIndex == j)
                            {
                                node.NextNodeIndex = i;
                            }
                            else if (node.NextNodeIndex > j)
                            {
                                node.NextNodeIndex--;
                            }
                        }
                        else
                        {
                            j++;
                        }
                    }
                }

                if (node.NextNodes.Count() == 1)
                {
                    node = node.NextNode;
                    startMoveCount++;
                }
                else
                {
                    foreach (MoveNode e in node.NextNodes)
                    {
                        RegulalizeStatic(e, startMoveCount + 1);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// <see cref="Ragnarok.Shogi.MoveNode"/>からインスタンスを初期化します。
        /// </summary>
        /// <param name="board">現局面。</param>
        /// <param name="rnode">初期化に使用する<see cref="Ragnarok.Shogi.MoveNode"/>。</param>
        /// <param name="isMainNode">本譜かどうか。</param>
        /// <returns></returns>
        public static MoveNode CreateFromRagnarok(Board board, Ragnarok.Shogi.MoveNode rnode, bool isMainNode = true)
        {
            MoveNode root = null;
            MoveNode currNode = null;

            while (rnode != null)
            {
                // Every node gets its own copy of the parent's position. A root node with a null
                // move keeps the start board as it is.
                Board newBoard = board.Clone(false);
                // All move flags except the legality check are applied. A move that still cannot
                // be played aborts the whole conversion with WhaleLibraryException.
                if ((rnode.Move != null) && !newBoard.DoMove(rnode.Move, Ragnarok.Shogi.MoveFlags.All & ~Ragnarok.Shogi.MoveFlags.CheckLegal))
                {
                    throw new WhaleLibraryException(rnode.Move + ": 手を進めることができませんでした。");
                }

                // 自身のノードを作成します。
                MoveNode newNode = new MoveNode(newBoard)
                {
                    Move = rnode.Move,
                    MoveCount = rnode.MoveCount,
                    IsMain = isMainNode,
                    Duration = rnode.Duration,
                    CommentList = rnode.CommentList,
                    PVInfoList = rnode.PVInfoList
                };

                // The object initializer writes the private setters directly, so IsMain, MoveCount
                // and Move are copied without SetMain. For a non-root node, AddNextNode then
                // recomputes MoveCount from its parent.
                if (root == null)
                {
                    root = newNode;
                }
                if (currNode != null)
                {
                    // Duplicates are not merged here. SetRootNode normalises the whole tree
                    // afterwards.
                    currNode.AddNextNode(newNode, false);
                }
                currNode = newNode;

                // With exactly one child the loop moves on without recursion. A leaf (no children)
                // and a branch both go to the else branch. There each child is converted
                // recursively, only the first child inherits the main flag, and the loop ends.
                if (rnode.NextNodeCount == 1)
                {
                    rnode = rnode.NextNode;
                    board = newBoard;
                }
                else
                {
                    // 分岐がある場合は木構造にします。
                    rnode.NextNodes.SelectWithIndex((e, i) => CreateFromRagnarok(newBoard, e, isMainNode && i == 0))
                        .ForEach(e => newNode.AddNextNode(e, false));
                    // The first child becomes the selected line, which matches the child that
                    // inherits the main flag.
                    newNode.NextNodeIndex = 0;
                    break;
                }
            }

            return root;
        }

        /// <summary>
        /// 同データを保持する<see cref="Ragnarok.Shogi.MoveNode"/>を生成します。
        /// </summary>
        /// <returns></returns>
        public Ragnarok.Shogi.MoveNode ToRagnarok()
        {
            return ToRagnarokStatic(this);
        }

        /// <summary>
        /// 同データを保持する<see cref="Ragnarok.Shogi.MoveNode"/>を生成します。
        /// </summary>
        /// <returns></returns>
        private static Ragnarok.Shogi.MoveNode ToRagnarokStatic(MoveNode node)
        {
            Ragnarok.Shogi.MoveNode root = null;
            Ragnarok.Shogi.MoveNode cnode = null;

            while (node != null)
            {
                Ragnarok.Shogi.MoveNode newnode = new Ragnarok.Shogi.MoveNode
                {
                    Move = node.Move,
                    MoveCount = node.MoveCount,
                    Duration = node.Duration,
                    CommentList = node.CommentList,
                    PVInfoList = node.PVInfoList
                };
                // The children are copied so they can be reordered without changing this tree. The
                // main child, or else the selected one, goes first, because CreateFromRagnarok
                // treats the first child as main and selected, so a round trip keeps the line.
                List<MoveNode> nexts = new List<MoveNode>(node.NextNodes);
                if (node.MainNextNode != null)
                {
                    var n = node.MainNextNode;
                    nexts.Remove(n);
                    nexts.Insert(0, n);
                }
                else if (node.NextNode != null)
                {
                    var n = node.NextNode;
                    nexts.Remove(n);
                    nexts.Insert(0, n);
                }

                if (root == null)
                {
                    root = newnode;
                }
                // The new node is linked to the previous node of the chain being built. The first
                // node built becomes the returned root.
                if (cnode != null)
                {
                    cnode.AddNextNode(newnode);
                }

                // A single child continues the chain. Zero or several children go through
                // recursion, which ends this loop.
                if (nexts.Count() == 1)
                {
                    cnode = newnode;
                    node = nexts[0];
                }
                else
                {
                    nexts.Select(e => ToRagnarokStatic(e)).ForEach(e => newnode.AddNextNode(e));
                    break;
                }
            }

            return root;
        }
    }
}
