/*
 * Shows a second shogi board that starts from the global node tree's board and can be stepped and
 * flipped on its own. InitializeElement builds a background element and a GLShogiElement inside
 * the GL container. The constructor then wires the toolbar to AnotherBoardCommands, gives the
 * board element its own EffectManager, and binds the element's Board to the view model's Board.
 * While the form is open, the global frame timer drives FrameTick, which advances the container
 * and then renders it. While the user drags the window edge, WndProc keeps the container at its
 * screen aspect ratio.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ragnarok;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Forms.Shogi;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.Forms.Shogi.ViewModel;
using WhaleLibrary.ViewModel;
using WhaleLibrary.Effects;
using WhaleLibrary.Command;

namespace WhaleLibrary.View
{
	/// <summary>
	/// <see cref="LibGlobal.NodeTree"/>の局面をコピーした継ぎ盤を表示するウィンドウです。
	/// </summary>
	public partial class AnotherBoardForm : Form
	{
		private readonly BindingsCollection bindings;
		private GLBackgroundElement backgroundElement;
		private GLShogiElement shogiElement;

		public AnotherBoardForm(AnotherBoardFormViewModel model)
		{
			InitializeComponent();

			// Must run before the EffectManager block below, which reads backgroundElement and
			// assigns to shogiElement; both are created here.
			this.InitializeElement();
			
			ViewUtil.InitializeForm(this);

			this.bindings = new BindingsCollection(this);

			this.BindMenuCommands();

			// Takes the global effect flags with BoardShadow cleared, and draws background effects
			// onto this form's own background element.
			this.EffectManager = new EffectManager(null)
			{
				IsUseEffect = true,
				EffectFlag = LibGlobal.EffectManager.EffectFlag & ~Effects.EffectFlag.BoardShadow,
				Background = this.backgroundElement,
				BackgroundEffectFlag = LibGlobal.EffectManager.BackgroundEffectFlag,
			};
			this.shogiElement.EffectManager = this.EffectManager;

			// Grows or shrinks the form so the container becomes 480x270 (16:9, like its 640x360
			// screen size) while the surrounding margins stay the same; for example, a container
			// 431 wide makes the form 49 pixels wider.
			this.Width += 480 - this.glContainer.Width;
			this.Height += 270 - this.glContainer.Height;

			model.Board = this.shogiElement.Board;
			this.bindings.Add(this.shogiElement, "Board", model, "Board", null);

			// Without a frame timer, nothing in this class calls DoEnterFrame or DoRender.
			// OnFormClosed removes this handler again.
			if (LibGlobal.FrameTimer != null)
				LibGlobal.FrameTimer.EnterFrame += this.FrameTick;
		}

		private void InitializeElement()
		{
			var mainBoardModel = LibGlobal.MainBoardModel;

			BoardModel = new BoardModel();

			// Reads the images, opacity and player names from the main board model once; later
			// changes there are not picked up here.
			shogiElement = new GLShogiElement(BoardModel)
			{
				IsTimeVisible = false,
				BaseZOrder = 200,
				Scale = new Point3d(640, 360, 1),
				Board = LibGlobal.NodeTree.Board.Clone(true),
				BoardBitmap = mainBoardModel.BoardImage,
				PieceBitmap = mainBoardModel.PieceImage,
				PieceBoxBitmap = mainBoardModel.PieceBoxImage,
				BoardOpacity = mainBoardModel.BoardOpacity,
				BlackPlayerName = mainBoardModel.BlackPlayerName,
				WhitePlayerName = mainBoardModel.WhitePlayerName,
			};
			// Z order 0 places it under the board element's 200, at the same 640x360 scale.
			this.backgroundElement = new GLBackgroundElement()
			{
				BaseZOrder = 0,
				Scale = new Point3d(640, 360, 1),
			};
			
			this.glContainer.GLElements.Add(backgroundElement);
			this.glContainer.GLElements.Add(shogiElement);
		}

		private void BindMenuCommands()
		{
			CommandUtil.BindMenuCommand(typeof(AnotherBoardCommands), this.iconMenuToolStrip.Items.OfType<ToolStripItem>(), this);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);

			// Measured after layout in OnLoad. The margin around the container is what
			// ResizeAspectRatio must add back to the ratio-fitted size.
			this.sizeWithoutGLContainer = new Size(this.Width - this.glContainer.Width, this.Height - this.glContainer.Height);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (LibGlobal.FrameTimer != null)
				LibGlobal.FrameTimer.EnterFrame -= this.FrameTick;

			base.OnFormClosed(e);
		}

		#region Properties

		public EffectManager EffectManager
		{
			get;
			private set;
		}

		public BoardModel BoardModel
		{
			get;
			private set;
		}

		public Board Board
		{
			get { return this.BoardModel.Board; }
			set { this.BoardModel.Board = value; }
		}

		public BWType ViewSide
		{
			get { return this.shogiElement.ViewSide; }
			set { this.shogiElement.ViewSide = value; }
		}

		#endregion

		private void FrameTick(object sender, Ragnarok.Forms.Utility.FrameEventArgs e)
		{
			this.DoEnterFrame(e.ElapsedTime);
			this.DoRender();
		}

		public void DoEnterFrame(TimeSpan elapsedTime)
		{
			this.glContainer.DoEnterFrame(elapsedTime);
		}

		public void DoRender()
		{
			this.glContainer.DoRender();
		}

		Size sizeWithoutGLContainer;

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only unmodified Left/Right keys step one move. The key still goes to the base class
			// afterwards, so it is not marked as handled.
			if ((keyData & Keys.Modifiers) == 0)
				switch (keyData)
				{
					case Keys.Left:
						ShogiCommands.Undo.Execute(this.shogiElement);
						break;

					case Keys.Right:
						ShogiCommands.Redo.Execute(this.shogiElement);
						break;
				}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Both paint overrides are empty, so the form never erases or draws anything itself and
		/// leaves drawing to the GL container.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}

		protected override void OnPaint(PaintEventArgs e)
		{
		}

		protected override void WndProc(ref Message m)
		{
			// Holding Shift while dragging allows a free resize. Otherwise the ratio is
			// ScreenWidth/ScreenHeight, 640/360 ≈ 1.78.
			if (m.Msg == ViewUtil.WM_SIZING && !Control.ModifierKeys.HasFlag(Keys.Shift))
			{
				var w = this.glContainer.ScreenWidth;
				var h = this.glContainer.ScreenHeight;
				// アスペクト比を指定して、リサイズする
				ViewUtil.ResizeAspectRatio(ref m, (double)w / (double)h, this.sizeWithoutGLContainer.Width, this.sizeWithoutGLContainer.Height);
			}

			base.WndProc(ref m);
		}
	}
}
