// Stand-in for the maker's library (Ragnarok): the effect system and the render buffer, as plain
// objects. An effect is a timed element that shows its name; no effect files ship with the program.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Ragnarok.Extra.Effect;
using Ragnarok.Forms.Shogi.View;

namespace Ragnarok.OpenGL
{
    /// <summary>What one frame shows: a text block per element, drawn in z-order.</summary>
    public sealed class RenderBuffer
    {
        private readonly List<RenderItem> items = new List<RenderItem>();

        public IReadOnlyList<RenderItem> Items { get { return items; } }

        public void Add(double zOrder, RectangleF bounds, string text)
        {
            items.Add(new RenderItem { ZOrder = zOrder, Bounds = bounds, Text = text });
        }
    }

    public sealed class RenderItem
    {
        public double ZOrder { get; set; }
        public RectangleF Bounds { get; set; }
        public string Text { get; set; }
    }
}

namespace Ragnarok.Extra.Effect
{
    public class EnterFrameEventArgs : EventArgs
    {
        public EnterFrameEventArgs(TimeSpan elapsedTime)
        {
            ElapsedTime = elapsedTime;
        }

        public TimeSpan ElapsedTime { get; private set; }
    }

    /// <summary>Marks a property handed to an effect, with its default value.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EffectArgumentAttribute : Attribute
    {
        public EffectArgumentAttribute(object defaultValue)
        {
        }
    }

    /// <summary>An effect object: shows its name and terminates when its duration is over.</summary>
    public class ShogiObject : GLElement
    {
        private TimeSpan age;

        public ShogiObject(string name, TimeSpan duration)
        {
            Name = name;
            Duration = duration;
            StartVolume = 1.0;
        }

        public string Name { get; private set; }
        public TimeSpan Duration { get; private set; }
        /// <summary>Volume of the effect's sound when it starts (no sound is played here).</summary>
        public double StartVolume { get; private set; }

        public override string Text
        {
            get { return "[" + Name + "]"; }
        }

        public void MultiplyStartVolume(double rate)
        {
            StartVolume *= rate;
        }

        protected override void OnEnterFrame(EnterFrameEventArgs e)
        {
            base.OnEnterFrame(e);
            age += e.ElapsedTime;
            if (age >= Duration) Terminate();
        }
    }
}

namespace Ragnarok.Forms.Shogi.Effect
{
    /// <summary>
    /// What a board element tells the effect manager it is given: the element its effects run on.
    /// </summary>
    public interface IEffectManager
    {
        GLShogiElement Container { get; set; }
    }

    public static class EffectLoader
    {
        /// <summary>
        /// Loads an effect file: plain text whose optional `duration=&lt;seconds&gt;` line gives its
        /// length (1 s by default). A file that does not exist gives no effect (null).
        /// </summary>
        public static ShogiObject Load(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return null;
            var seconds = File.ReadAllLines(path)
                .Select(_ => _.Split(new[] { '=' }, 2))
                .Where(_ => _.Length == 2 && _[0].Trim() == "duration")
                .Select(_ => double.Parse(_[1].Trim(), System.Globalization.CultureInfo.InvariantCulture))
                .DefaultIfEmpty(1.0).First();
            return new ShogiObject(Path.GetFileNameWithoutExtension(path), TimeSpan.FromSeconds(seconds));
        }
    }
}
