/*
 * Queues auto-play runs and starts them one at a time on the UI thread. BeginAutoPlay is called by
 * a thread-pool timer, by every add and by every stop, and it moves to the UI thread to pick a
 * play. Important plays are picked first, in arrival order. Otherwise AutoPlayPicker chooses a
 * non-important play, but only once the configured interval has passed since the base time was
 * last reset. The bound board element's EnterFrame event advances the current play, and the play's
 * Stopped event clears currentAutoPlay and tries the next one. Interval and move-count properties
 * read and write the settings object directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ragnarok.Forms;
using Ragnarok.Forms.Shogi.View;
using Ragnarok.ObjectModel;
using Ragnarok.Utility;
using WhaleLibrary.Properties;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// 自動対局用の再生動作を管理するクラスです。
    /// </summary>
    public sealed class AutoPlayManager : NotifyObject , IDisposable
    {
        /// <summary>
        /// Guards BeginAutoPlayUI against being entered again while a start is in progress; a null
        /// lock result ends the call at once.
        /// </summary>
        private readonly ReentrancyLock autoPlayLock = new ReentrancyLock();

        /// <summary>
        /// 再生動作の管理を開始したときの時刻。
        /// </summary>
        private DateTime autoPlayBaseTime;
        /// <summary>
        /// 重要な再生動作のキュー。
        /// </summary>
        private readonly List<AutoPlayEx> importantAutoPlayList = new List<AutoPlayEx>();
        /// <summary>
        /// 再生動作のキュー。
        /// </summary>
        private readonly List<AutoPlayEx> autoPlayList = new List<AutoPlayEx>();
        /// <summary>
        /// 再生中の再生動作。
        /// </summary>
        private AutoPlayEx currentAutoPlay;
        /// <summary>
        /// 再生動作を管理する時間監視クラス。
        /// </summary>
        private readonly System.Threading.Timer autoPlayTimer;
        /// <summary>
        /// 設定クラス。
        /// </summary>
        private readonly SettingsBase settings;

        private bool disposed;

        public AutoPlayManager( SettingsBase settings )
        {
            // The first tick comes after 1000 ms, then one every 200 ms on a thread-pool thread.
            // This polling starts queued plays even when nothing new is added.
            this.autoPlayTimer = new System.Threading.Timer( ( _ ) => this.BeginAutoPlay() , null , 1000 , 200 );
            this.autoPlayBaseTime = DateTime.Now;
            this.settings = settings;
            this.AutoPlayPicker = new AutoPlayPicker( this );
            // Turning IsHandleAutoPlay off stops the current play. Queued non-important plays stay
            // in the list but are not picked while it is off.
            this.AddPropertyChangedHandler( "IsHandleAutoPlay" , ( _ , __) => this.OnIsHandleAutoPlayChanged() );
            this.AddDependModel( settings );
        }

        ~AutoPlayManager()
        {
            // Finalization only marks the instance disposed; only Dispose() releases the timer.
            this.Dispose( false );
        }

        public void Dispose()
        {
            GC.SuppressFinalize( this );
            this.Dispose( true );
        }

        private void Dispose( bool disposing )
        {
            if ( !this.disposed )
            {
                if ( disposing )
                {
                    //マネージリソースの開放
                    if ( this.autoPlayTimer != null )
                    {
                        // Stops further timer callbacks before disposing, so the timer schedules
                        // no more BeginAutoPlay calls.
                        this.autoPlayTimer.Change( -1 , -1 );
                        this.autoPlayTimer.Dispose();
                    }
                }
                this.disposed = true;
            }
        }

        /// <summary>
        /// 将棋盤を指定して再生を準備します。
        /// </summary>
        /// <param name="shogi"></param>
        public void BindShogi( GLShogiElement shogi )
        {
            if ( shogi == null )
            {
                throw new ArgumentNullException( "shogi" );
            }

            // Clicks stop non-important plays, each frame advances the current play, and
            // termination unbinds the element.
            shogi.MouseDown += this.Shogi_MouseDown;
            shogi.EnterFrame += this.Shogi_EnterFrame;
            shogi.Terminated += this.Shogi_Terminated;

            this.Shogi = shogi;
        }

        private void Shogi_Terminated( object sender , EventArgs e )
        {
            // The play is stopped before Shogi is cleared because StopAutoPlay does nothing once
            // Shogi is null.
            this.StopAutoPlay();

            this.Shogi.MouseDown -= this.Shogi_MouseDown;
            this.Shogi.EnterFrame -= this.Shogi_EnterFrame;
            this.Shogi.Terminated -= this.Shogi_Terminated;

            this.Shogi = null;
        }

        private void Shogi_EnterFrame( object sender , Ragnarok.Extra.Effect.EnterFrameEventArgs e )
        {
            if ( this.currentAutoPlay != null )
            {
                // Advances the current play by the frame's elapsed time; a false result stops the
                // play.
                var ret = this.currentAutoPlay.Update( e.ElapsedTime );
                if ( !ret )
                {
                    this.StopAutoPlay();
                }
            }
        }

        #region プロパティ

        public GLShogiElement Shogi
        {
            get;
            private set;
        }

        /// <summary>
        /// 自動対局で局面を進める間隔（最少の手数）を取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayMinimumMoveCount" )]
        public int AutoPlayMinimumMoveCount
        {
            get { return this.settings.AP_AutoPlayMinimumMoveCount; }
            set { this.settings.AP_AutoPlayMinimumMoveCount = value; }
        }

        /// <summary>
        /// 自動対局で局面を進める間隔（最大の手数）を取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayMaximumMoveCount" )]
        public int AutoPlayMaximumMoveCount
        {
            get { return this.settings.AP_AutoPlayMaximumMoveCount; }
            set { this.settings.AP_AutoPlayMaximumMoveCount = value; }
        }

        /// <summary>
        /// 自動対局で局面を進める間隔をミリ秒で取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayIntervalMS" )]
        public int AutoPlayIntervalMS
        {
            get { return this.settings.AP_AutoPlayIntervalMS; }
            set { this.settings.AP_AutoPlayIntervalMS = value; }
        }

        /// <summary>
        /// 自動対局で局面を進める間隔を取得または設定します。
        /// </summary>
        [DependOnProperty( "AutoPlayIntervalMS" )]
        public TimeSpan AutoPlayInterval
        {
            get { return TimeSpan.FromMilliseconds( this.AutoPlayIntervalMS ); }
            // The cast truncates, so 1.7 ms is stored as 1.
            set { this.AutoPlayIntervalMS = (int)value.TotalMilliseconds; }
        }

        /// <summary>
        /// 自動対局で局面を進める時点に表示するエフェクトの間隔をミリ秒で取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayMoveIntervalMS" )]
        public int AutoPlayMoveIntervalMS
        {
            get { return this.settings.AP_AutoPlayMoveIntervalMS; }
            set { this.settings.AP_AutoPlayMoveIntervalMS = value; }
        }

        /// <summary>
        /// 自動対局で局面を進める時点に表示するエフェクトの間隔を取得または設定します。
        /// </summary>
        [DependOnProperty( "AutoPlayMoveIntervalMS" )]
        public TimeSpan AutoPlayMoveInterval
        {
            get { return TimeSpan.FromMilliseconds( this.AutoPlayMoveIntervalMS ); }
            set { this.AutoPlayMoveIntervalMS = (int)value.TotalMilliseconds; }
        }

        /// <summary>
        /// 自動対局エフェクトで盤面が表示されてから局面を進め始める時間をミリ秒で取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayBeginningIntervalMS" )]
        public int AutoPlayBeginningIntervalMS
        {
            get { return this.settings.AP_AutoPlayBeginningIntervalMS; }
            set { this.settings.AP_AutoPlayBeginningIntervalMS = value; }
        }

        /// <summary>
        /// 自動対局エフェクトで盤面が表示されてから局面を進め始める時間を取得または設定します。
        /// </summary>
        [DependOnProperty( "AutoPlayBeginningIntervalMS" )]
        public TimeSpan AutoPlayBeginningInterval
        {
            get { return TimeSpan.FromMilliseconds( this.AutoPlayBeginningIntervalMS ); }
            set { this.AutoPlayBeginningIntervalMS = (int)value.TotalMilliseconds; }
        }

        /// <summary>
        /// 自動対局エフェクトの最後の盤面から盤面が消えるまでの時間をミリ秒で取得または設定します。
        /// </summary>
        [DependOnProperty( typeof( SettingsBase ) , "AP_AutoPlayEndingIntervalMS" )]
        public int AutoPlayEndingIntervalMS
        {
            get { return this.settings.AP_AutoPlayEndingIntervalMS; }
            set { this.settings.AP_AutoPlayEndingIntervalMS = value; }
        }

        /// <summary>
        /// 自動対局エフェクトの最後の盤面から盤面が消えるまでの時間を取得または設定します。
        /// </summary>
        [DependOnProperty( "AutoPlayEndingIntervalMS" )]
        public TimeSpan AutoPlayEndingInterval
        {
            get { return TimeSpan.FromMilliseconds( this.AutoPlayEndingIntervalMS ); }
            set { this.AutoPlayEndingIntervalMS = (int)value.TotalMilliseconds; }
        }

        public AutoPlayPicker AutoPlayPicker
        {
            get { return GetValue<AutoPlayPicker>( "AutoPlayPicker" ); }
            set { SetValue( "AutoPlayPicker" , value ); }
        }

        public bool IsHandleAutoPlay
        {
            get { return GetValue<bool>( "IsHandleAutoPlay" ); }
            set { SetValue( "IsHandleAutoPlay" , value ); }
        }

        private void OnIsHandleAutoPlayChanged()
        {
            // Only turning the flag off acts here. After it is turned on, plays start at the next
            // timer tick or add.
            if ( !this.IsHandleAutoPlay )
            {
                this.StopAutoPlay();
            }
        }

        public bool IsPlaying
        {
            get { return GetValue<bool>( "IsPlaying" ); }
            private set { SetValue( "IsPlaying" , value ); }
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// Important plays are appended in order and never replace each other. A non-important play
        /// first removes any queued play with the same priority, so each priority holds at most one
        /// non-important play.
        /// </summary>
        private void PushAutoPlay( AutoPlayEx autoPlay )
        {
            using ( LazyLock() )
            {
                if ( autoPlay.IsImportant )
                {
                    this.importantAutoPlayList.Add( autoPlay );
                    return;
                }

                //キューに同じ優先度の再生動作が存在する場合、削除しておきます。
                this.autoPlayList.RemoveIf( e => e.Priority == autoPlay.Priority );
                this.autoPlayList.Add( autoPlay );
            }
        }

        /// <summary>
        /// 再生動作を拾ってくる。
        /// </summary>
        private AutoPlayEx PickAutoPlay()
        {
            using ( LazyLock() )
            {
                // Nothing is picked while a play runs, which keeps a single current play.
                if ( this.IsPlaying )
                {
                    return null;
                }

                if ( this.importantAutoPlayList.Any() )
                {
                    // Important plays are removed when taken, first in first out, and skip both
                    // the manipulation check and the interval.
                    var autoPlay = this.importantAutoPlayList[0];
                    this.importantAutoPlayList.RemoveAt( 0 );
                    return autoPlay;
                }
                else if ( LibGlobal.BoardModel.InManipulating )
                {
                    // Non-important plays wait while the board model is being manipulated.
                    return null;
                }
                else if ( this.IsHandleAutoPlay && this.autoPlayList.Any() )
                {
                    //イベント発生時間が来ていなければ拾わない。
                    var nextDateTime = this.autoPlayBaseTime + this.AutoPlayInterval;
                    if ( DateTime.Now < nextDateTime )
                    {
                        return null;
                    }
                    // The chosen play stays in autoPlayList, so it can be picked again later. It
                    // leaves the list only when replaced or cleared.
                    return this.AutoPlayPicker.Pick( this.autoPlayList );
                }
                else
                {
                    return null;
                }
            }
        }

        private void ClearAutoPlayList( bool clearImportant )
        {
            using ( LazyLock() )
            {
                if ( clearImportant )
                {
                    this.importantAutoPlayList.Clear();
                }
                this.autoPlayList.Clear();
            }
        }

        #endregion

        #region 再生処理

        /// <summary>
        /// 自動対局の再生動作を追加します。
        /// </summary>
        /// <param name="autoPlay">再生動作</param>
        public void AddAutoPlay( AutoPlayEx autoPlay )
        {
            if ( autoPlay == null || !autoPlay.Validate() )
            {
                return;
            }

            this.PushAutoPlay( autoPlay );
            this.BeginAutoPlay();
        }

        private void BeginAutoPlay()
        {
            FormsUtil.UIProcess( () => this.BeginAutoPlayUI() , false );
        }

        private void BeginAutoPlayUI()
        {
            // Starting must happen on the UI thread; other threads go through BeginAutoPlay.
            if ( FormsUtil.InvokeRequired() )
            {
                throw new InvalidOperationException( "BeginAutoPlayUIはUIスレッド上で呼んでください。" );
            }

            // Without a bound board element nothing starts, and queued plays wait.
            if ( this.Shogi == null )
            {
                return;
            }
            using ( var result = this.autoPlayLock.Lock() )
            {
                if ( result == null )
                {
                    return;
                }

                using ( LazyLock() )
                {
                    var ap = PickAutoPlay();
                    if ( ap == null )
                    {
                        return;
                    }

                    ap.Stopped += ( _ , __ ) => this.OnAutoPlayStopped();
                    ap.ShogiElement = this.Shogi;
                    ap.PlayedCount++;
                    // Such plays take the current settings at every start, so settings changed
                    // between runs apply to the next run.
                    if ( ap.IsResetInterval )
                    {
                        ap.Interval = this.AutoPlayMoveInterval;
                        ap.BeginningInterval = this.AutoPlayBeginningInterval;
                        ap.EndingInterval = this.AutoPlayEndingInterval;
                    }
                    this.currentAutoPlay = ap;
                    this.IsPlaying = true;
                }
                FormsUtil.InvalidateCommand();
            }
        }

        private void OnAutoPlayStopped()
        {
            using ( LazyLock() )
            {
                //これから再生しようと思ったけど
                //再生を始めようとしていたほかのスレッドが再生動作を停止してしまったとき
                //この条件が当てはまります。
                if ( this.currentAutoPlay == null )
                {
                    return;
                }
                // The wait before the next non-important play is counted from this moment.
                this.ResetAutoPlayBaseTime();
                this.currentAutoPlay = null;
                this.IsPlaying = false;
            }
            FormsUtil.InvalidateCommand();
            // Tries the next queued play right away instead of waiting for the timer.
            this.BeginAutoPlay();
        }

        public void StopAutoPlay()
        {
            if ( this.Shogi == null )
            {
                return;
            }

            // Only asks the play to stop. OnAutoPlayStopped clears currentAutoPlay and IsPlaying.
            if ( this.currentAutoPlay != null )
            {
                this.currentAutoPlay.Stop();
            }
        }

        public void StopAndClearAutoPlay( bool clearImportant = true )
        {
            // Clearing before stopping means the restart attempted after the stop finds none of
            // the cleared plays. With clearImportant false, queued important plays survive and can
            // still start.
            this.ClearAutoPlayList( clearImportant );
            this.StopAutoPlay();
            this.ResetAutoPlayBaseTime();
        }

        public void ResetAutoPlayBaseTime()
        {
            using ( LazyLock() )
            {
                this.autoPlayBaseTime = DateTime.Now;
            }
        }

        private void Shogi_MouseDown( object sender , MouseEventArgs e )
        {
            // A click cancels only non-important plays; important ones keep running.
            if ( this.currentAutoPlay != null && !this.currentAutoPlay.IsImportant )
            {
                this.StopAutoPlay();
            }
        }

        #endregion
    }
}
