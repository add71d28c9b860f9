namespace GodwhaleClient.View.Dialog
{
	partial class SettingDialogGeneralTab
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
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.whiteNameTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.blackNameTextBox = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.renderingQualityComboBox = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.autoShowScoreGraphCheckBox = new System.Windows.Forms.CheckBox();
			this.autoShowKifuInfoCheckBox = new System.Windows.Forms.CheckBox();
			this.includeReportAsCommentCheckBox = new System.Windows.Forms.CheckBox();
			this.autoShowGameInfoCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.autoStartupCheckBox = new System.Windows.Forms.CheckBox();
			this.autoConnectCheckBox = new System.Windows.Forms.CheckBox();
			this.residentCheckBox = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 1;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.groupBox1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.groupBox2, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(350, 358);
			this.tableLayoutPanel.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.AutoSize = true;
			this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox1.Controls.Add(this.whiteNameTextBox);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.blackNameTextBox);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.renderingQualityComboBox);
			this.groupBox1.Location = new System.Drawing.Point(3, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.groupBox1.Size = new System.Drawing.Size(344, 100);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "基本設定";
			// 
			// whiteNameTextBox
			// 
			this.whiteNameTextBox.Location = new System.Drawing.Point(147, 40);
			this.whiteNameTextBox.Name = "whiteNameTextBox";
			this.whiteNameTextBox.Size = new System.Drawing.Size(189, 19);
			this.whiteNameTextBox.TabIndex = 2;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(123, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "後手／上手の対局者名";
			// 
			// blackNameTextBox
			// 
			this.blackNameTextBox.Location = new System.Drawing.Point(147, 18);
			this.blackNameTextBox.Name = "blackNameTextBox";
			this.blackNameTextBox.Size = new System.Drawing.Size(189, 19);
			this.blackNameTextBox.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(7, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(123, 12);
			this.label5.TabIndex = 3;
			this.label5.Text = "先手／下手の対局者名";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "描画品質";
			// 
			// renderingQualityComboBox
			// 
			this.renderingQualityComboBox.DisplayMember = "Label";
			this.renderingQualityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.renderingQualityComboBox.FormattingEnabled = true;
			this.renderingQualityComboBox.ItemHeight = 12;
			this.renderingQualityComboBox.Location = new System.Drawing.Point(147, 65);
			this.renderingQualityComboBox.Name = "renderingQualityComboBox";
			this.renderingQualityComboBox.Size = new System.Drawing.Size(189, 20);
			this.renderingQualityComboBox.TabIndex = 3;
			this.renderingQualityComboBox.ValueMember = "Value";
			// 
			// groupBox2
			// 
			this.groupBox2.AutoSize = true;
			this.groupBox2.Controls.Add(this.autoShowScoreGraphCheckBox);
			this.groupBox2.Controls.Add(this.autoShowKifuInfoCheckBox);
			this.groupBox2.Controls.Add(this.includeReportAsCommentCheckBox);
			this.groupBox2.Controls.Add(this.autoShowGameInfoCheckBox);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox2.Location = new System.Drawing.Point(3, 220);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.groupBox2.Size = new System.Drawing.Size(344, 123);
			this.groupBox2.TabIndex = 6;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "オプション設定";
			// 
			// autoShowScoreGraphCheckBox
			// 
			this.autoShowScoreGraphCheckBox.AutoSize = true;
			this.autoShowScoreGraphCheckBox.Location = new System.Drawing.Point(8, 71);
			this.autoShowScoreGraphCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.autoShowScoreGraphCheckBox.Name = "autoShowScoreGraphCheckBox";
			this.autoShowScoreGraphCheckBox.Size = new System.Drawing.Size(251, 16);
			this.autoShowScoreGraphCheckBox.TabIndex = 6;
			this.autoShowScoreGraphCheckBox.Text = "対局開始後に評価値グラフを自動的に表示する";
			this.autoShowScoreGraphCheckBox.UseVisualStyleBackColor = true;
			// 
			// autoShowKifuInfoCheckBox
			// 
			this.autoShowKifuInfoCheckBox.AutoSize = true;
			this.autoShowKifuInfoCheckBox.Location = new System.Drawing.Point(8, 47);
			this.autoShowKifuInfoCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.autoShowKifuInfoCheckBox.Name = "autoShowKifuInfoCheckBox";
			this.autoShowKifuInfoCheckBox.Size = new System.Drawing.Size(214, 16);
			this.autoShowKifuInfoCheckBox.TabIndex = 5;
			this.autoShowKifuInfoCheckBox.Text = "対局開始後に棋譜を自動的に表示する";
			this.autoShowKifuInfoCheckBox.UseVisualStyleBackColor = true;
			// 
			// includeReportAsCommentCheckBox
			// 
			this.includeReportAsCommentCheckBox.AutoSize = true;
			this.includeReportAsCommentCheckBox.Location = new System.Drawing.Point(8, 95);
			this.includeReportAsCommentCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.includeReportAsCommentCheckBox.Name = "includeReportAsCommentCheckBox";
			this.includeReportAsCommentCheckBox.Size = new System.Drawing.Size(165, 16);
			this.includeReportAsCommentCheckBox.TabIndex = 1;
			this.includeReportAsCommentCheckBox.Text = "読み筋を棋譜コメントに含める";
			this.includeReportAsCommentCheckBox.UseVisualStyleBackColor = true;
			// 
			// autoShowGameInfoCheckBox
			// 
			this.autoShowGameInfoCheckBox.AutoSize = true;
			this.autoShowGameInfoCheckBox.Location = new System.Drawing.Point(9, 23);
			this.autoShowGameInfoCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.autoShowGameInfoCheckBox.Name = "autoShowGameInfoCheckBox";
			this.autoShowGameInfoCheckBox.Size = new System.Drawing.Size(261, 16);
			this.autoShowGameInfoCheckBox.TabIndex = 4;
			this.autoShowGameInfoCheckBox.Text = "対局開始後にエンジンの思考を自動的に表示する";
			this.autoShowGameInfoCheckBox.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.AutoSize = true;
			this.groupBox3.Controls.Add(this.autoStartupCheckBox);
			this.groupBox3.Controls.Add(this.autoConnectCheckBox);
			this.groupBox3.Controls.Add(this.residentCheckBox);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox3.Location = new System.Drawing.Point(3, 115);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
			this.groupBox3.Size = new System.Drawing.Size(344, 99);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "動作設定";
			// 
			// autoStartupCheckBox
			// 
			this.autoStartupCheckBox.AutoSize = true;
			this.autoStartupCheckBox.Location = new System.Drawing.Point(8, 71);
			this.autoStartupCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.autoStartupCheckBox.Name = "autoStartupCheckBox";
			this.autoStartupCheckBox.Size = new System.Drawing.Size(235, 16);
			this.autoStartupCheckBox.TabIndex = 7;
			this.autoStartupCheckBox.Text = "Windows起動時に自動的にアプリを起動する";
			this.autoStartupCheckBox.UseVisualStyleBackColor = true;
			// 
			// autoConnectCheckBox
			// 
			this.autoConnectCheckBox.AutoSize = true;
			this.autoConnectCheckBox.Location = new System.Drawing.Point(8, 47);
			this.autoConnectCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.autoConnectCheckBox.Name = "autoConnectCheckBox";
			this.autoConnectCheckBox.Size = new System.Drawing.Size(244, 16);
			this.autoConnectCheckBox.TabIndex = 6;
			this.autoConnectCheckBox.Text = "アプリ起動時に自動的にクジラちゃんに参加する";
			this.autoConnectCheckBox.UseVisualStyleBackColor = true;
			// 
			// residentCheckBox
			// 
			this.residentCheckBox.AutoSize = true;
			this.residentCheckBox.Location = new System.Drawing.Point(9, 23);
			this.residentCheckBox.Margin = new System.Windows.Forms.Padding(5, 8, 5, 0);
			this.residentCheckBox.Name = "residentCheckBox";
			this.residentCheckBox.Size = new System.Drawing.Size(109, 16);
			this.residentCheckBox.TabIndex = 5;
			this.residentCheckBox.Text = "アプリを常駐させる";
			this.residentCheckBox.UseVisualStyleBackColor = true;
			// 
			// SettingDialogGeneralTab
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Name = "SettingDialogGeneralTab";
			this.Size = new System.Drawing.Size(350, 358);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox whiteNameTextBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox blackNameTextBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox renderingQualityComboBox;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox includeReportAsCommentCheckBox;
		private System.Windows.Forms.CheckBox autoShowGameInfoCheckBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox autoStartupCheckBox;
		private System.Windows.Forms.CheckBox autoConnectCheckBox;
		private System.Windows.Forms.CheckBox residentCheckBox;
		private System.Windows.Forms.CheckBox autoShowKifuInfoCheckBox;
		private System.Windows.Forms.CheckBox autoShowScoreGraphCheckBox;
	}
}
