/*
 * Checks for a newer application version through Ragnarok's Updater and offers to open the
 * download page. The constructor subscribes to UpdateDetected and records the application name and
 * installed version. Start and Stop pass straight to the wrapped updater. When an update is
 * detected, the handler records the latest version and release-notes link, then shows an OK/Cancel
 * dialog on the UI thread; OK runs the OpenLink command with DownloadPage.
 */
using System;
using Ragnarok.Forms;
using Ragnarok.Forms.Input;
using Ragnarok.ObjectModel;
using Ragnarok.Update;
using WhaleLibrary.Command;

namespace WhaleLibrary.Model
{
    /// <summary>
    /// 起動時にバージョンチェックを行うことのできるクラスです。
    /// </summary>
    /// <remarks>
    /// 一度Startメソッドでバージョンチェックが始まったら、Stopメソッドを使わない限りは
    /// イベントは呼ばれないので積極的にStopメソッドを使ってください。
    /// </remarks>
    public class WhaleUpdater : NotifyObject
    {
        #region updater

        private readonly Updater updater;

        public WhaleUpdater( string appCastUri, string downloadPage )
        {
            this.updater = new Updater( appCastUri );
            // Subscribed in the constructor, before Start can be called, so the handler is in
            // place for any detection.
            this.updater.UpdateDetected += this.updater_UpdateDetected;
            this.DownloadPage = downloadPage;
            this.AssemblyTitle = this.updater.ApplicationConfig.ApplicationName;
            this.InstalledVersion = this.updater.ApplicationConfig.InstalledVersion;
        }

        public Downloader Downloader
        {
            get { return this.updater.Downloader; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アセンブリのタイトルを取得します。
        /// </summary>
        public string AssemblyTitle
        {
            get { return this.GetValue<string>( "AssemblyTitle" ); }
            private set { this.SetValue( "AssemblyTitle", value ); }
        }
        /// <summary>
        /// ダウンロードページ。
        /// </summary>
        public string DownloadPage
        {
            get { return this.GetValue<string>( "DownloadPage" ); }
            private set { this.SetValue( "DownloadPage", value ); }
        }

        /// <summary>
        /// 最新バージョン。
        /// </summary>
        public string LatestVersion
        {
            get { return this.GetValue<string>( "LatestVersion" ); }
            private set { this.SetValue( "LatestVersion", value ); }
        }
        /// <summary>
        /// 現在のバージョン。
        /// </summary>
        public string InstalledVersion
        {
            get { return this.GetValue<string>( "InstalledVersion" ); }
            private set { this.SetValue( "InstalledVersion", value ); }
        }
        /// <summary>
        /// 最新バージョンの変更点リンク。
        /// </summary>
        public string ReleaseNotesLink
        {
            get { return this.GetValue<string>( "ReleaseNotesLink" ); }
            private set { this.SetValue( "ReleaseNotesLink", value ); }
        }
        /// <summary>
        /// 差分配置ファイルダウンロード中に発生した例外。
        /// </summary>
        public Exception DownloadError
        {
            get { return this.GetValue<Exception>( "DownloadError" ); }
            private set { this.SetValue( "DownloadError", value ); }
        }

        #endregion

        #region イベント

        private void updater_UpdateDetected( object sender , UpdateDetectedEventArgs e )
        {
            this.LatestVersion = e.LatestVersion.Version;
            this.ReleaseNotesLink = e.LatestVersion.ReleaseNotesLink;
            // Sets the action the updater takes after this detection.
            e.NextAction = NextUpdateAction.ShowConfirmation;

            // The dialog is shown through FormsUtil.UIProcess so that it runs on the UI thread.
            FormsUtil.UIProcess( () =>
             {
                 var br = Environment.NewLine;
                 if ( System.Windows.Forms.MessageBox.Show( string.Format( "{0}の更新が確認されました。{1}{2}" , this.AssemblyTitle , br , br )
                     + "ダウンロードページに行きアプリケ―ションのダウンロードを行いますか？" , "更新確認" , System.Windows.Forms.MessageBoxButtons.OKCancel , System.Windows.Forms.MessageBoxIcon.Question )
                     == System.Windows.Forms.DialogResult.OK )
                 {
                     // Only OK opens the page; Cancel closes the dialog and nothing more happens.
                     CommandUtil.ExecuteCommand( LibCommands.OpenLink , this.DownloadPage );
                 }
             } , false );
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 起動時のバージョンチェックを開始します。
        /// </summary>
        /// <remarks>
        /// バージョンチェックは非同期で行われます。
        /// </remarks>
        public void Start()
        {
            // Detection results come back through updater_UpdateDetected rather than from this
            // call.
            this.updater.Start();
        }

        /// <summary>
        /// 起動時のバージョンチェックを停止します。
        /// </summary>
        public void Stop()
        {
            this.updater.Stop();
        }

        #endregion

    }
}
