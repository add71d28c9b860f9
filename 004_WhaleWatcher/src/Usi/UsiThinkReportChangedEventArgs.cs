/*
 * Tells listeners either that reports were cleared, with IsCleared true and no AddedReport, or
 * that one report was added.
 */
namespace WhaleWatcher.Usi
{
    using System;

    public sealed class UsiThinkReportChangedEventArgs : EventArgs
    {
        public UsiThinkReportChangedEventArgs()
        {
            this.IsCleared = true;
        }

        public UsiThinkReportChangedEventArgs(UsiThinkReport report)
        {
            this.IsCleared = false;
            this.AddedReport = report;
        }

        public bool IsCleared
        {
            get;
            private set;
        }

        public UsiThinkReport AddedReport
        {
            get;
            private set;
        }
    }
}
