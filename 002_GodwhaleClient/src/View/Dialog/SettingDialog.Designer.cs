// Controls and layout of SettingDialog.
namespace GodwhaleClient.View.Dialog
{
	partial class SettingDialog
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
			this.tabControl = new System.Windows.Forms.TabControl();
			this.generalPage = new System.Windows.Forms.TabPage();
			this.generalTab = new GodwhaleClient.View.Dialog.SettingDialogGeneralTab();
			this.autoPlayPage = new System.Windows.Forms.TabPage();
			this.autoPlayTab = new WhaleLibrary.View.Dialog.Detail.SettingDialogAutoPlayTab();
			this.effectPage = new System.Windows.Forms.TabPage();
			this.effectTab = new WhaleLibrary.View.Dialog.Detail.SettingDialogEffectTab();
			this.boardPage = new System.Windows.Forms.TabPage();
			this.boardTab = new WhaleLibrary.View.Dialog.Detail.SettingDialogBoardTab();
			this.okButton = new System.Windows.Forms.Button();
			this.tabControl.SuspendLayout();
			this.generalPage.SuspendLayout();
			this.autoPlayPage.SuspendLayout();
			this.effectPage.SuspendLayout();
			this.boardPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.generalPage);
			this.tabControl.Controls.Add(this.autoPlayPage);
			this.tabControl.Controls.Add(this.effectPage);
			this.tabControl.Controls.Add(this.boardPage);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.TabIndex = 0;
			// 
			// generalPage
			// 
			this.generalPage.Controls.Add(this.generalTab);
			this.generalPage.Name = "generalPage";
			this.generalPage.TabIndex = 0;
			this.generalPage.Text = "一般";
			this.generalPage.UseVisualStyleBackColor = true;
			// 
			// generalTab
			// 
			this.generalTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.generalTab.Name = "generalTab";
			// 
			// autoPlayPage
			// 
			this.autoPlayPage.Controls.Add(this.autoPlayTab);
			this.autoPlayPage.Name = "autoPlayPage";
			this.autoPlayPage.TabIndex = 1;
			this.autoPlayPage.Text = "自動再生";
			this.autoPlayPage.UseVisualStyleBackColor = true;
			// 
			// autoPlayTab
			// 
			this.autoPlayTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.autoPlayTab.Name = "autoPlayTab";
			// 
			// effectPage
			// 
			this.effectPage.Controls.Add(this.effectTab);
			this.effectPage.Name = "effectPage";
			this.effectPage.TabIndex = 2;
			this.effectPage.Text = "エフェクト";
			this.effectPage.UseVisualStyleBackColor = true;
			// 
			// effectTab
			// 
			this.effectTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.effectTab.Name = "effectTab";
			// 
			// boardPage
			// 
			this.boardPage.Controls.Add(this.boardTab);
			this.boardPage.Name = "boardPage";
			this.boardPage.TabIndex = 3;
			this.boardPage.Text = "盤";
			this.boardPage.UseVisualStyleBackColor = true;
			// 
			// boardTab
			// 
			this.boardTab.Dock = System.Windows.Forms.DockStyle.Fill;
			this.boardTab.Name = "boardTab";
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okButton.Name = "okButton";
			this.okButton.TabIndex = 1;
			this.okButton.Text = "閉じる";
			// 
			// SettingDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.okButton;
			this.ClientSize = new System.Drawing.Size(370, 420);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.okButton);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			this.tabControl.ResumeLayout(false);
			this.generalPage.ResumeLayout(false);
			this.autoPlayPage.ResumeLayout(false);
			this.effectPage.ResumeLayout(false);
			this.boardPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage generalPage;
		private GodwhaleClient.View.Dialog.SettingDialogGeneralTab generalTab;
		private System.Windows.Forms.TabPage autoPlayPage;
		private WhaleLibrary.View.Dialog.Detail.SettingDialogAutoPlayTab autoPlayTab;
		private System.Windows.Forms.TabPage effectPage;
		private WhaleLibrary.View.Dialog.Detail.SettingDialogEffectTab effectTab;
		private System.Windows.Forms.TabPage boardPage;
		private WhaleLibrary.View.Dialog.Detail.SettingDialogBoardTab boardTab;
		private System.Windows.Forms.Button okButton;
	}
}
