// Stand-in for the maker's library (Ragnarok): the update checker. There is no update server
// here, so it detects nothing and UpdateDetected is never raised.
using System;
using System.Reflection;

namespace Ragnarok.Update
{
    public enum NextUpdateAction
    {
        ContinueToRun,
        ShowConfirmation,
    }

    public sealed class LatestVersionInfo
    {
        public string Version { get; set; }
        public string ReleaseNotesLink { get; set; }
    }

    public class UpdateDetectedEventArgs : EventArgs
    {
        public LatestVersionInfo LatestVersion { get; set; }
        public NextUpdateAction NextAction { get; set; }
    }

    /// <summary>The running program's name and version.</summary>
    public sealed class ApplicationConfig
    {
        public ApplicationConfig()
        {
            var asm = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            var title = asm.GetCustomAttribute<AssemblyTitleAttribute>();
            ApplicationName = title != null && !string.IsNullOrEmpty(title.Title) ? title.Title : asm.GetName().Name;
            InstalledVersion = asm.GetName().Version.ToString();
        }

        public string ApplicationName { get; private set; }
        public string InstalledVersion { get; private set; }
    }

    /// <summary>Downloads of update files; none happen here.</summary>
    public sealed class Downloader
    {
    }

    public sealed class Updater
    {
        public Updater(string appCastUri)
        {
            ApplicationConfig = new ApplicationConfig();
            Downloader = new Downloader();
        }

        public ApplicationConfig ApplicationConfig { get; private set; }
        public Downloader Downloader { get; private set; }
        public event EventHandler<UpdateDetectedEventArgs> UpdateDetected;

        /// <summary>Would check the app cast for a newer version; with no server there is none.</summary>
        public void Start()
        {
        }

        public void Stop()
        {
        }
    }
}
