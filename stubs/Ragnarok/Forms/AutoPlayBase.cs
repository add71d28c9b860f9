// Stand-in for the maker's library (Ragnarok): the timing base of the board's automatic playback.
using System;
using System.Collections.Generic;
using Ragnarok.Forms.Shogi.View;

namespace Ragnarok.Forms.Shogi
{
    public enum AutoPlayType
    {
        /// <summary>Plays a given move list.</summary>
        Normal,
        Undo,
        Redo,
    }

    /// <summary>
    /// A playback driven frame by frame: Update(elapsed) advances the enumerator that
    /// UpdateEnumeratorFactory makes (each item is one frame) until it ends or Stop is called.
    /// </summary>
    public abstract class AutoPlayBase
    {
        /// <summary>How long a fade of the playback effect takes.</summary>
        private static readonly TimeSpan EffectFadeTime = TimeSpan.FromSeconds(0.5);

        private IEnumerator<bool> enumerator;
        private TimeSpan position;
        private bool started, stopped;

        protected AutoPlayBase(bool isImportant)
        {
            IsImportant = isImportant;
            Interval = TimeSpan.FromSeconds(1);
        }

        /// <summary>Raised once, when the playback stops.</summary>
        public event EventHandler Stopped;

        public bool IsImportant { get; private set; }
        public bool IsUseEffect { get; set; }
        /// <summary>After the last move, wait one more Interval before going on.</summary>
        public bool IsWaitForLastMove { get; set; }
        /// <summary>Time between two moves.</summary>
        public TimeSpan Interval { get; set; }
        /// <summary>Wait before the first move.</summary>
        public TimeSpan BeginningInterval { get; set; }
        /// <summary>Wait after the last move.</summary>
        public TimeSpan EndingInterval { get; set; }
        public GLShogiElement ShogiElement { get; set; }
        /// <summary>Makes the frame enumerator; without it the playback is DoMoveExecutor alone.</summary>
        protected Func<IEnumerable<bool>> UpdateEnumeratorFactory { get; set; }

        /// <summary>Does the next move; false when there is none.</summary>
        protected abstract bool DoMove();

        protected virtual void OnStarted()
        {
        }

        protected virtual void OnStopped()
        {
        }

        /// <summary>Advances the playback by the elapsed time; false once it has ended or stopped.</summary>
        public bool Update(TimeSpan elapsedTime)
        {
            if (stopped) return false;
            if (!started)
            {
                started = true;
                OnStarted();
                enumerator = (UpdateEnumeratorFactory != null ? UpdateEnumeratorFactory() : DoMoveExecutor()).GetEnumerator();
            }
            position += elapsedTime;
            return enumerator.MoveNext();
        }

        public void Stop()
        {
            if (stopped) return;
            stopped = true;
            if (started) OnStopped();
            Stopped?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Frames until the interval has passed.</summary>
        protected IEnumerable<bool> WaitExecutor(TimeSpan interval)
        {
            var end = position + interval;
            while (position < end) yield return true;
        }

        /// <summary>Does a move every Interval until DoMove finds none.</summary>
        protected IEnumerable<bool> DoMoveExecutor()
        {
            while (true)
            {
                foreach (var wait in WaitExecutor(Interval)) yield return wait;
                if (!DoMove()) break;
                yield return true;
            }
            if (IsWaitForLastMove)
            {
                foreach (var wait in WaitExecutor(Interval)) yield return wait;
            }
        }

        /// <summary>
        /// The fade in (or out) of the playback effect when IsUseEffect; the board view here
        /// draws no fade, so it only takes its time.
        /// </summary>
        protected IEnumerable<bool> EffectFadeExecutor(bool isFadeOut)
        {
            if (!IsUseEffect) yield break;
            foreach (var wait in WaitExecutor(EffectFadeTime)) yield return wait;
        }
    }
}
