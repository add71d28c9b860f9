// The control that shows an engine's think reports.
using System;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Shogi;

namespace WhaleLibrary.View.Controls
{
    using Model;
    using Usi;

    /// <summary>
    /// 思考エンジンの思考内容 (評価値、深さ、ノード数、NPS、読み筋) を表示します。
    /// 一覧の行は <see cref="ThinkReportChanged"/> を受けた親が追加します。
    /// </summary>
    public partial class ThinkControl : UserControl
    {
        /// <summary>
        /// The engine whose ThinkReportChanged this control currently handles. BindEngine detaches
        /// the old engine before it stores a new one, so reports from a replaced engine stop
        /// updating these labels.
        /// </summary>
        private IUsiEngine engine;

        public ThinkControl()
        {
            InitializeComponent();
        }

        /// <summary>思考報告が追加またはクリアされたときに発生します。</summary>
        public event EventHandler<UsiThinkReportChangedEventArgs> ThinkReportChanged;

        /// <summary>
        /// Chooses the side mark in the name label: Black gives "▲" and any other value gives "△".
        /// Only BindEngine reads it, so set it before binding.
        /// </summary>
        public BWType BWType { get; set; }

        public bool IsAnalyze { get; set; }

        /// <summary>
        /// Exposed so the parent can add one row per report it receives through ThinkReportChanged;
        /// this control only clears the rows.
        /// </summary>
        public DataGridView ThinkReportGrid
        {
            get { return this.thinkReportGrid; }
        }

        public DataGridViewColumn PVSeqColumn
        {
            get { return this.pvSeqColumn; }
        }

        /// <summary>
        /// 思考報告を受け取るエンジンを設定し、表示をクリアします。
        /// </summary>
        public void BindEngine(IUsiEngine engine)
        {
            // Detach from the previous engine first; otherwise it would keep calling
            // OnThinkReportChanged.
            if (this.engine != null)
            {
                this.engine.ThinkReportChanged -= this.OnThinkReportChanged;
            }
            this.engine = engine;
            if (engine != null)
            {
                engine.ThinkReportChanged += this.OnThinkReportChanged;
            }

            // Label changes go through FormsUtil.UIProcess, the same path that
            // OnThinkReportChanged uses for incoming reports.
            FormsUtil.UIProcess(this, () =>
            {
                // For example, Black with an engine named "X" shows "▲X". A null engine leaves
                // only the mark.
                this.nameLabel.Text = (BWType == BWType.Black ? "▲" : "△") + (engine != null ? engine.Name : string.Empty);
                ShowReport(null);
            });
            // A null report tells listeners the reports were cleared by the rebind. It is raised
            // after the UIProcess call has been queued or run.
            ThinkReportChanged.SafeRaiseEvent(this, new UsiThinkReportChangedEventArgs(null));
        }

        public void ClearReport()
        {
            // Clears the grid and the value labels; unlike BindEngine, it raises no
            // ThinkReportChanged.
            this.thinkReportGrid.Rows.Clear();
            ShowReport(null);
        }

        private void OnThinkReportChanged(object sender, UsiThinkReportEventArgs e)
        {
            // Each report first refreshes the labels, then is forwarded unchanged so the parent
            // can append it to the grid.
            FormsUtil.UIProcess(this, () => ShowReport(e.AddedReport));
            ThinkReportChanged.SafeRaiseEvent(this, new UsiThinkReportChangedEventArgs(e.AddedReport));
        }

        private void ShowReport(UsiThinkReport report)
        {
            // A null report blanks the five value labels; the name label keeps its text.
            if (report == null)
            {
                this.scoreLabel.Text = this.depthLabel.Text = this.nodesLabel.Text = this.npsLabel.Text = this.pvLabel.Text = string.Empty;
                return;
            }

            // A report without a score shows an empty score label. The other fields always get
            // their Japanese prefix.
            this.scoreLabel.Text = report.Score != null ? ThinkTextUtil.ScoreToText(report.Score) : string.Empty;
            this.depthLabel.Text = "深さ " + ThinkTextUtil.DepthToText(report.Depth, report.SelDepth);
            this.nodesLabel.Text = "ノード " + ThinkTextUtil.NodesToText(report.Nodes);
            this.npsLabel.Text = "NPS " + ThinkTextUtil.NpsToText(report.Nps);
            this.pvLabel.Text = report.Text;
        }
    }
}
