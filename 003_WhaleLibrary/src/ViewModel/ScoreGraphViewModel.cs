/*
 * Holds the settings object passed in at construction so a score graph view can bind to it.
 */
using Ragnarok.ObjectModel;

namespace WhaleLibrary.ViewModel
{
    public sealed class ScoreGraphViewModel : NotifyObject
    {
        public ScoreGraphViewModel(SettingsBase settings)
        {
            this.Settings = settings;
        }

        public SettingsBase Settings { get; private set; }
    }
}
