// Stand-in for the maker's library (Ragnarok): the kifu object, its header and the kifu move tree.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ragnarok.Shogi
{
    public enum KifuFormat { Kif, Ki2, Csa }

    /// <summary>Header keys; EvaluateNames0 + i names the i-th evaluator.</summary>
    public enum KifuHeaderType
    {
        BlackPlayerName, WhitePlayerName, EndState,
        EvaluateNames0, EvaluateNames1, EvaluateNames2, EvaluateNames3, EvaluateNames4, EvaluateNames5,
        EvaluateNames6, EvaluateNames7, EvaluateNames8, EvaluateNames9, EvaluateNames10, EvaluateNames11,
        EvaluateNames12, EvaluateNames13, EvaluateNames14, EvaluateNames15, EvaluateNames16,
    }

    public sealed class KifuHeader
    {
        internal readonly SortedDictionary<KifuHeaderType, string> Items = new SortedDictionary<KifuHeaderType, string>();

        /// <summary>The value of a header item, null when absent.</summary>
        public string this[KifuHeaderType type]
        {
            get { return Items.TryGetValue(type, out var value) ? value : null; }
            set { if (value == null) Items.Remove(type); else Items[type] = value; }
        }
    }

    public sealed class KifuObject
    {
        /// <summary>Shift_JIS, the usual encoding of kifu files.</summary>
        public static Encoding DefaultEncoding => Encoding.GetEncoding(932);

        public KifuObject(KifuHeader header, Board startBoard, MoveNode rootNode, Exception error)
        {
            Header = header ?? new KifuHeader();
            StartBoard = startBoard;
            RootNode = rootNode;
        }

        public KifuHeader Header { get; }
        public Board StartBoard { get; }
        /// <summary>The node before the first move; its next nodes are the main line first, then variations.</summary>
        public MoveNode RootNode { get; }
    }

    /// <summary>A node of the kifu tree: the move that leads to it and what was recorded with it.</summary>
    public sealed class MoveNode
    {
        public Move Move { get; set; }
        public int MoveCount { get; set; }
        public TimeSpan Duration { get; set; }
        public List<string> CommentList { get; set; } = new List<string>();
        public List<PVInfo> PVInfoList { get; set; } = new List<PVInfo>();
        public List<MoveNode> NextNodes { get; } = new List<MoveNode>();
        public int NextNodeCount => NextNodes.Count;
        public MoveNode NextNode => NextNodes.FirstOrDefault();

        public void AddNextNode(MoveNode node) => NextNodes.Add(node);
    }
}
