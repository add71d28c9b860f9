/*
 * Event data for a think-report change: carries the newly added report, and a null report means
 * the report list was cleared.
 */
using System;

namespace WhaleLibrary.Usi
{
    public sealed class UsiThinkReportChangedEventArgs : EventArgs
    {
        public UsiThinkReportChangedEventArgs(UsiThinkReport report)
        {
            this.AddedReport = report;
        }

        public UsiThinkReport AddedReport { get; private set; }
        public bool IsCleared { get { return this.AddedReport == null; } }
    }
}
