/*
 * Keeps a bounded log of debug text lines, each tagged with a name and a direction.
 * DebugTextChanged carries only the lines just added, or null after Clear.
 */
using System;
using System.Collections.Generic;
using Ragnarok;
using Ragnarok.ObjectModel;
using System.Linq;
using Ragnarok.Utility;
using System.Text.RegularExpressions;

namespace WhaleLibrary.ViewModel
{
	/// <summary>
	/// デバッグテキストが追加された時に使用するイベントの引数クラスです。
	/// </summary>
	public sealed class DebugTextEventArgs : EventArgs
	{
		public DebugTextEventArgs(List<string> addedLines)
		{
			this.AddedLines = addedLines;
		}

		public List<string> AddedLines { get; private set; }

		public bool IsCleared { get { return AddedLines == null; } }
	}

	/// <summary>
	/// デバッグフォームViewModelです。
	/// </summary>
	public sealed class DebugFormViewModel : NotifyObject
	{
		/// <summary>
		/// Matches CRLF, lone CR and lone LF, so mixed line endings split the same way.
		/// </summary>
		private static readonly Regex NewlineRegex = new Regex(@"(\r\n)|\r|\n");

		public event EventHandler<DebugTextEventArgs> DebugTextChanged;

		public DebugFormViewModel()
		{
			Lines = new List<string>();
			// When the list exceeds 5120 lines, the oldest 512 are dropped at once rather than one
			// at a time.
			MaximumLineCount = 1024 * 5;
			ShrinkLineCount = 512;
		}


		public int MaximumLineCount
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		public int ShrinkLineCount
		{
			get { return GetValue<int>(); }
			set { SetValue(value); }
		}

		public List<string> Lines
		{
			get { return GetValue<List<string>>(); }
			private set { SetValue(value); }
		}


		public void Clear()
		{
			using (LazyLock())
			{
				Lines = new List<string>();
			}
			DebugTextChanged.SafeRaiseEvent(this, new DebugTextEventArgs(null));
		}

		public void AddLine(string line, string name, bool isInput)
		{
			using (LazyLock())
			{
				// For example, name "engine" with isInput true gives the prefix "engine> ", and
				// output gives "engine< ".
				string prefix = string.Format("{0}{1} ", name, isInput ? ">" : "<");
				List<string> addedLines;
				if (string.IsNullOrEmpty(line))
				{
					addedLines = new List<string>() { prefix };
				}
				else
				{
					// Trailing newlines and spaces are removed first, so the split yields no empty
					// trailing line.
					string l = line.TrimEnd("\r\n ".ToCharArray());
					addedLines = NewlineRegex.Split(l).Select(e => e ?? string.Empty)
						.Select(e => prefix + e).ToList();
				}

				// The limit is checked before adding, so the list can exceed MaximumLineCount by
				// one batch.
				if (Lines.Count() > MaximumLineCount)
				{
					Lines.RemoveRange(0, ShrinkLineCount);
				}
				Lines.AddRange(addedLines);

				DebugTextChanged.SafeRaiseEvent(this, new DebugTextEventArgs(addedLines));
			}
		}
	}
}
