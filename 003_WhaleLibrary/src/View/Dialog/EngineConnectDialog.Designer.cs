// Controls and layout of EngineConnectDialog.
namespace WhaleLibrary.View.Dialog
{
    partial class EngineConnectDialog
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.exeFilePathTextBox = new System.Windows.Forms.TextBox();
            this.exeWorkingDirTextBox = new System.Windows.Forms.TextBox();
            this.exeArgumentsTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1, label2, label3
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "実行ファイル";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Text = "作業フォルダ";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.Text = "引数";
            // 
            // exeFilePathTextBox, exeWorkingDirTextBox, exeArgumentsTextBox
            // 
            this.exeFilePathTextBox.Location = new System.Drawing.Point(90, 12);
            this.exeFilePathTextBox.Name = "exeFilePathTextBox";
            this.exeFilePathTextBox.Size = new System.Drawing.Size(330, 19);
            this.exeFilePathTextBox.TabIndex = 0;
            this.exeWorkingDirTextBox.Location = new System.Drawing.Point(90, 39);
            this.exeWorkingDirTextBox.Name = "exeWorkingDirTextBox";
            this.exeWorkingDirTextBox.Size = new System.Drawing.Size(330, 19);
            this.exeWorkingDirTextBox.TabIndex = 1;
            this.exeArgumentsTextBox.Location = new System.Drawing.Point(90, 66);
            this.exeArgumentsTextBox.Name = "exeArgumentsTextBox";
            this.exeArgumentsTextBox.Size = new System.Drawing.Size(330, 19);
            this.exeArgumentsTextBox.TabIndex = 2;
            // 
            // okButton, cancelButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(264, 98);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(345, 98);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "キャンセル";
            // 
            // EngineConnectDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(432, 133);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.exeFilePathTextBox);
            this.Controls.Add(this.exeWorkingDirTextBox);
            this.Controls.Add(this.exeArgumentsTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EngineConnectDialog";
            this.ShowInTaskbar = false;
            this.Text = "エンジンの起動設定";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox exeFilePathTextBox;
        private System.Windows.Forms.TextBox exeWorkingDirTextBox;
        private System.Windows.Forms.TextBox exeArgumentsTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
