// Stand-in for the maker's library (Ragnarok): namespaces that the program imports but uses
// nothing from; each holds one empty internal type so that the import is legal.
namespace Ragnarok.Consts { internal static class NamespaceMarker { } }
namespace Ragnarok.IO { internal static class NamespaceMarker { } }
namespace Ragnarok.ObjectModel.Primitive { internal static class NamespaceMarker { } }
