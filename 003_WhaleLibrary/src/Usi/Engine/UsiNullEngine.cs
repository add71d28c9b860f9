/*
 * An engine with an empty id and no process: each state request completes at once, thinking starts
 * nothing, and only a forced move ends it, through EndThink with UsiThinkEventArgs(true).
 * Pondering throws.
 */
using System;
using Ragnarok;
using Ragnarok.Shogi;

namespace WhaleLibrary.Usi.Engine
{
    public sealed class UsiNullEngine : UsiEngine
    {
        public UsiNullEngine()
            : base(Guid.Empty, UsiEngineType.Computer)
        {
            Name = "null";
        }

        protected override void OnDisconnect(bool clearCallback)
        {
            base.OnDisconnect(clearCallback);
        }

        protected override void OnGoState(UsiEngineState state)
        {
            EndGoState(state);
        }

        /// <summary>
        /// Nothing is started, so thinking ends only through OnMoveImmediate.
        /// </summary>
        protected override void OnStartThink(UsiStartThinkData data)
        {
        }

        protected override void OnPonderHit()
        {
            throw new UsiEngineException("先読み機能を使えません。");
        }

        protected override void OnMoveImmediate()
        {
            EndThink(new UsiThinkEventArgs(true));
        }

        protected override void OnGameOver(GameResult result)
        {
        }
    }
}
