/*
 * Names each board effect by a resource path plus the parameter class its script receives, and
 * warms them all up ahead of use. PreLoadEffects finds every public EffectInfo field of
 * EffectTable by reflection, so a new entry added as such a field is preloaded without any further
 * registration. Each effect that EffectManager returns is stepped through three frames with zero
 * start volume. Any failure is logged and rethrown to the caller.
 */
namespace WhaleLibrary.Effects
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Ragnarok;
    using Ragnarok.Extra.Effect;
    using Ragnarok.Forms;
    using Ragnarok.Forms.Shogi.Effect;
    using Ragnarok.OpenGL;

    /// <summary>
    /// Pairs an effect's path with the parameter type handed to EffectManager.PreLoadEffect; both
    /// are set once in the constructor and cannot change afterwards.
    /// </summary>
    public sealed class EffectInfo
    {
        public EffectInfo(string path, Type paramType)
        {
            Path = path;
            ParamType = paramType;
        }

        public string Path { get; private set; }

        public Type ParamType { get; private set; }
    }

    public static class EffectTable
    {
        public static readonly EffectInfo PrevMovedSquare
            = new EffectInfo("Effect/Square/PrevMovedSquare", typeof(SquareEffectParam));

        public static readonly EffectInfo MovableSquare
            = new EffectInfo("Effect/Square/MovableSquare", typeof(SquareEffectParam));

        public static readonly EffectInfo Teban
            = new EffectInfo("Effect/Square/Teban", typeof(TebanEffectParam));

        public static readonly EffectInfo PieceMove
            = new EffectInfo("Effect/Piece/PieceMove", typeof(PieceEffectParam));

        public static readonly EffectInfo PieceDrop
            = new EffectInfo("Effect/Piece/PieceDrop", typeof(PieceEffectParam));

        public static readonly EffectInfo Promote
            = new EffectInfo("Effect/Piece/Promote", typeof(PieceEffectParam));

        public static readonly EffectInfo PieceTook
            = new EffectInfo("Effect/Piece/PieceTook", typeof(PieceTookEffectParam));

        /// <summary>
        /// Resign is given PieceEffectParam, while Win and Draw take GameOverEffectParam, so its
        /// script receives a square, coordinate and turn color rather than an image name.
        /// </summary>
        public static readonly EffectInfo Resign
            = new EffectInfo("Effect/GameOver/Resign", typeof(PieceEffectParam));

        public static readonly EffectInfo Win
            = new EffectInfo("Effect/GameOver/Win", typeof(GameOverEffectParam));

        public static readonly EffectInfo Draw
            = new EffectInfo("Effect/GameOver/Draw", typeof(GameOverEffectParam));

        public static readonly EffectInfo Castle
            = new EffectInfo("Effect/Castle", typeof(CastleEffectParam));

        public static void PreLoadEffects()
        {
            try
            {
                var renderBuffer = new RenderBuffer();
                // Each warm-up frame is 1000 / 100 = 10 ms long, a step of 100 frames per second.
                var frameSpan = TimeSpan.FromMilliseconds(1000.0 / 100.0);
                // GetValue(null) reads each static field; null fields and effects that
                // PreLoadEffect did not return are filtered out before the warm-up loop.
                typeof(EffectTable)
                    .GetFields()
                    .Where(e => e.FieldType == typeof(EffectInfo))
                    .Select(e => (EffectInfo)e.GetValue(null))
                    .Where(e => e != null)
                    .Select(e => EffectManager.PreLoadEffect(e.Path, e.ParamType))
                    .Where(e => e != null)
                    .ForEach(e =>
                    {
                        // 先に Enter などをして、最初の Effect の取得などを済ませる
                        for (var i = 0; i < 3; i++)
                        {
                            // The start volume is multiplied by 0 before every one of the three
                            // frames, so the warm-up runs with zero start volume.
                            e.MultiplyStartVolume(0);
                            e.DoEnterFrame(frameSpan, renderBuffer);
                        }
                    });
            }
            catch (Exception e)
            {
                Ragnarok.Log.ErrorException(e, "エフェクトの初期化に失敗しました。");
                // After logging, the exception is rethrown, so callers still see an initialization
                // failure.
                throw;
            }
        }
    }
}
