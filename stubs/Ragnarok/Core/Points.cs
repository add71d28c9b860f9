// Stand-in for the maker's library (Ragnarok): plain 2D and 3D points.
namespace Ragnarok.Utility
{
    public struct Pointd
    {
        public Pointd(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public override string ToString() => $"{X},{Y}";
    }

    public struct Point3d
    {
        public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public override string ToString() => $"{X},{Y},{Z}";
    }
}
