/*
 * Exposes the settings and the shared game model to an application info window.
 */
using WhaleLibrary.Model;
using Ragnarok.ObjectModel;

namespace WhaleLibrary.ViewModel
{
	/// <summary>
	/// アプリケーション情報フォームのViewModelです。
	/// </summary>
	public sealed class InfoFormViewModel : NotifyObject
	{
		public InfoFormViewModel(SettingsBase settings)
		{
			this.Settings = settings;
			// Captures the global game model once at construction, so a later replacement is not
			// seen here.
			this.GameModel = LibGlobal.GameModel;
		}

		/// <summary>
		/// 設定オブジェクトを取得します。
		/// </summary>
		public SettingsBase Settings { get; private set; }

		/// <summary>
		/// 対局オブジェクトを取得します。
		/// </summary>
		public GameModel GameModel { get; private set; }

		public bool DefaultIsSingle { get; set; }
	}
}
