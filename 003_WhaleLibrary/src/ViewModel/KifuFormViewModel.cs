/*
 * Gives the game record form the supplied settings and the shared move tree.
 */
using Ragnarok.ObjectModel;
using WhaleLibrary.Model;

namespace WhaleLibrary.ViewModel
{
    public sealed class KifuFormViewModel : NotifyObject
    {
        public KifuFormViewModel(SettingsBase settings)
        {
            this.Settings = settings;
            // The reference is read once, so a later replacement of LibGlobal.NodeTree is not seen
            // here.
            this.NodeTree = LibGlobal.NodeTree;
        }
        public SettingsBase Settings { get; private set; }

        public MoveNodeTree NodeTree { get; private set; }
    }
}
