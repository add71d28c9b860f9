/*
 * Settings-dialog tab that fills the rendering-quality list in its constructor and, once
 * InitializeModel is called, binds its controls. The player-name boxes bind to
 * LibGlobal.MainBoardModel and every other control binds to the given SettingDialogViewModel.
 */
using System.Linq;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Utility;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using WhaleLibrary;
using GodwhaleClient.ViewModel;

namespace GodwhaleClient.View.Dialog
{
	/// <summary>
	/// 設定ダイアログ - 一般設定タブ
	/// </summary>
	public partial class SettingDialogGeneralTab : UserControl
	{
		private readonly BindingsCollection bindings;

		/// <summary>
		/// 新しいインスタンスを初期化します。
		/// </summary>
		public SettingDialogGeneralTab()
		{
			InitializeComponent();

			// The bindings are created here but stay empty until InitializeModel runs, so that
			// call must come after construction.
			bindings = new BindingsCollection(this);
			// Each item is a wrapped RenderingQuality, and the designer sets DisplayMember to
			// Label and ValueMember to Value. SelectedValue is therefore the enum value that the
			// RenderingQuality binding expects.
			renderingQualityComboBox.DataSource = EnumEx.GetWrappedValues<RenderingQuality>().ToList();
		}

		/// <summary>
		/// 指定したモデルでビューを初期化します。
		/// </summary>
		/// <param name="model">設定ダイアログのモデル。</param>
		public void InitializeModel(SettingDialogViewModel model)
		{
			// テキストボックス
			bindings.Add(blackNameTextBox, "Text", LibGlobal.MainBoardModel, "BlackPlayerName");
			// Player names bind to the board model rather than the dialog model, which has no name
			// properties.
			bindings.Add(whiteNameTextBox, "Text", LibGlobal.MainBoardModel, "WhitePlayerName");

			// コンボボックス
			bindings.Add(renderingQualityComboBox, "SelectedValue", model, "RenderingQuality");

			// チェックボックス
			bindings.Add(residentCheckBox, "Checked", model, "IsResident");
			// Each check box maps onto one bool property of the model, which reads and writes a
			// field of Global.Settings.
			bindings.Add(autoConnectCheckBox, "Checked", model, "IsAutoConnect");
			bindings.Add(autoStartupCheckBox, "Checked", model, "IsAutoStartup");
			bindings.Add(autoShowGameInfoCheckBox, "Checked", model, "IsAutoShowGameInfo");
			bindings.Add(autoShowKifuInfoCheckBox, "Checked", model, "IsAutoShowKifuInfo");
			bindings.Add(autoShowScoreGraphCheckBox, "Checked", model, "IsAutoShowScoreGraph");
			bindings.Add(includeReportAsCommentCheckBox, "Checked", model, "IncludeReportAsKifuComment");
		}
	}
}
