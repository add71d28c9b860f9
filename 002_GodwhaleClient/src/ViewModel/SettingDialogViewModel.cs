/*
 * View model behind the settings dialog. Every property except Settings reads and writes a
 * matching SD_ field of Global.Settings, so it holds no values of its own. The constructor hooks
 * two side effects: a change of RenderingQuality calls Global.UpdateFrameRate with the new value,
 * and a change of UseFormalIcon calls Global.UpdateWindowTitle.
 */
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Utility;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using WhaleLibrary;

namespace GodwhaleClient.ViewModel
{
	public sealed class SettingDialogViewModel : NotifyObject
	{
		public SettingDialogViewModel()
		{
			// The lambda reads RenderingQuality when the change is handled, so UpdateFrameRate
			// receives the value just stored in the settings.
			AddPropertyChangedHandler("RenderingQuality", (_, __) => Global.UpdateFrameRate(RenderingQuality));
			AddPropertyChangedHandler("UseFormalIcon", (_, __) => Global.UpdateWindowTitle());
			// This registers Global.Settings as the model named by the DependOnProperty
			// attributes. Each attribute pairs a property here with its SD_ field.
			this.AddDependModel(Global.Settings);
		}

		/// <summary>
		/// ゲーム設定を取得します。
		/// </summary>
		public Settings Settings
		{
			// This is the same object the other properties read through, so a write through
			// Settings directly reaches the same stored values.
			get { return Global.Settings; }
		}

		/// <summary>
		/// 選択したタブのインデックス番号を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_SelectedTabIndex")]
		public int SelectedTabIndex
		{
			get { return Settings.SD_SelectedTabIndex; }
			set { Settings.SD_SelectedTabIndex = value; }
		}

		/// <summary>
		/// 描画品質を取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_RenderingQuality")]
		public RenderingQuality RenderingQuality
		{
			// The general tab binds this to its combo box through SelectedValue, and a new value
			// here triggers the frame-rate handler from the constructor.
			get { return Settings.SD_RenderingQuality; }
			set { Settings.SD_RenderingQuality = value; }
		}
		
		/// <summary>
		/// 起動後に常駐するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsResident")]
		public bool IsResident
		{
			get { return Settings.SD_IsResident; }
			set { Settings.SD_IsResident = value; }
		}

		/// <summary>
		/// 起動後に自動的にクジラちゃんに参加するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsAutoConnect")]
		public bool IsAutoConnect
		{
			get { return Settings.SD_IsAutoConnect; }
			set { Settings.SD_IsAutoConnect = value; }
		}

		/// <summary>
		/// Windows起動時に自動的に起動するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsAutoStartup")]
		public bool IsAutoStartup
		{
			get { return Settings.SD_IsAutoStartup; }
			set { Settings.SD_IsAutoStartup = value; }
		}

		/// <summary>
		/// 公式アイコンを使用するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_UseFormalIcon")]
		public bool UseFormalIcon
		{
			// No control on the general tab binds this property. Its change handler only refreshes
			// the window title.
			get { return Settings.SD_UseFormalIcon; }
			set { Settings.SD_UseFormalIcon = value; }
		}

		/// <summary>
		/// エンジン情報を自動的に表示するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsAutoShowGameInfo")]
		public bool IsAutoShowGameInfo
		{
			// The check boxes on the general tab bind to this property and the ones below it by
			// name, so renaming any of them breaks those bindings.
			get { return Settings.SD_IsAutoShowGameInfo; }
			set { Settings.SD_IsAutoShowGameInfo = value; }
		}

		/// <summary>
		/// 棋譜情報を自動的に表示するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsAutoShowKifuInfo")]
		public bool IsAutoShowKifuInfo
		{
			get { return Settings.SD_IsAutoShowKifuInfo; }
			set { Settings.SD_IsAutoShowKifuInfo = value; }
		}

		/// <summary>
		/// 評価値グラフ情報を自動的に表示するかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IsAutoShowScoreGraph")]
		public bool IsAutoShowScoreGraph
		{
			get { return Settings.SD_IsAutoShowScoreGraph; }
			set { Settings.SD_IsAutoShowScoreGraph = value; }
		}

		/// <summary>
		/// 棋譜コメントに読み筋を含めるかどうかを取得または設定します。
		/// </summary>
		[DependOnProperty(typeof(Settings), "SD_IncludeReportAsKifuComment")]
		public bool IncludeReportAsKifuComment
		{
			get { return Settings.SD_IncludeReportAsKifuComment; }
			set { Settings.SD_IncludeReportAsKifuComment = value; }
		}
	}
}
