// Stand-in for the maker's library (Ragnarok): the frame timer of the program's game loop.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Ragnarok.Forms.Utility
{
    public class FrameEventArgs : EventArgs
    {
        public FrameEventArgs(TimeSpan elapsedTime, bool frameSkipped)
        {
            ElapsedTime = elapsedTime;
            FrameSkipped = frameSkipped;
        }

        /// <summary>Time since the previous frame.</summary>
        public TimeSpan ElapsedTime { get; private set; }
        /// <summary>True when the frame came so late that a frame was left out (drawing may be skipped).</summary>
        public bool FrameSkipped { get; private set; }
    }

    /// <summary>
    /// Raises EnterFrame TargetFPS times a second on the thread that created it (the UI thread),
    /// while started.
    /// </summary>
    public class FrameTimer : IDisposable
    {
        private readonly Timer timer = new Timer();
        private readonly Stopwatch watch = new Stopwatch();
        private TimeSpan prevTime;
        private double frameRate;

        public event EventHandler<FrameEventArgs> EnterFrame;

        public FrameTimer(double frameRate = 30.0)
        {
            TargetFPS = frameRate;
            timer.Tick += (_, __) => OnTick();
        }

        public double TargetFPS
        {
            get { return frameRate; }
            set
            {
                if (value <= 0) throw new ArgumentOutOfRangeException(nameof(value));
                frameRate = value;
                timer.Interval = Math.Max(1, (int)(1000.0 / value));
            }
        }

        private TimeSpan FrameTime => TimeSpan.FromSeconds(1.0 / frameRate);

        public void Start()
        {
            watch.Restart();
            prevTime = TimeSpan.Zero;
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
            watch.Stop();
        }

        private void OnTick()
        {
            var now = watch.Elapsed;
            var elapsed = now - prevTime;
            prevTime = now;
            EnterFrame?.Invoke(this, new FrameEventArgs(elapsed, elapsed.Ticks > 2 * FrameTime.Ticks));
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
