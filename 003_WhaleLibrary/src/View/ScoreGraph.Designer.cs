#pragma warning disable 1591

namespace WhaleLibrary.View
{
	partial class ScoreGraph
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.graphControl1 = new WhaleLibrary.View.Controls.GraphControl();
			this.SuspendLayout();
			// 
			// graphControl1
			// 
			this.graphControl1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.graphControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.graphControl1.Location = new System.Drawing.Point(0, 0);
			this.graphControl1.Margin = new System.Windows.Forms.Padding(0);
			this.graphControl1.Name = "graphControl1";
			this.graphControl1.Size = new System.Drawing.Size(330, 184);
			this.graphControl1.TabIndex = 0;
			// 
			// ScoreGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(330, 184);
			this.Controls.Add(this.graphControl1);
			this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScoreGraph";
			this.ShowInTaskbar = false;
			this.Text = "評価値グラフ";
			this.ResumeLayout(false);

		}
		#endregion

		private WhaleLibrary.View.Controls.GraphControl graphControl1;
	}
}
#pragma warning restore 1591
