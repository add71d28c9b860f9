/*
 * Builds the settings tab for the main board: three drop-downs for piece, board and piece-stand
 * images, plus a spin box for opacity. The constructor fills the drop-downs from the static image
 * lists on MainBoardViewModel. InitializeModel must then be called with a model instance to bind
 * each control to one of its properties.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ragnarok;

using Ragnarok.Forms;
using Ragnarok.Forms.Bindings;
using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
using Ragnarok.Forms.Shogi;
using Ragnarok.Shogi;

using WhaleLibrary.View;
using WhaleLibrary.Effects;
using WhaleLibrary.ViewModel;

namespace WhaleLibrary.View.Dialog.Detail
{
    /// <summary>
    /// メイン盤に関する設定を設定するための設定ダイアログタブ。
    /// </summary>
    public class SettingDialogBoardTab : UserControl
    {
        /// <summary>
        /// Created in the constructor with this control as owner; InitializeModel adds every
        /// control-to-model binding to it.
        /// </summary>
        private readonly BindingsCollection bindings;
        private IContainer components;
        private GroupBox groupBox1;
        private ComboBox pieceBoxImageComboBox;
        private Label label3;
        private ComboBox boardImageComboBox;
        private Label label2;
        private ComboBox pieceImageComboBox;
        private Label label1;
        private GroupBox groupBox2;
        private NumericUpDown opacityUpDown;
        private Label label4;

        public SettingDialogBoardTab()
        {
            this.InitializeComponent();

            this.bindings = new BindingsCollection(this);
            if (!this.DesignMode)
            {
                // DisplayMember and ValueMember are both Title, so each item shows its Title and
                // SelectedValue is that same Title string.
                this.pieceImageComboBox.DataSource = MainBoardViewModel.PieceImageDataList;
                this.boardImageComboBox.DataSource = MainBoardViewModel.BoardImageDataList;
                this.pieceBoxImageComboBox.DataSource = MainBoardViewModel.PieceBoxImageDataList;
            }
        }

        public void InitializeModel(MainBoardViewModel model)
        {
            // Because ValueMember is Title, the three file-name properties are exchanged as the
            // chosen item's Title value.
            this.bindings.Add(this.pieceImageComboBox, "SelectedValue", model, "PieceImageFileName");
            this.bindings.Add(this.boardImageComboBox, "SelectedValue", model, "BoardImageFileName");
            this.bindings.Add(this.pieceBoxImageComboBox, "SelectedValue", model, "PieceBoxImageFileName");
            // NumericUpDown.Value is a decimal, so the opacity goes through a decimal property;
            // the designer sets no range, which leaves the control's default of 0 to 100.
            this.bindings.Add(this.opacityUpDown, "Value", model, "BoardOpacityDecimal");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.pieceBoxImageComboBox = new ComboBox();
            this.label3 = new Label();
            this.boardImageComboBox = new ComboBox();
            this.label2 = new Label();
            this.pieceImageComboBox = new ComboBox();
            this.label1 = new Label();
            this.groupBox2 = new GroupBox();
            this.opacityUpDown = new NumericUpDown();
            this.label4 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.opacityUpDown).BeginInit();
            this.SuspendLayout();
            //
            // groupBox1
            //
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.pieceBoxImageComboBox);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.boardImageComboBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.pieceImageComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(3, 9);
            this.groupBox1.Margin = new Padding(3, 3, 3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(340, 172);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "画像選択";
            //
            // pieceBoxImageComboBox
            //
            this.pieceBoxImageComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pieceBoxImageComboBox.DisplayMember = "Title";
            this.pieceBoxImageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pieceBoxImageComboBox.FormattingEnabled = true;
            this.pieceBoxImageComboBox.Location = new Point(8, 134);
            this.pieceBoxImageComboBox.Margin = new Padding(5, 3, 5, 3);
            this.pieceBoxImageComboBox.Name = "pieceBoxImageComboBox";
            this.pieceBoxImageComboBox.Size = new Size(324, 20);
            this.pieceBoxImageComboBox.TabIndex = 5;
            this.pieceBoxImageComboBox.ValueMember = "Title";
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new Point(6, 119);
            this.label3.Name = "label3";
            this.label3.Size = new Size(63, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "駒台の画像";
            //
            // boardImageComboBox
            //
            this.boardImageComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.boardImageComboBox.DisplayMember = "Title";
            this.boardImageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.boardImageComboBox.FormattingEnabled = true;
            this.boardImageComboBox.Location = new Point(8, 87);
            this.boardImageComboBox.Margin = new Padding(5, 3, 5, 3);
            this.boardImageComboBox.Name = "boardImageComboBox";
            this.boardImageComboBox.Size = new Size(324, 20);
            this.boardImageComboBox.TabIndex = 3;
            this.boardImageComboBox.ValueMember = "Title";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new Point(6, 72);
            this.label2.Name = "label2";
            this.label2.Size = new Size(51, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "盤の画像";
            //
            // pieceImageComboBox
            //
            this.pieceImageComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pieceImageComboBox.DisplayMember = "Title";
            this.pieceImageComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.pieceImageComboBox.FormattingEnabled = true;
            this.pieceImageComboBox.Location = new Point(8, 39);
            this.pieceImageComboBox.Margin = new Padding(5, 3, 5, 3);
            this.pieceImageComboBox.Name = "pieceImageComboBox";
            this.pieceImageComboBox.Size = new Size(324, 20);
            this.pieceImageComboBox.TabIndex = 1;
            this.pieceImageComboBox.ValueMember = "Title";
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 24);
            this.label1.Name = "label1";
            this.label1.Size = new Size(51, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "駒の画像";
            //
            // groupBox2
            //
            this.groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.opacityUpDown);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new Point(3, 187);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new Padding(3, 3, 3, 0);
            this.groupBox2.Size = new Size(340, 51);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "その他";
            //
            // opacityUpDown
            //
            this.opacityUpDown.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.opacityUpDown.Location = new Point(236, 20);
            this.opacityUpDown.Margin = new Padding(3, 3, 3, 0);
            this.opacityUpDown.Name = "opacityUpDown";
            this.opacityUpDown.Size = new Size(96, 19);
            this.opacityUpDown.TabIndex = 7;
            this.opacityUpDown.TextAlign = HorizontalAlignment.Right;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 22);
            this.label4.Name = "label4";
            this.label4.Size = new Size(105, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "盤・駒台の不透明度";
            //
            // SettingDialogBoardTab
            //
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new Padding(0);
            this.Name = "SettingDialogBoardTab";
            this.Padding = new Padding(0, 6, 0, 0);
            this.Size = new Size(346, 241);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.opacityUpDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
