// Controls and layout of EngineListDialog.
namespace WhaleLibrary.View.Dialog
{
    partial class EngineListDialog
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
            this.engineListBox = new System.Windows.Forms.ListBox();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.addButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.connectButton = new System.Windows.Forms.Button();
            this.settingButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // engineListBox
            // 
            this.engineListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.engineListBox.IntegralHeight = false;
            this.engineListBox.Name = "engineListBox";
            this.engineListBox.TabIndex = 0;
            // 
            // buttonPanel
            // 
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.Controls.Add(this.addButton);
            this.buttonPanel.Controls.Add(this.removeButton);
            this.buttonPanel.Controls.Add(this.connectButton);
            this.buttonPanel.Controls.Add(this.settingButton);
            this.buttonPanel.Controls.Add(this.closeButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // addButton, removeButton, connectButton, settingButton, closeButton
            // 
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(90, 23);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "追加...";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(90, 23);
            this.removeButton.TabIndex = 2;
            this.removeButton.Text = "削除";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(90, 23);
            this.connectButton.TabIndex = 3;
            this.connectButton.Text = "起動設定...";
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            this.settingButton.Name = "settingButton";
            this.settingButton.Size = new System.Drawing.Size(90, 23);
            this.settingButton.TabIndex = 4;
            this.settingButton.Text = "エンジン設定...";
            this.settingButton.Click += new System.EventHandler(this.settingButton_Click);
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(90, 23);
            this.closeButton.TabIndex = 5;
            this.closeButton.Text = "閉じる";
            // 
            // EngineListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(400, 240);
            this.Controls.Add(this.engineListBox);
            this.Controls.Add(this.buttonPanel);
            this.MinimizeBox = false;
            this.Name = "EngineListDialog";
            this.ShowInTaskbar = false;
            this.Text = "エンジン一覧";
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox engineListBox;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Button settingButton;
        private System.Windows.Forms.Button closeButton;
    }
}
