// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): colours and geometric structures.
using System;
using System.Drawing;

namespace Emgu.CV.Structure
{
    /// <summary>Up to four channel values; v0 is the first channel (Blue for Bgr, the intensity for Gray).</summary>
    public struct MCvScalar
    {
        public double v0, v1, v2, v3;
        public MCvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0) { this.v0 = v0; this.v1 = v1; this.v2 = v2; this.v3 = v3; }
        internal double this[int i] { get { return i == 0 ? v0 : i == 1 ? v1 : i == 2 ? v2 : v3; } }
    }

    /// <summary>A colour type usable as TColor of Image: its channel count and its values.</summary>
    public interface IColor
    {
        int Dimension { get; }
        MCvScalar MCvScalar { get; set; }
    }

    public struct Gray : IColor
    {
        private double _intensity;
        public Gray(double intensity) { _intensity = intensity; }
        public double Intensity { get { return _intensity; } set { _intensity = value; } }
        public int Dimension { get { return 1; } }
        public MCvScalar MCvScalar { get { return new MCvScalar(_intensity); } set { _intensity = value.v0; } }
        public override string ToString() { return "[" + _intensity + "]"; }
    }

    public struct Bgr : IColor
    {
        private double _b, _g, _r;
        public Bgr(double blue, double green, double red) { _b = blue; _g = green; _r = red; }
        public Bgr(Color color) : this(color.B, color.G, color.R) { }
        public double Blue { get { return _b; } set { _b = value; } }
        public double Green { get { return _g; } set { _g = value; } }
        public double Red { get { return _r; } set { _r = value; } }
        public int Dimension { get { return 3; } }
        public MCvScalar MCvScalar { get { return new MCvScalar(_b, _g, _r); } set { _b = value.v0; _g = value.v1; _r = value.v2; } }
        public override string ToString() { return "[" + _b + "," + _g + "," + _r + "]"; }
    }

    /// <summary>A rotated rectangle: centre, size (width along the angle) and angle in degrees.</summary>
    public struct MCvBox2D
    {
        public PointF center;
        public SizeF size;
        public float angle;
        public MCvBox2D(PointF center, SizeF size, float angle) { this.center = center; this.size = size; this.angle = angle; }
        /// <summary>The four corners, in order around the box.</summary>
        public PointF[] GetVertices()
        {
            double a = angle * Math.PI / 180.0, b = Math.Cos(a) * 0.5, c = Math.Sin(a) * 0.5;
            double w = size.Width, h = size.Height;
            PointF p0 = new PointF((float)(center.X - c * h - b * w), (float)(center.Y + b * h - c * w));
            PointF p1 = new PointF((float)(center.X + c * h - b * w), (float)(center.Y - b * h - c * w));
            return new PointF[] { p0, p1, new PointF(2 * center.X - p0.X, 2 * center.Y - p0.Y), new PointF(2 * center.X - p1.X, 2 * center.Y - p1.Y) };
        }
    }

    public struct MCvPoint2D64f
    {
        public double x, y;
        public MCvPoint2D64f(double x, double y) { this.x = x; this.y = y; }
    }

    public struct MCvHuMoments
    {
        public double hu1, hu2, hu3, hu4, hu5, hu6, hu7;
    }

    /// <summary>Spatial moments m.., central moments mu.. and 1/sqrt(m00) of a shape.</summary>
    public struct MCvMoments
    {
        public double m00, m10, m01, m20, m11, m02, m30, m21, m12, m03;
        public double mu20, mu11, mu02, mu30, mu21, mu12, mu03;
        public double inv_sqrt_m00;

        public MCvPoint2D64f GravityCenter { get { return new MCvPoint2D64f(m10 / m00, m01 / m00); } }

        public double GetCentralMoment(int xOrder, int yOrder)
        {
            switch (xOrder * 10 + yOrder)
            {
                case 0: return m00; case 10: case 1: return 0; case 20: return mu20; case 11: return mu11;
                case 2: return mu02; case 30: return mu30; case 21: return mu21; case 12: return mu12; case 3: return mu03;
            }
            throw new ArgumentException("order");
        }

        public double GetNormalizedCentralMoment(int xOrder, int yOrder)
        {
            return GetCentralMoment(xOrder, yOrder) / Math.Pow(m00, 1 + (xOrder + yOrder) / 2.0);
        }

        /// <summary>The seven Hu invariants from the normalised central moments.</summary>
        public MCvHuMoments GetHuMoment()
        {
            double n20 = GetNormalizedCentralMoment(2, 0), n11 = GetNormalizedCentralMoment(1, 1), n02 = GetNormalizedCentralMoment(0, 2);
            double n30 = GetNormalizedCentralMoment(3, 0), n21 = GetNormalizedCentralMoment(2, 1), n12 = GetNormalizedCentralMoment(1, 2), n03 = GetNormalizedCentralMoment(0, 3);
            double a = n30 + n12, b = n21 + n03, c = n30 - 3 * n12, d = 3 * n21 - n03;
            MCvHuMoments h = new MCvHuMoments();
            h.hu1 = n20 + n02;
            h.hu2 = (n20 - n02) * (n20 - n02) + 4 * n11 * n11;
            h.hu3 = c * c + d * d;
            h.hu4 = a * a + b * b;
            h.hu5 = c * a * (a * a - 3 * b * b) + d * b * (3 * a * a - b * b);
            h.hu6 = (n20 - n02) * (a * a - b * b) + 4 * n11 * a * b;
            h.hu7 = d * a * (a * a - 3 * b * b) - c * b * (3 * a * a - b * b);
            return h;
        }
    }

    public struct CircleF
    {
        private PointF _center;
        private float _radius;
        public CircleF(PointF center, float radius) { _center = center; _radius = radius; }
        public PointF Center { get { return _center; } set { _center = value; } }
        public float Radius { get { return _radius; } set { _radius = value; } }
    }

    /// <summary>A "+" cross of the given width and height centred on a point.</summary>
    public struct Cross2DF
    {
        private PointF _center;
        private SizeF _size;
        public Cross2DF(PointF center, float width, float height) { _center = center; _size = new SizeF(width, height); }
        public PointF Center { get { return _center; } set { _center = value; } }
        public SizeF Size { get { return _size; } set { _size = value; } }
    }

    public struct LineSegment2D
    {
        private Point _p1, _p2;
        public LineSegment2D(Point p1, Point p2) { _p1 = p1; _p2 = p2; }
        public Point P1 { get { return _p1; } set { _p1 = value; } }
        public Point P2 { get { return _p2; } set { _p2 = value; } }
    }
}
