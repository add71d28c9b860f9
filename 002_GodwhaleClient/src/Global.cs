// The program's settings, view models and App.config values, shared by its windows and modes.
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Utility;
using WhaleLibrary;
using GodwhaleClient.Properties;
using GodwhaleClient.View;
using GodwhaleClient.ViewModel;

namespace GodwhaleClient
{
	/// <summary>
	/// プログラム全体で使う設定とモデルです。
	/// </summary>
	public static class Global
	{
		static AppStatus appStatus;

		public static Settings Settings { get; set; }

		public static MainViewModel MainViewModel { get; set; }

		public static ConnectViewModel ConnectViewModel { get; set; }

		public static SettingDialogViewModel SettingDialogViewModel { get; set; }

		/// <summary>
		/// 参加状況を取得または設定します。ウィンドウのタイトルに表示されます。
		/// </summary>
		public static AppStatus AppStatus
		{
			get { return appStatus; }
			set { appStatus = value; UpdateWindowTitle(); }
		}

		/// <summary>
		/// アプリケーションの終了が決まったかどうかを取得または設定します。
		/// </summary>
		public static bool AppQuited { get; set; }

		/// <summary>
		/// 真ならスレッド数分のエンジンを1スレッドずつで起動します。
		/// </summary>
		public static bool TestMode { get; } = AppSetting("TestMode", "False") == "True";

#if DEBUG
		public static bool IsPublished => false;
#else
		public static bool IsPublished => true;
#endif

		public static string ServerAddress => AppSetting("ServerAddress", "localhost");

		public static int ServerPort => int.Parse(AppSetting("ServerPort", "4082"));

		public static string GameInfoAddress => AppSetting("GameInfoAddress", "http://localhost:4082/");

		/// <summary>
		/// エンジンの実行ファイルのパスです。相対パスはプログラムのフォルダから探します。
		/// </summary>
		public static string EngineFileName => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, AppSetting("EngineFileName", "WhaleEngine.exe"));

		static string AppSetting(string key, string defaultValue) => ConfigurationManager.AppSettings[key] ?? defaultValue;

		/// <summary>
		/// 終了してよいかを確認します。
		/// </summary>
		public static bool ConfirmClosing()
		{
			var result = MessageBox.Show(LibGlobal.MainWindow, "アプリケーションを終了しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			AppQuited = (result == DialogResult.Yes);
			return AppQuited;
		}

		/// <summary>
		/// メインウィンドウとその要素をライブラリに設定します。
		/// </summary>
		public static void SetMainForm(MainForm form)
		{
			LibGlobal.MainWindow = form;
			LibGlobal.ShogiElement = form.ShogiElement;
			LibGlobal.EffectManager = form.EffectManager;
			LibGlobal.AutoPlayManager.BindShogi(form.ShogiElement);
			UpdateWindowTitle();
		}

		/// <summary>
		/// 描画品質に合わせてフレームレートを変えます。
		/// </summary>
		public static void UpdateFrameRate(RenderingQuality quality)
		{
			if (LibGlobal.FrameTimer != null)
				LibGlobal.FrameTimer.TargetFPS = quality == RenderingQuality.Low ? 15 : quality == RenderingQuality.Normal ? 30 : 60;
		}

		/// <summary>
		/// タイトル(参加状況つき)とアイコンを更新します。
		/// </summary>
		public static void UpdateWindowTitle()
		{
			var form = LibGlobal.MainWindow;
			if (form == null || Settings == null)
				return;
			FormsUtil.UIProcess(() =>
			{
				var formal = Settings.SD_UseFormalIcon;
				LibGlobal.AppIcon = formal ? Resources.Icon_formal : Resources.Icon;
				form.Icon = LibGlobal.AppIcon;
				if (TaskTrayUtil.NotifyIcon != null)
					TaskTrayUtil.NotifyIcon.Icon = LibGlobal.AppIcon;
				var version = typeof(Global).Assembly.GetName().Version;
				form.Text = $"GodwhaleClient {version.Major}.{version.Minor}.{version.Build} - {AppStatus.GetLabel()}";
			}, false);
		}
	}
}
