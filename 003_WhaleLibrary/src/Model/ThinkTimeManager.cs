/*
 * Runs the clock for both sides of a game using one ThinkTimeData per side, a thread-pool timer
 * and the time display on LibGlobal.MainBoardModel. StartLeaveTime marks the side to move, starts
 * that side's per-move measurement and arms the timer. Every 100 ms, OnIntervalTimeCallback
 * updates the displayed time, switches to byoyomi or fires the timeout callback when the remaining
 * time is used up, and plays countdown sounds. StopLeaveTime halts the timer, records the move's
 * time in whole seconds and resets ActiveTurn to None, which must happen before the next
 * StartLeaveTime. InitThinkTime replaces both sides' data before a game.
 */
using System;
using System.Threading;
using Ragnarok;
using Ragnarok.ObjectModel;
using Ragnarok.Shogi;
using Ragnarok.Utility;
using Ragnarok.Sound;
using WhaleLibrary.ViewModel;
using WhaleLibrary.Usi;

namespace WhaleLibrary.Model
{
    /// <summary>手番ごとの思考時間(秒読み含む）に関する状態を管理する。</summary>
    public sealed class ThinkTimeManager : NotifyObject
    {
        /// <summary>時間管理用のタイマー</summary>
        private readonly Timer timeTimer;
        /// <summary>時間切れ時のコールバック</summary>
        private Action timeoutCallback;
        /// <summary>タイマーの再入を防止する。</summary>
        private readonly ReentrancyLock timerLock = new ReentrancyLock();

        /// <summary>
        /// Until InitThinkTime runs, both sides get zero main time and 10 s of byoyomi, so both
        /// start in byoyomi. The two ThinkTimeData objects share one UsiTimeData instance.
        /// </summary>
        public ThinkTimeManager()
        {
            UsiTimeData initialValue = new UsiTimeData() { TotalTime = TimeSpan.FromSeconds(0), Byoyomi = TimeSpan.FromSeconds(10) };
            this.BlackThinkTimeData = new ThinkTimeData(initialValue, UsiEngineType.Computer, 0);
            this.WhiteThinkTimeData = new ThinkTimeData(initialValue, UsiEngineType.Computer, 0);

            // A System.Threading.Timer built with only a callback does not fire until Change arms
            // it in StartLeaveTime.
            this.timeTimer = new Timer(this.OnIntervalTimeCallback);
        }

        /// <summary>現在の手番。何か値が入っている場合は思考継続中</summary>
        public BWType ActiveTurn { get { return this.GetValue<BWType>("ActiveTurn"); } private set { this.SetValue("ActiveTurn", value); } }

        /// <summary>計測中の時間情報</summary>
        public ThinkTimeData BlackThinkTimeData { get { return this.GetValue<ThinkTimeData>("BlackThinkTimeData"); } private set { this.SetValue("BlackThinkTimeData", value); } }
        /// <summary>計測中の時間情報</summary>
        public ThinkTimeData WhiteThinkTimeData { get { return this.GetValue<ThinkTimeData>("WhiteThinkTimeData"); } private set { this.SetValue("WhiteThinkTimeData", value); } }

        /// <summary>現在、時間経過中の方</summary>
        public ThinkTimeData ActiveThinkTimeData
        {
            get
            {
                return (this.ActiveTurn == BWType.Black) ? this.BlackThinkTimeData : this.WhiteThinkTimeData;
            }
        }

        /// <summary>直前の消費思考時間を取りだす</summary>
        public TimeSpan PrevMoveThinkTime(BWType turn)
        {
            if (turn == BWType.Black)
            {
                // Live or previous move time, at least one second, truncated to whole seconds. For
                // example, 12.7 s becomes 12 s.
                TimeSpan time = this.BlackThinkTimeData.GetThisOrPrevMoveThinkTime(true);
                return this.NormalizeThinkTime(time);
            }
            else
            {
                TimeSpan time = this.WhiteThinkTimeData.GetThisOrPrevMoveThinkTime(true);
                return this.NormalizeThinkTime(time);
            }
        }

        /// <summary>思考時間を初期化する</summary>
        public void InitThinkTime(UsiEngineType bengineType, UsiTimeData btimeData, UsiEngineType wengineType, UsiTimeData wtimeData, double delaySeconds)
        {
            using (this.LazyLock())
            {
                this.BlackThinkTimeData = new ThinkTimeData(btimeData, bengineType, delaySeconds);
                this.WhiteThinkTimeData = new ThinkTimeData(wtimeData, wengineType, delaySeconds);

                // Pushes each side's initial used time (zero) and its allowance so the display
                // matches the new settings before any move.
                LibGlobal.MainBoardModel.SetTime(BWType.Black, this.BlackThinkTimeData.GetDisplayThinkTime(), this.BlackThinkTimeData.DisplayTotalTime);
                LibGlobal.MainBoardModel.SetTime(BWType.White, this.WhiteThinkTimeData.GetDisplayThinkTime(), this.WhiteThinkTimeData.DisplayTotalTime);
            }
        }

        /// <summary>一定時間毎の時間経過処理</summary>
        private void OnIntervalTimeCallback(object state)
        {
            // Timer callbacks run on thread-pool threads and can overlap when one tick runs long.
            // A null lock result means another tick is still running, and this one is skipped.
            using (ReentrancyResult result = this.timerLock.Lock())
            {
                if (result == null)
                    return;

                using (this.LazyLock())
                {
                    // A tick that arrives after StopLeaveTime has reset the turn does nothing.
                    if (this.ActiveTurn == BWType.None)
                        return;

                    ThinkTimeData activeTimeData = this.ActiveThinkTimeData;

                    // 思考時間を取得
                    TimeSpan thisMoveThinkTime = activeTimeData.GetThisMoveThinkTime(false);

                    // 残り時間が０以下になっている場合は秒読みへ移行を行う
                    TimeSpan leaveTime = activeTimeData.GetLeaveTime(thisMoveThinkTime);
                    if (leaveTime <= TimeSpan.Zero)
                    {
                        // On timeout the tick ends without updating the display. After a switch to
                        // byoyomi, the remaining time is computed again because IsByoyomi and
                        // ThinkTime have changed.
                        if (this.OnTimeout(activeTimeData))
                            return;

                        leaveTime = activeTimeData.GetLeaveTime(thisMoveThinkTime);
                    }

                    // 総思考時間を取得し画面表示する
                    TimeSpan displayThinkTime = activeTimeData.GetDisplayThinkTime(thisMoveThinkTime);

                    // UIに対して時間を反映する
                    if (this.ActiveTurn == BWType.Black)
                        LibGlobal.MainBoardModel.BlackThinkTime = displayThinkTime;
                    else
                        LibGlobal.MainBoardModel.WhiteThinkTime = displayThinkTime;

                    // カウントダウンSEを再生する
                    PlayCountdownSE(leaveTime);
                }
            }
        }

        /// <summary>タイムオーバー時に呼ばれる。</summary>
        /// <returns>時間切れを通知した場合はtrue、秒読みへ移行した場合はfalse</returns>
        private bool OnTimeout(ThinkTimeData activeTimeData)
        {
            // This runs only when remaining time is used up. The first time it happens with
            // byoyomi configured, it switches; otherwise the game has run out of time.
            if (activeTimeData.CanToByoyomi)
            {
                // 秒読みへ移行する
                activeTimeData.ToByoyomi();
                // The display now shows a fresh byoyomi period, because ThinkTime was just
                // cleared.
                LibGlobal.MainBoardModel.SetTime(this.ActiveTurn, activeTimeData.GetDisplayThinkTime(), activeTimeData.DisplayTotalTime);

                return false;
            }
            else
            {
                // 時間切れを通知する
                Util.SafeCall(Interlocked.Exchange(ref this.timeoutCallback, null), true);

                return true;
            }
        }

        /// <summary>残り時間などの管理を開始する</summary>
        /// <param name="turn">手番</param>
        /// <param name="timeoutCallback">制限時間を越えた場合に発生するイベント。変更任意</param>
        public void StartLeaveTime(BWType turn, Action timeoutCallback)
        {
            // None is the idle marker for ActiveTurn, so it cannot name a side to move.
            if (turn == BWType.None)
                throw new ArgumentException("turn");

            using (this.LazyLock())
            {
                // Each StartLeaveTime must be paired with a StopLeaveTime first, or a second turn
                // would overwrite the running one.
                if (this.ActiveTurn != BWType.None)
                    throw new InvalidOperationException("StopLeaveTimeが呼ばれていません。");

                this.ActiveTurn = turn;
                this.timeoutCallback = timeoutCallback;

                // 初期の思考時間を反映する
                ThinkTimeData activeTimeData = this.ActiveThinkTimeData;
                // ActiveTurn must be set first, because ActiveThinkTimeData picks the side from
                // it.
                LibGlobal.MainBoardModel.SetTime(turn, activeTimeData.GetDisplayThinkTime(), activeTimeData.DisplayTotalTime);

                // カウントダウンSEのバッファを解放する
                if (LibGlobal.SoundManager != null)
                    LibGlobal.SoundManager.ClearCountdownSE();

                // 消費思考時間の管理を開始する
                this.ActiveThinkTimeData.StartMove();

                // タイマーを起動する
                this.timeTimer.Change(100, 100);
            }
        }

        /// <summary>
        /// 思考時間の小数点以下を切り捨てる（直前１秒をカウントする場合に備えて）
        /// </summary>
        private TimeSpan NormalizeThinkTime(TimeSpan thinkTime)
        {
            // Drops the fractional seconds so a move's time is charged in whole seconds. For
            // example, 9.99 s becomes 9 s.
            return TimeSpan.FromSeconds((int)Math.Floor(thinkTime.TotalSeconds));
        }

        /// <summary>残り時間などの管理を終了する</summary>
        /// <param name="prevMoveThinkTime">前回の思考時間</param>
        /// <returns>時間切れの場合はfalse</returns>
        public bool StopLeaveTime(TimeSpan? prevMoveThinkTime = null)
        {
            using (this.LazyLock())
            {
                // Returns false when no turn is running, as when stop is called twice.
                if (this.ActiveTurn == BWType.None || this.ActiveThinkTimeData == null)
                    return false;

                // タイマーを停止する
                this.timeTimer.Change(Timeout.Infinite, Timeout.Infinite);

                // 消費思考時間の表示を行う
                this.SetMoveEndTime(prevMoveThinkTime);

                // 残り時間を計算する
                ThinkTimeData activeTimeData = this.ActiveThinkTimeData;
                // The move counts as in time if the delayed main time left plus the delayed
                // byoyomi is positive. For example, 10:00 main time with 9:59 charged and 30 s of
                // byoyomi gives 1 + 30 = 31 s, so the result is true.
                TimeSpan leaveTime = activeTimeData.LeaveTotalTime + activeTimeData.GetByoyomi(true);

                // 終了する
                this.ActiveTurn = BWType.None;
                this.timeoutCallback = null;

                return leaveTime > TimeSpan.Zero;
            }
        }

        /// <summary>消費思考時間を記録する</summary>
        private void SetMoveEndTime(TimeSpan? prevMoveThinkTime)
        {
            ThinkTimeData activeTimeData = this.ActiveThinkTimeData;

            // 思考時間を取得
            TimeSpan thisMoveThinkTime = prevMoveThinkTime ?? activeTimeData.GetThisMoveThinkTime(true);

            // 思考時間を整数値に整える（直前１秒カウント対策）
            TimeSpan exactThinkTime = this.NormalizeThinkTime(thisMoveThinkTime);

            // 消費思考時間の表示を行う
            LibGlobal.MainBoardModel.SetTime(this.ActiveTurn, activeTimeData.GetDisplayThinkTime(exactThinkTime), null);

            // 消費思考時間を記録する
            activeTimeData.EndMove(exactThinkTime);
        }

        /// <summary>
        /// Plays the countdown sound for the whole seconds left. Sound is skipped in the first
        /// second of each byoyomi period and at or below zero.
        /// </summary>
        private void PlayCountdownSE(TimeSpan leaveTime)
        {
            ThinkTimeData activeTimeData = this.ActiveThinkTimeData;
            // With 30 s of byoyomi and 29.5 s left, 29.5 >= 29 keeps it silent. At 28.9 s left,
            // the sound plays for 28.
            if (activeTimeData.IsByoyomi && leaveTime.TotalSeconds >= activeTimeData.GetByoyomi(false).TotalSeconds - 1.0)
                return;

            if (leaveTime <= TimeSpan.Zero)
                return;

            // True when running out will not lead to a byoyomi switch, that is, when the side is
            // already in byoyomi or none is configured.
            bool isNextByoyomi = !activeTimeData.CanToByoyomi;

            // Truncates, so 5.9 s left is announced as 5.
            int leaveTimeS = (int)leaveTime.TotalSeconds;

            // 残り時間警報を鳴らす
            if (LibGlobal.SoundManager != null)
                LibGlobal.SoundManager.PlayCountdownSE(this.ActiveTurn, activeTimeData.EngineType, leaveTimeS, isNextByoyomi);
        }
    }
}
