// Stand-in for the maker's library (Ragnarok): namespaces that the program's files import but take
// no type from; each holds one empty class so that those imports resolve.
namespace Ragnarok.Forms.Controls { internal static class NamespaceMarker { } }
namespace Ragnarok.Forms.Shogi.ViewModel { internal static class NamespaceMarker { } }
namespace Ragnarok.Forms.Shogi.Converter { internal static class NamespaceMarker { } }
namespace Ragnarok.Forms.Shogi.Piece { internal static class NamespaceMarker { } }
