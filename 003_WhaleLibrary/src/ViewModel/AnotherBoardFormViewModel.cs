/*
 * Backs a separate board window by holding the settings and its own shogi board. The board starts
 * as a fresh Board and is kept in the base class's GetValue/SetValue property store.
 */
using WhaleLibrary.Model;
using Ragnarok.Shogi;
using Ragnarok.ObjectModel;
using Ragnarok.Utility;

namespace WhaleLibrary.ViewModel
{
	/// <summary>
	/// 別盤面フォームのViewModelです。
	/// </summary>
	public sealed class AnotherBoardFormViewModel : NotifyObject
	{
		public AnotherBoardFormViewModel(SettingsBase settings)
		{
			this.Settings = settings;
			this.Board = new Board();

			this.AddDependModel(settings);
		}

		/// <summary>
		/// 設定オブジェクトを取得します。
		/// </summary>
		public SettingsBase	Settings { get; private set; }

		/// <summary>
		/// 盤面オブジェクトを取得または設定します。
		/// </summary>
		public Board					Board
		{
			get { return GetValue<Board>(); }
			set { SetValue(value); }
		}
	}
}
