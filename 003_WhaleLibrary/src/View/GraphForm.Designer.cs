namespace WhaleLibrary.View
{
	partial class GraphForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private global::System.Windows.Forms.SplitContainer gameSplitContainer;
		private Controls.ThinkControl blackThinkControl;
		private Controls.ThinkControl whiteThinkControl;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		void InitializeComponent()
		{
			this.gameSplitContainer = new System.Windows.Forms.SplitContainer();
			this.blackThinkControl = new WhaleLibrary.View.Controls.ThinkControl();
			this.whiteThinkControl = new WhaleLibrary.View.Controls.ThinkControl();
			((System.ComponentModel.ISupportInitialize)(this.gameSplitContainer)).BeginInit();
			this.gameSplitContainer.Panel1.SuspendLayout();
			this.gameSplitContainer.Panel2.SuspendLayout();
			this.gameSplitContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// gameSplitContainer
			// 
			this.gameSplitContainer.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
			this.gameSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gameSplitContainer.Location = new System.Drawing.Point(0, 0);
			this.gameSplitContainer.Name = "gameSplitContainer";
			this.gameSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// gameSplitContainer.Panel1
			// 
			this.gameSplitContainer.Panel1.Controls.Add(this.blackThinkControl);
			// 
			// gameSplitContainer.Panel2
			// 
			this.gameSplitContainer.Panel2.Controls.Add(this.whiteThinkControl);
			this.gameSplitContainer.Size = new System.Drawing.Size(720, 261);
			this.gameSplitContainer.SplitterDistance = 131;
			this.gameSplitContainer.TabIndex = 3;
			// 
			// blackThinkControl
			// 
			this.blackThinkControl.BWType = Ragnarok.Shogi.BWType.Black;
			this.blackThinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.blackThinkControl.Location = new System.Drawing.Point(0, 0);
			this.blackThinkControl.Name = "blackThinkControl";
			this.blackThinkControl.Size = new System.Drawing.Size(720, 131);
			this.blackThinkControl.TabIndex = 8;
			// 
			// whiteThinkControl
			// 
			this.whiteThinkControl.BWType = Ragnarok.Shogi.BWType.White;
			this.whiteThinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whiteThinkControl.Location = new System.Drawing.Point(0, 0);
			this.whiteThinkControl.Name = "whiteThinkControl";
			this.whiteThinkControl.Size = new System.Drawing.Size(720, 126);
			this.whiteThinkControl.TabIndex = 8;
			// 
			// InfoForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(720, 261);
			this.Controls.Add(this.gameSplitContainer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InfoForm";
			this.ShowInTaskbar = false;
			this.Text = "情報ウィンドウ";
			this.gameSplitContainer.Panel1.ResumeLayout(false);
			this.gameSplitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gameSplitContainer)).EndInit();
			this.gameSplitContainer.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
