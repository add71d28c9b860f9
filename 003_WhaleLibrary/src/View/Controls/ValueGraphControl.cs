/*
 * Draws an evaluation bar split into a black share and a white share by an integer value, with a
 * filled triangle marker at the left and an outlined one at the right. Setting Value repaints only
 * when the number changes, and it moves the repaint onto the UI thread when needed. OnPaint takes
 * its positions from the Bounds of the three child panels laid out in InitializeComponent and
 * draws on the control's own surface.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using Shogi = Ragnarok.Shogi;

namespace WhaleLibrary.View.Controls
{
    /// <summary>
    /// valueの値に応じて塗りを切り替えたりできるやつ
    /// </summary>
    public class ValueGraphControl : UserControl
    {
        int value;
        IContainer components;
        Panel whiteSignPanel;
        Panel blackSignPanel;
        Panel valueGraphPanel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ValueGraphControl()
        {
            this.InitializeComponent();
            this.ResizeRedraw = true;
            // Starts at 1000. On the 399-wide graph panel, w is 199.5 and offset is 99.75, so
            // black covers about three quarters of the bar.
            this.value = 1000;
        }

        public int Value
        {
            get { return this.value; }
            set
            {
                // Assigning the same value again causes no repaint.
                if (this.value != value)
                {
                    this.value = value;
                    this.OnValueChanged();
                }
            }
        }

        void OnValueChanged()
        {
            // The setter may run on another thread. BeginInvoke queues this method on the UI
            // thread and returns without waiting for the paint.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.OnValueChanged));
                return;
            }

            // Update after Invalidate makes the paint happen at once instead of waiting for the
            // next idle message.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// 三角形の座標を返します
        /// </summary>
        /// <param name="r"></param>
        /// <param name="margin">marginだけ内側に縮める</param>
        /// <returns></returns>
        PointF[] GetTrianglePositions(RectangleF r, float margin)
        {
            // The apex sits at the horizontal centre, inset by twice the margin from the top. The
            // base corners are inset by one margin from the sides and bottom.
            return new[]{
                new PointF((r.Left + r.Right) / 2, r.Top + margin * 2),
                new PointF(r.Left + margin, r.Bottom - margin),
                new PointF(r.Right - margin, r.Bottom - margin)
                };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var g = e.Graphics;

            // 三角形
            using (var pen = new Pen(Brushes.Black, 1))
            {
                const float margin = 2.0f;

                var r = this.blackSignPanel.Bounds;
                g.FillPolygon(Brushes.Black, GetTrianglePositions(r, margin));

                r = this.whiteSignPanel.Bounds;
                g.DrawPolygon(pen, GetTrianglePositions(r, margin));
            }

            // グラフ
            using (var pen = new Pen(Brushes.Black, 1))
            {
                var r = this.valueGraphPanel.Bounds;

                // The bounds are integers, so middle is truncated. For Left 28 and Right 427 it is
                // 227.
                var middle = (r.Left + r.Right) / 2;
                var w = r.Width / 2.0f;
                // The value passes through MathEx.Between with bounds of -2000 and 2000. For a
                // value inside them, offset runs from -w to +w, and 0 splits the bar evenly.
                var v = Ragnarok.MathEx.Between(-2000, 2000, this.value);
                var offset = w * v / 2000;

                // Black fills from the left edge to middle+offset and white fills the rest, so
                // positive values widen the black share.
                var r1 = RectangleF.FromLTRB(r.Left, r.Top, middle + offset, r.Bottom);
                g.FillRectangle(Brushes.Black, r1);

                var r2 = RectangleF.FromLTRB(middle + offset, r.Top, r.Right, r.Bottom);
                g.FillRectangle(Brushes.White, r2);

                g.DrawRectangle(pen, r);

                // ひっぱり棒
                var r3 = RectangleF.FromLTRB(middle, r.Top, middle, r.Bottom);
                // The zero-width rectangle at the middle grows to 2 pixels wide and extends 4
                // pixels above and below the bar, marking the centre.
                r3.Inflate(1, 4);
                g.FillRectangle(Brushes.Red, r3);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.whiteSignPanel = new Panel();
            this.blackSignPanel = new Panel();
            this.valueGraphPanel = new Panel();
            this.SuspendLayout();
            // 
            // whiteSignPanel
            // 
            this.whiteSignPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.whiteSignPanel.BackColor = Color.Transparent;
            this.whiteSignPanel.Location = new Point(431, 6);
            this.whiteSignPanel.Margin = new Padding(4, 6, 4, 6);
            this.whiteSignPanel.Name = "whiteSignPanel";
            this.whiteSignPanel.Size = new Size(20, 20);
            this.whiteSignPanel.TabIndex = 30;
            // 
            // blackSignPanel
            // 
            this.blackSignPanel.BackColor = Color.Transparent;
            this.blackSignPanel.Location = new Point(4, 6);
            this.blackSignPanel.Margin = new Padding(4, 6, 4, 6);
            this.blackSignPanel.Name = "blackSignPanel";
            this.blackSignPanel.Size = new Size(20, 20);
            this.blackSignPanel.TabIndex = 29;
            // 
            // valueGraphPanel
            // 
            this.valueGraphPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.valueGraphPanel.BackColor = Color.Transparent;
            this.valueGraphPanel.Location = new Point(28, 6);
            this.valueGraphPanel.Margin = new Padding(0, 6, 0, 6);
            this.valueGraphPanel.Name = "valueGraphPanel";
            this.valueGraphPanel.Size = new Size(399, 20);
            this.valueGraphPanel.TabIndex = 28;
            // 
            // ValueGraphControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.whiteSignPanel);
            this.Controls.Add(this.blackSignPanel);
            this.Controls.Add(this.valueGraphPanel);
            this.Margin = new Padding(0);
            this.Name = "ValueGraphControl";
            this.Size = new Size(455, 32);
            this.ResumeLayout(false);
        }
    }
}
