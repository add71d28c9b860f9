/*
 * A settings tab with numeric spin boxes for the auto-play move-count limits and millisecond
 * timings, each bound to a property of an AutoPlayManager. The constructor builds the controls and
 * then the BindingsCollection over this control. InitializeModel must be called afterwards to
 * connect the six spin boxes to the model through one shared converter created for int values.
 */
namespace WhaleLibrary.View.Dialog.Detail {
	using Ragnarok;
	using Ragnarok.Forms;
	using Ragnarok.Forms.Bindings;
	using BindingsCollection = Ragnarok.Forms.Bindings.BindingsCollection;
	using Ragnarok.Forms.Converter;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using WhaleLibrary.Model;
	using WhaleLibrary.View.Dialog;

	public class SettingDialogAutoPlayTab : UserControl {
		/// <summary>
		/// データバインディング。
		/// </summary>
		private readonly BindingsCollection bindings;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private GroupBox groupBox1;
		private NumericUpDown endingIntervalMSUpDown;
		private Label label2;
		private NumericUpDown beginningIntervalMSUpDown;
		private Label label1;
		private NumericUpDown moveIntervalMSUpDown;
		private Label label3;
		private GroupBox groupBox2;
		private NumericUpDown maximumMoveCountUpDown;
		private Label label5;
		private NumericUpDown minimumMoveCountUpDown;
		private Label label4;
		private NumericUpDown intervalMSUpDown;
		private Label label6;

		/// <summary>
		/// オートプレイ設定タブを構築する。
		/// </summary>
		public SettingDialogAutoPlayTab() {
			this.InitializeComponent();
			// Created after InitializeComponent, so the controls it is given already exist.
			this.bindings = new BindingsCollection(this);
		}

		/// <summary>
		/// Binds each spin box's Value to the named model property. Entry is limited by the
		/// designer ranges: move counts 1 to 999, timings 0 to 100000 ms, and the per-move time 1
		/// to 100000 ms.
		/// </summary>
		public void InitializeModel(AutoPlayManager model) {
			var valueToDecimalConverter = new ValueToDecimalConverter(typeof(int));

			//
			// 基本設定
			//

			this.bindings.Add(this.minimumMoveCountUpDown,    "Value", model, nameof(AutoPlayManager.AutoPlayMinimumMoveCount),  valueToDecimalConverter);
			this.bindings.Add(this.maximumMoveCountUpDown,    "Value", model, nameof(AutoPlayManager.AutoPlayMaximumMoveCount),  valueToDecimalConverter);
			
			//
			// 時間設定
			//
			this.bindings.Add(this.intervalMSUpDown,          "Value", model, nameof(AutoPlayManager.AutoPlayIntervalMS),        valueToDecimalConverter);
			this.bindings.Add(this.moveIntervalMSUpDown,      "Value", model, nameof(AutoPlayManager.AutoPlayMoveIntervalMS),    valueToDecimalConverter);
			this.bindings.Add(this.beginningIntervalMSUpDown, "Value", model, nameof(AutoPlayManager.AutoPlayBeginningIntervalMS), valueToDecimalConverter);
			this.bindings.Add(this.endingIntervalMSUpDown,    "Value", model, nameof(AutoPlayManager.AutoPlayEndingIntervalMS),  valueToDecimalConverter);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && this.components != null) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The basic-settings group goes in table row 0 and the timing group in row 1. The third,
		/// percent-sized row takes the leftover height. BeginInit/EndInit bracket the spin boxes so
		/// Value is applied together with Minimum and Maximum.
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.groupBox1 = new GroupBox();
			this.intervalMSUpDown = new NumericUpDown();
			this.label6 = new Label();
			this.moveIntervalMSUpDown = new NumericUpDown();
			this.label3 = new Label();
			this.endingIntervalMSUpDown = new NumericUpDown();
			this.label2 = new Label();
			this.beginningIntervalMSUpDown = new NumericUpDown();
			this.label1 = new Label();
			this.groupBox2 = new GroupBox();
			this.maximumMoveCountUpDown = new NumericUpDown();
			this.label5 = new Label();
			this.minimumMoveCountUpDown = new NumericUpDown();
			this.label4 = new Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.intervalMSUpDown).BeginInit();
			((ISupportInitialize)this.moveIntervalMSUpDown).BeginInit();
			((ISupportInitialize)this.endingIntervalMSUpDown).BeginInit();
			((ISupportInitialize)this.beginningIntervalMSUpDown).BeginInit();
			this.groupBox2.SuspendLayout();
			((ISupportInitialize)this.maximumMoveCountUpDown).BeginInit();
			((ISupportInitialize)this.minimumMoveCountUpDown).BeginInit();
			this.SuspendLayout();
			//
			// tableLayoutPanel1
			//
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Margin = new Padding(0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Padding = new Padding(0, 6, 0, 0);
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(350, 338);
			this.tableLayoutPanel1.TabIndex = 1;
			//
			// groupBox1
			//
			this.groupBox1.AutoSize = true;
			this.groupBox1.Controls.Add(this.intervalMSUpDown);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.moveIntervalMSUpDown);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.endingIntervalMSUpDown);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.beginningIntervalMSUpDown);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Dock = DockStyle.Fill;
			this.groupBox1.Location = new Point(3, 89);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new Padding(3, 6, 3, 0);
			this.groupBox1.Size = new Size(344, 124);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "時間設定";
			//
			// intervalMSUpDown
			//
			this.intervalMSUpDown.Location = new Point(257, 18);
			this.intervalMSUpDown.Margin = new Padding(5, 3, 5, 3);
			this.intervalMSUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.intervalMSUpDown.Name = "intervalMSUpDown";
			this.intervalMSUpDown.Size = new Size(79, 19);
			this.intervalMSUpDown.TabIndex = 2;
			this.intervalMSUpDown.ThousandsSeparator = true;
			this.intervalMSUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// label6
			//
			this.label6.AutoSize = true;
			this.label6.Location = new Point(8, 23);
			this.label6.Margin = new Padding(5, 5, 5, 0);
			this.label6.Name = "label6";
			this.label6.Size = new Size(135, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = "自動再生の間隔 [ミリ秒] ：";
			//
			// moveIntervalMSUpDown
			//
			this.moveIntervalMSUpDown.Location = new Point(257, 43);
			this.moveIntervalMSUpDown.Margin = new Padding(5, 3, 5, 3);
			this.moveIntervalMSUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.moveIntervalMSUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.moveIntervalMSUpDown.Name = "moveIntervalMSUpDown";
			this.moveIntervalMSUpDown.Size = new Size(79, 19);
			this.moveIntervalMSUpDown.TabIndex = 4;
			this.moveIntervalMSUpDown.ThousandsSeparator = true;
			this.moveIntervalMSUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new Point(8, 48);
			this.label3.Margin = new Padding(5, 5, 5, 0);
			this.label3.Name = "label3";
			this.label3.Size = new Size(152, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "一手ごとの再生時間 [ミリ秒] ：";
			//
			// endingIntervalMSUpDown
			//
			this.endingIntervalMSUpDown.Location = new Point(257, 93);
			this.endingIntervalMSUpDown.Margin = new Padding(5, 3, 5, 0);
			this.endingIntervalMSUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.endingIntervalMSUpDown.Name = "endingIntervalMSUpDown";
			this.endingIntervalMSUpDown.Size = new Size(79, 19);
			this.endingIntervalMSUpDown.TabIndex = 8;
			this.endingIntervalMSUpDown.ThousandsSeparator = true;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(8, 98);
			this.label2.Margin = new Padding(5, 5, 5, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(171, 12);
			this.label2.TabIndex = 7;
			this.label2.Text = "再生終了後の待機時間 [ミリ秒] ：";
			//
			// beginningIntervalMSUpDown
			//
			this.beginningIntervalMSUpDown.Location = new Point(257, 68);
			this.beginningIntervalMSUpDown.Margin = new Padding(5, 3, 5, 3);
			this.beginningIntervalMSUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
			this.beginningIntervalMSUpDown.Name = "beginningIntervalMSUpDown";
			this.beginningIntervalMSUpDown.Size = new Size(79, 19);
			this.beginningIntervalMSUpDown.TabIndex = 6;
			this.beginningIntervalMSUpDown.ThousandsSeparator = true;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 73);
			this.label1.Margin = new Padding(5, 5, 5, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(171, 12);
			this.label1.TabIndex = 5;
			this.label1.Text = "再生開始前の待機時間 [ミリ秒] ：";
			//
			// groupBox2
			//
			this.groupBox2.AutoSize = true;
			this.groupBox2.Controls.Add(this.maximumMoveCountUpDown);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.minimumMoveCountUpDown);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Dock = DockStyle.Fill;
			this.groupBox2.Location = new Point(3, 9);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Padding = new Padding(3, 0, 3, 0);
			this.groupBox2.Size = new Size(344, 74);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "基本設定";
			//
			// maximumMoveCountUpDown
			//
			this.maximumMoveCountUpDown.Location = new Point(257, 43);
			this.maximumMoveCountUpDown.Margin = new Padding(5, 3, 5, 0);
			this.maximumMoveCountUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.maximumMoveCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.maximumMoveCountUpDown.Name = "maximumMoveCountUpDown";
			this.maximumMoveCountUpDown.Size = new Size(79, 19);
			this.maximumMoveCountUpDown.TabIndex = 4;
			this.maximumMoveCountUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// label5
			//
			this.label5.AutoSize = true;
			this.label5.Location = new Point(8, 45);
			this.label5.Margin = new Padding(5, 8, 5, 0);
			this.label5.Name = "label5";
			this.label5.Size = new Size(129, 12);
			this.label5.TabIndex = 3;
			this.label5.Text = "自動再生を行う最大手数";
			//
			// minimumMoveCountUpDown
			//
			this.minimumMoveCountUpDown.Location = new Point(257, 18);
			this.minimumMoveCountUpDown.Margin = new Padding(5, 3, 5, 3);
			this.minimumMoveCountUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			this.minimumMoveCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.minimumMoveCountUpDown.Name = "minimumMoveCountUpDown";
			this.minimumMoveCountUpDown.Size = new Size(79, 19);
			this.minimumMoveCountUpDown.TabIndex = 2;
			this.minimumMoveCountUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// label4
			//
			this.label4.AutoSize = true;
			this.label4.Location = new Point(8, 21);
			this.label4.Margin = new Padding(5, 8, 5, 0);
			this.label4.Name = "label4";
			this.label4.Size = new Size(129, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "自動再生を行う最小手数";
			//
			// SettingDialogAutoPlayTab
			//
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SettingDialogAutoPlayTab";
			this.Size = new Size(350, 338);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.intervalMSUpDown).EndInit();
			((ISupportInitialize)this.moveIntervalMSUpDown).EndInit();
			((ISupportInitialize)this.endingIntervalMSUpDown).EndInit();
			((ISupportInitialize)this.beginningIntervalMSUpDown).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((ISupportInitialize)this.maximumMoveCountUpDown).EndInit();
			((ISupportInitialize)this.minimumMoveCountUpDown).EndInit();
			this.ResumeLayout(false);
		}
	}
}
