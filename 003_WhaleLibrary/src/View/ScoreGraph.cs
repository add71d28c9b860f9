/*
 * Hosts a GraphControl that fills the window, and restores the window's opened state, location and
 * size from model.Settings under the three given keys.
 */
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using WhaleLibrary;
using WhaleLibrary.View.Controls;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View
{
	/// <summary>
	/// 評価値グラフを表示するウィンドウのクラスです。
	/// </summary>
	public partial class ScoreGraph : Form
	{
		private readonly BindingsCollection bindings;

		public ScoreGraph(ScoreGraphViewModel model)
		{
			this.InitializeComponent();

			ViewUtil.InitializeForm(this);

			this.bindings = new BindingsCollection(this);
			
			ViewUtil.LoadLocationAndSize(this, model.Settings, "AS_ScoreGraphOpened", "AS_ScoreGraphLocation", "AS_ScoreGraphSize");
		}

		/// <summary>
		/// The background is never erased, because the docked graph control covers the whole client
		/// area.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
	}
}
