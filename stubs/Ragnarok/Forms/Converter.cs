// Stand-in for the maker's library (Ragnarok): value converters for data binding.
using System;

namespace Ragnarok.Forms.Converter
{
    /// <summary>Convert goes from the source to the target, ConvertBack the other way.</summary>
    public interface IValueConverter
    {
        object Convert(object value, Type targetType);
        object ConvertBack(object value, Type targetType);
    }

    /// <summary>Shows a source value of the given type as a decimal (e.g. for NumericUpDown.Value).</summary>
    public class ValueToDecimalConverter : IValueConverter
    {
        private readonly Type sourceType;

        public ValueToDecimalConverter(Type sourceType)
        {
            this.sourceType = sourceType;
        }

        public object Convert(object value, Type targetType)
        {
            return System.Convert.ToDecimal(value);
        }

        public object ConvertBack(object value, Type targetType)
        {
            return System.Convert.ChangeType(value, sourceType);
        }
    }
}
