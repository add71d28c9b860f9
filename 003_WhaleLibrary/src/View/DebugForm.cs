/*
 * Shows the view model's debug lines in a read-only text box and keeps the text box to a limited
 * number of lines. The constructor writes the existing Lines and scrolls to the end. After that,
 * DebugTextChanged events are replayed on the UI thread: they either clear the box or trim old
 * lines and append new ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms.Bindings;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View
{
	/// <summary>
	/// デバッグ用情報を表示するウィンドウです。
	/// </summary>
	public partial class DebugForm : Form
	{
		public DebugForm(DebugFormViewModel model)
		{
			this.InitializeComponent();

			ViewUtil.InitializeForm(this);

			this.model = model;
			this.model.DebugTextChanged += this.OnDebugTextChanged;

			this.AppendLinesUI(model.Lines);

			this.textBox.SelectionStart = this.textBox.TextLength;
			this.textBox.ScrollToCaret();
		}

		protected override void OnClosed(EventArgs e)
		{
			this.model.DebugTextChanged -= this.OnDebugTextChanged;

			base.OnClosed(e);
		}

		private readonly DebugFormViewModel model;
		/// <summary>
		/// Holds the length of each line in the text box, oldest first, with one entry per line.
		/// Trimming uses it to count how many characters to cut.
		/// </summary>
		private readonly Queue<int> lineLengthQueue = new Queue<int>();

		// This method must call only GUI thread.
		private void AdjustTextUI()
		{
			// Trimming starts once the line count reaches MaximumLineCount, and then drops
			// ShrinkLineCount lines. For example, two lines of lengths 5 and 3 with a 2-character
			// NewLine cut 12 characters.
			if (this.lineLengthQueue.Count() < this.model.MaximumLineCount)
				return;

			int shrinkLength = 0;
			int newLineLength = Environment.NewLine.Length;
			for (int i = 0; i < this.model.ShrinkLineCount; ++i)
			{
				shrinkLength += this.lineLengthQueue.Dequeue() + newLineLength;
			}

			this.textBox.Text = this.textBox.Text.Substring(shrinkLength);
		}

		// This method must call only GUI thread.
		private void AppendLinesUI(List<string> lines)
		{
			string text = string.Join(Environment.NewLine, lines);
			// An empty list, or one with a single empty string, appends nothing and queues
			// nothing.
			if (string.IsNullOrEmpty(text))
				return;

			this.textBox.AppendText(text + Environment.NewLine);
			lines.ForEach(line => this.lineLengthQueue.Enqueue(line.Length));
		}

		private void OnDebugTextChanged(object sender, DebugTextEventArgs e)
		{
			Ragnarok.Forms.FormsUtil.UIProcess(
				() => {
					// The queued action can run after the form has closed.
					if (this.IsDisposed)
						return;

					if (e.IsCleared)
					{
						this.textBox.ResetText();
						this.lineLengthQueue.Clear();
						return;
					}

					this.AdjustTextUI();
					this.AppendLinesUI(e.AddedLines);
				}, false);
		}
	}
}
