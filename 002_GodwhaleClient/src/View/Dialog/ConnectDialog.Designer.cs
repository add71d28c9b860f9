// Controls and layout of ConnectDialog.
namespace GodwhaleClient.View.Dialog
{
	partial class ConnectDialog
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
			this.label1 = new System.Windows.Forms.Label();
			this.serverAddressTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.serverPortTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.loginNameTextBox = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.threadNumUpDown = new System.Windows.Forms.NumericUpDown();
			this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.threadNumUpDown)).BeginInit();
			this.buttonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.serverAddressTextBox, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.serverPortTextBox, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.loginNameTextBox, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.label4, 0, 3);
			this.tableLayoutPanel.Controls.Add(this.threadNumUpDown, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.buttonPanel, 0, 4);
			this.tableLayoutPanel.SetColumnSpan(this.buttonPanel, 2);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.Padding = new System.Windows.Forms.Padding(6);
			this.tableLayoutPanel.RowCount = 5;
			this.tableLayoutPanel.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Name = "label1";
			this.label1.Text = "サーバーアドレス";
			// 
			// serverAddressTextBox
			// 
			this.serverAddressTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverAddressTextBox.Name = "serverAddressTextBox";
			this.serverAddressTextBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Name = "label2";
			this.label2.Text = "ポート番号";
			// 
			// serverPortTextBox
			// 
			this.serverPortTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.serverPortTextBox.Name = "serverPortTextBox";
			this.serverPortTextBox.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Name = "label3";
			this.label3.Text = "ログイン名";
			// 
			// loginNameTextBox
			// 
			this.loginNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loginNameTextBox.Name = "loginNameTextBox";
			this.loginNameTextBox.TabIndex = 3;
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Name = "label4";
			this.label4.Text = "スレッド数";
			// 
			// threadNumUpDown
			// 
			this.threadNumUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.threadNumUpDown.Name = "threadNumUpDown";
			this.threadNumUpDown.TabIndex = 4;
			// 
			// buttonPanel
			// 
			this.buttonPanel.AutoSize = true;
			this.buttonPanel.Controls.Add(this.cancelButton);
			this.buttonPanel.Controls.Add(this.okButton);
			this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.buttonPanel.Name = "buttonPanel";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "キャンセル";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 5;
			this.okButton.Text = "参加";
			// 
			// ConnectDialog
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(320, 170);
			this.Controls.Add(this.tableLayoutPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "分散探索に参加";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectDialog_FormClosing);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.threadNumUpDown)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox serverAddressTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox serverPortTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox loginNameTextBox;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown threadNumUpDown;
		private System.Windows.Forms.FlowLayoutPanel buttonPanel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
	}
}
