/*
 * Builds the main window's OpenGL scene (background, status bar, shogi board and two evaluation
 * views) inside glContainer, wires menus and toolbar buttons to commands, and binds those elements
 * and controls to the shared board, auto-play, move-tree and connection models. The constructor's
 * order matters: the designer controls come first, then the scene elements, then the bindings
 * collection, the command wiring and Bind, and only then the EffectManager. A frame timer drives
 * FrameTick, which advances animation through DoEnterFrame and draws through DoRender. While the
 * window is hidden, elapsed time is saved up and replayed when it is shown again. Closing either
 * hides the window to the tray or asks for confirmation, and WndProc keeps the GL area's aspect
 * ratio while the user resizes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.Extra.Effect;
using Ragnarok.Utility;
using WhaleLibrary;
using WhaleLibrary.Command;
using WhaleLibrary.Effects;
using WhaleLibrary.View;
using WhaleLibrary.View.Controls;
using GodwhaleClient.Command;
using Ragnarok.Forms.Utility;

namespace GodwhaleClient.View {
	/// <summary>
	/// メインウインドウ
	/// </summary>
	public partial class MainForm : Form {
		/// <summary>
		/// 背景エレメント
		/// </summary>
		public GLBackgroundElement BackgroundElement { get; private set; }

		/// <summary>
		/// ステータス文字列
		/// </summary>
		public GLStatusBar StatusBar { get; private set; }

		/// <summary>
		/// 将棋盤エレメント
		/// </summary>
		public GLShogiElement ShogiElement { get; private set; }

		/// <summary>
		/// 評価値エレメント1
		/// </summary>
		public GLEvaluationElement EvaluationElement1 { get; private set; }

		/// <summary>
		/// 評価値エレメント2
		/// </summary>
		public GLEvaluationElement EvaluationElement2 { get; private set; }

		/// <summary>
		/// エフェクトマネージャー
		/// </summary>
		public EffectManager EffectManager { get; private set; }

		/// <summary>
		/// バインディング
		/// </summary>
		private readonly BindingsCollection bindings;

		/// <summary>
		/// ウィンドウを表示する前の GL コンテナを除いたクライアント領域のサイズ
		/// </summary>
		private Size sizeWithoutGLContainer;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public MainForm() {
			// InitializeComponent must run before InitializeElement, because the element sizes are
			// read from glContainer.ScreenWidth and ScreenHeight, which the designer sets to 640
			// and 376.
			this.InitializeComponent();
            this.InitializeElement();

			ViewUtil.InitializeForm(this);

			// バインディング初期化
			this.bindings = new BindingsCollection(this);

			// コマンドバインディング
			this.BindMenuCommands();

			// Bind needs the elements from InitializeElement and the bindings collection created
			// above. It clears the collection first, so it can be called again later.
			this.Bind();

			// エフェクトを有効に
			this.EffectManager = new EffectManager(Global.Settings) {
				Background = this.BackgroundElement,
				IsUseEffect = true
			};
            // The board element shares the form's EffectManager. That manager is only assigned
            // here, after Bind has already run.
            this.ShogiElement.EffectManager = this.EffectManager;
            this.EffectManager.SetupBackColor(this.glContainer);

			ViewUtil.LoadLocation(this, Global.Settings, "AS_MainFormOpened", "AS_MainFormLocation");

			// ゲームループ
			if (LibGlobal.FrameTimer != null) {
				// This handler is removed again in OnClosed. Without that, the timer would keep
				// calling FrameTick on a closed form.
				LibGlobal.FrameTimer.EnterFrame += FrameTick;
			}

			// タスクトレイ
			TaskTrayUtil.InitTray(this.iconContextMenuStrip);

			// Global
			Global.SetMainForm(this);

			// Seeding prevRenderTick with the current tick means the forced render for skipped
			// frames first happens one second after construction. The stopwatch starts the first
			// one-second window for _framecount.
			this.prevRenderTick = Environment.TickCount;
            stopwatch.Start();
		}

        private void InitializeElement()
        {
            // With the designer's 640x376 screen, the background is scaled to 640x376 and centred
            // at (320, 188). The 18-pixel status bar spans the full width and is centred at y =
            // 376 - 9 = 367, on the bottom edge.
            int screenWidth = glContainer.ScreenWidth;
            int screenHeight = glContainer.ScreenHeight;
            int statusBerHeight = 18;

            // 背景のエレメントを作成
            this.BackgroundElement = new GLBackgroundElement() {
                BaseZOrder = 0,
                BaseScale = new Point3d(screenWidth, screenHeight, 1),
                Coord = new Point3d(screenWidth / 2, screenHeight / 2, 0)
            };

            // ステータスバーの作成
            StatusBar = new GLStatusBar()
            {
                BaseZOrder = 50,
                BaseScale = new Point3d(screenWidth, statusBerHeight, 1),
                Coord = new Point3d(screenWidth / 2, screenHeight - statusBerHeight / 2, 0)
            };

            // 将棋盤を作成
            this.ShogiElement = new GLShogiElement(LibGlobal.BoardModel) {
                IsTimeVisible = true,
                BaseZOrder = 100,
                BaseScale = new Point3d(640, 360, 1),
                Coord = new Point3d(320, 180, 0),
				BoardOpacity = 0.6
            };

            // 勝率グラフ
            this.EvaluationElement1 = new GLEvaluationElement() {
                BaseZOrder = 102,
                BaseScale = new Point3d(140, 140, 1),
                Coord = new Point3d(565, 90, 0),
				MaxValue = 30000
            };
            // The second view takes its z-order, scale and MaxValue from the first view at
            // construction. Only its position differs: (75, 280) here against (565, 90) for the
            // first.
            this.EvaluationElement2 = new GLEvaluationElement() {
                BaseZOrder = EvaluationElement1.BaseZOrder,
                BaseScale = EvaluationElement1.BaseScale,
                Coord = new Point3d(75, 280, 0),
				MaxValue = EvaluationElement1.MaxValue
            };

			this.EvaluationElement1.AddInternalType("live2d", typeof(GLLive2DElement));
			this.EvaluationElement2.AddInternalType("live2d", typeof(GLLive2DElement));

            // いろんなのを追加
            this.glContainer.GLElements.Add(BackgroundElement);
            // The elements are added in ascending BaseZOrder: 0, 50, 100, 102, 102.
            this.glContainer.GLElements.Add(StatusBar);
            this.glContainer.GLElements.Add(ShogiElement);
            this.glContainer.GLElements.Add(EvaluationElement1);
            this.glContainer.GLElements.Add(EvaluationElement2);
        }

		#region コマンドバインド
		/// <summary>
		/// Only the main menu strip and the icon toolbar are passed here. The tray's context menu
		/// goes to TaskTrayUtil.InitTray in the constructor instead.
		/// </summary>
		private void BindMenuCommands() {
			Commands.BindMenuCommand(mainMenuStrip.Items.OfType<ToolStripItem>());
			Commands.BindMenuCommand(this.iconMenuToolStrip.Items.OfType<ToolStripItem>());

			// 評価値設定 - 直接GLEvaluationElement.OpenEvaluationSettingDialogを実行する
			CommandManager.AddCommandBinding(this.settingEvaluationToolStripMenuItem,
											 GLEvaluationElement.OpenEvaluationSettingDialog, this.EvaluationElement1);
		}
		#endregion

		/// <summary>
		/// コンテンツをバインディング
		/// </summary>
		public void Bind() {
			// The image sets are read once per call and shared by both evaluation views.
			var uri = new Uri(LibGlobal.DataDir, "Evaluation");
			var imagesets = InfoBase.ReadInfoDirectory<ImageSetInfo>(uri.LocalPath);

			// ビューバインド
			this.bindings.Clear();

			// ShogiView
			LibGlobal.MainBoardModel.BindShogi(this.ShogiElement, this.bindings);

			// EvaluationView
			LibGlobal.MainBoardModel.BindEvaluation(this.EvaluationElement1, 1, this.bindings, imagesets);
			// The second argument, 1 or 2, tells the two evaluation views apart in the board
			// model.
			LibGlobal.MainBoardModel.BindEvaluation(this.EvaluationElement2, 2, this.bindings, imagesets);

			// VisibleEvaluation
			this.bindings.Add(this.visibleEvaluationToolStripMenuItem, "Checked", LibGlobal.MainBoardModel, "IsUseEvaluation");

			// 自動再生
			this.bindings.Add(this.autoPlayToolStripButton, "Checked", LibGlobal.AutoPlayManager, "IsHandleAutoPlay");
			this.bindings.Add(this.moveArrowToolStripButton, "Checked", LibGlobal.MainBoardModel, "IsUseArrowVisible");

			// 手数表示
			this.bindings.Add(this.moveCountToolStripLabel, "Text", LibGlobal.NodeTree, "MoveCount", BindingMode.OneWay, "手数 {0}");

			// ステータスバー
			this.bindings.Add(this.StatusBar, "LoginName", Global.ConnectViewModel, "LoginName", BindingMode.OneWay);
            // Every status bar field is bound OneWay. Login name and thread count come from
            // ConnectViewModel; client count, rank and both NPS figures come from MainViewModel.
            this.bindings.Add(this.StatusBar, "ThreadNum", Global.ConnectViewModel, "ThreadNum", BindingMode.OneWay);
            this.bindings.Add(this.StatusBar, "ClientCount", Global.MainViewModel, "TotalClientCount", BindingMode.OneWay);
            this.bindings.Add(this.StatusBar, "GodwhaleRank", Global.MainViewModel, "GodwhaleRank", BindingMode.OneWay);
            this.bindings.Add(this.StatusBar, "Nps", Global.MainViewModel, "Nps", BindingMode.OneWay);
            this.bindings.Add(this.StatusBar, "TotalNps", Global.MainViewModel, "TotalNps", BindingMode.OneWay);
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

            // デバイス情報を出す
            var uri = new Uri(LibGlobal.AsmDir, "logs/opengl.txt");
            // Writes OpenGL device information to logs/opengl.txt under the assembly directory.
            LibGlobal.OutOpenGLInfo(uri.LocalPath);

			// Paint(e.Graphics) イベントのサポートも引き続き有効にする
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// 【暫定】大きさをぴったり調整
			this.Width += this.glContainer.ScreenWidth - this.glContainer.Width;
			// Grows the window by the gap between the GL logical screen and the container's actual
			// size, so the container ends up at 640x376. With the designer sizes of 618x345, that
			// is 22 pixels wider and 31 pixels taller.
			this.Height += this.glContainer.ScreenHeight - this.glContainer.Height;

			// Records the size of everything other than the GL area (menu, toolbar, borders) after
			// the adjustment above. WndProc adds this fixed size back when it enforces the aspect
			// ratio.
			this.sizeWithoutGLContainer = new Size(this.Width - this.glContainer.Width, this.Height - this.glContainer.Height);

			// 【暫定】エフェクト初期化
			EffectTable.PreLoadEffects();
		}

		/// <summary>
		/// 画面を閉じようとしたとき呼ばれる
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnClosing(CancelEventArgs e) {
            // Once the application is quitting, closing goes ahead without the resident or
            // confirmation checks.
            if(Global.AppQuited)
            {
                base.OnClosing(e);
                return;
            }
            if(Global.SettingDialogViewModel.IsResident)
            {
                // In resident mode the close is cancelled and the window is hidden to the tray
                // instead. base.OnClosing still runs below, with Cancel set.
                e.Cancel = true;
                CommandUtil.ExecuteCommand(Commands.HideProgram);
            }
            else if(!Global.ConfirmClosing())
            {
                // Closing is cancelled when the user declines the confirmation.
                e.Cancel = true;
                return;
            }
			base.OnClosing(e);
		}

		/// <summary>
		/// 終了後
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		protected override void OnClosed(EventArgs e) {
            // ゲームループ
            if (LibGlobal.FrameTimer != null)
            {
                LibGlobal.FrameTimer.EnterFrame -= FrameTick;
            }
			// Global
			if (LibGlobal.MainWindow == this) {
				// Clears the global reference only if it still points to this form, so a newer
				// main window is left alone.
				LibGlobal.MainWindow = null;
			}
			base.OnClosed(e);
		}

		////////////////////////////////////////////////////////////////////////

		/// <summary>
		/// ゲームループ以外で更新を行うときの、前回の描画時刻
		/// </summary>
		private long prevRenderTick;

        private readonly Stopwatch stopwatch = new Stopwatch();

		/// <summary>
		/// フレーム送りイベント
		/// </summary>
		/// <param name="sender">送出オブジェクト</param>
		/// <param name="e">イベントパラメータ</param>
        private void FrameTick(object sender, FrameEventArgs e)
        {
            // _framecount counts frames within the current one-second stopwatch window and is
            // reset to zero when the window ends.
            _framecount++;
            if (stopwatch.ElapsedMilliseconds >= 1000)
            {
                stopwatch.Restart();
                _framecount = 0;
            }
			this.DoEnterFrame(e.ElapsedTime);

            int tick = Environment.TickCount;
			// Every frame that was not skipped is rendered. When frames are skipped, a render is
			// still forced once 1000 ms have passed since the last one. Example: with
			// prevRenderTick at 4200, a skipped frame at 5000 (800 ms later) does not render, but
			// one at 5200 does, and prevRenderTick becomes 5200.
			if (!e.FrameSkipped || tick - this.prevRenderTick >= 1000) {
				this.DoRender();
				this.prevRenderTick = tick;
			}
        }

        /// <summary>
        /// ゲームループの更新処理とほぼ同等の処理を行います。
        /// </summary>
        public void DoEnterFrame(TimeSpan elapsedTime) {
            // While hidden, time only accumulates. On showing, a backlog over 10 s is replayed as
            // whole 10-second steps, at most 60 of them, and the remainder is dropped. Example: 35
            // s hidden gives count 3, so three 10-s steps run, and the final step gets only
            // elapsedTime, so the leftover 5 s is lost. A backlog of 10 s or less is simply added
            // to the current step.
            if (ViewUtil.IsShown(this))
            {
                if (cumulativeTime > TimeSpan.FromSeconds(10))
                {
                    var frametime = TimeSpan.FromSeconds(10);
                    int count = (int)(cumulativeTime.TotalSeconds / frametime.TotalSeconds);
                    for (int i = 0; i < Math.Min(count, 60); i++)
                    {
                        glContainer.DoEnterFrame(frametime);
                    }
                    cumulativeTime = TimeSpan.Zero;
                }
                glContainer.DoEnterFrame(cumulativeTime + elapsedTime);
                cumulativeTime = TimeSpan.Zero;
            }
            else cumulativeTime += elapsedTime;
        }

        private TimeSpan cumulativeTime;

        public void DoRender()
        {
            // Nothing is drawn while the window is hidden.
            if(ViewUtil.IsShown(this))
            {
                this.glContainer.DoRender();
            }
        }

        int _framecount;

		/// <summary>
		/// コマンドキー
		/// </summary>
		/// <param name="msg">Windowsメッセージ</param>
		/// <param name="keyData">キー情報</param>
		/// <returns>コマンドが処理されたなら真</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			// Left and Right with no modifier step one move back or forward. The key still reaches
			// base.ProcessCmdKey afterwards.
			if ((keyData & Keys.Modifiers) == Keys.None) {
				switch (keyData) {
				case Keys.Left:
					CommandUtil.ExecuteCommand(LibCommands.MoveUndo);
					break;
				case Keys.Right:
					CommandUtil.ExecuteCommand(LibCommands.MoveRedo);
					break;
				}
			}
			// When Global.IsPublished is false, Ctrl+NumPad1 to Ctrl+NumPad9 trigger a castle test
			// effect with tap values 2 to 10. Example: NumPad1 gives (0)+2 = 2, and NumPad9 gives
			// 8+2 = 10.
			if (keyData.HasFlag(Keys.Control) && !Global.IsPublished) {
				var k = (keyData & ~Keys.Control);
				if (Keys.NumPad1 <= k && k <= Keys.NumPad9) {
					var tap = (k - Keys.NumPad1) + 2;
					LibGlobal.EffectManager.AddCastleTestEffect(tap);
				}
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// 背景描画
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks>
		/// 背景描画を無効にしています。
		/// NotifyIcon の右クリックからの表示・非表示でキビキビ動くように
		/// MainForm は描画しないようにしています。
		/// </remarks>
		protected override void OnPaintBackground(PaintEventArgs e) {
		}

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="e">イベントパラメータ</param>
		/// <remarks>
		/// 描画を無効にしています。
		/// NotifyIcon の右クリックからの表示・非表示でキビキビ動くように
		/// MainForm は描画しないようにしています。
		/// </remarks>
		protected override void OnPaint(PaintEventArgs e) {
			// ここに描画するのを無効に
		}

		/// <summary>
		/// ウインドウプロシージャ
		/// </summary>
		/// <param name="m">メッセージ</param>
		protected override void WndProc(ref Message m) {
			// During interactive sizing, unless Shift is held, the sizing rectangle is adjusted so
			// the GL area keeps its 640:376 ratio, with sizeWithoutGLContainer as the fixed extra
			// size.
			if (m.Msg == ViewUtil.WM_SIZING) {
				if (!Control.ModifierKeys.HasFlag(Keys.Shift)) {
					int glWidth = this.glContainer.ScreenWidth;
					int glHeight = this.glContainer.ScreenHeight;
					ViewUtil.ResizeAspectRatio(ref m, (double)glWidth / (double)glHeight,
											   this.sizeWithoutGLContainer.Width, this.sizeWithoutGLContainer.Height);
				}
			}
			base.WndProc(ref m);
		}
	}
}
