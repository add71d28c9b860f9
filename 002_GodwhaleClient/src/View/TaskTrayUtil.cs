// The task tray icon and its context menu.
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Forms.Input;
using WhaleLibrary;
using GodwhaleClient.Command;

namespace GodwhaleClient.View
{
	/// <summary>
	/// タスクトレイのアイコンです。
	/// </summary>
	public static class TaskTrayUtil
	{
		public static NotifyIcon NotifyIcon { get; private set; }

		/// <summary>
		/// メニューつきのアイコンをタスクトレイに出します。ダブルクリックでウィンドウを表示します。
		/// </summary>
		public static void InitTray(ContextMenuStrip menu)
		{
			// The menu items are bound to their commands before the menu is handed to the icon.
			Commands.BindMenuCommand(menu.Items.OfType<ToolStripItem>());
			// Disposing the previous icon means a second call replaces the tray icon instead of
			// leaving two.
			NotifyIcon?.Dispose();
			// When LibGlobal.AppIcon is null, the icon falls back to the client's own resource.
			NotifyIcon = new NotifyIcon
			{
				Icon = LibGlobal.AppIcon ?? Properties.Resources.Icon,
				Text = "GodwhaleClient",
				ContextMenuStrip = menu,
				Visible = true,
			};
			NotifyIcon.DoubleClick += (_, __) => CommandUtil.ExecuteCommand(Commands.ShowProgram);
		}
	}
}
