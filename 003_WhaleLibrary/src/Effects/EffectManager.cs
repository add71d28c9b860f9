// The effect flags and the manager of the board's and the background's effects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Ragnarok;
using Ragnarok.Extra.Effect;
using Ragnarok.Forms.Shogi.Effect;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;

namespace WhaleLibrary.Effects
{
    /// <summary>
    /// 演出の種類を表すフラグです。
    /// </summary>
    [Flags]
    public enum EffectFlag
    {
        /// <summary>
        /// Each value is a distinct power of two, so several can be combined in one field. All is
        /// 1+2+4+8+16+32+64 = 127.
        /// </summary>
        PrevMovedSquare = 1,
        MovableSquare = 2,
        Teban = 4,
        PieceMove = 8,
        Castle = 16,
        BoardShadow = 32,
        Background = 64,
        All = PrevMovedSquare | MovableSquare | Teban | PieceMove | Castle | BoardShadow | Background,
    }

    /// <summary>
    /// 将棋盤と背景のエフェクトを管理します。エフェクトはデータフォルダのエフェクトファイルから作られ、
    /// ファイルがなければ何も表示しません。
    /// </summary>
    public sealed class EffectManager : NotifyObject, IEffectManager
    {
        /// <summary>背景が変わる手数の間隔です。</summary>
        const int BackgroundMoveSpan = 40;
        /// <summary>
        /// Keys are the turn followed by the castle id, so each side's castle is shown once until
        /// InitEffect clears the set.
        /// </summary>
        readonly HashSet<string> shownCastles = new HashSet<string>();
        /// <summary>
        /// The background effect now on screen, terminated whenever the chosen image changes.
        /// </summary>
        ShogiObject background;
        /// <summary>
        /// The path of the image now shown, or null. UpdateBackground compares against it so it
        /// does not reload the same image.
        /// </summary>
        string backgroundImage;
        /// <summary>
        /// The last value passed to ChangeMoveCount. Every BackgroundMoveSpan moves it moves the
        /// background to the next image.
        /// </summary>
        int moveCount;

        /// <summary>
        /// The master switch, every board effect and the background effect all start on.
        /// </summary>
        public EffectManager(SettingsBase settings)
        {
            IsUseEffect = true;
            EffectFlag = EffectFlag.All;
            BackgroundEffectFlag = EffectFlag.Background;
        }

        /// <summary>エフェクトを表示する将棋盤です。(将棋盤のEffectManagerに設定すると設定されます)</summary>
        public GLShogiElement Container { get; set; }

        /// <summary>背景エフェクトを表示するエレメントです。</summary>
        public GLBackgroundElement Background { get; set; }

        /// <summary>
        /// The master switch: when it is false, ChangeMoveCount, UpdateBackground and
        /// CreateGameOverEffect show nothing.
        /// </summary>
        public bool IsUseEffect
        {
            get { return GetValue<bool>(nameof(IsUseEffect)); }
            set { SetValue(nameof(IsUseEffect), value); }
        }

        public EffectFlag EffectFlag
        {
            get { return GetValue<EffectFlag>(nameof(EffectFlag)); }
            set { SetValue(nameof(EffectFlag), value); }
        }

        public EffectFlag BackgroundEffectFlag
        {
            get { return GetValue<EffectFlag>(nameof(BackgroundEffectFlag)); }
            set { SetValue(nameof(BackgroundEffectFlag), value); }
        }

        /// <summary>
        /// The bool properties below only read and write bits of EffectFlag, so the attribute ties
        /// their change notice to that property.
        /// </summary>
        [DependOnProperty(nameof(EffectFlag))]
        public bool IsUsePrevSquareEffect { get { return HasFlag(EffectFlag.PrevMovedSquare); } set { SetFlag(EffectFlag.PrevMovedSquare, value); } }

        [DependOnProperty(nameof(EffectFlag))]
        public bool IsUseMovableSquareEffect { get { return HasFlag(EffectFlag.MovableSquare); } set { SetFlag(EffectFlag.MovableSquare, value); } }

        [DependOnProperty(nameof(EffectFlag))]
        public bool IsUseTebanEffect { get { return HasFlag(EffectFlag.Teban); } set { SetFlag(EffectFlag.Teban, value); } }

        [DependOnProperty(nameof(EffectFlag))]
        public bool IsUseMoveEffect { get { return HasFlag(EffectFlag.PieceMove); } set { SetFlag(EffectFlag.PieceMove, value); } }

        [DependOnProperty(nameof(EffectFlag))]
        public bool IsUseCastleEffect { get { return HasFlag(EffectFlag.Castle); } set { SetFlag(EffectFlag.Castle, value); } }

        /// <summary>
        /// True when any bit of the given flag is set.
        /// </summary>
        bool HasFlag(EffectFlag flag)
        {
            return (EffectFlag & flag) != 0;
        }

        void SetFlag(EffectFlag flag, bool value)
        {
            // This goes through the EffectFlag setter, so a change is notified. Clearing Castle
            // (16) from All (127) leaves 111.
            EffectFlag = value ? EffectFlag | flag : EffectFlag & ~flag;
        }

        /// <summary>自動再生中は囲いのエフェクトを出しません。</summary>
        public bool IsAutoPlaying { get; set; }

        public int EffectMoveCount { get; set; }

        /// <summary>背景画像の番号です。手数による変化に加えられます。</summary>
        public int BackgroundImageIndex { get; set; }

        public bool InTheBackgroundEffectEnabledMode { get; set; }

        public bool InTheCastleEffectEnabledMode { get; set; }

        public void SetupBackColor(GLContainer container)
        {
            container.BackColor = Color.White;
        }

        /// <summary>
        /// 対局の初めに、表示中のエフェクトと表示済みの囲いを消します。
        /// </summary>
        public void InitEffect(BWType turn)
        {
            // ToList takes a snapshot of the children before they are terminated, so Children is
            // not being enumerated while each one ends.
            shownCastles.Clear();
            if (Container != null)
                Container.Children.OfType<ShogiObject>().ToList().ForEach(e => e.Terminate());
        }

        /// <summary>
        /// 手数が変わった時に背景を更新し、指した側の囲いが出来ていればそのエフェクトを出します。
        /// </summary>
        public void ChangeMoveCount(int moveCount)
        {
            this.moveCount = moveCount;
            // The background is updated on every move count change, even when castle effects are
            // off.
            UpdateBackground();

            var board = Container?.Board;
            if (board == null || !InTheCastleEffectEnabledMode || !IsUseEffect || !IsUseCastleEffect || IsAutoPlaying)
                return;

            // Board.Turn is flipped to get the side whose move produced this position.
            var turn = board.Turn.Flip();
            // HashSet.Add returns false for a key already shown, so this filter both records new
            // castles and drops repeats. ToList runs the filter before any effect is added. Each
            // match adds the one shared castle effect from EffectTable.
            CastleInfo.CastleList
                .Where(e => e.Match(board, turn) && shownCastles.Add(turn + e.Id))
                .ToList()
                .ForEach(e => AddEffect(LoadEffect(EffectTable.Castle)));
        }

        public void UpdateBackground()
        {
            UpdateBackground(TimeSpan.Zero);
        }

        /// <summary>
        /// 手数と画像番号で背景画像を選び、変わっていれば背景エフェクトを入れ替えます。
        /// </summary>
        public void UpdateBackground(TimeSpan fadeTime)
        {
            if (Background == null)
                return;

            // Without a data folder, or when the folder is missing, the list is empty, which turns
            // the background off.
            var images = LibGlobal.DataDir == null ? new string[0] : GetFiles(Path.Combine(LibGlobal.DataDir.LocalPath, "Image", "Background"));
            var enabled = IsUseEffect && InTheBackgroundEffectEnabledMode && (BackgroundEffectFlag & EffectFlag.Background) != 0 && images.Any();
            // With 3 images, index 0 and 85 moves: 85/40 = 2, and 2 mod 3 = 2, so the third image
            // in name order is chosen.
            var image = enabled ? images[Mod(BackgroundImageIndex + moveCount / BackgroundMoveSpan, images.Length)] : null;
            // Also returns when the background stays disabled, because both values are null.
            if (image == backgroundImage)
                return;

            backgroundImage = image;
            if (background != null)
                background.Terminate();
            // The effect path is Effect/Background/ followed by the image's file name without its
            // extension.
            background = image == null ? null : LoadEffect(new EffectInfo("Effect/Background/" + Path.GetFileNameWithoutExtension(image), typeof(BackgroundEffectParam)));
            if (background != null)
                Background.Children.Add(background);
        }

        /// <summary>
        /// The result is never negative, for example Mod(-1, 3) = (-1 + 3) % 3 = 2. n must not be
        /// zero: the images.Any() check and the four-entry castle list keep it nonzero.
        /// </summary>
        static int Mod(int a, int n)
        {
            return (a % n + n) % n;
        }

        static string[] GetFiles(string dir)
        {
            // Files are sorted by ordinal name so a given index always picks the same image.
            return Directory.Exists(dir) ? Directory.GetFiles(dir).OrderBy(e => e, StringComparer.Ordinal).ToArray() : new string[0];
        }

        /// <summary>
        /// 終局のエフェクトを終局理由と勝者から選びます。引き分けはDraw、盤の手前側の勝ちはWin、負けはResignです。
        /// </summary>
        public ShogiObject CreateGameOverEffect(GameReason reason, BWType winTurn)
        {
            if (!IsUseEffect)
                return null;

            // Without a board, Black is treated as the near side.
            var viewSide = Container != null ? Container.ViewSide : BWType.Black;
            // A game is a draw when there is no winner, or when it ended by repetition or by the
            // move limit.
            var isDraw = winTurn == BWType.None || reason == GameReason.DrawByRepeatition || reason == GameReason.MaxMoves;
            return LoadEffect(isDraw ? EffectTable.Draw : winTurn == viewSide ? EffectTable.Win : EffectTable.Resign);
        }

        /// <summary>
        /// エフェクトを将棋盤(なければ背景)に加えます。
        /// </summary>
        public void AddEffect(ShogiObject effect)
        {
            // The cast gives both operands the type GLElement so ?? can choose the board first and
            // the background second. A null effect, or no target at all, is silently ignored.
            var target = (GLElement)Container ?? Background;
            if (effect != null && target != null)
                target.Children.Add(effect);
        }

        /// <summary>
        /// 囲いのエフェクトを試しに出します。(tap番目の囲い)
        /// </summary>
        public void AddCastleTestEffect(int tap)
        {
            // tap wraps around the list: tap 5 gives 5 mod 4 = 1, which is mino. Only the castle's
            // name is logged, and the shared castle effect is shown.
            var castle = CastleInfo.CastleList[Mod(tap, CastleInfo.CastleList.Count)];
            Log.Info("castle effect test: {0}", castle.Name);
            AddEffect(LoadEffect(EffectTable.Castle));
        }

        static ShogiObject LoadEffect(EffectInfo info)
        {
            return PreLoadEffect(info.Path, info.ParamType);
        }

        /// <summary>
        /// データフォルダからエフェクトを読み込みます。ファイルがなければnullです。
        /// </summary>
        public static ShogiObject PreLoadEffect(string path, Type paramType)
        {
            // The type is only checked here, throwing when it does not derive from
            // EffectParamBase. It is not passed to the loader.
            if (!typeof(EffectParamBase).IsAssignableFrom(paramType))
                throw new ArgumentException(paramType + ": エフェクトの引数の型が正しくありません。");

            // Without a data folder, the path is resolved against the program's base folder.
            var dir = LibGlobal.DataDir != null ? LibGlobal.DataDir.LocalPath : AppDomain.CurrentDomain.BaseDirectory;
            return EffectLoader.Load(Path.Combine(dir, path));
        }
    }
}
