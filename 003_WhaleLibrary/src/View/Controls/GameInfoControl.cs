/*
 * Shows the engines' thinking reports for a game in two stacked panes, the top one for black and
 * the bottom one for white. The constructor subscribes to the global game model's BlackEngine and
 * WhiteEngine changes and runs each change on the UI thread. Each change rebinds the matching
 * pane's control to its engine and recomputes which panes are visible. Report events from either
 * pane flow into UpdateThinkReport, which either clears that pane's grid or inserts the new report
 * as its top row. If no global model exists at construction, nothing is wired.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Shogi;

namespace WhaleLibrary.View.Controls
{
    using Model;
    using Usi;

    public partial class GameInfoControl : UserControl
    {
        private readonly BindingsCollection bindings;
        /// <summary>
        /// Read once from LibGlobal; the handlers that dereference it are only registered when it
        /// is non-null.
        /// </summary>
        private GameModel model;

        public GameInfoControl()
        {
            InitializeComponent();

            this.bindings = new BindingsCollection(this);
            this.model = LibGlobal.GameModel;
            if (this.model != null)
            {
                // Kept in locals so the same delegate instances can be removed again when the
                // control is disposed.
                PropertyChangedEventHandler blackHandler = delegate(object _, PropertyChangedEventArgs __)
                {
                    FormsUtil.UIProcess(delegate()
                    {
                        this.OnEngineChanged(BWType.Black);
                    }, false);
                };
                PropertyChangedEventHandler whiteHandler = delegate(object _, PropertyChangedEventArgs __)
                {
                    FormsUtil.UIProcess(delegate()
                    {
                        this.OnEngineChanged(BWType.White);
                    }, false);
                };
                this.model.AddPropertyChangedHandler("BlackEngine", blackHandler);
                this.model.AddPropertyChangedHandler("WhiteEngine", whiteHandler);
                // Unsubscribing here stops the model from keeping a disposed control alive and
                // calling into it.
                this.Disposed += delegate(object s, System.EventArgs ea)
                {
                    this.model.RemovePropertyChangedHandler("BlackEngine", blackHandler);
                    this.model.RemovePropertyChangedHandler("WhiteEngine", whiteHandler);
                };
                // A sender that is not a ThinkControl becomes null and is ignored in
                // UpdateThinkReport.
                this.blackThinkControl.ThinkReportChanged += delegate(object c, UsiThinkReportChangedEventArgs e)
                {
                    this.UpdateThinkReport(c as ThinkControl, e);
                };
                this.whiteThinkControl.ThinkReportChanged += delegate(object c, UsiThinkReportChangedEventArgs e)
                {
                    this.UpdateThinkReport(c as ThinkControl, e);
                };
                // Initial sync, so engines already set on the model before this control existed
                // are shown.
                this.OnEngineChanged(BWType.Black);
                this.OnEngineChanged(BWType.White);
            }
        }

        /// <summary>
        /// Both engines are read because visibility depends on both, but only the pane of the
        /// changed side is rebound.
        /// </summary>
        private void OnEngineChanged(BWType turn)
        {
            var black = this.model.BlackEngine;
            var white = this.model.WhiteEngine;
            this.UpdateLayout(black, white);
            switch (turn)
            {
                case BWType.Black:
                    this.UpdateEngine(black, turn);
                    break;
                case BWType.White:
                    this.UpdateEngine(white, turn);
                    break;
            }
        }

        /// <summary>
        /// Only Computer engines count, and a null engine counts as non-computer. With black
        /// Computer and white not, only Panel1 shows. With neither Computer, the black pane alone
        /// stays visible.
        /// </summary>
        private void UpdateLayout(IUsiEngine bengine, IUsiEngine wengine)
        {
            bool b = bengine != null && bengine.EngineType == UsiEngineType.Computer;
            bool w = wengine != null && wengine.EngineType == UsiEngineType.Computer;
            if (b && w)
            {
                this.gameSplitContainer.Panel1Collapsed = false;
                this.gameSplitContainer.Panel2Collapsed = false;
            }
            else if (!b && !w)
            {
                this.gameSplitContainer.Panel1Collapsed = false;
                this.gameSplitContainer.Panel2Collapsed = true;
            }
            else if (b)
            {
                this.gameSplitContainer.Panel1Collapsed = false;
                this.gameSplitContainer.Panel2Collapsed = true;
            }
            else
            {
                this.gameSplitContainer.Panel1Collapsed = true;
                this.gameSplitContainer.Panel2Collapsed = false;
            }
        }

        private void UpdateEngine(IUsiEngine engine, BWType turn)
        {
            var ctrl = (turn == BWType.Black) ? this.blackThinkControl : this.whiteThinkControl;
            ctrl.BindEngine(engine);
        }

        private void UpdateThinkReport(ThinkControl thinkControl, UsiThinkReportChangedEventArgs e)
        {
            if (thinkControl == null)
                return;
            // Grid changes go through FormsUtil.UIProcess with this control, so they run on the UI
            // thread.
            FormsUtil.UIProcess(this, delegate()
            {
                var grid = thinkControl.ThinkReportGrid;
                // Grids whose columns are not set up yet are skipped, since the row built below
                // has five cells.
                if (grid.ColumnCount == 0)
                    return;
                if (e.IsCleared)
                {
                    thinkControl.PVSeqColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    thinkControl.ClearReport();
                }
                else
                {
                    var report = e.AddedReport;
                    if (report != null)
                    {
                        // Cells are time, depth/selective depth, nodes, score text and PV text.
                        // For example, Depth 12 with SelDepth 20 gives "12/20".
                        var row = ViewUtil.CreateDataGridViewRow(new object[]
                        {
                            report.Time.ToString("hh\\:mm\\:ss"),
                            string.Format("{0}/{1}", report.Depth, report.SelDepth),
                            report.Nodes,
                            ThinkTextUtil.ScoreToText(report.Score.Absolute),
                            report.Text
                        });
                        // The PV column sizes to its displayed cells while reports exist. A clear
                        // resets it to Fill.
                        thinkControl.PVSeqColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                        // Inserting at index 0 keeps the newest report on top.
                        grid.Rows.Insert(0, row);
                    }
                }
            });
        }
    }
}
