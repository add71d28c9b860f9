/*
 * Draws evaluation scores from LibGlobal.NodeTree as line charts over move numbers: one line per
 * side in game mode, or one per engine in analysis mode. It adds a score grid, move ticks, a black
 * line at the current position and a red hover marker. Move numbers and scores become pixels
 * through MoveCountToPoint and YFromScore, and the horizontal range depends on GraphFont, so the
 * font must exist before any coordinate is computed. Mouse movement records the hovered move in
 * currentMoveCount, shows a tooltip and repaints only the old and new marker strips; a click sends
 * that move to the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using Ragnarok;
using Ragnarok.Shogi;
using System.Windows.Forms;
using WhaleLibrary.Model;
using MoveNode = WhaleLibrary.Model.MoveNode;

namespace WhaleLibrary.View.Controls {
	/// <summary>
	/// スコアグラフグラフコントロール
	/// </summary>
	public class GraphControl : UserControl {
		/// <summary>
		/// グラフの縦幅
		/// </summary>
		public static readonly int GraphMaxScore = 2500;

		/// <summary>
		/// 必要なデザイナー変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Subscribes only if LibGlobal.NodeTree exists at construction; OnHandleDestroyed detaches
		/// the same three handlers, OnHandleCreated attaches them again for a new handle, and any
		/// tree event just invalidates the whole control.
		/// </summary>
		public GraphControl() {
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
				ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			this.TextPadding = new PointF(4, 8);
			// Must run before any painting or mouse handling, because ScoreTextStartX and
			// GraphMoveCountMax read GraphFont.Height.
			RecalcGraphFont();
			AttachToolTipAndTree();
		}

		private void AttachToolTipAndTree() {
			InitMoveToolTip();
			if(LibGlobal.NodeTree != null) {
				LibGlobal.NodeTree.GraphUpdateRequired += GraphControl_Invalidate;
				LibGlobal.NodeTree.ViewBoardChanged += GraphControl_Invalidate;
				LibGlobal.NodeTree.AddPropertyChangedHandler("ScoreIsForGame", GraphControl_Invalidate);
			}
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			if(moveToolTip == null) {
				AttachToolTipAndTree();
			}
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			if(moveToolTip != null) {
				moveToolTip.Dispose();
				moveToolTip = null;
			}
			if(LibGlobal.NodeTree != null) {
				LibGlobal.NodeTree.GraphUpdateRequired -= GraphControl_Invalidate;
				LibGlobal.NodeTree.ViewBoardChanged -= GraphControl_Invalidate;
				LibGlobal.NodeTree.RemovePropertyChangedHandler("ScoreIsForGame", GraphControl_Invalidate);
			}
			base.OnHandleDestroyed(e);
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RecalcGraphFont();
		}

		private void GraphControl_Invalidate(object sender, EventArgs e) {
			this.Invalidate();
		}

		/// <summary>
		/// スコアグラフ描画に使うフォント
		/// </summary>
		public Font GraphFont { get; private set; }

		/// <summary>
		/// スコアグラフ描画に使うフォントを再計算
		/// </summary>
		private void RecalcGraphFont() {
			// Pixel size is the smaller of a tenth of the width and a fourteenth of the height;
			// e.g. 300×140 gives min(30, 10) = 10 px. The font is recreated only when that size
			// changes.
			var newFontSize = Math.Min(this.Width / 10f, this.Height / 14f);
			if(newFontSize <= 0 && GraphFont != null) {
				return;
			}
			if(GraphFont == null || newFontSize != GraphFont.Size) {
				if(GraphFont != null) {
					GraphFont.Dispose();
					GraphFont = null;
				}
				GraphFont = new Font(this.Font.FontFamily, newFontSize, GraphicsUnit.Pixel);
			}
		}

		/// <summary>
		/// 局面数
		/// </summary>
		public int TotalMoveCount {
			get {
				return LibGlobal.NodeTree.NodeListCount;
			}
		}

		/// <summary>
		/// スコアグラフの最大手数
		/// </summary>
		public int GraphMoveCountMax {
			get {
				// Stretches the range by Width / ScoreTextStartX so the last move lands left of
				// the score label column; e.g. 85 moves, width 400, text start 366 gives 92, which
				// rounds up to 100 below, never under 60.
				int minMaxMoveCount = (int)(this.TotalMoveCount * this.Width / this.ScoreTextStartX);
				return Math.Max(60, (minMaxMoveCount + 9) / 10 * 10);		// 10の倍数にして描画を落ち着かせる
			}
		}

		/// <summary>
		/// X座標を終局面を0とした負の手数に変換
		/// </summary>
		private int PointToMoveCount(int x) {
			// The left edge is move 0 and moves grow to the right; e.g. width 400 and range 100
			// map x = 200 to move 50.
			return (int)Math.Round(x * GraphMoveCountMax / (double)this.Width);
		}

		/// <summary>
		/// 負の手数をX座標に変換
		/// </summary>
		private float MoveCountToPoint(int moveCount) {
			return moveCount * this.Width / (float)GraphMoveCountMax;
		}

		/// <summary>
		/// Full-height strip at the move's truncated x, used both to draw the hover marker and to
		/// invalidate it.
		/// </summary>
		private Rectangle MoveCountToRectangle(int moveCount, int width) {
			return new Rectangle((int)MoveCountToPoint(moveCount), 0, width, this.Height);
		}

		/// <summary>
		/// テキストと外枠の隙間
		/// </summary>
		public PointF TextPadding { get; set; }

		/// <summary>
		/// スコアテキストの描画開始X座標
		/// </summary>
		private float ScoreTextStartX {
			get {
				var fontHeight = this.GraphFont.Height;
				// Reserves padding plus three font heights at the right edge for score labels,
				// with fontHeight / 2 as integer division; e.g. width 400, padding 4, height 10
				// gives 400 − (4 + 5 + 25) = 366.
				return this.Width - (this.TextPadding.X + fontHeight / 2 + 2.5f * fontHeight);
			}
		}

		#region スコアグラフの指し手解説ツールチップ

		/// <summary>
		/// カーソル位置になる指し手
		/// </summary>
		private int currentMoveCount = -1;

		/// <summary>
		/// 指し手配置のツールチップ
		/// </summary>
		private ToolTip moveToolTip;

		/// <summary>
		/// 指し手配置のツールチップを初期化
		/// </summary>
		private void InitMoveToolTip() {
			// The 10-second AutoPopDelay matches the duration later passed to Show.
			moveToolTip = new ToolTip() {
				AutoPopDelay = 10000, InitialDelay = 200, ReshowDelay = 200, UseFading = false, UseAnimation = false, ShowAlways = true,
			};
		}

		/// <summary>
		/// 指し手ツールチップを隠す
		/// </summary>
		private void HideMoveToolTip() {
			if(this.moveToolTip != null) {
				moveToolTip.Active = false;
			}
		}

		/// <summary>
		/// 指し手ツールチップを表示
		/// </summary>
		private void SetMoveToolTip(string title, string message) {
			// Deactivates, sets title and text, shows for ten seconds and reactivates;
			// HideMoveToolTip on its own leaves the tip inactive until the next call here.
			HideMoveToolTip();
			this.moveToolTip.ToolTipTitle = title;
			this.moveToolTip.SetToolTip(this, message);
			this.moveToolTip.Show(message, this, 10000);
			moveToolTip.Active = true;
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			// OnPaint内で全部描くのでここで描く必要なし
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);
			this.HideMoveToolTip();
			// The index is cleared before invalidating, so the repaint of the old 2-pixel strip no
			// longer draws the marker.
			if(currentMoveCount >= 0) {
				var rect = MoveCountToRectangle(currentMoveCount, 2);
				currentMoveCount = -1;
				this.Invalidate(rect);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// Reads the live cursor position instead of e.Location and ignores positions outside
			// the client area.
			var clientPos = this.PointToClient(System.Windows.Forms.Cursor.Position);
			if(this.ClientRectangle.Contains(clientPos)) {
				int moveCount = PointToMoveCount(clientPos.X);
				// Clamped to the last node, so hovering past the final move still selects it.
				moveCount = Ragnarok.MathEx.Between(0, TotalMoveCount - 1, moveCount);
				if(moveCount != currentMoveCount) {			// マウス座標から指し手番号が変わったら
					// A 2-pixel strip covers the 1-pixel marker drawn at the same truncated x.
					var rect1 = MoveCountToRectangle(moveCount, 2);
					if(currentMoveCount >= 0) {
						var rect2 = MoveCountToRectangle(currentMoveCount, 2);
						rect1 = Rectangle.Union(rect1, rect2);	// 旧指し手位置と新指し手位置を再描画対象にする
					}
					// Runs before currentMoveCount changes; for a node without a move it returns
					// without touching the tooltip, yet the marker still moves.
					ShowMoveToolTip(moveCount);
					currentMoveCount = moveCount;
					this.Invalidate(rect1);
				}
			}
		}

		private void ShowMoveToolTip(int moveCount) {
			var node = LibGlobal.NodeTree.NodeList[moveCount];
			if(node.Move == null) {
				return;
			}
			var message = string.Format("\n指し手：{0}", node.Move);		// 指し手
			var scoreInfo = "";
			// Game mode shows PV entry 0 labelled with the mover's side; analysis mode lists one
			// line per engine, numbered from 1, skipping null entries and entries beyond the
			// engine name list.
			if(LibGlobal.NodeTree.ScoreIsForGame) {
				if(node.PVInfoList.Any() && node.PVInfoList[0] != null) {
					var bw = EnumEx.GetLabel(node.Move.BWType);
					var value = node.PVInfoList[0].Value;
					message += string.Format("\n{0}評価値：{1}", bw, value);				// 最善手の評価値
				}
			} else {
				var list = LibGlobal.NodeTree.ScoreEngineNameList;
				scoreInfo = string.Join("\n", (from e in node.PVInfoList.SelectWithIndex((e, i) => new { e, i })
						where e.e != null && e.i < list.Count()
						select string.Format("{0}, {1}：{2}", e.i + 1, list[e.i], e.e.Value)));		// 評価値
				if(!string.IsNullOrEmpty(scoreInfo)) {
					message += "\n評価値\n" + scoreInfo;
				}
			}
			SetMoveToolTip(string.Format("指し手{0}", moveCount), message);
		}

		/// <summary>
		/// Any mouse button jumps the tree to the hovered move, but only when the tree accepts GUI
		/// moves and a move is hovered.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			HideMoveToolTip();
			var tree = LibGlobal.NodeTree;
			if(tree.CanMakeMoveByGui) {
				if(currentMoveCount >= 0) {
					tree.SetNodeListIndex(currentMoveCount, false);
				}
			}
		}

		#endregion

		/// <summary>
		/// Shared colour per series index: 0 and 1 for the two sides in game mode, 0 to 3 for
		/// engines in analysis mode, so at most four engines are drawn.
		/// </summary>
		private static readonly Pen[] GraphPens = new Pen[] { new Pen(Brushes.Red, 2), new Pen(Brushes.Blue, 2), new Pen(Brushes.Green, 2), new Pen(Brushes.Orange, 2) };

		protected override void OnPaint(PaintEventArgs e) {
			// Exceptions go to Util.ThrowIfFatal and are then logged, so a failed paint does not
			// leave OnPaint unless that call throws.
			try {
				PaintGraph(e);
			}
			catch(Exception ex) {
				Util.ThrowIfFatal(ex);
				Log.ErrorException(ex, "スコアグラフの描画中にエラーが発生しました。");
			}
		}

		private void PaintGraph(PaintEventArgs e) {
			var graphics = e.Graphics;
			var centerY = this.Height / 2f;									// 評価値0（中央）のY座標
			var fontHeight = this.GraphFont.Height;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
			// The background is filled here because OnPaintBackground draws nothing.
			using(var pen = new Pen(this.BackColor))			// 背景色
			using(var back = new SolidBrush(this.BackColor)) {
				graphics.DrawRectangle(pen, this.ClientRectangle);
				graphics.FillRectangle(back, this.ClientRectangle);
			}

			if(LibGlobal.NodeTree == null) {
				return;
			}

			// 縦軸スコアラベル
			var maxScore = (GraphMaxScore / 1000) * 1000;						// 1000で割って1000で掛けると1000単位に切り捨て
			// With GraphMaxScore 2500 the limit is 2000, giving nine lines from −2000 to +2000 in
			// steps of 500; the format yields "+500" or "-1500" and an empty label for the darker
			// zero line.
			for(int score = -maxScore; score <= maxScore; score += 500) {
				float y = YFromScore(score);
				graphics.DrawLine(score == 0 ? Pens.Gray : Pens.LightGray, 0, y, this.Width, y);
				if(score != 0) {
					Brush textClr = score > 0 ? Brushes.Red : Brushes.Blue;
					graphics.DrawString(score.ToString("+#;-#;"), this.GraphFont, textClr, this.ScoreTextStartX, y - fontHeight / 2);
				}
			}

			// 横軸移動数ラベル
			for(int nmove = 10; nmove <= this.GraphMoveCountMax; nmove += 10) {
				float x = this.MoveCountToPoint(nmove);
				if(nmove % 50 == 0) {
					float len = centerY / 4;
					graphics.DrawLine(Pens.Gray, x, centerY - len, x, centerY + len);
					if(nmove > 0) {
						var text = nmove.ToString();
						graphics.DrawString(text, this.GraphFont, Brushes.Black, x - text.Length * 0.3f * fontHeight, centerY);
					}
				} else {
					float len = centerY / 8;
					graphics.DrawLine(Pens.Gray, x, centerY - len, x, centerY + len);
				}
			}

			if(LibGlobal.NodeTree.ScoreIsForGame) {
				PaintGameGraph(graphics);
			} else {
				PaintAnalyzeGraph(graphics);
			}

			// 現在の位置
			var currMoveCount = LibGlobal.NodeTree.CurrNode.MoveCount;
			var currX = MoveCountToPoint(currMoveCount);
			graphics.DrawLine(Pens.Black, currX, 0, currX, this.Height);
			if(currentMoveCount >= 0) {
				var rect = MoveCountToRectangle(currentMoveCount, 1);
				graphics.FillRectangle(Brushes.Red, rect);
			}
		}

		/// <summary>
		/// Side 0 plots nodes 0, 2, 4… and side 1 nodes 1, 3, 5…, each using PV entry 0, so each
		/// line joins only that side's own evaluations; labels sit top-left for side 0 and
		/// bottom-left for side 1.
		/// </summary>
		private void PaintGameGraph(Graphics graphics) {
			var label = new string[] { "先手", "後手" };
			for(int i = 0; i < 2; i++) {			// 0：先手、1：後手
				var indexValues = new IndexScoreList();
				for(int nmove = i; nmove < this.TotalMoveCount; nmove += 2) {			// 先手：０始まりで２手毎,後手：１始まりで２手毎
					indexValues.TryAdd(nmove, 0);
				}
				DrawScoreLines(graphics, GraphPens[i], indexValues);
				using(var brush = new SolidBrush(GraphPens[i].Color)) {
					var y = (i == 0 ? this.TextPadding.Y : this.Height - this.TextPadding.Y - this.GraphFont.Height);
					graphics.DrawString(label[i], this.GraphFont, brush, this.TextPadding.X, y);
				}
			}
		}

		private void PaintAnalyzeGraph(Graphics graphics) {
			var list = LibGlobal.NodeTree.ScoreEngineNameList;
			// Runs from engine 3 down so engine 0's line is drawn last and lies on top; engines
			// without a name are skipped.
			for(int i = 3; i >= 0; i--) {
				string name = i < list.Count() ? list[i] : null;
				if(!string.IsNullOrEmpty(name)) {						// i:この枝番のエンジンについて多重ループ
					var indexValues = new IndexScoreList();
					for(int nmove = 0; nmove < this.TotalMoveCount; nmove++) {
						indexValues.TryAdd(nmove, i);
					}
					DrawScoreLines(graphics, GraphPens[i], indexValues);
					using(var brush = new SolidBrush(GraphPens[i].Color)) {
						// Engines 0 and 1 are labelled in rows from the top; engine 3 sits one
						// font height above the bottom padding and engine 2 two.
						var y = (i < 2 ? this.TextPadding.Y + this.GraphFont.Height * i : this.Height - this.TextPadding.Y - this.GraphFont.Height * (4 - i));
						string body = Util.HankakuSubstring(name, 24);
						if(name != body) {
							body += "...";
						}
						var text = string.Format("{0}, {1}", i + 1, body);
						graphics.DrawString(text, this.GraphFont, brush, this.TextPadding.X, y);
					}
				}
			}
		}
		
		/// <summary>
		/// Joins consecutive stored points; moves without a score were never added, so the line
		/// bridges gaps, and fewer than two points draw nothing.
		/// </summary>
		private void DrawScoreLines(Graphics graphics, Pen pen, IndexScoreList list) {
			for(int i = 0; i < list.Count - 1; i++) {
				DrawLine(graphics, pen, list[i].Index, list[i].Score, list[i + 1].Index, list[i + 1].Score);
			}
		}

		private void DrawLine(Graphics graphics, Pen pen, int moveIndex0, int score0, int moveIndex1, int score1) {
			var x0 = MoveCountToPoint(moveIndex0);
			var x1 = MoveCountToPoint(moveIndex1);
			var y0 = YFromScore(score0);
			var y1 = YFromScore(score1);
			y0 = MathEx.Between(0f, (float)(this.Height - 2), y0);		// 描画範囲内にクリップ（下に余白を付ける）
			y1 = MathEx.Between(0f, (float)(this.Height - 2), y1);
			graphics.DrawLine(pen, x0, y0, x1, y1);
		}

		private float YFromScore(int score) {
			float scaleScore = this.ScaleScore(score);
			float maxScaleScore = this.ScaleScore(GraphControl.GraphMaxScore);
			// Linear map with +GraphMaxScore at the top, 0 at mid-height and −GraphMaxScore at the
			// bottom; e.g. height 140 and score 500 give (2500 − 500) × 140 / 5000 = 56.
			return ((maxScaleScore - scaleScore) * this.Height) / (2 * maxScaleScore);
		}

		private float ScaleScore(int score) {
			// Identity; YFromScore passes both the score and the limit through it, so a change
			// here reshapes grid and lines alike.
			return score;
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			if(disposing && GraphFont != null) {
				GraphFont.Dispose();
				GraphFont = null;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.ControlLightLight;
			this.Margin = new Padding(0);
			this.Name = "GraphControl";
			this.ResumeLayout(false);
		}

		private struct IndexScore {
			public int Index;
			public int Score;
		}

		private sealed class IndexScoreList : List<IndexScore> {
			/// <summary>
			/// Adds a point only when a score exists, keeping indices ascending with gaps.
			/// </summary>
			public void TryAdd(int nmoves, int engineIndex) {
				var score = GetValue(nmoves, engineIndex);
				if(score != null) {
					this.Add(new IndexScore() { Index = nmoves, Score = score.Value });
				}
			}
			/// <summary>
			/// Null when the index is past the node list, when the node lacks a PV entry for
			/// engineIndex, or when that entry is null.
			/// </summary>
			private static int? GetValue(int nmoves, int engineIndex) {
				var nTree = LibGlobal.NodeTree;
				if(nmoves >= nTree.NodeListCount) {
					return null;
				}
				MoveNode node = nTree.NodeList[nmoves];
				if(engineIndex >= node.PVInfoList.Count()) {            // 指し手情報がそのエンジンの分までないときはnull
					return null;
				}
				return node.PVInfoList[engineIndex]?.Value;               // 各対局の指し手に対する1位の評価値
			}
		}
	}
}
