/*
 * Provides the normal mode. After the base start it sets Global.AppStatus to Initial, and on top
 * of the common commands it also enables the engine list dialog and Connect.
 */
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using WhaleLibrary.Command;

namespace GodwhaleClient.AppModes
{
	public sealed class AppNoneMode : AppMode
	{
		/// <summary>
		/// <see cref="AppNoneMode"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		public AppNoneMode()
			: base(AppModeType.None)
		{
		}

		protected override void OnModeStarted()
		{
			base.OnModeStarted();

			Global.AppStatus = AppStatus.Initial;
		}

		protected override void OnQueryCommand(CanExecuteRelayEventArgs e)
		{
			base.OnQueryCommand(e);

			if (e.Command == LibCommands.OpenEngineListDialog ||
				e.Command == GodwhaleClient.Command.Commands.Connect)
			{
				e.CanExecute = true;
			}
		}
	}
}
