// The program's commands, bound to menu and tool strip items by their Tag.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using WhaleLibrary;
using WhaleLibrary.Command;
using GodwhaleClient.AppModes;
using GodwhaleClient.View.Dialog;

namespace GodwhaleClient.Command
{
	/// <summary>
	/// プログラムのコマンドです。
	/// </summary>
	public static class Commands
	{
		/// <summary>
		/// 実行可否を現在のモードに問い合わせます。
		/// </summary>
		static void QueryMode(object sender, CanExecuteRelayEventArgs e)
		{
			// Starts from false, so a command stays disabled when there is no current mode or the
			// mode leaves the flag unset.
			e.CanExecute = false;
			AppMode.Current?.QueryCommand(e);
		}

		/// <summary>
		/// 各項目の Tag の名前のコマンドを、このクラス、ライブラリの順に探して結びつけます。
		/// </summary>
		public static void BindMenuCommand(IEnumerable<ToolStripItem> items)
		{
			CommandUtil.BindMenuCommand(typeof(Commands), items);
			CommandUtil.BindMenuCommand(typeof(LibCommands), items);
		}

		/// <summary>
		/// 接続ダイアログを開き、分散探索に参加します。
		/// </summary>
		public static readonly ICommand Connect = new RelayCommand((_, __) =>
		{
			// The dialog is disposed before the mode changes. Closing it with anything other than
			// OK returns early and leaves the current mode as it is.
			using (var dialog = new ConnectDialog(Global.ConnectViewModel))
			{
				if (dialog.ShowDialog(LibGlobal.MainWindow) != DialogResult.OK)
					return;
			}
			AppGodwhaleMode.GotoGodwhaleMode(Global.ConnectViewModel);
		}, QueryMode);

		public static readonly ICommand Interrupt = new RelayCommand((_, __) => AppMode.Current?.OnInterrupt(), QueryMode);

		public static readonly ICommand OpenSettingDialog = new RelayCommand((_, __) =>
		{
			using (var dialog = new SettingDialog(Global.SettingDialogViewModel))
			{
				dialog.ShowDialog(LibGlobal.MainWindow);
			}
			// Saved after every close of the dialog, whether or not anything was changed.
			Global.Settings.Save();
		}, QueryMode);

		public static readonly ICommand OpenGameInfoSite = new RelayCommand((_, __) => CommandUtil.ExecuteCommand(LibCommands.OpenLink, Global.GameInfoAddress), QueryMode);

		/// <summary>
		/// The commands from here on get no QueryMode handler, so the current mode is never asked
		/// about them.
		/// </summary>
		public static readonly ICommand HideProgram = new RelayCommand((_, __) => LibGlobal.MainWindow?.Hide());

		public static readonly ICommand ShowProgram = new RelayCommand((_, __) =>
		{
			var form = LibGlobal.MainWindow;
			if (form == null)
				return;
			form.Show();
			// A minimized window is set back to Normal before Activate, because Show alone leaves
			// it minimized.
			if (form.WindowState == FormWindowState.Minimized)
				form.WindowState = FormWindowState.Normal;
			form.Activate();
		});

		/// <summary>
		/// プログラムのフォルダ(ログやデータ)を開きます。
		/// </summary>
		public static readonly ICommand OpenDirectory = new RelayCommand((_, __) => CommandUtil.ExecuteCommand(LibCommands.OpenLink, LibGlobal.AsmDir.LocalPath));

		public static readonly ICommand CloseProgram = new RelayCommand((_, __) =>
		{
			// ConfirmClosing also stores the answer in Global.AppQuited, so choosing No leaves
			// that flag false and the window open.
			if (Global.ConfirmClosing())
				LibGlobal.MainWindow?.Close();
		});
	}
}
