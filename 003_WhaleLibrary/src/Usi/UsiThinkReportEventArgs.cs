/*
 * Carries a newly added think report to event handlers, and a null report means the reports were
 * cleared, which IsCleared exposes.
 */
using System;

namespace WhaleLibrary.Usi
{
	/// <summary>
	/// USI思考報告が追加された時に使用するイベントの引数クラスです。
	/// </summary>
	public sealed class UsiThinkReportEventArgs : EventArgs
	{
		public UsiThinkReportEventArgs(UsiThinkReport report)
		{
			AddedReport = report;
		}

		public UsiThinkReport AddedReport { get; private set; }

		public bool IsCleared { get { return AddedReport == null; } }
	}
}
