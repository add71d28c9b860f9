// Stand-in for the maker's library (Ragnarok): enum helpers (values and their labels).
using System;
using System.Collections.Generic;
using System.Linq;
using Ragnarok.Utility;

namespace Ragnarok
{
    /// <summary>An enum value with its label, for combo boxes (DisplayMember Label, ValueMember Value).</summary>
    public sealed class EnumWrapper<T>
    {
        public EnumWrapper(T value) { Value = value; Label = EnumEx.GetLabel((Enum)(object)value); }
        public T Value { get; }
        public string Label { get; }
        public override string ToString() => Label;
    }

    public static class EnumEx
    {
        public static IEnumerable<T> GetValues<T>() => Enum.GetValues(typeof(T)).Cast<T>();

        public static IEnumerable<EnumWrapper<T>> GetWrappedValues<T>() => GetValues<T>().Select(v => new EnumWrapper<T>(v));

        public static LabelDescriptionAttribute GetLabelDescription(object value)
        {
            var field = value?.GetType().GetField(value.ToString());
            return field == null ? null :
                (LabelDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(LabelDescriptionAttribute));
        }

        /// <summary>The label of [LabelDescription(Label=…)], or the member name.</summary>
        public static string GetLabel(this Enum value) => GetLabelDescription(value)?.Label ?? value?.ToString();
    }
}
