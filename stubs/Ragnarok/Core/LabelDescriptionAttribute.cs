// Stand-in for the maker's library (Ragnarok): label and description of an enum member or property.
using System;

namespace Ragnarok.Utility
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LabelDescriptionAttribute : Attribute
    {
        public string Label { get; set; }
        public string Description { get; set; }
    }
}
