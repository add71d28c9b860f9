/*
 * Runs the kifu commands of LibCommands on a short game that has comments, a variation, a drop and
 * a resignation. Each test checks that reading fills LibGlobal's node tree with the players,
 * moves, times and comments, and that saving and reading back gives the same tree. The constructor
 * builds fresh models for each test because the commands work only through the globals. Load reads
 * each text twice, once directly so that a parse error surfaces in the test, and once through the
 * command. Dump and MainLine turn the tree into strings, so a whole tree can be compared in one
 * assertion.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using GodwhaleClient.AppModes;
using WhaleLibrary;
using WhaleLibrary.Command;
using WhaleLibrary.Model;
using WhaleLibrary.ViewModel;
using Xunit;
using MoveNode = WhaleLibrary.Model.MoveNode;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel, which matters because each test
    /// replaces the shared LibGlobal models.
    /// </summary>
    [Collection("LibGlobal")]
    public class KifuCommandTests
    {
        /// <summary>
        /// A main line of six entries ending in resignation, with a branch at move 2. Times are
        /// given per move and as a running total, so the 1:02 of move 3 is 62 seconds.
        /// </summary>
        const string Kif = @"先手：Alice
後手：Bob
手合割：平手
手数----指手---------消費時間--
*対局開始
   1 ７六歩(77)   ( 0:03/00:00:03)
*角道を開ける
   2 ３四歩(33)   ( 0:05/00:00:05)
   3 ２二角成(88)   ( 1:02/00:01:05)
   4 同　銀(31)   ( 0:02/00:00:07)
   5 ４五角打   ( 0:10/00:01:15)
   6 投了   ( 0:01/00:00:08)

変化：2手
   2 ８四歩(83)   ( 0:04/00:00:04)
*別の手
   3 ２六歩(27)   ( 0:01/00:01:04)
";

        public KifuCommandTests()
        {
            // The models the kifu commands use, as Program.Initialize sets them.
            var settings = new SettingsBase();
            LibGlobal.BoardModel = new BoardModel();
            LibGlobal.NodeTree = new MoveNodeTree(LibGlobal.BoardModel);
            LibGlobal.MainBoardModel = new MainBoardViewModel(settings, LibGlobal.NodeTree);
        }

        /// <summary>Reads through LoadKifu; the text is checked first, so a failure throws here rather than opening the error dialog.</summary>
        static void Load(string text)
        {
            var kifu = KifuReader.Load(new StringReader(text));
            Assert.NotNull(MoveNode.CreateFromRagnarok(kifu.StartBoard, kifu.RootNode));
            LibCommands.LoadKifu(new StringReader(text));
        }

        static string Save(KifuFormat format)
        {
            var writer = new StringWriter();
            LibCommands.SaveKifu(writer, format);
            return writer.ToString();
        }

        /// <summary>
        /// A recursive dump: move number, move and source square, then optionally the seconds and
        /// the comments joined by '/', then the children in parentheses. Branch order and tree
        /// shape are part of the string. Passing withInfo false lets a comparison ignore times and
        /// comments.
        /// </summary>
        static string Dump(MoveNode n, bool withInfo = true) =>
            $"{n.MoveCount}{n.Move}{n.Move?.SrcSquare}" + (withInfo ? $"{n.DurationSeconds}[{string.Join("/", n.CommentList)}]" : "")
            + "(" + string.Join(",", n.NextNodes.Select(e => Dump(e, withInfo))) + ")";

        /// <summary>
        /// Skips the root, which holds no move. A drop has no source square, so only the move text
        /// appears for it.
        /// </summary>
        static string MainLine() => string.Join(" ", LibGlobal.NodeTree.NodeList.Skip(1).Select(n => n.Move + "" + n.Move.SrcSquare));

        [Fact]
        public void KifReadsAndSavesTheSameTree()
        {
            Load(Kif);
            var tree = LibGlobal.NodeTree;
            Assert.Equal("Alice", LibGlobal.MainBoardModel.BlackPlayerName);
            Assert.Equal("Bob", LibGlobal.MainBoardModel.WhitePlayerName);
            Assert.Equal(new[] { "対局開始" }, tree.RootNode.CommentList);
            // The drop at move 5 prints no source square, and the resignation stands as a node of
            // its own at the end of the line.
            Assert.Equal("▲７六歩77 △３四歩33 ▲２二角成88 △同　銀31 ▲４五角 △投了", MainLine());
            var first = tree.RootNode.NextNode;
            Assert.Equal(3, first.DurationSeconds);
            Assert.Equal(new[] { "角道を開ける" }, first.CommentList);
            // Index 0 of NodeList is the root, so NodeList[3] is move 3, and its 1:02 reads as 62
            // seconds.
            Assert.Equal(62, tree.NodeList[3].DurationSeconds);
            // The main-line move comes first among the next nodes and the branch second.
            Assert.Equal(2, first.NextNodes.Count);
            Assert.Equal("△８四歩", first.NextNodes[1].Move.ToString());
            Assert.Equal(new[] { "別の手" }, first.NextNodes[1].CommentList);

            // Saved as SaveAsKifFile saves a .kif file, and read back.
            var saved = Save(KifuFormat.Kif);
            // The dump is taken before reloading, because Load replaces the tree.
            var dump = Dump(tree.RootNode);
            var path = Path.GetTempFileName();
            try
            {
                // The file is written through GetFormat with a .kif name in the kifu default
                // encoding, then read back in that same encoding, so the round trip goes through a
                // real file.
                using (var writer = new StreamWriter(path, false, KifuObject.DefaultEncoding))
                    LibCommands.SaveKifu(writer, KifuWriter.GetFormat("game.kif"));
                Load(File.ReadAllText(path, KifuObject.DefaultEncoding));
            }
            finally
            {
                File.Delete(path);
            }
            // The tree is the same after the round trip, and saving it again gives the same text.
            Assert.Equal(dump, Dump(LibGlobal.NodeTree.RootNode));
            Assert.Equal(saved, Save(KifuFormat.Kif));
        }

        [Fact]
        public void Ki2AndCsaReadBackTheSameMoves()
        {
            Load(Kif);
            // The KI2 reload is compared as a whole tree but without times and comments. The CSA
            // reload is compared by its main line, and move 3 is checked separately to keep its 62
            // seconds.
            var tree = Dump(LibGlobal.NodeTree.RootNode, false);
            var main = MainLine();
            var ki2 = Save(KifuFormat.Ki2);
            var csa = Save(KifuFormat.Csa);
            // KI2 writes a recapture with 同 and no source square. CSA writes the from and to
            // squares, 88 to 22, with the promoted piece code.
            Assert.Contains("△同　銀", ki2);
            Assert.Contains("+8822UM", csa);

            Load(ki2);
            Assert.Equal(tree, Dump(LibGlobal.NodeTree.RootNode, false));
            Assert.Equal("Alice", LibGlobal.MainBoardModel.BlackPlayerName);
            Load(csa);
            Assert.Equal(main, MainLine());
            Assert.Equal("Bob", LibGlobal.MainBoardModel.WhitePlayerName);
            Assert.Equal(62, LibGlobal.NodeTree.NodeList[3].DurationSeconds);
        }

        [Fact]
        public void Ki2WordsPickThePiece()
        {
            // With golds on 4九 and 6九, the words 右 and 左 choose which one moves to 5八. For black,
            // right is the lower-numbered file.
            Load("▲７六歩 △３四歩 ▲５八金右");
            Assert.Equal("49", LibGlobal.NodeTree.NodeList[3].Move.SrcSquare.ToString());
            Load("▲７六歩 △３四歩 ▲５八金左");
            Assert.Equal("69", LibGlobal.NodeTree.NodeList[3].Move.SrcSquare.ToString());

            // Golds on 7七, 6七 and 6五 can all go to 6六.
            const string bod = @"後手の持駒：なし
+---------------------------+
| ・ ・ ・ ・ ・ ・ ・ ・v玉|一
| ・ ・ ・ ・ ・ ・ ・ ・ ・|二
| ・ ・ ・ ・ ・ ・ ・ ・ ・|三
| ・ ・ ・ ・ ・ ・ ・ ・ ・|四
| ・ ・ ・ 金 ・ ・ ・ ・ ・|五
| ・ ・ ・ ・ ・ ・ ・ ・ ・|六
| ・ ・ 金 金 ・ ・ ・ ・ ・|七
| ・ ・ ・ ・ ・ ・ ・ ・ ・|八
| 玉 ・ ・ ・ ・ ・ ・ ・ ・|九
+---------------------------+
先手の持駒：なし
";
            // Each entry is a KI2 word followed by the expected source square. c[0] is appended to
            // the move and the rest is compared with SrcSquare. Saving must write the same word
            // back. For example, 直 picks the gold on 6七 moving straight up to 6六, and 引 picks the
            // one on 6五 moving back.
            foreach (var c in new[] { "直67", "引65", "左77" })
            {
                Load(bod + "▲６六金" + c[0]);
                Assert.Equal(c.Substring(1), LibGlobal.NodeTree.NodeList[1].Move.SrcSquare.ToString());
                Assert.Contains("▲６六金" + c[0], Save(KifuFormat.Ki2));
            }
        }

        [Fact]
        public void AnalysisHeaderKeepsEvaluatorNames()
        {
            // A header for an analysis record with two evaluator names. ScoreIsForGame becomes
            // false, and the names are kept in order.
            Load("終了状態：検討\n評価エンジン1：EngineA\n評価エンジン2：EngineB\n   1 ７六歩(77)\n");
            Assert.False(LibGlobal.NodeTree.ScoreIsForGame);
            Assert.Equal(new[] { "EngineA", "EngineB" }, LibGlobal.NodeTree.ScoreEngineNameList);
            var csa = Save(KifuFormat.Csa);
            // Cleared before the CSA text is read, so any names found afterwards must come from
            // that text.
            LibGlobal.NodeTree.ScoreEngineNameList = null;
            Load(csa);
            Assert.Equal(new[] { "EngineA", "EngineB" }, LibGlobal.NodeTree.ScoreEngineNameList);
        }

        [Fact]
        public void CopyBoardGivesTheShownPosition()
        {
            // After three moves black has taken the bishop and it is white's turn. Both texts
            // below show this as a horse on 2二, a bishop in black's hand and white to move.
            Load("   1 ７六歩(77)\n   2 ３四歩(33)\n   3 ２二角成(88)\n");
            const string bod = @"後手の持駒：なし
  ９ ８ ７ ６ ５ ４ ３ ２ １
+---------------------------+
|v香v桂v銀v金v玉v金v銀v桂v香|一
| ・v飛 ・ ・ ・ ・ ・ 馬 ・|二
|v歩v歩v歩v歩v歩v歩 ・v歩v歩|三
| ・ ・ ・ ・ ・ ・v歩 ・ ・|四
| ・ ・ ・ ・ ・ ・ ・ ・ ・|五
| ・ ・ 歩 ・ ・ ・ ・ ・ ・|六
| 歩 歩 ・ 歩 歩 歩 歩 歩 歩|七
| ・ ・ ・ ・ ・ ・ ・ 飛 ・|八
| 香 桂 銀 金 玉 金 銀 桂 香|九
+---------------------------+
先手の持駒：角
後手番
";
            const string csa = @"P1-KY-KE-GI-KI-OU-KI-GI-KE-KY
P2 * -HI *  *  *  *  * +UM * 
P3-FU-FU-FU-FU-FU-FU * -FU-FU
P4 *  *  *  *  *  * -FU *  * 
P5 *  *  *  *  *  *  *  *  * 
P6 *  * +FU *  *  *  *  *  * 
P7+FU+FU * +FU+FU+FU+FU+FU+FU
P8 *  *  *  *  *  *  * +HI * 
P9+KY+KE+GI+KI+OU+KI+GI+KE+KY
P+00KA
P-
-
";
            // The commands run as the program's idle mode grants them, and put the text on the clipboard.
            var mode = new AppNoneMode();
            // The handler lets AppNoneMode answer whether each command may run. It is removed in
            // finally so that later tests do not inherit the grant.
            System.EventHandler<CanExecuteRelayEventArgs> query = (_, e) => mode.QueryCommand(e);
            LibCommands.QueryCommand += query;
            try
            {
                CommandUtil.ExecuteCommand(LibCommands.CopyBoardAsKif);
                // The clipboard text ends its lines with CRLF; these are turned into LF to compare
                // with the literals.
                Assert.Equal(bod, Clipboard.GetText().Replace("\r\n", "\n"));
                CommandUtil.ExecuteCommand(LibCommands.CopyBoardAsCsa);
                Assert.Equal(csa, Clipboard.GetText().Replace("\r\n", "\n"));
            }
            finally
            {
                LibCommands.QueryCommand -= query;
            }
        }
    }
}
