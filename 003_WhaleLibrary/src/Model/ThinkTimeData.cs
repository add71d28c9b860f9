/*
 * Tracks one side's time allowance: the configured main time and byoyomi, a per-move stopwatch
 * based on Environment.TickCount, and the time charged so far in ThinkTime. StartMove records a
 * start tick, and EndMove adds the move's time and clears it. A start tick of zero therefore means
 * no move is being measured, and the this-move getters branch on that. When the main time is zero,
 * or after ToByoyomi, IsByoyomi is set, ThinkTime stops growing and the remaining time is counted
 * against the byoyomi. DelayTime only lowers values fetched with isDelay true.
 */
using System;
using System.Linq;
using Ragnarok;
using WhaleLibrary.Usi;

namespace WhaleLibrary.Model
{
    /// <summary>持ち時間の情報を表す値</summary>
    public sealed class ThinkTimeData
    {
        private TimeSpan prevMoveThinkTime;
        /// <summary>
        /// Holds an int TickCount value in a long. Zero marks the idle state between EndMove and
        /// the next StartMove.
        /// </summary>
        private long startTick;

        /// <summary>
        /// 初期化を行うためのコンストラクタ
        /// </summary>
        /// <param name="initialTimeData">持ち時間の情報</param>
        /// <param name="engineType">エンジン、ユーザー区別</param>
        /// <param name="delaySeconds">遅延時間(取得時に持ち時間から遅延時間を引く)。0以上を指定する。</param>
        public ThinkTimeData(UsiTimeData initialTimeData, UsiEngineType engineType, double delaySeconds)
        {
            if (initialTimeData == null)
                throw new ArgumentNullException("initialTimeData");

            if (!initialTimeData.Validate())
                throw new ArgumentException("initialTimeData");

            if (delaySeconds < 0)
                throw new ArgumentException("delaySeconds");

            this.InitialTimeData = initialTimeData;
            this.EngineType = engineType;
            // Fixed at one second. GetThisMoveThinkTime with moreThanMinimum true never reports
            // less than this.
            this.MinimumMoveTime = TimeSpan.FromSeconds(1);
            this.DelayTime = TimeSpan.FromSeconds(delaySeconds);

            this.InitTime();
        }

        /// <summary>持ち時間情報</summary>
        public UsiTimeData InitialTimeData { get; private set; }
        /// <summary>エンジン、ユーザー区別</summary>
        public UsiEngineType EngineType { get; private set; }
        /// <summary>遅延時間</summary>
        public TimeSpan DelayTime { get; private set; }
        /// <summary>
        /// 最低消費思考時間（消費思考時間はこの時間を割ることはない）
        /// </summary>
        public TimeSpan MinimumMoveTime { get; private set; }
        /// <summary>Deley考慮済みの持ち時間を取得する。isDelayにtrueを指定するとDelay時間分少なくなる。</summary>
        public TimeSpan GetTotalTime(bool isDelay)
        {
            // A zero main time means the game starts in byoyomi, so no delay is subtracted and the
            // result stays zero.
            if (this.InitialTimeData.TotalTime == TimeSpan.Zero)
                return TimeSpan.Zero;

            TimeSpan deley = isDelay ? this.DelayTime : TimeSpan.Zero;
            return MathEx.MoreThanZero(this.InitialTimeData.TotalTime - deley);
        }
        /// <summary>残り持ち時間</summary>
        public TimeSpan LeaveTotalTime
        {
            get
            {
                if (this.IsByoyomi)
                    return TimeSpan.Zero;

                // Example with a 10-minute main time, a 2-second delay and 9:50 used: 9:58 - 9:50
                // leaves 8 seconds. In byoyomi this is zero, so StopLeaveTime's result then rests
                // on the byoyomi alone.
                return MathEx.MoreThanZero(this.GetTotalTime(true) - this.ThinkTime);
            }
        }
        /// <summary>Deley考慮済みの秒読み時間を取得する。isDelayにtrueを指定するとDelay時間分少なくなる。</summary>
        public TimeSpan GetByoyomi(bool isDelay)
        {
            if (this.InitialTimeData.Byoyomi == TimeSpan.Zero)
                return TimeSpan.Zero;

            TimeSpan deley = isDelay ? this.DelayTime : TimeSpan.Zero;
            return MathEx.MoreThanZero(this.InitialTimeData.Byoyomi - deley);
        }

        /// <summary>持ち時間ではなく秒読みを使っているか</summary>
        public bool IsByoyomi { get; private set; }

        /// <summary>
        /// 画面表示用の持ち時間
        /// </summary>
        public TimeSpan DisplayTotalTime
        {
            get
            {
                // Uses the undelayed values, so the display shows the configured main time or
                // byoyomi, not the shortened ones.
                if (!this.IsByoyomi)
                    return this.GetTotalTime(false);

                return this.GetByoyomi(false);
            }
        }

        /// <summary>消費時間</summary>
        public TimeSpan ThinkTime { get; private set; }

        /// <summary>
        /// 消費思考時間
        /// </summary>
        /// <param name="moreThanMinimum">trueにすると最低消費思考時間以下にはしない</param>
        /// <returns>最低消費思考時間より丸められることがあります。</returns>
        public TimeSpan GetThisMoveThinkTime(bool moreThanMinimum)
        {
            if (this.startTick == 0)
                return TimeSpan.Zero;

            // The start tick is cast back to int and subtracted unchecked. This keeps the elapsed
            // milliseconds correct when TickCount wraps past int.MaxValue between StartMove and
            // now.
            TimeSpan time = TimeSpan.FromMilliseconds(unchecked(Environment.TickCount - (int)this.startTick));

            if (!moreThanMinimum)
                return time;

            return MathEx.Max(time, this.MinimumMoveTime);
        }
        /// <summary>この手の消費思考時間か直前の手の消費思考時間を返します。</summary>
        /// <param name="moreThanMinimum">trueに指定すると最低思考時間以下にはしません。</param>
        public TimeSpan GetThisOrPrevMoveThinkTime(bool moreThanMinimum)
        {
            // Between moves this returns the time EndMove last recorded, so callers still see the
            // previous move's figure.
            if (this.startTick == 0)
                return this.prevMoveThinkTime;

            return this.GetThisMoveThinkTime(moreThanMinimum);
        }
        /// <summary>画面表示に使用する消費思考時間を取りだす</summary>
        /// <param name="thisMoveThinkTime">この手の消費思考時間</param>
        public TimeSpan GetDisplayThinkTime(TimeSpan thisMoveThinkTime)
        {
            if (this.startTick == 0)
                return this.ThinkTime;

            // While a move is running, the displayed time is the charged total plus the live move.
            // For example, 5:00 charged and 12 s elapsed gives 5:12.
            return this.ThinkTime + thisMoveThinkTime;
        }
        /// <summary>計測中ではない場合に画面表示用の思考時間を返す</summary>
        public TimeSpan GetDisplayThinkTime()
        {
            return this.GetDisplayThinkTime(TimeSpan.Zero);
        }
        /// <summary>
        /// 思考残り時間を返す
        /// </summary>
        public TimeSpan GetLeaveTime(TimeSpan thisMoveThinkTime)
        {
            // Remaining time is the displayed allowance minus the displayed used time. With 10:00
            // total, 9:50 charged and 5 s this move, that is 10:00 - 9:55 = 5 s. In byoyomi
            // ThinkTime is zero, so 30 s of byoyomi and 12 s used leave 18 s.
            return MathEx.MoreThanZero(this.DisplayTotalTime - this.GetDisplayThinkTime(thisMoveThinkTime));
        }

        /// <summary>対局開始前に初期化を行う</summary>
        public void InitTime()
        {
            // Starting in byoyomi is decided only by a zero main time.
            this.IsByoyomi = this.InitialTimeData.TotalTime == TimeSpan.Zero;
            this.ThinkTime = TimeSpan.Zero;
            this.prevMoveThinkTime = TimeSpan.Zero;
            this.startTick = 0;
        }

        /// <summary>この手の消費思考時間を計測開始する</summary>
        public void StartMove()
        {
            this.startTick = Environment.TickCount;
        }

        /// <summary>この手の消費思考時間を計測を終了する</summary>
        public void EndMove(TimeSpan thisMoveThinkTime)
        {
            // 消費思考時間を加算する
            if (!this.IsByoyomi)
                this.ThinkTime += thisMoveThinkTime;

            // 今回の消費思考時間を記録する
            this.prevMoveThinkTime = thisMoveThinkTime;

            // 計測を終了する
            this.startTick = 0;
        }

        /// <summary>秒読みに移行できるか</summary>
        public bool CanToByoyomi
        {
            get
            {
                // Requires a positive configured byoyomi, and the side must not already be in
                // byoyomi, so the switch happens at most once per InitTime.
                return !this.IsByoyomi && this.GetByoyomi(false) > TimeSpan.Zero;
            }
        }
        /// <summary>秒読みに移行する</summary>
        public void ToByoyomi()
        {
            if (!this.CanToByoyomi)
                throw new WhaleLibraryException("秒読み時間がないため秒読みに移行することができません。");

            // Clearing ThinkTime and restarting the tick makes the byoyomi countdown begin at this
            // moment instead of including the main time already spent.
            this.IsByoyomi = true;
            this.ThinkTime = TimeSpan.Zero;

            // 消費思考時間のカウントを再開する
            this.startTick = Environment.TickCount;
        }
    }
}
