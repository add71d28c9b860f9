/*
 * Keeps one process-wide current application mode and switches it only on the UI thread. NextMode
 * stops and disposes the old mode before starting the new one; if the start fails, it shows an
 * error and falls back to a fresh AppNoneMode. StartMode marks the mode as started, resets shared
 * LibGlobal board, tree, clock, auto-play and effect state in OnModeSetup, runs OnModeStarted,
 * then raises ModeStarted. StopMode raises ModeStopped before OnModeStopped. QueryCommand enables
 * a common set of kifu, window and navigation commands for every mode, then lets a subclass add
 * more through OnQueryCommand.
 */
using System;
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using WhaleLibrary;
using WhaleLibrary.Command;
using WhaleLibrary.Model;
using WhaleLibrary.Usi;

namespace GodwhaleClient.AppModes
{
	/// <summary>
	/// アプリケーションのモードを表す型の識別値を提供します。
	/// </summary>
	public enum AppModeType
	{
		/// <summary>
		/// 通常
		/// </summary>
		[LabelDescription(Label = "通常モード")]
		None,

		/// <summary>
		/// 大合神クジラちゃん
		/// </summary>
		[LabelDescription(Label = "大合神クジラちゃんモード")]
		Godwhale,
	}

	/// <summary>
	/// アプリケーションのモードを表現します。
	/// </summary>
	public abstract class AppMode : NotifyObject, IDisposable
	{
		/// <summary>
		/// 現在のモードを取得します。
		/// </summary>
		public static AppMode Current { get; private set; }

		/// <summary>
		/// 現在のモードの型を取得します。
		/// </summary>
		public static AppModeType CurrentType
		{
			// Before any mode has been set this reports None, so callers need no null check.
			get { return Current == null ? AppModeType.None : Current.ModeType; }
		}

		public event EventHandler ModeStarted;

		public event EventHandler ModeStopped;

		/// <summary>
		/// 現在のモードを指定したモードに変更します。
		/// </summary>
		/// <param name="mode">移行するモードのインスタンス。</param>
		/// <exception cref="InvalidOperationException">モードの移行をUIスレッド外から呼び出さされました。</exception>
		public static void NextMode(AppMode mode)
		{
			// The check runs before any state changes; ModeUtil.OnError goes through
			// FormsUtil.UIProcess before calling NextMode.
			if (FormsUtil.InvokeRequired())
			{
				throw new InvalidOperationException("AppMode.NextModeメソッドはUIスレッド上から呼ぶ必要があります。");
			}

			// A null argument means the normal mode, which is how ModeUtil and the failure path
			// below return to it.
			if (mode == null)
			{
				mode = new AppNoneMode();
			}

			// The comparison is by mode type, not instance, so NextMode(null) while already in
			// None mode keeps the running instance instead of restarting it.
			if (Current != null && AppMode.CurrentType == mode.ModeType)
			{
				return;
			}

			if (Current != null)
			{
				AppModeType type = Current.ModeType;

				// Stop comes before Dispose so ModeStopped handlers and OnModeStopped still work
				// on an undisposed mode.
				Current.StopMode();
				Current.Dispose();

				Log.Info("'{0}'を終了しました。", type.GetLabel());
			}

			try
			{
				// Current is set before StartMode, so CurrentType already reports the new mode
				// while its setup and ModeStarted handlers run; InvalidateCommand follows so
				// command states are recomputed for it.
				Current = mode;

				mode.StartMode();
				FormsUtil.InvalidateCommand();

				Log.Info("'{0}'を開始しました。", mode.ModeType.GetLabel());
			}
			catch (Exception ex)
			{
				Util.ThrowIfFatal(ex);

				DialogUtil.ShowError(ex, string.Format("'{0}'への移行に失敗しました。", mode.ModeType.GetLabel()));

				// If the normal mode itself cannot start there is no further fallback, so the
				// exception leaves NextMode instead of recursing again.
				if (mode.ModeType == AppModeType.None)
				{
					// None mode failed.
					throw ex;
				}

				// Current is cleared first so the recursive call skips both the same-type check
				// and the stop/dispose step, and goes straight to starting a new AppNoneMode.
				Current = null;
				NextMode(null);
			}
		}

		/// <summary>
		/// Set by Dispose(bool) so OnDisposed runs at most once per instance.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// モードの型を指定して<see cref="AppMode"/>クラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="modeType">モードの型。</param>
		public AppMode(AppModeType modeType)
		{
			this.ModeType = modeType;
		}

		/// <summary>
		/// The finalizer passes false so an OnDisposed override can tell that it was not reached
		/// through an explicit Dispose call.
		/// </summary>
		~AppMode()
		{
			this.Dispose(false);
		}

		public void Dispose()
		{
			this.Dispose(true);

			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// Repeated Dispose calls, or a finalizer after Dispose, find the flag set and do
			// nothing.
			if (!this.disposed)
			{
				this.OnDisposed(disposing);

				this.disposed = true;
			}
		}

		protected virtual void OnDisposed(bool disposing)
		{
		}

		/// <summary>
		/// モードの型を取得します。
		/// </summary>
		public AppModeType ModeType { get; private set; }

		/// <summary>
		/// モードの名前を取得します。
		/// </summary>
		public string ModeName
		{
			get { return ModeType.GetLabel(); }
		}

		/// <summary>
		/// モードが開始されているか取得します。
		/// </summary>
		public bool IsModeStarted
		{
			get { return GetValue<bool>("IsModeStarted"); }
			// Only StartMode and StopMode change this flag.
			private set { SetValue("IsModeStarted", value); }
		}

		/// <summary>
		/// 破棄されているか取得します。
		/// </summary>
		public bool IsDisposed
		{
			get { return disposed; }
		}

		/// <summary>
		/// このモードを開始します。
		/// </summary>
		/// <exception cref="InvalidOperationException">モードは既に開始されています。</exception>
		public void StartMode()
		{
			// An instance can only be started again after StopMode has cleared the flag.
			if (this.IsModeStarted)
			{
				throw new InvalidOperationException();
			}

			// The flag is set before the hooks run, so OnModeSetup and OnModeStarted overrides
			// already see the mode as started.
			this.IsModeStarted = true;
			this.OnModeSetup();
			this.OnModeStarted();

			this.ModeStarted.SafeRaiseEvent(this, EventArgs.Empty);
		}

		/// <summary>
		/// モードの初期化処理を行います。
		/// </summary>
		protected virtual void OnModeSetup()
		{
			// The base setup frees the shared tree: scores are not for a game, GUI moves are
			// allowed and editing is unrestricted; ModeUtil.InitGameMode sets the opposite values
			// for games.
			LibGlobal.NodeTree.ScoreIsForGame = false;
			LibGlobal.NodeTree.CanMakeMoveByGui = true;

			LibGlobal.NodeTree.EditMode = EditMode.None;

			LibGlobal.ThinkTimeManager.StopLeaveTime(null);

			LibGlobal.MainBoardModel.CanArrowVisibleMode = false;
			LibGlobal.MainBoardModel.MoveArrowList = null;

			// The auto-play and effect managers can be null, so each one is reset only when
			// present.
			if (LibGlobal.AutoPlayManager != null)
			{
				LibGlobal.AutoPlayManager.IsHandleAutoPlay = false;
				LibGlobal.AutoPlayManager.AutoPlayPicker = new AutoPlayPicker(LibGlobal.AutoPlayManager);
				LibGlobal.AutoPlayManager.StopAndClearAutoPlay(true);
			}

			if (LibGlobal.EffectManager != null)
			{
				LibGlobal.EffectManager.InTheBackgroundEffectEnabledMode = false;
				LibGlobal.EffectManager.InTheCastleEffectEnabledMode = false;
				LibGlobal.EffectManager.InitEffect(LibGlobal.NodeTree.ViewBoard.Turn);
				LibGlobal.EffectManager.ChangeMoveCount(0);
			}

			// The normal mode keeps the current evaluation, clocks and engines; any other mode
			// starts from a blank score, zero times and no engines.
			if (this.ModeType != AppModeType.None)
			{
				LibGlobal.MainBoardModel.EvaluationScore1 = new Score();
				LibGlobal.MainBoardModel.VariationScore1 = null;
				LibGlobal.MainBoardModel.IsUseEvaluationElement2 = false;
				LibGlobal.MainBoardModel.SetTime(BWType.Black, TimeSpan.Zero, TimeSpan.Zero);
				LibGlobal.MainBoardModel.SetTime(BWType.White, TimeSpan.Zero, TimeSpan.Zero);
				LibGlobal.GameModel.BlackEngine = null;
				LibGlobal.GameModel.WhiteEngine = null;

				// Within the non-normal modes, Godwhale keeps the info window open and the others
				// close it.
				if (this.ModeType != AppModeType.Godwhale && LibGlobal.InfoForm != null)
				{
					LibGlobal.InfoForm.Close();
				}
			}
		}

		/// <summary>
		/// モードを開始したときに発生します。
		/// </summary>
		protected virtual void OnModeStarted()
		{
			Log.Info("'{0}'を開始します。", ModeName);
			LibGlobal.NodeTree.UpdateGraph();
		}

		/// <summary>
		/// このモードを終了します。
		/// </summary>
		public void StopMode()
		{
			// Stopping a mode that is not started does nothing.
			if (this.IsModeStarted)
			{
				// ModeStopped is raised before OnModeStopped and before the flag clears, so
				// handlers still see IsModeStarted as true.
				this.ModeStopped.SafeRaiseEvent(this, EventArgs.Empty);

				this.OnModeStopped();
				this.IsModeStarted = false;
			}
		}

		protected virtual void OnModeStopped()
		{
			Log.Info("'{0}'を終了します。", ModeName);
		}

		/// <summary>
		/// 割り込み処理を実行します。
		/// </summary>
		public virtual void OnInterrupt()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// コマンドの各種イベントデータを処理します。
		/// </summary>
		/// <param name="e">コマンドの各種イベントデータ。</param>
		public void QueryCommand(CanExecuteRelayEventArgs e)
		{
			// These groups only ever set CanExecute to true; a command not listed keeps the value
			// it had on entry unless the subclass hook changes it.
			if (e.Command == LibCommands.LoadKifFile ||
				e.Command == LibCommands.SaveAsKifFile ||
				e.Command == LibCommands.CopyKifuAsKif ||
				e.Command == LibCommands.CopyKifuAsKi2 ||
				e.Command == LibCommands.CopyKifuAsCsa ||
				e.Command == LibCommands.CopyBoardAsKif ||
				e.Command == LibCommands.CopyBoardAsCsa ||
				e.Command == LibCommands.PasteKifu)
			{
				e.CanExecute = true;
			}
			else if (e.Command == LibCommands.OpenEngineListDialog ||
					 e.Command == LibCommands.OpenKifuWindow ||
					 e.Command == LibCommands.OpenScoreGraph ||
					 e.Command == LibCommands.OpenInfoWindow ||
					 e.Command == LibCommands.OpenAnotherBoardWindow ||
					 e.Command == LibCommands.OpenDebugWindow ||
					 e.Command == GodwhaleClient.Command.Commands.OpenSettingDialog ||
					 e.Command == GodwhaleClient.Command.Commands.OpenGameInfoSite)
			{
				e.CanExecute = true;
			}
			else if (e.Command == LibCommands.FlipViewSide)
			{
				e.CanExecute = true;
			}
			else if (e.Command == LibCommands.GotoFirstState ||
				e.Command == LibCommands.GotoLastState ||
				e.Command == LibCommands.MoveUndo ||
				e.Command == LibCommands.MoveRedo ||
				e.Command == LibCommands.MoveUndoContinue ||
				e.Command == LibCommands.MoveRedoContinue ||
				e.Command == LibCommands.MoveStop ||
				e.Command == LibCommands.ReturnToMain)
			{
				e.CanExecute = true;
			}

			// The subclass hook runs after the common list, so a mode can add commands or change
			// the result for one listed here.
			this.OnQueryCommand(e);
		}

		protected virtual void OnQueryCommand(CanExecuteRelayEventArgs e)
		{
		}
	}
}
