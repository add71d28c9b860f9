/*
 * Displays the current node of the shared move tree in two stacked text boxes: a read-only upper
 * pane lists each PV with its evaluation, and an editable lower pane holds the node's comment
 * lines. Each CurrNode change refills both panes on the UI thread. Edits in the lower pane are
 * split into lines and stored on the current node, and a shared lock keeps a refill from being
 * written back as an edit.
 */
using Ragnarok.Forms;
using Ragnarok.Shogi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WhaleLibrary.Model;
using Ragnarok.Utility;

namespace WhaleLibrary.View.Controls
{
  public class CommentControl : UserControl
  {
    private readonly MoveNodeTree tree;
    /// <summary>
    /// Held while comment text is copied in either direction, so the TextChanged raised by a
    /// programmatic refill is skipped.
    /// </summary>
    private readonly ReentrancyLock commentLock = new ReentrancyLock();

    private IContainer components;
    private TextBox commentTextBox;
    private SplitContainer splitContainer1;
    private TextBox pvTextBox;

    public CommentControl()
    {
      InitializeComponent();

      // データ紐付け
      this.tree = LibGlobal.NodeTree;

      if (tree != null) {
        tree.AddPropertyChangedHandler("CurrNode", this.tree_CurrNodeUpdated);
      }
      commentTextBox.TextChanged += commentTextBox_TextChanged;

      // 初期化
      CurrNodeUpdated();
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      if (tree != null) {
        // Unsubscribing here stops the shared tree from calling into this control after its window
        // is gone.
        tree.RemovePropertyChangedHandler("CurrNode", this.tree_CurrNodeUpdated);
      }
      base.OnHandleDestroyed(e);
    }

    private void commentTextBox_TextChanged(object sender, EventArgs e)
    {
      if (tree == null) {
        return;
      }
      var textbox = sender as TextBox;

      using (var res = commentLock.Lock()) {
        if (res == null) { // 再入除外
          return;
        }

        if (tree.CurrNode == null) {
          return;
        }
        // 文字列をリストに分割
        var separator = new[] { "\r\n", "\r", "\n" };
        var list = textbox.Text?.Split(separator, StringSplitOptions.None)?.ToList() ?? new List<string>();

        // 設定
        tree.CurrNode.CommentList = list;
      }
    }

    // カレントノードの更新
    private void tree_CurrNodeUpdated(object sender, PropertyChangedEventArgs e)
    {
      // カレントノード変更
      CurrNodeUpdated();
    }
    private void CurrNodeUpdated()
    {
      if (tree == null) {
        return;
      }
      FormsUtil.UIProcess(this, () => {
        var node = tree.CurrNode;
        if (node == null) {
          return;
        }

        // PV表示欄を設定
        var pv_comments = node.PVInfoList
                              .Where(e => e != null)
                              .Select(e => PVListToComment(e));
        if (pv_comments.Any()) {
          // The extra NewLine entry makes the joined PV text end with a blank line, while no PVs
          // leaves the box empty.
          pv_comments = pv_comments.Concat(new[] { Environment.NewLine });
        }
        pvTextBox.Text = string.Join(Environment.NewLine, pv_comments);

        // コメント列表示欄を設定
        using (var res = commentLock.Lock()) {
          if (res == null) { // 再入除外
            return;
          }
          commentTextBox.Text = string.Join(Environment.NewLine, node.CommentList);
        }
      });
    }

    private string PVListToComment(Ragnarok.Shogi.PVInfo pv)
    {
      // Move strings are joined with no separator between them.
      string pv_text = string.Join("", pv.MoveList.Select(e => e.ToString()));
      // 候補手コメント整形
      return $"評価値:{pv.Value}, PV:{pv_text}";
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.commentTextBox = new TextBox();
      this.splitContainer1 = new SplitContainer();
      this.pvTextBox = new TextBox();
      ((ISupportInitialize)this.splitContainer1).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      this.SuspendLayout();
      //
      // commentTextBox
      //
      this.commentTextBox.Dock = DockStyle.Fill;
      this.commentTextBox.Location = new Point(0, 0);
      this.commentTextBox.Margin = new Padding(0);
      this.commentTextBox.Multiline = true;
      this.commentTextBox.Name = "commentTextBox";
      this.commentTextBox.ScrollBars = ScrollBars.Both;
      this.commentTextBox.Size = new Size(691, 85);
      this.commentTextBox.TabIndex = 9;
      //
      // splitContainer1
      //
      this.splitContainer1.BorderStyle = BorderStyle.Fixed3D;
      this.splitContainer1.Dock = DockStyle.Fill;
      this.splitContainer1.Location = new Point(0, 0);
      this.splitContainer1.Margin = new Padding(0);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.pvTextBox);
      this.splitContainer1.Panel2.Controls.Add(this.commentTextBox);
      this.splitContainer1.Size = new Size(695, 179);
      this.splitContainer1.SplitterDistance = 89;
      this.splitContainer1.SplitterWidth = 1;
      this.splitContainer1.TabIndex = 10;
      //
      // pvTextBox
      //
      this.pvTextBox.Dock = DockStyle.Fill;
      this.pvTextBox.Location = new Point(0, 0);
      this.pvTextBox.Margin = new Padding(0);
      this.pvTextBox.Multiline = true;
      this.pvTextBox.Name = "pvTextBox";
      this.pvTextBox.ReadOnly = true;
      this.pvTextBox.ScrollBars = ScrollBars.Both;
      this.pvTextBox.Size = new Size(691, 85);
      this.pvTextBox.TabIndex = 10;
      //
      // CommentControl
      //
      this.AutoScaleDimensions = new SizeF(6F, 12F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.splitContainer1);
      this.Name = "CommentControl";
      this.Size = new Size(695, 179);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel1.PerformLayout();
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      ((ISupportInitialize)this.splitContainer1).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
