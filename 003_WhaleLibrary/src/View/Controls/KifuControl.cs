/*
 * Lists the tree's current line of nodes in an owner-drawn ListBox with move numbers, times and
 * branch markers, and keeps the list selection and the tree's NodeListIndex in step both ways.
 * Every path that writes to the list or the tree runs under kifuLock, so the SelectedIndexChanged
 * raised by its own writes is ignored instead of looping back. A right-click fills a context menu
 * with the alternatives at the current node's parent, and choosing one switches the branch and
 * rebuilds the list.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using WhaleLibrary.Model;

namespace WhaleLibrary.View.Controls {
	/// <summary>
	/// 棋譜一覧コントロール
	/// </summary>
	public class KifuControl : UserControl {
		private readonly BindingsCollection bindings;
		/// <summary>
		/// Taken from LibGlobal.NodeTree once at construction; later replacement there is not
		/// followed.
		/// </summary>
		private readonly MoveNodeTree tree;
		private readonly ContextMenuStrip moveSelectMenu;
		private Font boldMenuFont;
		/// <summary>
		/// Lock returns null while already held, and each handler then returns without acting.
		/// </summary>
		private readonly Ragnarok.Utility.ReentrancyLock kifuLock = new Ragnarok.Utility.ReentrancyLock();

		/// <summary>
		/// 必要なデザイナー変数
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private ListBox kifuListBox;

		/// <summary>
		/// 選択色
		/// </summary>
		static readonly Brush SelectedBrush = new SolidBrush(Color.FromArgb(0x33, 0x99, 0xFF));

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public KifuControl() {
			InitializeComponent();
			this.bindings = new BindingsCollection(this);
			this.tree = LibGlobal.NodeTree;
			if(this.tree != null) {
				this.tree.ViewBoardChanged += new EventHandler<BoardChangedEventArgs>(kifuList_KifuListUpdated);
			}
			this.kifuListBox.DrawMode = DrawMode.OwnerDrawFixed;
			this.kifuListBox.DrawItem += kifuListBox_DrawItem;
			this.kifuListBox.SelectedIndexChanged += kifuListBox_SelectedIndexChanged;
			this.kifuListBox.MouseDown += kifuListBox_MouseDown;
			this.moveSelectMenu = new ContextMenuStrip() { AutoSize = true };
			this.kifuListBox.ContextMenuStrip = moveSelectMenu;
			// Fills the list at once from the tree's current state.
			this.KifuListUpdated();
		}

		protected override void OnHandleDestroyed(EventArgs e) {
			if(this.tree != null) {
				this.tree.ViewBoardChanged -= new EventHandler<BoardChangedEventArgs>(kifuList_KifuListUpdated);
			}
			base.OnHandleDestroyed(e);
		}

		private void kifuListBox_SelectedIndexChanged(object sender, EventArgs e) {
			if(this.tree == null) {
				return;
			}

			using(var res = this.kifuLock.Lock()) {
				if(res == null) {
					return;
				}
				// With GUI moves allowed the click moves the tree, clamped to its last node;
				// otherwise the selection snaps back to the tree's index, and that nested change
				// is ignored because the lock is held.
				if(tree.CanMakeMoveByGui) {
					int idx = this.kifuListBox.SelectedIndex;
					int sidx = Math.Min(tree.NodeListCount - 1, idx);
					tree.SetNodeListIndex(sidx, false);
				} else {
					var idx = this.tree.NodeListIndex;
					if(idx != kifuListBox.SelectedIndex) {
						kifuListBox.SelectedIndex = idx;
					}
				}
				this.Refresh();
			}
		}

		void kifuList_KifuListUpdated(object sender, EventArgs e) {
			KifuListUpdated();
		}

		private void KifuListUpdated() {
			if(this.tree == null) {
				return;
			}
			this.UIProcess(() => {
				// The lock makes the SelectedIndex write below invisible to the selection handler.
				using(var res = this.kifuLock.Lock()) {
					if(res == null) {
						return;
					}
					var kifuList = this.tree.NodeList.ToArray();
					var listIdx = this.tree.NodeListIndex;
					try {
						if(this.kifuListBox.IsDisposed) {
							return;
						}
						this.kifuListBox.BeginUpdate();
						var lowerIndex = Math.Min(this.kifuListBox.Items.Count, kifuList.Count());
						var matchIndex = 0;
						// Keeps the common prefix, compared by reference, and replaces only the
						// rest; e.g. 10 items of which the first 6 match: items 9 to 6 are removed
						// from the end so indices stay valid, then new entries from 6 on are
						// appended.
						for(; matchIndex < lowerIndex; matchIndex++) {
							if(this.kifuListBox.Items[matchIndex] != kifuList[matchIndex]) {
								break;
							}
						}
						for(int i = this.kifuListBox.Items.Count - 1; i >= matchIndex; i--) {
							this.kifuListBox.Items.RemoveAt(i);
						}
						for(int i = matchIndex; i < kifuList.Count(); i++) {
							this.kifuListBox.Items.Add(kifuList[i]);
						}
						if(this.kifuListBox.SelectionMode != SelectionMode.None) {
							this.kifuListBox.SelectedIndex = listIdx;
						}
					}
					finally {
						this.kifuListBox.EndUpdate();
					}
				}
			});
		}

		/// <summary>
		/// Drawイベント処理
		/// </summary>
		private void kifuListBox_DrawItem(object sender, DrawItemEventArgs e) {
			if(this.tree == null) {
				return;
			}
			var target = (ListBox)sender;
			var node = target.Items[e.Index] as MoveNode;
			// Selected row blue, main-line rows in the list's back colour, branch rows light gray.
			var backBrush = target.SelectedIndex == e.Index ? SelectedBrush : (node.IsMain ? new SolidBrush(target.BackColor) : Brushes.LightGray);
			using(var backText = new SolidBrush(target.ForeColor)) {
				e.Graphics.FillRectangle(backBrush, e.Bounds);
				e.DrawFocusRectangle();
				e.Graphics.DrawString(NodeToString(node), e.Font, backText, e.Bounds);
			}
			if(backBrush != SelectedBrush && backBrush != Brushes.LightGray) {
				backBrush.Dispose();
			}
		}

		private string NodeToString(MoveNode node) {
			if(node.IsRoot) {
				return string.Format("==== 開始局面 ====   (１手/合計）");
			}
			var moveText = node.Move.ToString();
			var len = Util.HankakuLength(moveText);
			// Main-line rows show the move number right-aligned in three columns, others "  -  ";
			// the move is padded to 16 half-width columns by HankakuLength (width 10 gets 6
			// spaces), followed by move and total time and "+" when the parent has more than one
			// child.
			return string.Format("{0} {1}{2}{3:mm\\:ss}/{4:hh\\:mm\\:ss} {5}", 
				(node.IsMain) ? string.Format("{0,3}", node.MoveCount) : "  -  ", 
				moveText, 
				new string(' ', Math.Max(0, 16 - len)), 
				node.Duration, 
				node.TotalDuration,
				node.PrevNode.NextNodes.Count > 1 ? "+" : "");
		}

		/// <summary>
		/// 右クリックのチェック
		/// </summary>
		private void kifuListBox_MouseDown(object sender, MouseEventArgs e) {
			if(e.Button == MouseButtons.Right) {
				// Cleared on every right-click, so the menu stays empty unless the current node's
				// parent offers at least two moves.
				foreach(var oldItem in moveSelectMenu.Items.Cast<ToolStripItem>().ToArray()) oldItem.Dispose();
				moveSelectMenu.Items.Clear();
				if(this.tree == null || !this.tree.CanMakeMoveByGui) {
					return;
				}
				var parent = this.tree.CurrNode.PrevNode;
				if(parent == null || parent.NextNodes.Count() <= 1) {
					return;
				}
				parent.NextNodes.ForEachWithIndex((child, index) => {
					// Each item captures the parent and its own index; the currently chosen branch
					// is shown bold.
					var item = new ToolStripMenuItem(child.Move.ToString(), null, (_, __) => {
						MoveSelectMenu_OnClick(parent, index);
					});
					if(index == parent.NextNodeIndex) {
						item.Font = this.boldMenuFont ?? (this.boldMenuFont = new Font(item.Font, FontStyle.Bold));
					}
					moveSelectMenu.Items.Add(item);
				});
			}
		}

		/// <summary>
		/// 分岐の指し手を選択するイベント
		/// </summary>
		private void MoveSelectMenu_OnClick(MoveNode node, int index) {
			// Setting the index makes NextNode return the chosen child, which becomes current; the
			// list is then rebuilt from the new line.
			node.NextNodeIndex = index;
			this.tree.SetCurrNode(node.NextNode);
			this.KifuListUpdated();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			if(disposing) this.boldMenuFont?.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.kifuListBox = new ListBox();
			this.SuspendLayout();
			// 
			// kifuListBox
			// 
			this.kifuListBox.BackColor = SystemColors.Window;
			this.kifuListBox.BorderStyle = BorderStyle.None;
			this.kifuListBox.Dock = DockStyle.Fill;
			this.kifuListBox.Font = new Font("ＭＳ ゴシック", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.kifuListBox.FormattingEnabled = true;
			this.kifuListBox.HorizontalScrollbar = true;
			this.kifuListBox.ItemHeight = 12;
			this.kifuListBox.Location = new Point(0, 0);
			this.kifuListBox.Margin = new Padding(0);
			this.kifuListBox.Name = "kifuListBox";
			this.kifuListBox.Size = new Size(148, 148);
			this.kifuListBox.TabIndex = 1;
			// 
			// KifuControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.kifuListBox);
			this.Name = "KifuControl";
			this.Size = new Size(148, 148);
			this.ResumeLayout(false);
		}
	}
}
