// The program's saved settings (AS_/SD_) and its rendering quality.
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using Microsoft.Win32;
using Ragnarok.Utility;
using WhaleLibrary;

namespace GodwhaleClient
{
	/// <summary>
	/// 描画品質です。品質に応じてフレームレートが変わります。
	/// </summary>
	public enum RenderingQuality
	{
		/// <summary>
		/// These labels match Global.UpdateFrameRate, which maps Low to 15, Normal to 30 and every
		/// other value to 60 frames per second.
		/// </summary>
		[LabelDescription(Label = "低品質 (15fps)")]
		Low,

		[LabelDescription(Label = "普通 (30fps)")]
		Normal,

		[LabelDescription(Label = "高品質 (60fps)")]
		High,
	}

	/// <summary>
	/// プログラムの設定です。ユーザーごとに保存されます。
	/// </summary>
	public sealed class Settings : WhaleLibrary.SettingsBase
	{
		/// <summary>
		/// The per-user Windows Run key under HKEY_CURRENT_USER; Windows starts each program named
		/// by a value there when the user logs on.
		/// </summary>
		const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

		/// <summary>
		/// Each property reads and writes through GetValue and SetValue under its own name.
		/// DefaultSettingValue supplies the string that is converted to the property type when
		/// nothing has been saved; for example, "0, 0" becomes a Point at X 0, Y 0.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string AS_LoginName { get { return GetValue<string>(nameof(AS_LoginName)); } set { SetValue(nameof(AS_LoginName), value); } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int AS_ThreadNum { get { return GetValue<int>(nameof(AS_ThreadNum)); } set { SetValue(nameof(AS_ThreadNum), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AS_MainFormOpened { get { return GetValue<bool>(nameof(AS_MainFormOpened)); } set { SetValue(nameof(AS_MainFormOpened), value); } }

		[UserScopedSetting, DefaultSettingValue("0, 0")]
		public Point AS_MainFormLocation { get { return GetValue<Point>(nameof(AS_MainFormLocation)); } set { SetValue(nameof(AS_MainFormLocation), value); } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int SD_SelectedTabIndex { get { return GetValue<int>(nameof(SD_SelectedTabIndex)); } set { SetValue(nameof(SD_SelectedTabIndex), value); } }

		/// <summary>
		/// "Normal" is converted to RenderingQuality.Normal, so with no saved value
		/// Program.Initialize sets the frame timer to 30 frames per second.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Normal")]
		public RenderingQuality SD_RenderingQuality { get { return GetValue<RenderingQuality>(nameof(SD_RenderingQuality)); } set { SetValue(nameof(SD_RenderingQuality), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_IsResident { get { return GetValue<bool>(nameof(SD_IsResident)); } set { SetValue(nameof(SD_IsResident), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_IsAutoConnect { get { return GetValue<bool>(nameof(SD_IsAutoConnect)); } set { SetValue(nameof(SD_IsAutoConnect), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_IsAutoStartup { get { return GetValue<bool>(nameof(SD_IsAutoStartup)); } set { SetValue(nameof(SD_IsAutoStartup), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_UseFormalIcon { get { return GetValue<bool>(nameof(SD_UseFormalIcon)); } set { SetValue(nameof(SD_UseFormalIcon), value); } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool SD_IsAutoShowGameInfo { get { return GetValue<bool>(nameof(SD_IsAutoShowGameInfo)); } set { SetValue(nameof(SD_IsAutoShowGameInfo), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_IsAutoShowKifuInfo { get { return GetValue<bool>(nameof(SD_IsAutoShowKifuInfo)); } set { SetValue(nameof(SD_IsAutoShowKifuInfo), value); } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SD_IsAutoShowScoreGraph { get { return GetValue<bool>(nameof(SD_IsAutoShowScoreGraph)); } set { SetValue(nameof(SD_IsAutoShowScoreGraph), value); } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool SD_IncludeReportAsKifuComment { get { return GetValue<bool>(nameof(SD_IncludeReportAsKifuComment)); } set { SetValue(nameof(SD_IncludeReportAsKifuComment), value); } }

		/// <summary>
		/// The base handler always runs first. The registry is touched only when the changed
		/// property is SD_IsAutoStartup.
		/// </summary>
		protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(sender, e);

			// ログイン時の自動起動はユーザーの Run キーに登録します。
			if (e.PropertyName == nameof(SD_IsAutoStartup))
			{
				// CreateSubKey opens the key, or creates it if it is missing, and the using block
				// closes it once the value is written or deleted.
				using (var key = Registry.CurrentUser.CreateSubKey(RunKey))
				{
					// The path is quoted so that a folder name containing spaces is read as one
					// path. Turning the setting off deletes the value instead, and passing false
					// to DeleteValue keeps a missing value from throwing.
					if (SD_IsAutoStartup)
						key.SetValue("GodwhaleClient", "\"" + typeof(Settings).Assembly.Location + "\"");
					else
						key.DeleteValue("GodwhaleClient", false);
				}
			}
		}
	}
}
