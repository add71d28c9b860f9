/*
 * Shows each side's engine thinking in a horizontal split, with the black pane above the white
 * one. The constructor binds both panes and listens for engine changes on the game model. Every
 * change recomputes which panes are visible from both engines, then rebinds only the pane of the
 * side that changed.
 */
using Ragnarok;
using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Shogi;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WhaleLibrary.Usi;
using WhaleLibrary.View.Controls;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View
{
	/// <summary>
	/// 情報ウィンドウ (思考エンジンの情報等) のクラス。
	/// </summary>
	public class InfoForm : Form
	{
		private readonly BindingsCollection bindings;
		private readonly InfoFormViewModel model;

		private IContainer components;
		private SplitContainer gameSplitContainer;
		private ThinkControl blackThinkControl;
		private ThinkControl whiteThinkControl;

		public InfoForm(InfoFormViewModel model)
		{
			InitializeComponent();
			ViewUtil.InitializeForm(this);
			this.bindings = new BindingsCollection(this);
			this.model = model;

			// BlackEngine, WhiteEngine が変更されたとき、UpdateEngine を呼ぶ。
			model.GameModel.AddPropertyChangedHandler("BlackEngine", (_, __) => FormsUtil.UIProcess(this, () => OnEngineChanged(BWType.Black)));
			model.GameModel.AddPropertyChangedHandler("WhiteEngine", (_, __) => FormsUtil.UIProcess(this, () => OnEngineChanged(BWType.White)));
			ViewUtil.LoadLocationAndSize(this, model.Settings, "AS_InfoFormOpened", "AS_InfoFormLocation", "AS_InfoFormSize");

			// Runs the change path once per side so both panes bind to whatever engines already
			// exist before any change event fires.
			OnEngineChanged(BWType.Black);
			OnEngineChanged(BWType.White);
		}

		private void OnEngineChanged(BWType turn)
		{
			var bengine = model.GameModel.BlackEngine;
			var wengine = model.GameModel.WhiteEngine;
			UpdateLayout(bengine, wengine);
			switch (turn)
			{
				case BWType.Black:
					this.UpdateEngine(bengine, turn);
					break;
				case BWType.White:
					this.UpdateEngine(wengine, turn);
					break;
			}
		}

		private void UpdateLayout(IUsiEngine bengine, IUsiEngine wengine)
		{
			// Only engines of type Computer count; a null engine or any other type leaves that
			// side's pane hidden unless neither side has one.
			bool b = bengine != null && bengine.EngineType == UsiEngineType.Computer;
			bool w = wengine != null && wengine.EngineType == UsiEngineType.Computer;
			if (b && w)
			{
				gameSplitContainer.Panel1Collapsed = false;
				gameSplitContainer.Panel2Collapsed = false;
			}
			else if (!b && !w)
			{
				gameSplitContainer.Panel1Collapsed = false;
				// With no computer on either side, the black pane stays and the white pane follows
				// DefaultIsSingle, so a true value shows a single pane.
				gameSplitContainer.Panel2Collapsed = model.DefaultIsSingle;
			}
			else if (b)
			{
				gameSplitContainer.Panel1Collapsed = false;
				gameSplitContainer.Panel2Collapsed = true;
			}
			else
			{
				gameSplitContainer.Panel1Collapsed = true;
				gameSplitContainer.Panel2Collapsed = false;
			}
		}

		private void UpdateEngine(IUsiEngine engine, BWType turn)
		{
			// Panel1 holds the black control and Panel2 the white one, matching the collapse
			// choices in UpdateLayout.
			var control = turn == BWType.Black ? blackThinkControl : whiteThinkControl;
			control.BindEngine(engine);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.gameSplitContainer = new SplitContainer();
			this.blackThinkControl = new ThinkControl();
			this.whiteThinkControl = new ThinkControl();
			((ISupportInitialize)this.gameSplitContainer).BeginInit();
			this.gameSplitContainer.Panel1.SuspendLayout();
			this.gameSplitContainer.Panel2.SuspendLayout();
			this.gameSplitContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// gameSplitContainer
			//
			this.gameSplitContainer.AccessibleRole = AccessibleRole.ScrollBar;
			this.gameSplitContainer.Dock = DockStyle.Fill;
			this.gameSplitContainer.Location = new Point(0, 0);
			this.gameSplitContainer.Name = "gameSplitContainer";
			this.gameSplitContainer.Orientation = Orientation.Horizontal;
			this.gameSplitContainer.Panel1.Controls.Add(this.blackThinkControl);
			this.gameSplitContainer.Panel2.Controls.Add(this.whiteThinkControl);
			this.gameSplitContainer.Size = new Size(720, 261);
			this.gameSplitContainer.SplitterDistance = 131;
			this.gameSplitContainer.TabIndex = 3;
			//
			// blackThinkControl
			//
			this.blackThinkControl.BWType = BWType.Black;
			this.blackThinkControl.Dock = DockStyle.Fill;
			this.blackThinkControl.Location = new Point(0, 0);
			this.blackThinkControl.Name = "blackThinkControl";
			this.blackThinkControl.Size = new Size(720, 131);
			this.blackThinkControl.TabIndex = 8;
			//
			// whiteThinkControl
			//
			this.whiteThinkControl.BWType = BWType.White;
			this.whiteThinkControl.Dock = DockStyle.Fill;
			this.whiteThinkControl.Location = new Point(0, 0);
			this.whiteThinkControl.Name = "whiteThinkControl";
			this.whiteThinkControl.Size = new Size(720, 126);
			this.whiteThinkControl.TabIndex = 8;
			//
			// InfoForm
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(720, 261);
			this.Controls.Add(this.gameSplitContainer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InfoForm";
			this.ShowInTaskbar = false;
			this.Text = "情報ウィンドウ";
			this.gameSplitContainer.Panel1.ResumeLayout(false);
			this.gameSplitContainer.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.gameSplitContainer).EndInit();
			this.gameSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
