// The program's start: joins the models, the main window and the first mode, then runs the window.
using System;
using System.Windows.Forms;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Utility;
using WhaleLibrary;
using WhaleLibrary.Command;
using WhaleLibrary.Model;
using WhaleLibrary.ViewModel;
using GodwhaleClient.AppModes;
using GodwhaleClient.View;
using GodwhaleClient.ViewModel;

namespace GodwhaleClient
{
	public static class Program
	{
		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its COM-based parts, such as the
		/// common dialogs.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			var form = Initialize();
			Application.Run(form);
			// Runs after Application.Run returns, which happens once the main window has closed.
			Terminate();
		}

		/// <summary>
		/// メッセージループを回すスレッドで、モデルとメインウィンドウを用意します。
		/// </summary>
		public static MainForm Initialize()
		{
			FormsUtil.Initialize();

			// Settings is created first because most of the view models below take it.
			Global.Settings = new Settings();
			// Forces the base directory to end in exactly one "/". For example, "C:\App\" becomes
			// "C:\App/", so the relative "Data/" below resolves to "C:/App/Data/" instead of
			// replacing the last path segment.
			LibGlobal.AsmDir = new Uri(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "/");
			LibGlobal.DataDir = new Uri(LibGlobal.AsmDir, "Data/");
			LibGlobal.AppIcon = Properties.Resources.Icon;

			LibGlobal.BoardModel = new BoardModel();
			LibGlobal.NodeTree = new MoveNodeTree(LibGlobal.BoardModel);
			LibGlobal.MainBoardModel = new MainBoardViewModel(Global.Settings, LibGlobal.NodeTree);
			LibGlobal.GameModel = new GameModel();
			LibGlobal.ThinkTimeManager = new ThinkTimeManager();
			LibGlobal.AutoPlayManager = new AutoPlayManager(Global.Settings);
			LibGlobal.KifuFormViewModel = new KifuFormViewModel(Global.Settings);
			LibGlobal.InfoFormViewModel = new InfoFormViewModel(Global.Settings);
			LibGlobal.ScoreGraphViewModel = new ScoreGraphViewModel(Global.Settings);
			LibGlobal.DebugFormViewModel = new DebugFormViewModel();
			LibGlobal.AnotherBoardFormViewModel = new AnotherBoardFormViewModel(Global.Settings);
			LibGlobal.SoundManager = new SoundManager();
			LibGlobal.FrameTimer = new FrameTimer();

			Global.MainViewModel = new MainViewModel();
			Global.ConnectViewModel = new ConnectViewModel();
			Global.SettingDialogViewModel = new SettingDialogViewModel();
			// FrameTimer must already exist here, because UpdateFrameRate does nothing while it is
			// null.
			Global.UpdateFrameRate(Global.Settings.SD_RenderingQuality);

			// コマンドの実行可否は現在のモードが決めます。
			LibCommands.QueryCommand += (_, e) => AppMode.Current?.QueryCommand(e);

			var form = new MainForm();
			// The form exists before the first mode starts. The auto-connect below runs only when
			// SD_IsAutoConnect is set and the login name validates.
			AppMode.NextMode(new AppNoneMode());
			LibGlobal.FrameTimer.Start();

			if (Global.Settings.SD_IsAutoConnect && Global.ConnectViewModel.ValidateLoginName())
			{
				AppGodwhaleMode.GotoGodwhaleMode(Global.ConnectViewModel);
			}
			return form;
		}

		/// <summary>
		/// モードを終了し、設定を保存します。
		/// </summary>
		public static void Terminate()
		{
			// Set before the mode is stopped, so AppQuited already reads true while the mode stops
			// and is disposed.
			Global.AppQuited = true;
			var mode = AppMode.Current;
			mode?.StopMode();
			mode?.Dispose();
			LibGlobal.FrameTimer.Stop();
			TaskTrayUtil.NotifyIcon?.Dispose();
			// Settings are saved last, after the mode and the frame timer have stopped.
			Global.Settings.Save();
		}
	}
}
