// Stand-in for the maker's library (Ragnarok): reads KIF, KI2 and CSA kifu, the format found from the text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ragnarok.Shogi
{
    public static class KifuReader
    {
        const string PieceRe = "(成銀|成桂|成香|[玉王飛角金銀桂香歩龍竜馬と全圭杏])";
        const string DstRe = "(?:([１-９1-9])([一二三四五六七八九])|同\u3000?)";
        static readonly Regex KifLineRe = new Regex(@"^\s*([0-9]+)\s+(.+?)(?:\s+\(\s*([0-9]+):([0-9]+)\s*/[^)]*\))?\s*\+?$");
        static readonly Regex KifMoveRe = new Regex("^" + DstRe + PieceRe + @"(不成|成|打)?(?:\(([1-9])([1-9])\))?$");
        static readonly Regex Ki2MoveRe = new Regex("[▲△☗☖]" + DstRe + PieceRe + "([右左直上引寄]*)(不成|成|打)?");
        static readonly Regex CsaLineRe = new Regex(@"^(V2|PI|P[1-9+-]|N[+-]|[+-][0-9]{4}[A-Z]{2}|%[A-Z])");
        /// <summary>KIF endings that have no special move: the line ends there.</summary>
        static readonly string[] KifEndings = { "入玉勝ち", "反則勝ち", "不戦勝", "不戦敗" };
        /// <summary>The squares (file and rank) of 上手's pieces that each handicap takes off the even position.</summary>
        static readonly Dictionary<string, string> Handicaps = new Dictionary<string, string>
        {
            { "香落ち", "11" }, { "右香落ち", "91" }, { "角落ち", "22" }, { "飛車落ち", "82" }, { "飛香落ち", "82 11" },
            { "二枚落ち", "82 22" }, { "四枚落ち", "82 22 11 91" }, { "六枚落ち", "82 22 11 91 21 81" },
            { "八枚落ち", "82 22 11 91 21 81 31 71" }, { "十枚落ち", "82 22 11 91 21 81 31 71 41 61" },
        };

        /// <summary>Reads a kifu in KIF, KI2 or CSA form.</summary>
        public static KifuObject Load(TextReader reader)
        {
            var lines = reader.ReadToEnd().Replace("\r", "").Split('\n');
            return new Loader().Load(lines, lines.Any(l => CsaLineRe.IsMatch(l)));
        }

        /// <summary>The even position less the pieces on the squares.</summary>
        static Board Without(IEnumerable<string> squares)
        {
            var board = new Board();
            foreach (var sq in squares) board[sq[0] - '0', sq[1] - '0'] = null;
            return board;
        }

        static KifuHeaderType? HeaderType(string key, bool csa)
        {
            foreach (KifuHeaderType t in Enum.GetValues(typeof(KifuHeaderType)))
                if (KifuWriter.HeaderKey(t, csa) == key) return t;
            return key == "下手" ? KifuHeaderType.BlackPlayerName : key == "上手" ? KifuHeaderType.WhitePlayerName : (KifuHeaderType?)null;
        }

        sealed class Loader
        {
            readonly KifuHeader header = new KifuHeader();
            readonly MoveNode root = new MoveNode();
            readonly Dictionary<MoveNode, Board> boards = new Dictionary<MoveNode, Board>();
            readonly List<List<MoveNode>> lines = new List<List<MoveNode>>();
            Board diagram, handicap, start;
            MoveNode curr;
            bool ended;

            public KifuObject Load(string[] text, bool csa)
            {
                foreach (var line in text.Select(l => l.TrimEnd()))
                {
                    if (csa) foreach (var s in line.StartsWith("'") ? new[] { line } : line.Split(',')) ReadCsa(s);
                    else ReadKif(line);
                }
                Begin();
                return new KifuObject(header, start, root, null);
            }

            /// <summary>Fixes the start position at the first move.</summary>
            void Begin()
            {
                if (start != null) return;
                start = diagram ?? handicap ?? new Board();
                boards[root] = start;
                lines.Add(new List<MoveNode> { root });
                curr = root;
            }

            Board Diagram => diagram ?? (diagram = new Board(false));

            void AddComment(string comment) => (curr ?? root).CommentList.Add(comment);

            void Add(Move move, TimeSpan duration)
            {
                if (ended) return;
                var node = new MoveNode { Move = move, MoveCount = curr.MoveCount + 1, Duration = duration };
                if (!move.IsSpecialMove)
                {
                    var board = boards[curr].Clone();
                    if (!board.DoMove(move, MoveFlags.All & ~MoveFlags.CheckLegal)) throw new FormatException(move + ": 指せない手です。");
                    boards[node] = board;
                }
                curr.AddNextNode(node);
                lines.Last().Add(node);
                curr = node;
            }

            /// <summary>Finds the legal move; throws when there is none.</summary>
            Move Find(Func<Move, bool> pred, string text)
            {
                var board = boards[curr];
                return board.ListupMoves(board.Turn).FirstOrDefault(pred) ?? throw new FormatException(text + ": 指し手が不正です。");
            }

            Square Dst(Match m) => m.Groups[1].Success
                ? new Square((int)char.GetNumericValue(m.Groups[1].Value[0]), KifuText.Kanji.IndexOf(m.Groups[2].Value))
                : curr.Move?.DstSquare ?? throw new FormatException("同: 前の手がありません。");

            void ReadKif(string line)
            {
                Match m;
                if (line == "" || line.StartsWith("#") || line.StartsWith("&") || line.StartsWith("手数")) return;
                if (line.StartsWith("*")) { AddComment(line.Substring(1)); return; }
                if ((m = Regex.Match(line, @"^変化：\s*([0-9]+)手")).Success)
                {
                    Begin();
                    int n = int.Parse(m.Groups[1].Value);
                    var from = lines.AsEnumerable().Reverse().First(l => l.Skip(1).Any(e => e.MoveCount == n));
                    curr = from[from.FindIndex(1, e => e.MoveCount == n) - 1];
                    ended = false;
                    lines.Add(new List<MoveNode> { curr });
                    return;
                }
                if ((m = Regex.Match(line, @"^(先手|後手|下手|上手)の持駒：(.*)$")).Success && start == null)
                {
                    var bw = m.Groups[1].Value == "先手" || m.Groups[1].Value == "下手" ? BWType.Black : BWType.White;
                    foreach (var item in m.Groups[2].Value.Split(new[] { ' ', '　' }, StringSplitOptions.RemoveEmptyEntries).Where(e => e != "なし"))
                        Diagram.SetHand(KifuText.ParsePiece(item.Substring(0, 1)).Item1, bw, KifuText.ParseNumber(item.Substring(1)));
                    return;
                }
                if ((m = Regex.Match(line, @"^\|(.{18})\|([一二三四五六七八九])")).Success && start == null)
                {
                    int rank = KifuText.Kanji.IndexOf(m.Groups[2].Value);
                    for (int i = 0; i < 9; i++)
                    {
                        var p = KifuText.ParsePiece(m.Groups[1].Value.Substring(i * 2 + 1, 1));
                        if (p != null) Diagram[9 - i, rank] = new BoardPiece(p.Item1, p.Item2, m.Groups[1].Value[i * 2] == 'v' ? BWType.White : BWType.Black);
                    }
                    return;
                }
                if (start == null && (line.StartsWith("後手番") || line.StartsWith("上手番"))) { Diagram.Turn = BWType.White; return; }
                if ((m = Regex.Match(line, @"^([^：\s]+)：(.*)$")).Success && start == null)
                {
                    var type = HeaderType(m.Groups[1].Value, false);
                    if (type != null) header[type.Value] = m.Groups[2].Value.Trim();
                    if (m.Groups[1].Value == "手合割" && Handicaps.TryGetValue(m.Groups[2].Value.Trim(), out var squares))
                        (handicap = Without(squares.Split(' '))).Turn = BWType.White;
                    return;
                }
                if ((m = KifLineRe.Match(line)).Success)
                {
                    Begin();
                    var duration = m.Groups[3].Success ? new TimeSpan(0, int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value)) : TimeSpan.Zero;
                    if (KifEndings.Contains(m.Groups[2].Value)) ended = true;
                    else Add(ParseKifMove(m.Groups[2].Value), duration);
                    return;
                }
                if ((m = Regex.Match(line, @"^まで([0-9]+)手で(.*)$")).Success)
                {
                    Begin();
                    if (curr.Move?.IsSpecialMove == true) return;
                    var word = m.Groups[2].Value;
                    var type = word.Contains("の勝ち") ? SpecialMoveType.Resign : KifuText.KifSpecial.Where(e => word.Contains(e.Value)).OrderBy(e => -e.Value.Length).FirstOrDefault().Key;
                    if (type != SpecialMoveType.None) Add(Move.CreateSpecialMove(boards[curr].Turn, type), TimeSpan.Zero);
                    return;
                }
                foreach (Match k in Ki2MoveRe.Matches(line))
                {
                    Begin();
                    Add(ParseKi2Move(k), TimeSpan.Zero);
                }
            }

            Move ParseKifMove(string text)
            {
                var turn = boards[curr].Turn;
                var special = KifuText.KifSpecial.FirstOrDefault(e => e.Value == text);
                if (special.Value != null) return Move.CreateSpecialMove(turn, special.Key);
                var m = KifMoveRe.Match(text);
                if (!m.Success) throw new FormatException(text + ": 指し手が読めません。");
                var dst = Dst(m);
                var piece = KifuText.ParsePiece(m.Groups[3].Value);
                if (m.Groups[4].Value == "打" || !m.Groups[5].Success)
                    return Find(e => e.IsDrop && e.DropPieceType == piece.Item1 && KifuText.SameSquare(e.DstSquare, dst), text);
                int f = int.Parse(m.Groups[5].Value), r = int.Parse(m.Groups[6].Value);
                return Find(e => !e.IsDrop && e.SrcSquare.File == f && e.SrcSquare.Rank == r && KifuText.SameSquare(e.DstSquare, dst)
                    && e.IsPromote == (m.Groups[4].Value == "成"), text);
            }

            /// <summary>Resolves a KI2 move by its piece, destination and the words 右左直上引寄, 成/不成, 打.</summary>
            Move ParseKi2Move(Match m)
            {
                var dst = Dst(m);
                var piece = KifuText.ParsePiece(m.Groups[3].Value);
                string rel = m.Groups[4].Value, suffix = m.Groups[5].Value;
                var board = boards[curr];
                var cands = board.ListupMoves(board.Turn).Where(e => KifuText.SameSquare(e.DstSquare, dst) && (e.IsDrop
                    ? !piece.Item2 && e.DropPieceType == piece.Item1
                    : e.MovePiece.PieceType == piece.Item1 && e.MovePiece.IsPromoted == piece.Item2 && e.IsPromote == (suffix == "成"))).ToList();
                cands = cands.Where(e => e.IsDrop == (suffix == "打" || cands.All(c => c.IsDrop))).ToList();
                foreach (var c in rel.Where(c => "上引寄".IndexOf(c) >= 0))
                    cands = cands.Where(e => KifuWriter.Movement(e) == c).ToList();
                if (rel.Contains("直")) cands = cands.Where(e => e.SrcSquare.File == dst.File && KifuWriter.Movement(e) == '上').ToList();
                if (rel.Contains("右")) cands = cands.Where(e => KifuWriter.RightX(e) == cands.Min(c => KifuWriter.RightX(c))).ToList();
                if (rel.Contains("左")) cands = cands.Where(e => KifuWriter.RightX(e) == cands.Max(c => KifuWriter.RightX(c))).ToList();
                if (cands.Count != 1) throw new FormatException(m.Value + ": 指し手が特定できません。");
                return cands[0];
            }

            void ReadCsa(string line)
            {
                Match m;
                if (line == "" || line.StartsWith("V")) return;
                if (line.StartsWith("'*")) { AddComment(line.Substring(2)); return; }
                if (line.StartsWith("'")) return;
                if (line.StartsWith("N+") || line.StartsWith("N-")) { header[HeaderType(line.Substring(0, 2), true).Value] = line.Substring(2); return; }
                if ((m = Regex.Match(line, @"^(\$[A-Z_0-9]+:)(.*)$")).Success)
                {
                    var type = HeaderType(m.Groups[1].Value, true);
                    if (type != null) header[type.Value] = m.Groups[2].Value;
                    return;
                }
                if ((m = Regex.Match(line, "^PI((?:[0-9]{2}[A-Z]{2})*)$")).Success)
                {
                    diagram = Without(Enumerable.Range(0, m.Groups[1].Length / 4).Select(i => m.Groups[1].Value.Substring(i * 4, 2)));
                    return;
                }
                if ((m = Regex.Match(line, "^P([1-9])(.*)$")).Success)
                {
                    int rank = int.Parse(m.Groups[1].Value);
                    for (int i = 0; i < 9 && i * 3 + 3 <= m.Groups[2].Length; i++)
                    {
                        var cell = m.Groups[2].Value.Substring(i * 3, 3);
                        var p = KifuText.ParseCsaPiece(cell.Substring(1));
                        if (p != null) Diagram[9 - i, rank] = new BoardPiece(p.Item1, p.Item2, cell[0] == '-' ? BWType.White : BWType.Black);
                    }
                    return;
                }
                if ((m = Regex.Match(line, @"^P([+-])((?:[0-9]{2}[A-Z]{2})*)$")).Success)
                {
                    var bw = m.Groups[1].Value == "+" ? BWType.Black : BWType.White;
                    for (int i = 0; i < m.Groups[2].Length; i += 4)
                    {
                        var item = m.Groups[2].Value.Substring(i, 4);
                        var p = KifuText.ParseCsaPiece(item.Substring(2));
                        if (item == "00AL")
                            foreach (var t in Board.HandTypes) Diagram.SetHand(t, bw, Diagram.GetHand(t, bw) + Diagram.GetLeavePieceCount(t));
                        else if (item.StartsWith("00")) Diagram.SetHand(p.Item1, bw, Diagram.GetHand(p.Item1, bw) + 1);
                        else Diagram[item[0] - '0', item[1] - '0'] = new BoardPiece(p.Item1, p.Item2, bw);
                    }
                    return;
                }
                if (start == null && (line == "+" || line == "-")) { Diagram.Turn = line == "-" ? BWType.White : BWType.Black; return; }
                if ((m = Regex.Match(line, "^T([0-9]+)")).Success && curr != null)
                {
                    curr.Duration = TimeSpan.FromSeconds(int.Parse(m.Groups[1].Value));
                    return;
                }
                if (line.StartsWith("%"))
                {
                    Begin();
                    var special = KifuText.CsaSpecial.FirstOrDefault(e => e.Value == line);
                    if (special.Value != null) Add(Move.CreateSpecialMove(boards[curr].Turn, special.Key), TimeSpan.Zero);
                    else ended = true;
                    return;
                }
                if ((m = Regex.Match(line, "^[+-]([0-9])([0-9])([1-9])([1-9])([A-Z]{2})$")).Success)
                {
                    Begin();
                    var p = KifuText.ParseCsaPiece(m.Groups[5].Value);
                    int sf = int.Parse(m.Groups[1].Value), sr = int.Parse(m.Groups[2].Value);
                    var dst = new Square(int.Parse(m.Groups[3].Value), int.Parse(m.Groups[4].Value));
                    Add(sf == 0
                        ? Find(e => e.IsDrop && e.DropPieceType == p.Item1 && KifuText.SameSquare(e.DstSquare, dst), line)
                        : Find(e => !e.IsDrop && e.SrcSquare.File == sf && e.SrcSquare.Rank == sr && KifuText.SameSquare(e.DstSquare, dst)
                            && e.IsPromote == (p.Item2 && !e.MovePiece.IsPromoted), line), TimeSpan.Zero);
                }
            }
        }
    }
}
