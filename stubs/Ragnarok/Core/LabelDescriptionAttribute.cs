// Stand-in for the maker's library (Ragnarok): the label of an enum member or property.
using System;

namespace Ragnarok.Utility
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LabelDescriptionAttribute : Attribute
    {
        public string Label { get; set; }
    }
}
