/*
 * Lists the moves of the tree's current line with their times and shows the current node's
 * evaluations and comments below. Tree events rebuild the list, reusing the unchanged leading rows
 * and replacing the rest, and clicking a row moves the tree to that node. A reentrancy lock keeps
 * selection changes made during a rebuild from flowing back into the tree. A right click offers
 * the current node's sibling moves so the user can switch branch.
 */
using Ragnarok;
using Ragnarok.Extra;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WhaleLibrary.Model;
using MoveNode = WhaleLibrary.Model.MoveNode;
using WhaleLibrary.View.Controls;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View
{
	/// <summary>
	/// 棋譜リストウィンドウ (棋譜、現在の手数表示、移動ボタンを含む) クラス。
	/// </summary>
	public class KifuForm : Form
	{
        private readonly BindingsCollection bindings;
        private readonly MoveNodeTree tree;
        private readonly ContextMenuStrip moveSelectMenu;
        private Font boldMenuFont;

        private IContainer components;
        private SplitContainer splitContainer;
        private TextBox commentTextBox;
        private ListView kifuListView;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;

        /// <summary>
        /// Shared by the rebuild and the selection handler: setting Selected raises
        /// SelectedIndexChanged, and the lock makes that nested call return instead of moving the
        /// tree.
        /// </summary>
        private readonly ReentrancyLock kifuLock = new ReentrancyLock();

		/// <summary>
		/// KifuForm のコンストラクタです。
		/// </summary>
		/// <param name="model">ViewModel のインスタンス</param>
		public KifuForm(KifuFormViewModel model)
		{
			this.InitializeComponent();
			ViewUtil.InitializeForm(this);
			this.bindings = new BindingsCollection(this);
			this.tree = model.NodeTree;
			this.tree.ViewBoardChanged += this.kifuList_KifuListUpdated;
			this.tree.NodeTreeChanged += this.kifuList_KifuListUpdated;
			this.tree.AddPropertyChangedHandler("CurrNode", this.tree_CurrNodeUpdated);
			this.kifuListView.SelectedIndexChanged += this.kifuListBox_SelectedIndexChanged;
			this.kifuListView.MouseDown += this.kifuListBox_MouseDown;
			this.moveSelectMenu = new ContextMenuStrip() { AutoSize = true };
			this.kifuListView.ContextMenuStrip = this.moveSelectMenu;
			ViewUtil.LoadLocationAndSize(this, model.Settings, "AS_KifuFormOpened", "AS_KifuFormLocation", "AS_KifuFormSize");
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Fills the list and the comment box once on load, since the tree events only report
			// later changes.
			KifuListUpdated();
			CurrNodeUpdated();
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
            // Removes the handlers added in the constructor so the tree stops calling into a
            // window whose handle is gone.
            tree.ViewBoardChanged -= kifuList_KifuListUpdated;
            tree.NodeTreeChanged -= kifuList_KifuListUpdated;
            tree.RemovePropertyChangedHandler("CurrNode", tree_CurrNodeUpdated);
			base.OnHandleDestroyed(e);
        }

		private void tree_CurrNodeUpdated(object sender, PropertyChangedEventArgs e)
		{
			CurrNodeUpdated();
		}

		private void CurrNodeUpdated()
		{
			FormsUtil.UIProcess(this, () =>
			{
				var node = this.tree.CurrNode;
				if (node == null) return;
				var pv = node.PVInfoList.Where(e => e != null).Select(e => PVListToComment(e));
				// Example: PV entries A and B give A, newline, B, newline, newline, so one blank
				// line separates them from the comments; with no entries only the comments show.
				if (pv.Any()) pv = pv.Concat(new[] { Environment.NewLine });
				this.commentTextBox.Text = string.Join(Environment.NewLine, pv) + string.Join(Environment.NewLine, node.CommentList);
			});
		}

		private string PVListToComment(PVInfo pv)
		{
			string pvText = string.Join("", pv.MoveList.Select(e => e.ToString()));
			return $"* {pv.Value} {pvText}";
		}

		private void kifuListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			using (var lockResult = this.kifuLock.Lock())
			{
				// Null means a rebuild already holds the lock, so this selection change came from
				// code and is ignored.
				if (lockResult == null) return;
				if (this.tree.CanMakeMoveByGui)
				{
					var selected = this.kifuListView.SelectedIndices;
					if (selected.Count > 0)
					{
						// Clamps to the last node: with NodeListCount 5, a selected row 7 gives
						// index 4.
						int index = Math.Min(tree.NodeListCount - 1, selected[0]);
						tree.SetNodeListIndex(index, false);
					}
				}
				else
				{
					// When the user may not move, the selection snaps back to the tree's
					// NodeListIndex.
					int selected = this.tree.NodeListIndex;
					if (selected < this.kifuListView.Items.Count)
					{
						this.kifuListView.Items[selected].Selected = true;
						this.kifuListView.FocusedItem = this.kifuListView.Items[selected];
					}
				}

				kifuListView.Items.Cast<ListViewItem>().ForEach(item => SetListItemColor(item));
				this.Refresh();
			}
		}

		private void SetListItemColor(ListViewItem item)
		{
			MoveNode node = item.Tag as MoveNode;
			// The current node gets the selection colors, main-line moves get the list's own
			// colors, and moves off the main line are light gray.
			if (node == LibGlobal.NodeTree.CurrNode)
			{
				item.BackColor = SystemColors.Highlight;
				item.ForeColor = SystemColors.HighlightText;
			}
			else if (node?.IsMain == true)
			{
				item.BackColor = this.kifuListView.BackColor;
				item.ForeColor = this.kifuListView.ForeColor;
			}
			else
			{
				item.BackColor = Color.LightGray;
				item.ForeColor = this.kifuListView.ForeColor;
			}
		}

		private void kifuList_KifuListUpdated(object sender, EventArgs e)
		{
			KifuListUpdated();
		}

        private void KifuListUpdated()
        {
			FormsUtil.UIProcess(this, () =>
			{
				Util.SafeCall(() => KifuListUpdatedInternal(), true);
			});
		}

		private void KifuListUpdatedInternal()
		{
			using (var lockResult = kifuLock.Lock())
			{
				if (lockResult == null) return;
				if (kifuListView.IsDisposed) return;

				var selected = this.tree.NodeListIndex;
				var newItems = tree.NodeList.Select(node => CreateItem(node)).ToArray();

				try
				{
					kifuListView.BeginUpdate();
					int startIndex = FindDistinctItemIndex(newItems);
					this.ReplaceItems(startIndex, newItems);
					this.SelectItem(selected);
				}
				finally
				{
					Util.SafeCall(() => kifuListView.EndUpdate(), true);
				}
			}
		}

		private ListViewItem CreateItem(MoveNode node)
		{
			// A plus mark flags a node whose parent has more than one next node; the root has no
			// parent and gets none.
			int nextNodeCount = node.PrevNode?.NextNodes?.Count ?? 0;
			string move = node.Move?.ToString() ?? "初期局面";
			return new ListViewItem(
				new[] {
					nextNodeCount > 1 ? "+" : "",
					node.MoveCount.ToString(),      // 手数
					move,       // 指し手
                    $"{node.Duration:mm\\:ss}/{node.TotalDuration:hh\\:mm\\:ss}",
				}) {
				Tag = node,
			}.Apply(e => SetListItemColor(e));
		}

		private int FindDistinctItemIndex(ListViewItem[] newItems)
		{
			// Example: 10 shown rows and 12 new items whose first 8 match give 8; if every
			// compared row matches, the shorter length is returned.
			int checkLength = Math.Min(this.kifuListView.Items.Count, newItems.Count());
			for (int i = 0; i < checkLength; i++)
			{
				if (!EqualsListViewItem(this.kifuListView.Items[i], newItems[i]))
				{
					return i;
				}
			}
			return checkLength;
		}

		private bool EqualsListViewItem(ListViewItem x, ListViewItem y)
		{
			if (x.SubItems.Count != y.SubItems.Count) return false;
			// Tag is compared by reference, so rows for different nodes never match even when
			// their text is the same.
			if (x.Text != y.Text || x.Tag != y.Tag) return false;
			for (int i = 0; i < x.SubItems.Count; i++)
			{
				if (x.SubItems[i].Text != y.SubItems[i].Text) return false;
			}
			return true;
		}

		private void ReplaceItems(int startIndex, ListViewItem[] newItems)
		{
			// Kept rows are not recreated, so their colors are refreshed here in case the current
			// node changed.
			for (int i = 0; i < startIndex; i++)
			{
				SetListItemColor(this.kifuListView.Items[i]);
			}
			// Removing from the end keeps the remaining indices valid; in the example, rows 9 and
			// 8 go and new items 8 to 11 are added.
			for (int i = kifuListView.Items.Count - 1; i >= startIndex; i--)
			{
				kifuListView.Items.RemoveAt(i);
			}
			for (int i = startIndex; i < newItems.Count(); i++)
			{
				kifuListView.Items.Add(newItems[i]);
			}
		}

		private void SelectItem(int selected)
		{
			// An index outside the list falls back to the first row already selected, and nothing
			// happens if no row is.
			if (selected < 0 || selected >= this.kifuListView.Items.Count)
			{
				if (this.kifuListView.SelectedIndices.Count <= 0) return;
				selected = this.kifuListView.SelectedIndices[0];
			}
			this.kifuListView.Items[selected].Selected = true;
			this.kifuListView.FocusedItem = this.kifuListView.Items[selected];
			this.kifuListView.EnsureVisible(selected);
		}

        private void kifuListBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;

            foreach (var oldItem in this.moveSelectMenu.Items.Cast<ToolStripItem>().ToArray()) oldItem.Dispose();
            this.moveSelectMenu.Items.Clear();
            if (!this.tree.CanMakeMoveByGui) return;

            var parent = this.tree.CurrNode.PrevNode;
            // The menu was cleared first, so a current node without siblings leaves no stale
            // choices behind.
            if (parent == null || parent.NextNodes.Count() <= 1) return;

            parent.NextNodes
                .SelectWithIndex((m, i) => new { Node = m, Index = i })
				.OrderByDescending(q => q.Node.IsMain)
				.ForEach(_ =>
                {
					string text = _.Node.Move.ToString();
					if (_.Node.IsMain) text += "　[本譜]";
					var item = new ToolStripMenuItem(text, null, (_1, _2) =>  MoveSelectMenu_OnClick(parent, _.Index));
					if (_.Index == parent.NextNodeIndex)
					{
						item.Font = this.boldMenuFont ?? (this.boldMenuFont = new Font(item.Font, FontStyle.Bold));
					}
					this.moveSelectMenu.Items.Add(item);
				});
        }

        private void MoveSelectMenu_OnClick(MoveNode node, int index)
        {
            // The branch index is set before SetCurrNode reads NextNode, then the list is rebuilt
            // for the new line.
            node.NextNodeIndex = index;
            tree.SetCurrNode(node.NextNode);
            KifuListUpdated();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			if (disposing) this.boldMenuFont?.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Four columns (branch mark, move number, move, thinking time) sit above a read-only
		/// comment box in a fixed-size lower panel.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer = new SplitContainer();
			this.kifuListView = new ListView();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.commentTextBox = new TextBox();
			((ISupportInitialize)this.splitContainer).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// splitContainer
			//
			this.splitContainer.Dock = DockStyle.Fill;
			this.splitContainer.FixedPanel = FixedPanel.Panel2;
			this.splitContainer.Location = new Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = Orientation.Horizontal;
			this.splitContainer.Panel1.AutoScroll = true;
			this.splitContainer.Panel1.Controls.Add(this.kifuListView);
			this.splitContainer.Panel2.AutoScroll = true;
			this.splitContainer.Panel2.Controls.Add(this.commentTextBox);
			this.splitContainer.Size = new Size(253, 317);
			this.splitContainer.SplitterDistance = 259;
			this.splitContainer.TabIndex = 0;
			//
			// kifuListView
			//
			this.kifuListView.Activation = ItemActivation.OneClick;
			this.kifuListView.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader4,
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3});
			this.kifuListView.Dock = DockStyle.Fill;
			this.kifuListView.FullRowSelect = true;
			this.kifuListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.kifuListView.Location = new Point(0, 0);
			this.kifuListView.MultiSelect = false;
			this.kifuListView.Name = "kifuListView";
			this.kifuListView.ShowGroups = false;
			this.kifuListView.Size = new Size(253, 259);
			this.kifuListView.TabIndex = 0;
			this.kifuListView.UseCompatibleStateImageBehavior = false;
			this.kifuListView.View = System.Windows.Forms.View.Details;
			//
			// columnHeader4
			//
			this.columnHeader4.Text = "+";
			this.columnHeader4.Width = 20;
			//
			// columnHeader1
			//
			this.columnHeader1.Text = "手数";
			this.columnHeader1.Width = 45;
			//
			// columnHeader2
			//
			this.columnHeader2.Text = "指し手";
			this.columnHeader2.Width = 100;
			//
			// columnHeader3
			//
			this.columnHeader3.Text = "思考時間";
			this.columnHeader3.Width = 100;
			//
			// commentTextBox
			//
			this.commentTextBox.Dock = DockStyle.Fill;
			this.commentTextBox.Location = new Point(0, 0);
			this.commentTextBox.Margin = new Padding(0);
			this.commentTextBox.Multiline = true;
			this.commentTextBox.Name = "commentTextBox";
			this.commentTextBox.ReadOnly = true;
			this.commentTextBox.ScrollBars = ScrollBars.Both;
			this.commentTextBox.Size = new Size(253, 54);
			this.commentTextBox.TabIndex = 8;
			this.commentTextBox.MouseDown += new MouseEventHandler(this.kifuListBox_MouseDown);
			//
			// KifuForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(253, 317);
			this.Controls.Add(this.splitContainer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "KifuForm";
			this.ShowInTaskbar = false;
			this.Text = "棋譜";
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((ISupportInitialize)this.splitContainer).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
    }
}
