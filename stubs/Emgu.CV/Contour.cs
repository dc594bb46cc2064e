// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): MemStorage, Seq<T> and Contour<T>.
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    /// <summary>Owner of sequences in Emgu CV; here the sequences are managed, so it holds nothing.</summary>
    public class MemStorage : IDisposable
    {
        public void Dispose() { }
    }

    /// <summary>An ordered list of points with the polygon measures the program reads. Only Seq&lt;Point&gt; is used.</summary>
    public class Seq<T>
    {
        internal List<T> _items = new List<T>();
        private MemStorage _storage;
        internal Seq<T> _hNext;

        public Seq(MemStorage storage) { _storage = storage; }

        public MemStorage Storage { get { return _storage; } }
        public Seq<T> HNext { get { return _hNext; } }
        public int Total { get { return _items.Count; } }
        public T this[int index] { get { return _items[index]; } }
        public T[] ToArray() { return _items.ToArray(); }
        public void Push(T item) { _items.Add(item); }

        /// <summary>Adds the array at the back or at the front, keeping its order.</summary>
        public void PushMulti(T[] data, BACK_OR_FRONT where)
        {
            if (where == BACK_OR_FRONT.FRONT) _items.InsertRange(0, data); else _items.AddRange(data);
        }

        private Point[] Pts { get { return ((List<Point>)(object)_items).ToArray(); } }

        /// <summary>Absolute polygon area (shoelace).</summary>
        public double Area { get { return Math.Abs(Geometry.SignedArea(Pts)); } }

        /// <summary>Length of the closed polygon.</summary>
        public double Perimeter
        {
            get
            {
                Point[] p = Pts; double s = 0;
                for (int i = 0; i < p.Length; i++) { Point a = p[i], b = p[(i + 1) % p.Length]; s += Math.Sqrt((double)(b.X - a.X) * (b.X - a.X) + (double)(b.Y - a.Y) * (b.Y - a.Y)); }
                return s;
            }
        }

        public Rectangle BoundingRectangle
        {
            get
            {
                Point[] p = Pts;
                if (p.Length == 0) return Rectangle.Empty;
                int x0 = int.MaxValue, y0 = int.MaxValue, x1 = int.MinValue, y1 = int.MinValue;
                foreach (Point q in p) { x0 = Math.Min(x0, q.X); y0 = Math.Min(y0, q.Y); x1 = Math.Max(x1, q.X); y1 = Math.Max(y1, q.Y); }
                return new Rectangle(x0, y0, x1 - x0 + 1, y1 - y0 + 1);
            }
        }

        /// <summary>True when every turn of the closed polygon goes the same way.</summary>
        public bool Convex
        {
            get
            {
                Point[] p = Pts; int sign = 0;
                for (int i = 0; i < p.Length; i++)
                {
                    long c = Geometry.Cross(p[i], p[(i + 1) % p.Length], p[(i + 2) % p.Length]);
                    int s = Math.Sign(c);
                    if (s == 0) continue;
                    if (sign == 0) sign = s; else if (s != sign) return false;
                }
                return true;
            }
        }

        /// <summary>Convex hull points (monotone chain). Clockwise as in OpenCV: X to the right, Y upwards.</summary>
        public Seq<Point> GetConvexHull(ORIENTATION orientation)
        {
            Point[] h = Geometry.ConvexHull(Pts);
            if (orientation == ORIENTATION.CV_CLOCKWISE) Array.Reverse(h);
            Seq<Point> s = new Seq<Point>(_storage);
            s.PushMulti(h, BACK_OR_FRONT.BACK);
            return s;
        }

        public MCvBox2D GetMinAreaRect() { return Geometry.MinAreaRect(Geometry.ConvexHull(Pts)); }

        public MCvMoments GetMoments() { return Geometry.Moments(Pts); }

        /// <summary>&gt;0 inside, 0 on the outline, &lt;0 outside.</summary>
        public double InContour(PointF point) { return Geometry.PointPolygonTest(Pts, point); }

        /// <summary>Douglas-Peucker approximation of the closed polygon.</summary>
        public Seq<T> ApproxPoly(double accuracy) { return ApproxPoly(accuracy, _storage); }

        public Seq<T> ApproxPoly(double accuracy, MemStorage storage)
        {
            Seq<T> s = new Seq<T>(storage);
            s._items = (List<T>)(object)new List<Point>(Geometry.ApproxPoly(Pts, accuracy));
            return s;
        }
    }

    /// <summary>A closed outline; HNext links the contours found on the same level.</summary>
    public class Contour<T> : Seq<T>
    {
        public Contour(MemStorage storage) : base(storage) { }

        public new Contour<T> HNext { get { return (Contour<T>)_hNext; } }

        public new Contour<T> ApproxPoly(double accuracy) { return ApproxPoly(accuracy, Storage); }

        public new Contour<T> ApproxPoly(double accuracy, MemStorage storage)
        {
            Contour<T> c = new Contour<T>(storage);
            c._items = base.ApproxPoly(accuracy, storage)._items;
            return c;
        }
    }

    /// <summary>Polygon helpers behind Seq and Image.</summary>
    internal static class Geometry
    {
        internal static long Cross(Point o, Point a, Point b) { return (long)(a.X - o.X) * (b.Y - o.Y) - (long)(a.Y - o.Y) * (b.X - o.X); }

        internal static double SignedArea(Point[] p)
        {
            double s = 0;
            for (int i = 0; i < p.Length; i++) { Point a = p[i], b = p[(i + 1) % p.Length]; s += (double)a.X * b.Y - (double)b.X * a.Y; }
            return s / 2;
        }

        /// <summary>Monotone chain; the result runs with positive signed area (counter-clockwise with Y upwards).</summary>
        internal static Point[] ConvexHull(Point[] pts)
        {
            Point[] p = (Point[])pts.Clone();
            Array.Sort(p, (a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            int n = p.Length, k = 0;
            if (n < 3) { List<Point> d = new List<Point>(); foreach (Point q in p) if (!d.Contains(q)) d.Add(q); return d.ToArray(); }
            Point[] h = new Point[2 * n];
            for (int i = 0; i < n; i++) { while (k >= 2 && Cross(h[k - 2], h[k - 1], p[i]) <= 0) k--; h[k++] = p[i]; }
            for (int i = n - 2, t = k + 1; i >= 0; i--) { while (k >= t && Cross(h[k - 2], h[k - 1], p[i]) <= 0) k--; h[k++] = p[i]; }
            if (k > 1) k--;
            if (k == 1 || (k == 2 && h[0] == h[1])) return new Point[] { h[0] };
            Point[] r = new Point[k];
            Array.Copy(h, r, k);
            return r;
        }

        /// <summary>Smallest rotated rectangle: one side lies on a hull edge (rotating calipers over the hull edges).</summary>
        internal static MCvBox2D MinAreaRect(Point[] hull)
        {
            if (hull.Length == 0) return new MCvBox2D();
            if (hull.Length == 1) return new MCvBox2D(hull[0], SizeF.Empty, 0);
            double best = double.MaxValue; MCvBox2D box = new MCvBox2D();
            for (int i = 0; i < hull.Length; i++)
            {
                Point a = hull[i], b = hull[(i + 1) % hull.Length];
                double len = Math.Sqrt((double)(b.X - a.X) * (b.X - a.X) + (double)(b.Y - a.Y) * (b.Y - a.Y));
                if (len == 0) continue;
                double ux = (b.X - a.X) / len, uy = (b.Y - a.Y) / len;
                double min1 = double.MaxValue, max1 = double.MinValue, min2 = double.MaxValue, max2 = double.MinValue;
                foreach (Point q in hull)
                {
                    double s = (q.X - a.X) * ux + (q.Y - a.Y) * uy, t = -(q.X - a.X) * uy + (q.Y - a.Y) * ux;
                    min1 = Math.Min(min1, s); max1 = Math.Max(max1, s); min2 = Math.Min(min2, t); max2 = Math.Max(max2, t);
                }
                double area = (max1 - min1) * (max2 - min2);
                if (area >= best) continue;
                best = area;
                double cs = (min1 + max1) / 2, ct = (min2 + max2) / 2;
                PointF c = new PointF((float)(a.X + cs * ux - ct * uy), (float)(a.Y + cs * uy + ct * ux));
                double w = max1 - min1, h = max2 - min2, ang = Math.Atan2(uy, ux) * 180 / Math.PI;
                while (ang > 0) { ang -= 90; double tmp = w; w = h; h = tmp; }
                while (ang <= -90) { ang += 90; double tmp = w; w = h; h = tmp; }
                box = new MCvBox2D(c, new SizeF((float)w, (float)h), (float)ang);
            }
            return box;
        }

        /// <summary>Moments of the polygon area (Green's theorem), with the sign of a positive area.</summary>
        internal static MCvMoments Moments(Point[] p)
        {
            MCvMoments m = new MCvMoments();
            int n = p.Length;
            for (int i = 0; i < n && n > 2; i++)
            {
                double x0 = p[i].X, y0 = p[i].Y, x1 = p[(i + 1) % n].X, y1 = p[(i + 1) % n].Y;
                double a = x0 * y1 - x1 * y0;
                m.m00 += a;
                m.m10 += a * (x0 + x1);
                m.m01 += a * (y0 + y1);
                m.m20 += a * (x0 * x0 + x0 * x1 + x1 * x1);
                m.m02 += a * (y0 * y0 + y0 * y1 + y1 * y1);
                m.m11 += a * (x0 * y1 + 2 * x0 * y0 + 2 * x1 * y1 + x1 * y0);
                m.m30 += a * (x0 * x0 * x0 + x0 * x0 * x1 + x0 * x1 * x1 + x1 * x1 * x1);
                m.m03 += a * (y0 * y0 * y0 + y0 * y0 * y1 + y0 * y1 * y1 + y1 * y1 * y1);
                m.m21 += a * (x0 * x0 * (3 * y0 + y1) + 2 * x0 * x1 * (y0 + y1) + x1 * x1 * (y0 + 3 * y1));
                m.m12 += a * (y0 * y0 * (3 * x0 + x1) + 2 * y0 * y1 * (x0 + x1) + y1 * y1 * (x0 + 3 * x1));
            }
            double sg = m.m00 < 0 ? -1 : 1;
            m.m00 *= sg / 2; m.m10 *= sg / 6; m.m01 *= sg / 6; m.m20 *= sg / 12; m.m02 *= sg / 12; m.m11 *= sg / 24;
            m.m30 *= sg / 20; m.m03 *= sg / 20; m.m21 *= sg / 60; m.m12 *= sg / 60;
            if (m.m00 != 0)
            {
                double xc = m.m10 / m.m00, yc = m.m01 / m.m00;
                m.mu20 = m.m20 - xc * m.m10; m.mu11 = m.m11 - xc * m.m01; m.mu02 = m.m02 - yc * m.m01;
                m.mu30 = m.m30 - 3 * xc * m.m20 + 2 * xc * xc * m.m10;
                m.mu21 = m.m21 - 2 * xc * m.m11 - yc * m.m20 + 2 * xc * xc * m.m01;
                m.mu12 = m.m12 - 2 * yc * m.m11 - xc * m.m02 + 2 * yc * yc * m.m10;
                m.mu03 = m.m03 - 3 * yc * m.m02 + 2 * yc * yc * m.m01;
                m.inv_sqrt_m00 = 1 / Math.Sqrt(m.m00);
            }
            return m;
        }

        internal static double PointPolygonTest(Point[] p, PointF q)
        {
            bool inside = false;
            for (int i = 0, j = p.Length - 1; i < p.Length; j = i++)
            {
                double xi = p[i].X, yi = p[i].Y, xj = p[j].X, yj = p[j].Y;
                double cr = (xj - xi) * (q.Y - yi) - (yj - yi) * (q.X - xi);
                if (cr == 0 && q.X >= Math.Min(xi, xj) && q.X <= Math.Max(xi, xj) && q.Y >= Math.Min(yi, yj) && q.Y <= Math.Max(yi, yj)) return 0;
                if ((yi > q.Y) != (yj > q.Y) && q.X < (xj - xi) * (q.Y - yi) / (yj - yi) + xi) inside = !inside;
            }
            return inside ? 1 : -1;
        }

        private static double SegDist(Point q, Point a, Point b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, l2 = dx * dx + dy * dy;
            double t = l2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((q.X - a.X) * dx + (q.Y - a.Y) * dy) / l2));
            double ex = a.X + t * dx - q.X, ey = a.Y + t * dy - q.Y;
            return Math.Sqrt(ex * ex + ey * ey);
        }

        /// <summary>Douglas-Peucker on a closed polygon: split at the point farthest from the first one,
        /// then keep every point farther than accuracy from the chord of its part.</summary>
        internal static Point[] ApproxPoly(Point[] p, double accuracy)
        {
            int n = p.Length;
            if (n < 3) return (Point[])p.Clone();
            int far = 0; double fd = -1;
            for (int i = 1; i < n; i++) { double d = SegDist(p[i], p[0], p[0]); if (d > fd) { fd = d; far = i; } }
            bool[] keep = new bool[n + 1];
            keep[0] = keep[far] = keep[n] = true;
            Stack<int[]> stack = new Stack<int[]>();
            stack.Push(new int[] { 0, far }); stack.Push(new int[] { far, n });
            while (stack.Count > 0)
            {
                int[] r = stack.Pop();
                int idx = -1; double dmax = accuracy;
                for (int i = r[0] + 1; i < r[1]; i++) { double d = SegDist(p[i % n], p[r[0] % n], p[r[1] % n]); if (d > dmax) { dmax = d; idx = i; } }
                if (idx < 0) continue;
                keep[idx] = true;
                stack.Push(new int[] { r[0], idx }); stack.Push(new int[] { idx, r[1] });
            }
            List<Point> res = new List<Point>();
            for (int i = 0; i < n; i++) if (keep[i]) res.Add(p[i]);
            if (res.Count > 3 && SegDist(res[0], res[res.Count - 1], res[1]) <= accuracy) res.RemoveAt(0);
            return res.ToArray();
        }
    }
}
