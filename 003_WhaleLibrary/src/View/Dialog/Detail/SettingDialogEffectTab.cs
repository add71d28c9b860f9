/*
 * Builds the settings tab for board effects: one master check box, and a group holding five check
 * boxes, one for each effect. The controls are laid out in a one-column table. After construction,
 * InitializeModel binds the Checked state of each check box to a boolean property of the given
 * EffectManager. It also makes the group's Enabled state follow the master switch.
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

namespace WhaleLibrary.View.Dialog.Detail
{
    /// <summary>
    /// 盤面で使用する各演出に関する設定を設定するための設定ダイアログタブ。
    /// </summary>
    public class SettingDialogEffectTab : UserControl
    {
        private readonly BindingsCollection bindings;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private CheckBox useEffectCheckBox;
        private GroupBox effectGroupBox;
        private CheckBox castleEffectCheckBox;
        private CheckBox moveEffectCheckBox;
        private CheckBox prevSquareCheckBox;
        private CheckBox tebanCheckBox;
        private CheckBox movableSquareCheckBox;

        public SettingDialogEffectTab()
        {
            this.InitializeComponent();
            // Nothing is bound until InitializeModel supplies a manager.
            this.bindings = new BindingsCollection(this);
        }

        /// <summary>
        /// モデルを初期化します。
        /// </summary>
        /// <param name="manager">演出の管理を行うクラス。</param>
        public void InitializeModel(EffectManager manager)
        {
            this.bindings.Add(this.useEffectCheckBox, "Checked", manager, "IsUseEffect");
            // OneWay means the group only follows IsUseEffect. Clearing the master box disables
            // the group and the five boxes inside it, but their checked states are left as they
            // are.
            this.bindings.Add(this.effectGroupBox, "Enabled", manager, "IsUseEffect", BindingMode.OneWay);
            this.bindings.Add(this.prevSquareCheckBox, "Checked", manager, "IsUsePrevSquareEffect");
            this.bindings.Add(this.movableSquareCheckBox, "Checked", manager, "IsUseMovableSquareEffect");
            this.bindings.Add(this.tebanCheckBox, "Checked", manager, "IsUseTebanEffect");
            this.bindings.Add(this.moveEffectCheckBox, "Checked", manager, "IsUseMoveEffect");
            this.bindings.Add(this.castleEffectCheckBox, "Checked", manager, "IsUseCastleEffect");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has three rows. The first two size to fit the two group boxes, and the last
        /// takes the rest of the height at 100%, so the boxes stay stacked at the top.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.useEffectCheckBox = new CheckBox();
            this.effectGroupBox = new GroupBox();
            this.castleEffectCheckBox = new CheckBox();
            this.moveEffectCheckBox = new CheckBox();
            this.prevSquareCheckBox = new CheckBox();
            this.tebanCheckBox = new CheckBox();
            this.movableSquareCheckBox = new CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.effectGroupBox.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.effectGroupBox, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(350, 239);
            this.tableLayoutPanel1.TabIndex = 3;
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.useEffectCheckBox);
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(344, 45);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本設定";
            //
            // useEffectCheckBox
            //
            this.useEffectCheckBox.AutoSize = true;
            this.useEffectCheckBox.Location = new Point(11, 18);
            this.useEffectCheckBox.Margin = new Padding(5, 8, 5, 8);
            this.useEffectCheckBox.Name = "useEffectCheckBox";
            this.useEffectCheckBox.Size = new Size(116, 16);
            this.useEffectCheckBox.TabIndex = 0;
            this.useEffectCheckBox.Text = "エフェクトを使用する";
            this.useEffectCheckBox.UseVisualStyleBackColor = true;
            //
            // effectGroupBox
            //
            this.effectGroupBox.Controls.Add(this.castleEffectCheckBox);
            this.effectGroupBox.Controls.Add(this.moveEffectCheckBox);
            this.effectGroupBox.Controls.Add(this.prevSquareCheckBox);
            this.effectGroupBox.Controls.Add(this.tebanCheckBox);
            this.effectGroupBox.Controls.Add(this.movableSquareCheckBox);
            this.effectGroupBox.Location = new Point(3, 54);
            this.effectGroupBox.Name = "effectGroupBox";
            this.effectGroupBox.Size = new Size(344, 147);
            this.effectGroupBox.TabIndex = 1;
            this.effectGroupBox.TabStop = false;
            this.effectGroupBox.Text = "エフェクト設定";
            //
            // castleEffectCheckBox
            //
            this.castleEffectCheckBox.AutoSize = true;
            this.castleEffectCheckBox.Location = new Point(11, 119);
            this.castleEffectCheckBox.Margin = new Padding(5, 8, 5, 0);
            this.castleEffectCheckBox.Name = "castleEffectCheckBox";
            this.castleEffectCheckBox.Size = new Size(119, 16);
            this.castleEffectCheckBox.TabIndex = 12;
            this.castleEffectCheckBox.Text = "囲いエフェクトを使用";
            this.castleEffectCheckBox.UseVisualStyleBackColor = true;
            //
            // moveEffectCheckBox
            //
            this.moveEffectCheckBox.AutoSize = true;
            this.moveEffectCheckBox.Location = new Point(11, 95);
            this.moveEffectCheckBox.Margin = new Padding(5, 8, 5, 0);
            this.moveEffectCheckBox.Name = "moveEffectCheckBox";
            this.moveEffectCheckBox.Size = new Size(212, 16);
            this.moveEffectCheckBox.TabIndex = 11;
            this.moveEffectCheckBox.Text = "駒移動／駒打ちの盤上エフェクトを使用";
            this.moveEffectCheckBox.UseVisualStyleBackColor = true;
            //
            // prevSquareCheckBox
            //
            this.prevSquareCheckBox.AutoSize = true;
            this.prevSquareCheckBox.Location = new Point(11, 23);
            this.prevSquareCheckBox.Margin = new Padding(5, 8, 5, 0);
            this.prevSquareCheckBox.Name = "prevSquareCheckBox";
            this.prevSquareCheckBox.Size = new Size(178, 16);
            this.prevSquareCheckBox.TabIndex = 8;
            this.prevSquareCheckBox.Text = "一手前に動かした駒を強調表示";
            this.prevSquareCheckBox.UseVisualStyleBackColor = true;
            //
            // tebanCheckBox
            //
            this.tebanCheckBox.AutoSize = true;
            this.tebanCheckBox.Location = new Point(11, 71);
            this.tebanCheckBox.Margin = new Padding(5, 8, 5, 0);
            this.tebanCheckBox.Name = "tebanCheckBox";
            this.tebanCheckBox.Size = new Size(139, 16);
            this.tebanCheckBox.TabIndex = 10;
            this.tebanCheckBox.Text = "盤の手番側を強調表示";
            this.tebanCheckBox.UseVisualStyleBackColor = true;
            //
            // movableSquareCheckBox
            //
            this.movableSquareCheckBox.AutoSize = true;
            this.movableSquareCheckBox.Location = new Point(11, 47);
            this.movableSquareCheckBox.Margin = new Padding(5, 8, 5, 0);
            this.movableSquareCheckBox.Name = "movableSquareCheckBox";
            this.movableSquareCheckBox.Size = new Size(202, 16);
            this.movableSquareCheckBox.TabIndex = 9;
            this.movableSquareCheckBox.Text = "移動／駒打ち可能なマスを強調表示";
            this.movableSquareCheckBox.UseVisualStyleBackColor = true;
            //
            // SettingDialogEffectTab
            //
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SettingDialogEffectTab";
            this.Padding = new Padding(0, 6, 0, 0);
            this.Size = new Size(350, 245);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.effectGroupBox.ResumeLayout(false);
            this.effectGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
