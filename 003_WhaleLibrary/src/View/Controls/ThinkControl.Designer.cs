// Controls and layout of ThinkControl.
namespace WhaleLibrary.View.Controls
{
    partial class ThinkControl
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
            this.infoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.nameLabel = new System.Windows.Forms.Label();
            this.scoreLabel = new System.Windows.Forms.Label();
            this.depthLabel = new System.Windows.Forms.Label();
            this.nodesLabel = new System.Windows.Forms.Label();
            this.npsLabel = new System.Windows.Forms.Label();
            this.pvLabel = new System.Windows.Forms.Label();
            this.thinkReportGrid = new System.Windows.Forms.DataGridView();
            this.timeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.depthColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nodesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scoreColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pvSeqColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thinkReportGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.AutoSize = true;
            this.infoPanel.Controls.Add(this.nameLabel);
            this.infoPanel.Controls.Add(this.scoreLabel);
            this.infoPanel.Controls.Add(this.depthLabel);
            this.infoPanel.Controls.Add(this.nodesLabel);
            this.infoPanel.Controls.Add(this.npsLabel);
            this.infoPanel.Controls.Add(this.pvLabel);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.TabIndex = 0;
            // 
            // nameLabel, scoreLabel, depthLabel, nodesLabel, npsLabel, pvLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Name = "nameLabel";
            this.scoreLabel.AutoSize = true;
            this.scoreLabel.Name = "scoreLabel";
            this.depthLabel.AutoSize = true;
            this.depthLabel.Name = "depthLabel";
            this.nodesLabel.AutoSize = true;
            this.nodesLabel.Name = "nodesLabel";
            this.npsLabel.AutoSize = true;
            this.npsLabel.Name = "npsLabel";
            this.pvLabel.AutoSize = true;
            this.pvLabel.Name = "pvLabel";
            // 
            // thinkReportGrid
            // 
            this.thinkReportGrid.AllowUserToAddRows = false;
            this.thinkReportGrid.AllowUserToDeleteRows = false;
            this.thinkReportGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.thinkReportGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.timeColumn,
            this.depthColumn,
            this.nodesColumn,
            this.scoreColumn,
            this.pvSeqColumn});
            this.thinkReportGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thinkReportGrid.Name = "thinkReportGrid";
            this.thinkReportGrid.ReadOnly = true;
            this.thinkReportGrid.RowHeadersVisible = false;
            this.thinkReportGrid.TabIndex = 1;
            // 
            // timeColumn, depthColumn, nodesColumn, scoreColumn, pvSeqColumn
            // 
            this.timeColumn.HeaderText = "時間";
            this.timeColumn.Name = "timeColumn";
            this.depthColumn.HeaderText = "深さ";
            this.depthColumn.Name = "depthColumn";
            this.nodesColumn.HeaderText = "ノード数";
            this.nodesColumn.Name = "nodesColumn";
            this.scoreColumn.HeaderText = "評価値";
            this.scoreColumn.Name = "scoreColumn";
            this.pvSeqColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pvSeqColumn.HeaderText = "読み筋";
            this.pvSeqColumn.Name = "pvSeqColumn";
            // 
            // ThinkControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.thinkReportGrid);
            this.Controls.Add(this.infoPanel);
            this.Name = "ThinkControl";
            this.Size = new System.Drawing.Size(720, 131);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thinkReportGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.FlowLayoutPanel infoPanel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label scoreLabel;
        private System.Windows.Forms.Label depthLabel;
        private System.Windows.Forms.Label nodesLabel;
        private System.Windows.Forms.Label npsLabel;
        private System.Windows.Forms.Label pvLabel;
        private System.Windows.Forms.DataGridView thinkReportGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn depthColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nodesColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scoreColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pvSeqColumn;
    }
}
