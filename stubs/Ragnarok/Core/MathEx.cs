// Stand-in for the maker's library (Ragnarok): small math helpers.
using System;

namespace Ragnarok
{
    public static class MathEx
    {
        private static readonly Random Rand = new Random();

        /// <summary>value clipped to [min, max].</summary>
        public static T Between<T>(T min, T max, T value) where T : IComparable<T> =>
            value.CompareTo(min) < 0 ? min : value.CompareTo(max) > 0 ? max : value;

        public static T Max<T>(T a, T b) where T : IComparable<T> => a.CompareTo(b) >= 0 ? a : b;

        /// <summary>value, or zero (the type's default) when value is below it.</summary>
        public static T MoreThanZero<T>(T value) where T : IComparable<T> => value.CompareTo(default(T)) < 0 ? default(T) : value;

        /// <summary>A random integer in [min, max).</summary>
        public static int RandInt(int min, int max) { lock (Rand) return Rand.Next(min, max); }

        public static double ToDeg(double radian) => radian * 180.0 / Math.PI;
    }
}
