// Stand-in for the maker's library (Ragnarok): the OpenGL view container and its element base.
// No OpenGL here: elements run their frames and the container paints, with plain GDI+ text,
// what each element shows, so a person can read the state.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ragnarok.Extra.Effect;
using Ragnarok.ObjectModel;
using Ragnarok.OpenGL;
using Ragnarok.Utility;

namespace Ragnarok.Forms.Shogi.View
{
    /// <summary>
    /// The control that holds the elements. ScreenWidth x ScreenHeight is the element coordinate
    /// space; it is stretched over the control.
    /// </summary>
    public class GLContainer : Control
    {
        private RenderBuffer frameBuffer = new RenderBuffer(), shownBuffer = new RenderBuffer();

        public GLContainer()
        {
            GLElements = new GLElementCollection(this, null);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Size ScreenSize { get; set; } = new Size(640, 360);
        public int ScreenWidth { get { return ScreenSize.Width; } set { ScreenSize = new Size(value, ScreenSize.Height); } }
        public int ScreenHeight { get { return ScreenSize.Height; } set { ScreenSize = new Size(ScreenSize.Width, value); } }
        /// <summary>Kept for the designers; there is no swap interval to wait for.</summary>
        public bool VSync { get; set; }
        public GLElementCollection GLElements { get; private set; }

        /// <summary>Runs one frame of every element (children too) and collects what they show.</summary>
        public void DoEnterFrame(TimeSpan elapsedTime)
        {
            var buffer = new RenderBuffer();
            foreach (var element in GLElements.ToList())
            {
                element.DoEnterFrame(elapsedTime, buffer);
                if (element.IsTerminated) GLElements.Remove(element);
            }
            frameBuffer = buffer;
        }

        /// <summary>Shows the last frame.</summary>
        public void DoRender()
        {
            shownBuffer = frameBuffer;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            const float size = 11f, cell = size * 0.6f, lineHeight = size * 1.4f;
            var g = e.Graphics;
            g.Clear(BackColor);
            g.ScaleTransform((float)Width / ScreenWidth, (float)Height / ScreenHeight);
            using (var font = new Font(FontFamily.GenericMonospace, size, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(ForeColor))
            {
                foreach (var item in shownBuffer.Items.OrderBy(_ => _.ZOrder))
                {
                    // The text block is centred in the element's rectangle and clipped to it; each
                    // character gets one cell, a full-width one two, so a BOD board stays aligned.
                    var lines = item.Text.Replace("\r", "").Split('\n');
                    var r = item.Bounds;
                    var x0 = r.X + Math.Max(0, (r.Width - lines.Max(l => l.Sum(Cells)) * cell) / 2);
                    var y = r.Y + Math.Max(0, (r.Height - lines.Length * lineHeight) / 2);
                    g.SetClip(r);
                    foreach (var line in lines)
                    {
                        var x = x0;
                        foreach (var c in line)
                        {
                            if (c != ' ') g.DrawString(c.ToString(), font, brush, x, y);
                            x += Cells(c) * cell;
                        }
                        y += lineHeight;
                    }
                }
                g.ResetClip();
            }
        }

        private static int Cells(char c)
        {
            return c < 0x2E80 || (0xFF61 <= c && c <= 0xFF9F) ? 1 : 2;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            var p = new PointF((float)e.X * ScreenWidth / Math.Max(1, Width), (float)e.Y * ScreenHeight / Math.Max(1, Height));
            var args = new MouseEventArgs(e.Button, e.Clicks, (int)p.X, (int)p.Y, e.Delta);
            foreach (var element in GLElements.Where(_ => _.IsVisible && _.Bounds.Contains(p)).ToList())
            {
                element.DoMouseDown(args);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) GLElements.ToList().ForEach(_ => _.Terminate());
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Elements of a container or children of an element; an element removed from it is terminated.
    /// </summary>
    public sealed class GLElementCollection : Collection<GLElement>
    {
        private readonly GLContainer container;
        private readonly GLElement parent;

        internal GLElementCollection(GLContainer container, GLElement parent)
        {
            this.container = container;
            this.parent = parent;
        }

        protected override void InsertItem(int index, GLElement item)
        {
            item.Attach(container, parent);
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var item = this[index];
            base.RemoveItem(index);
            item.Terminate();
        }
    }

    /// <summary>
    /// Base of every element. A root element's rectangle is BaseScale x Scale (x, y) centred at
    /// Coord, moved inside the screen; a child shares its parent's rectangle and its text is shown
    /// below the parent's.
    /// </summary>
    public class GLElement : NotifyObject
    {
        private GLContainer container;

        public GLElement()
        {
            Children = new GLElementCollection(null, this);
            IsVisible = true;
        }

        public GLContainer GLContainer { get { return Parent != null ? Parent.GLContainer : container; } }
        public GLElement Parent { get; private set; }
        public GLElementCollection Children { get; private set; }
        public double BaseZOrder { get; set; }
        public Point3d BaseScale { get; set; } = new Point3d(1, 1, 1);
        public Point3d Scale { get; set; } = new Point3d(1, 1, 1);
        public Point3d Coord { get; set; } = new Point3d(0, 0, 0);
        public bool IsTerminated { get; private set; }

        public bool IsVisible
        {
            get { return GetValue<bool>(); }
            set { SetValue(value); }
        }

        /// <summary>The text this element shows; null shows nothing.</summary>
        public virtual string Text
        {
            get { return null; }
        }

        public RectangleF Bounds
        {
            get
            {
                if (Parent != null) return Parent.Bounds;
                float w = (float)(BaseScale.X * Scale.X), h = (float)(BaseScale.Y * Scale.Y);
                float x = (float)Coord.X - w / 2, y = (float)Coord.Y - h / 2;
                var screen = GLContainer != null ? GLContainer.ScreenSize : Size.Empty;
                if (!screen.IsEmpty)
                {
                    x = Math.Max(0, Math.Min(x, screen.Width - w));
                    y = Math.Max(0, Math.Min(y, screen.Height - h));
                }
                return new RectangleF(x, y, w, h);
            }
        }

        public event EventHandler<EnterFrameEventArgs> EnterFrame;
        public event EventHandler Terminated;
        public event EventHandler<MouseEventArgs> MouseDown;

        internal void Attach(GLContainer container, GLElement parent)
        {
            this.container = container;
            Parent = parent;
        }

        /// <summary>Runs one frame of this element and its children and adds what it shows to the buffer.</summary>
        public void DoEnterFrame(TimeSpan elapsedTime, RenderBuffer buffer)
        {
            if (IsTerminated) return;
            var e = new EnterFrameEventArgs(elapsedTime);
            OnEnterFrame(e);
            EnterFrame?.Invoke(this, e);
            foreach (var child in Children.ToList())
            {
                child.DoEnterFrame(elapsedTime, null);
                if (child.IsTerminated) Children.Remove(child);
            }
            var text = CollectText();
            if (buffer != null && IsVisible && !string.IsNullOrEmpty(text)) buffer.Add(BaseZOrder, Bounds, text);
        }

        private string CollectText()
        {
            var sb = new StringBuilder(Text);
            foreach (var child in Children.Where(_ => _.IsVisible))
            {
                var t = child.CollectText();
                if (!string.IsNullOrEmpty(t)) sb.AppendLine().Append(t);
            }
            return sb.ToString();
        }

        protected virtual void OnEnterFrame(EnterFrameEventArgs e)
        {
        }

        internal void DoMouseDown(MouseEventArgs e)
        {
            MouseDown?.Invoke(this, e);
        }

        /// <summary>Ends this element and its children; Terminated is raised once.</summary>
        public void Terminate()
        {
            if (IsTerminated) return;
            IsTerminated = true;
            Children.ToList().ForEach(_ => _.Terminate());
            OnTerminated();
            Terminated?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnTerminated()
        {
        }
    }
}
