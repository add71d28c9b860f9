/*
 * Provides static helpers that modes share for game setup, errors and game end. OnError and
 * game-over handling run on the UI thread and return to the normal mode on failure. OnGameOver
 * stops the think clock, then appends a terminal special move and plays a game-over effect. It
 * calls EffectShowed when that effect terminates, or at once if no effect is created.
 */
using System;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Shogi;
using Ragnarok.Shogi.Piece;
using WhaleLibrary;
using WhaleLibrary.Model;
using WhaleLibrary.View;
using Ragnarok.Forms.Shogi;
using WhaleLibrary.Command;
using WhaleLibrary.Usi;
using Ragnarok.Forms.Shogi.Effect;
using Ragnarok.Extra.Effect;
using Ragnarok.Forms.Shogi.Piece;
using Ragnarok.Forms.Sound;

namespace GodwhaleClient.AppModes
{
	public static class ModeUtil
	{
		public static void InitGameMode()
		{
			// These values are the reverse of the ones AppMode.OnModeSetup sets: only game edits,
			// arrows enabled, no GUI moves, and scores tied to the game.
			LibGlobal.NodeTree.EditMode = EditMode.GameEditOnly;
			LibGlobal.MainBoardModel.CanArrowVisibleMode = true;
			LibGlobal.NodeTree.CanMakeMoveByGui = false;
			LibGlobal.NodeTree.ScoreIsForGame = true;
		}

		public static void SetMoveSetting(Board board)
		{
			// 消費時間はリセット
			LibGlobal.ThinkTimeManager.StartLeaveTime(board.Turn, null);

			// Keeps the effect manager's move count in step with the board that was passed in.
			LibGlobal.EffectManager.ChangeMoveCount(board.MoveCount);
		}

		/// <summary>
		/// エラーを表示し、通常モードに戻ります。
		/// </summary>
		public static void OnError(string message)
		{
			// The work is passed through UIProcess because AppMode.NextMode throws when it is
			// called off the UI thread.
			FormsUtil.UIProcess(() =>
			{
				LibGlobal.ShowError(message);
				AppMode.NextMode(null);
			});
		}

		public static void OnError(Exception ex, string message)
		{
			FormsUtil.UIProcess(() =>
			{
				LibGlobal.ShowError(ex, message);
				AppMode.NextMode(null);
			});
		}

		public static void OnGameOver(BWType turn, GameResult result, GameReason reason)
		{
			LibGlobal.ThinkTimeManager.StopLeaveTime(null);

			GameOverInternal(turn, result, reason);
		}

		/// <summary>
		/// 対局が終了したときの反映処理
		/// </summary>
		/// <param name="turn">終局局面の手番</param>
		/// <param name="reason">終局理由</param>
		private static void GameOverInternal(BWType turn, GameResult result, GameReason reason)
		{
			FormsUtil.UIProcess(() =>
			{
				try
				{
					// A game end is ignored once the application is back in the normal mode or the
					// main window is not shown.
					if (AppMode.CurrentType == AppModeType.None ||
						!ViewUtil.IsShown(LibGlobal.MainWindow))
					{
						return;
					}

					LibGlobal.ShogiElement.EndMove();

					// 終局の特殊手を追加
					Move move = reason.ToSpecialMove(turn);

					// The special move is built from the side to move at the end and the end
					// reason, then added to the tree as the last move.
					LibGlobal.NodeTree.DoMove(move, true);

					// 勝ったほうの処理
					BWType winTurn = turn.GetWinTurn(result);

					ShogiObject effect = LibGlobal.EffectManager.CreateGameOverEffect(reason, winTurn);

					// When an effect exists, the final step waits for its Terminated event, so it
					// runs only after the effect has finished.
					if (effect != null)
					{
						// エフェクトの終了後（＝対局終了後）に反映する

						effect.Terminated += (_, __) =>
						{
							EffectShowed();
						};

						LibGlobal.EffectManager.AddEffect(effect);
					}
					else
					{   // エフェクトのないときは直ぐ終了後の反映処理へ
						EffectShowed();
					}

				}
				catch (Exception ex)
				{
					// Any other failure while ending the game shows an error and returns to the
					// normal mode.
					Util.ThrowIfFatal(ex);

					LibGlobal.ShowError(ex, "対局終了時にエラーが発生しました。");
					AppMode.NextMode(null);
				}
			});
		}

		/// <summary>
		/// 対局終了処理の最終処理
		/// </summary>
		private static void EffectShowed()
		{
		}
	}
}
