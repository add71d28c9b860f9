// The settings dialog: the general tab and the library's auto-play, effect and board tabs.
using System.Windows.Forms;
using Ragnarok.Forms.Bindings;
using WhaleLibrary;
using GodwhaleClient.ViewModel;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;

namespace GodwhaleClient.View.Dialog
{
	/// <summary>
	/// 設定ダイアログです。一般設定とライブラリの自動再生・エフェクト・盤のタブがあります。
	/// </summary>
	public partial class SettingDialog : Form
	{
		private readonly BindingsCollection bindings;

		public SettingDialog(SettingDialogViewModel model)
		{
			InitializeComponent();

			generalTab.InitializeModel(model);
			autoPlayTab.InitializeModel(LibGlobal.AutoPlayManager);
			effectTab.InitializeModel(LibGlobal.EffectManager);
			boardTab.InitializeModel(LibGlobal.MainBoardModel);

			bindings = new BindingsCollection(this);
			bindings.Add(tabControl, "SelectedIndex", model, "SelectedTabIndex");
		}
	}
}
