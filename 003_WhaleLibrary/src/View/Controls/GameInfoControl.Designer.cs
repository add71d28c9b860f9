using Ragnarok.Shogi;

namespace WhaleLibrary.View.Controls
{
    partial class GameInfoControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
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
            this.gameSplitContainer.Margin = new System.Windows.Forms.Padding(0);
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
            this.gameSplitContainer.Size = new System.Drawing.Size(989, 255);
            this.gameSplitContainer.SplitterDistance = 127;
            this.gameSplitContainer.TabIndex = 4;
            // 
            // blackThinkControl
            // 
            this.blackThinkControl.BWType = BWType.Black;
            this.blackThinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blackThinkControl.IsAnalyze = false;
            this.blackThinkControl.Location = new System.Drawing.Point(0, 0);
            this.blackThinkControl.Margin = new System.Windows.Forms.Padding(0);
            this.blackThinkControl.Name = "blackThinkControl";
            this.blackThinkControl.Size = new System.Drawing.Size(989, 127);
            this.blackThinkControl.TabIndex = 8;
            // 
            // whiteThinkControl
            // 
            this.whiteThinkControl.BWType = BWType.White;
            this.whiteThinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.whiteThinkControl.IsAnalyze = false;
            this.whiteThinkControl.Location = new System.Drawing.Point(0, 0);
            this.whiteThinkControl.Margin = new System.Windows.Forms.Padding(0);
            this.whiteThinkControl.Name = "whiteThinkControl";
            this.whiteThinkControl.Size = new System.Drawing.Size(989, 124);
            this.whiteThinkControl.TabIndex = 8;
            // 
            // GameInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gameSplitContainer);
            this.Name = "GameInfoControl";
            this.Size = new System.Drawing.Size(989, 255);
            this.gameSplitContainer.Panel1.ResumeLayout(false);
            this.gameSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gameSplitContainer)).EndInit();
            this.gameSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer gameSplitContainer;
        private ThinkControl blackThinkControl;
        private ThinkControl whiteThinkControl;
    }
}
