/*
 * Shows the thinking reports of the black and white engines in two stacked panels, and hides a
 * panel when only one side is a computer engine. The constructor subscribes to changes of the game
 * model's engine properties and to each ThinkControl's report event. An engine change redoes the
 * layout and rebinds the matching control. A report event is handed to FormsUtil.UIProcess and
 * then clears that control's grid or inserts a new row at its top.
 */
using System.Windows.Forms;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Shogi;
using WhaleLibrary.Usi;
using WhaleLibrary.View.Controls;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View
{
	/// <summary>
	/// 情報ウィンドウ。
	/// </summary>
	public partial class GraphForm : Form
	{
		#region フィールド

		private readonly BindingsCollection bindings;

		/// <summary>
		/// モデルを取得します。
		/// </summary>
		private readonly InfoFormViewModel model;

		#endregion

		public GraphForm(InfoFormViewModel model)
		{
			this.InitializeComponent();

			ViewUtil.InitializeForm(this);

			this.bindings = new BindingsCollection(this);

			// モデルと関連付ける。
			this.model = model;

			// エンジンの判別
			this.model.GameModel.AddPropertyChangedHandler(nameof(this.model.GameModel.BlackEngine),
				(_, __) => FormsUtil.UIProcess(() => this.OnEngineChanged(BWType.Black), false));
			this.model.GameModel.AddPropertyChangedHandler(nameof(this.model.GameModel.WhiteEngine),
				(_, __) => FormsUtil.UIProcess(() => this.OnEngineChanged(BWType.White), false));

			// 思考
			this.blackThinkControl.ThinkReportChanged += (c, e) => this.UpdateThinkReport(c as ThinkControl, e);
			this.whiteThinkControl.ThinkReportChanged += (c, e) => this.UpdateThinkReport(c as ThinkControl, e);

			// エンジン初期化。まだ設定していないタイミングで呼ばれるようにしておく。
			this.OnEngineChanged(BWType.Black);
			this.OnEngineChanged(BWType.White);
		}

		private void OnEngineChanged(BWType turn)
		{
			var bengine = this.model.GameModel.BlackEngine;
			var wengine = this.model.GameModel.WhiteEngine;

			// レイアウト更新
			this.UpdateLayout(bengine, wengine);

			// 対象エンジンのイベント処理
			if(turn == BWType.Black)
			{
				this.UpdateEngine(bengine, turn);
			}
			else if(turn == BWType.White)
			{
				this.UpdateEngine(wengine, turn);
			}
		}

		private void UpdateLayout(IUsiEngine bengine, IUsiEngine wengine)
		{
			// A null engine counts as not being a computer engine.
			bool bIsUsi = (bengine != null) && (bengine.EngineType == UsiEngineType.Computer);
			bool wIsUsi = (wengine != null) && (wengine.EngineType == UsiEngineType.Computer);

			// 一致したら通常表示
			if(bIsUsi == wIsUsi)
			{
				// Both panels stay visible when both sides are computer engines or neither is; for
				// two human players, for example, both panels show.
				this.gameSplitContainer.Panel1Collapsed = false;
				this.gameSplitContainer.Panel2Collapsed = false;
			}
			else if(bIsUsi)
			{
				// Only black is a computer engine, so the white panel is collapsed; the else
				// branch is the mirror case.
				this.gameSplitContainer.Panel1Collapsed = false;
				this.gameSplitContainer.Panel2Collapsed = true;
			}
			else
			{
				this.gameSplitContainer.Panel1Collapsed = true;
				this.gameSplitContainer.Panel2Collapsed = false;
			}
		}

		/// <summary>
		/// エンジンに関連付けされた時の更新を行います。
		/// </summary>
		/// <param name="engine"></param>
		/// <param name="turn"></param>
		private void UpdateEngine(IUsiEngine engine, BWType turn)
		{
			if(turn == BWType.Black)
			{
				this.blackThinkControl.BindEngine(engine);
			}
			else
			{
				this.whiteThinkControl.BindEngine(engine);
			}
		}

		/// <summary>
		/// 思考内容の表示を更新します。
		/// </summary>
		private void UpdateThinkReport(ThinkControl thinkControl, UsiThinkReportChangedEventArgs e)
		{
			// The sender is cast with as, so a sender that is not a ThinkControl arrives as null
			// and its report is dropped.
			if(thinkControl == null)
			{
				return;
			}

			FormsUtil.UIProcess(this, () =>
			{
				var grid = thinkControl.ThinkReportGrid;

				// 列数で初期化されてないのを判断
				if(grid.ColumnCount == 0)
				{
					// A grid with no columns is not set up yet, so the report is ignored instead
					// of building a row with no cells to hold it.
					return;
				}

				// クリアか追加
				if(e.IsCleared)
				{
					thinkControl.ClearReport();
				}
				else
				{
					var addedReport = e.AddedReport;

					// An event that neither clears nor carries a report leaves the grid unchanged.
					if(addedReport != null)
					{
						// 追加
						var row = ViewUtil.CreateDataGridViewRow(
							addedReport.Time.ToString(@"hh\:mm\:ss"),
							string.Format("{0}/{1}", addedReport.Depth, addedReport.SelDepth),
							addedReport.Nodes,
							Model.ThinkTextUtil.ScoreToText(addedReport.Score.Absolute),
							addedReport.Text);

						thinkControl.PVSeqColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;

						// Inserting at index 0 keeps the newest report at the top of the grid.
						grid.Rows.Insert(0, row);
					}
				}
			});
		}
	}
}
