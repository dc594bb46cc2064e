// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): Image<TColor,TDepth> and IImage.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace Emgu.CV
{
    /// <summary>What ImageBox shows and saves, whatever the colour type.</summary>
    public interface IImage : IDisposable
    {
        Bitmap Bitmap { get; }
        Size Size { get; }
        int NumberOfChannels { get; }
        void Save(string fileName);
    }

    /// <summary>
    /// An 8-bit image (TColor is Gray or Bgr, TDepth is byte) held as Data[row, column, channel], channels in B,G,R order.
    /// A non-empty ROI restricts Width, Height, the indexer, drawing and every operation to that rectangle; results have its size.
    /// </summary>
    public class Image<TColor, TDepth> : IImage where TColor : struct, IColor where TDepth : new()
    {
        private byte[,,] _b;
        private Rectangle _roi = Rectangle.Empty;
        private readonly int _nc = new TColor().Dimension;

        public Image(int width, int height) { _b = new byte[height, width, _nc]; }

        public Image(int width, int height, TColor value) : this(width, height) { SetValue(value); }

        public Image(string fileName) { using (Bitmap bmp = new Bitmap(fileName)) _b = FromBitmap(bmp, _nc); }

        public Image(Bitmap bmp) { _b = FromBitmap(bmp, _nc); }

        private Image(byte[,,] data) { _b = data; }

        /// <summary>The whole image (the ROI is not applied), as [row, column, channel].</summary>
        public TDepth[,,] Data { get { return (TDepth[,,])(object)_b; } }

        public Rectangle ROI
        {
            get { return R; }
            set { _roi = value.IsEmpty ? Rectangle.Empty : Rectangle.Intersect(value, new Rectangle(0, 0, _b.GetLength(1), _b.GetLength(0))); }
        }

        private Rectangle R { get { return _roi.IsEmpty ? new Rectangle(0, 0, _b.GetLength(1), _b.GetLength(0)) : _roi; } }
        public int Width { get { return R.Width; } }
        public int Height { get { return R.Height; } }
        public Size Size { get { return R.Size; } }
        public int NumberOfChannels { get { return _nc; } }

        /// <summary>Pixel at (row, col) of the ROI.</summary>
        public TColor this[int row, int col]
        {
            get { double[] v = new double[4]; for (int c = 0; c < _nc; c++) v[c] = _b[row + R.Y, col + R.X, c]; return Col(v); }
            set { MCvScalar s = value.MCvScalar; for (int c = 0; c < _nc; c++) _b[row + R.Y, col + R.X, c] = Sat(s[c]); }
        }

        public void SetValue(TColor value)
        {
            Rectangle r = R; MCvScalar s = value.MCvScalar;
            for (int y = r.Top; y < r.Bottom; y++) for (int x = r.Left; x < r.Right; x++) for (int c = 0; c < _nc; c++) _b[y, x, c] = Sat(s[c]);
        }

        public void Dispose() { }

        #region helpers
        private static TColor Col(double[] v) { TColor t = new TColor(); t.MCvScalar = new MCvScalar(v[0], v[1], v[2], v[3]); return t; }
        private static double[] Vals(TColor t) { MCvScalar s = t.MCvScalar; return new double[] { s.v0, s.v1, s.v2, s.v3 }; }
        internal static byte Sat(double v) { return v <= 0 ? (byte)0 : v >= 255 ? (byte)255 : (byte)Math.Round(v); }

        /// <summary>Channel c of the ROI as a row-major plane.</summary>
        private byte[] Plane(int c)
        {
            Rectangle r = R; byte[] p = new byte[r.Width * r.Height];
            for (int y = 0; y < r.Height; y++) for (int x = 0; x < r.Width; x++) p[y * r.Width + x] = _b[y + r.Y, x + r.X, c];
            return p;
        }

        /// <summary>A new ROI-sized image whose channel c is f(plane c, width, height, c).</summary>
        private Image<TColor, TDepth> Map(Func<byte[], int, int, int, byte[]> f)
        {
            int w = Width, h = Height; byte[,,] d = new byte[h, w, _nc];
            for (int c = 0; c < _nc; c++)
            {
                byte[] p = f(Plane(c), w, h, c);
                for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) d[y, x, c] = p[y * w + x];
            }
            return new Image<TColor, TDepth>(d);
        }

        private static byte[,,] FromBitmap(Bitmap bmp, int nc)
        {
            int w = bmp.Width, h = bmp.Height; byte[,,] d = new byte[h, w, nc];
            byte[] px = new byte[w * h * 3];
            if ((bmp.PixelFormat & PixelFormat.Indexed) != 0)
            {
                int bpp = Image.GetPixelFormatSize(bmp.PixelFormat);
                BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, bmp.PixelFormat);
                byte[] raw = new byte[Math.Abs(bd.Stride) * h];
                System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, raw, 0, raw.Length);
                bmp.UnlockBits(bd);
                Color[] pal = bmp.Palette.Entries;
                for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
                {
                    int bit = x * bpp, idx = (raw[y * Math.Abs(bd.Stride) + bit / 8] >> (8 - bpp - bit % 8)) & ((1 << bpp) - 1);
                    Color cl = idx < pal.Length ? pal[idx] : (idx == 0 ? Color.Black : Color.White);
                    int o = (y * w + x) * 3; px[o] = cl.B; px[o + 1] = cl.G; px[o + 2] = cl.R;
                }
            }
            else
            {
                try
                {
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                    byte[] raw = new byte[Math.Abs(bd.Stride) * h];
                    System.Runtime.InteropServices.Marshal.Copy(bd.Scan0, raw, 0, raw.Length);
                    bmp.UnlockBits(bd);
                    for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
                    { int s = y * Math.Abs(bd.Stride) + x * 4, o = (y * w + x) * 3; px[o] = raw[s]; px[o + 1] = raw[s + 1]; px[o + 2] = raw[s + 2]; }
                }
                catch (Exception)
                {
                    for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
                    { Color cl = bmp.GetPixel(x, y); int o = (y * w + x) * 3; px[o] = cl.B; px[o + 1] = cl.G; px[o + 2] = cl.R; }
                }
            }
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
            {
                int o = (y * w + x) * 3;
                if (nc == 1) d[y, x, 0] = Sat(0.114 * px[o] + 0.587 * px[o + 1] + 0.299 * px[o + 2]);
                else { d[y, x, 0] = px[o]; d[y, x, 1] = px[o + 1]; d[y, x, 2] = px[o + 2]; }
            }
            return d;
        }
        #endregion

        #region copies and conversion
        /// <summary>The ROI as a new 24-bit bitmap.</summary>
        public Bitmap ToBitmap() { return ToBitmap(PixelFormat.Format24bppRgb); }

        /// <summary>The ROI as a new 24-bit or opaque 32-bit ARGB bitmap.</summary>
        private Bitmap ToBitmap(PixelFormat format)
        {
            int n = format == PixelFormat.Format32bppArgb ? 4 : 3;
            Rectangle r = R; Bitmap bmp = new Bitmap(Math.Max(1, r.Width), Math.Max(1, r.Height), format);
            BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, format);
            byte[] raw = new byte[bd.Stride * bmp.Height];
            for (int y = 0; y < r.Height; y++) for (int x = 0; x < r.Width; x++)
            {
                int o = y * bd.Stride + x * n;
                for (int k = 0; k < 3; k++) raw[o + k] = _b[y + r.Y, x + r.X, _nc == 1 ? 0 : k];
                if (n == 4) raw[o + 3] = 255;
            }
            System.Runtime.InteropServices.Marshal.Copy(raw, 0, bd.Scan0, raw.Length);
            bmp.UnlockBits(bd);
            return bmp;
        }

        /// <summary>What ImageBox shows: libgdiplus draws an unscaled 24-bit bitmap as transparent, so it is 32-bit.</summary>
        public Bitmap Bitmap { get { return ToBitmap(PixelFormat.Format32bppArgb); } }

        /// <summary>Writes the ROI; the format follows the extension (bmp, png, jpg/jpeg, tif/tiff, gif; png otherwise).</summary>
        public void Save(string fileName)
        {
            string ext = Path.GetExtension(fileName).ToLowerInvariant();
            ImageFormat f = ext == ".bmp" ? ImageFormat.Bmp : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg
                : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ext == ".gif" ? ImageFormat.Gif : ImageFormat.Png;
            using (Bitmap bmp = ToBitmap()) bmp.Save(fileName, f);
        }

        /// <summary>A copy of the ROI.</summary>
        public Image<TColor, TDepth> Copy() { return Map((p, w, h, c) => p); }

        /// <summary>A copy of the given rectangle of the whole image.</summary>
        public Image<TColor, TDepth> Copy(Rectangle roi)
        {
            Rectangle old = _roi; ROI = roi;
            Image<TColor, TDepth> r = Copy();
            _roi = old;
            return r;
        }

        /// <summary>Copies this ROI into the ROI of dest (same size).</summary>
        public void CopyTo(Image<TColor, TDepth> dest)
        {
            Rectangle r = R, d = dest.R;
            for (int y = 0; y < r.Height; y++) for (int x = 0; x < r.Width; x++) for (int c = 0; c < _nc; c++) dest._b[y + d.Y, x + d.X, c] = _b[y + r.Y, x + r.X, c];
        }

        /// <summary>A deep copy of the whole image, ROI included.</summary>
        public Image<TColor, TDepth> Clone() { Image<TColor, TDepth> r = new Image<TColor, TDepth>((byte[,,])_b.Clone()); r._roi = _roi; return r; }

        /// <summary>A black image of the ROI size.</summary>
        public Image<TColor, TDepth> CopyBlank() { return new Image<TColor, TDepth>(Width, Height); }

        /// <summary>Bgr to Gray (0.299R + 0.587G + 0.114B), Gray to Bgr, or a copy.</summary>
        public Image<TOtherColor, TOtherDepth> Convert<TOtherColor, TOtherDepth>() where TOtherColor : struct, IColor where TOtherDepth : new()
        {
            int w = Width, h = Height, on = new TOtherColor().Dimension; Rectangle r = R;
            Image<TOtherColor, TOtherDepth> o = new Image<TOtherColor, TOtherDepth>(w, h);
            byte[,,] d = (byte[,,])(object)o.Data;
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
            {
                if (_nc == on) for (int c = 0; c < on; c++) d[y, x, c] = _b[y + r.Y, x + r.X, c];
                else if (on == 1) d[y, x, 0] = Sat(0.114 * _b[y + r.Y, x + r.X, 0] + 0.587 * _b[y + r.Y, x + r.X, 1] + 0.299 * _b[y + r.Y, x + r.X, 2]);
                else for (int c = 0; c < on; c++) d[y, x, c] = _b[y + r.Y, x + r.X, 0];
            }
            return o;
        }

        /// <summary>Per-channel saturating sum of the two ROIs.</summary>
        public Image<TColor, TDepth> Add(Image<TColor, TDepth> img2)
        {
            return Map((p, w, h, c) => { byte[] q = img2.Plane(c); byte[] s = new byte[p.Length]; for (int i = 0; i < p.Length; i++) s[i] = (byte)Math.Min(255, p[i] + q[i]); return s; });
        }

        public Image<TColor, TDepth> Not() { return Map((p, w, h, c) => { byte[] s = new byte[p.Length]; for (int i = 0; i < p.Length; i++) s[i] = (byte)(255 - p[i]); return s; }); }
        #endregion

        #region filters
        public Image<TColor, TDepth> SmoothGaussian(int kernelSize) { return Map((p, w, h, c) => Filters.Gaussian(p, w, h, kernelSize)); }

        public Image<TColor, TDepth> SmoothMedian(int size) { return Map((p, w, h, c) => Filters.Median(p, w, h, size)); }

        public Image<Gray, TDepth> Canny(double thresh, double threshLinking) { return Canny(thresh, threshLinking, 3); }

        /// <summary>Canny edges (255) of the gray ROI: Sobel of apertureSize 3, 5 or 7, non-maximum suppression, hysteresis between the two thresholds.</summary>
        public Image<Gray, TDepth> Canny(double thresh, double threshLinking, int apertureSize)
        {
            return Convert<Gray, TDepth>().Map((p, w, h, c) => Filters.Canny(p, w, h, Math.Min(thresh, threshLinking), Math.Max(thresh, threshLinking), apertureSize));
        }

        private Image<TColor, TDepth> Thresh(TColor threshold, TColor maxValue, bool inv)
        {
            double[] t = Vals(threshold), m = Vals(maxValue);
            return Map((p, w, h, c) => { byte[] s = new byte[p.Length]; byte mv = Sat(m[c]); for (int i = 0; i < p.Length; i++) s[i] = (p[i] > t[c]) != inv ? mv : (byte)0; return s; });
        }

        /// <summary>maxValue where the pixel is above threshold, 0 elsewhere.</summary>
        public Image<TColor, TDepth> ThresholdBinary(TColor threshold, TColor maxValue) { return Thresh(threshold, maxValue, false); }

        /// <summary>0 where the pixel is above threshold, maxValue elsewhere.</summary>
        public Image<TColor, TDepth> ThresholdBinaryInv(TColor threshold, TColor maxValue) { return Thresh(threshold, maxValue, true); }

        /// <summary>Binary image: maxValue where the pixel is above the Otsu threshold of its channel, 0 elsewhere.</summary>
        public Image<TColor, TDepth> ThresholdOtsu(TColor maxValue)
        {
            double[] m = Vals(maxValue);
            return Map((p, w, h, c) => { int t = Filters.Otsu(p); byte[] s = new byte[p.Length]; byte mv = Sat(m[c]); for (int i = 0; i < p.Length; i++) s[i] = p[i] > t ? mv : (byte)0; return s; });
        }

        /// <summary>Histogram equalization of the ROI, in place.</summary>
        public void _EqualizeHist()
        {
            Image<TColor, TDepth> e = Map((p, w, h, c) => Filters.Equalize(p));
            Rectangle r = R;
            for (int y = 0; y < r.Height; y++) for (int x = 0; x < r.Width; x++) for (int c = 0; c < _nc; c++) _b[y + r.Y, x + r.X, c] = e._b[y, x, c];
        }

        /// <summary>Threshold against the mean (or Gaussian-weighted mean) of the blockSize neighbourhood minus param1.</summary>
        public Image<TColor, TDepth> ThresholdAdaptive(TColor maxValue, ADAPTIVE_THRESHOLD_TYPE adaptiveType, THRESH thresholdType, int blockSize, TColor param1)
        {
            double[] m = Vals(maxValue), k = Vals(param1);
            return Map((p, w, h, c) =>
            {
                byte[] mean = adaptiveType == ADAPTIVE_THRESHOLD_TYPE.CV_ADAPTIVE_THRESH_GAUSSIAN_C ? Filters.Gaussian(p, w, h, blockSize) : Filters.BoxMean(p, w, h, blockSize);
                byte[] s = new byte[p.Length]; byte mv = Sat(m[c]);
                for (int i = 0; i < p.Length; i++) s[i] = (p[i] > mean[i] - k[c]) != (thresholdType == THRESH.CV_THRESH_BINARY_INV) ? mv : (byte)0;
                return s;
            });
        }
        #endregion

        #region morphology
        public Image<TColor, TDepth> Erode(int iterations) { return Morph(StructuringElementEx.Rect3, iterations, false); }

        public Image<TColor, TDepth> Dilate(int iterations) { return Morph(StructuringElementEx.Rect3, iterations, true); }

        private Image<TColor, TDepth> Morph(StructuringElementEx e, int iterations, bool dilate)
        {
            return Map((p, w, h, c) => { for (int i = 0; i < iterations; i++) p = Filters.Morph(p, w, h, e, dilate); return p; });
        }

        /// <summary>Opening (erode then dilate), closing (dilate then erode), gradient, top hat or black hat, each step repeated iterations times.</summary>
        public Image<TColor, TDepth> MorphologyEx(StructuringElementEx kernel, CV_MORPH_OP operation, int iterations)
        {
            return Map((p, w, h, c) =>
            {
                Func<byte[], bool, byte[]> run = (q, dil) => { for (int i = 0; i < iterations; i++) q = Filters.Morph(q, w, h, kernel, dil); return q; };
                byte[] s;
                switch (operation)
                {
                    case CV_MORPH_OP.CV_MOP_OPEN: return run(run(p, false), true);
                    case CV_MORPH_OP.CV_MOP_CLOSE: return run(run(p, true), false);
                    case CV_MORPH_OP.CV_MOP_GRADIENT: { byte[] d = run(p, true), e = run(p, false); s = new byte[p.Length]; for (int i = 0; i < p.Length; i++) s[i] = (byte)(d[i] - e[i]); return s; }
                    case CV_MORPH_OP.CV_MOP_TOPHAT: { byte[] o = run(run(p, false), true); s = new byte[p.Length]; for (int i = 0; i < p.Length; i++) s[i] = (byte)(p[i] - o[i]); return s; }
                    default: { byte[] o = run(run(p, true), false); s = new byte[p.Length]; for (int i = 0; i < p.Length; i++) s[i] = (byte)(o[i] - p[i]); return s; }
                }
            });
        }
        #endregion

        #region contours
        public Contour<Point> FindContours() { return FindContours(CHAIN_APPROX_METHOD.CV_CHAIN_APPROX_SIMPLE, RETR_TYPE.CV_RETR_LIST, new MemStorage()); }

        /// <summary>Border following on the non-zero pixels of the ROI (coordinates relative to the ROI).
        /// Returns the first contour, the others chained through HNext; null when there is none.</summary>
        public Contour<Point> FindContours(CHAIN_APPROX_METHOD method, RETR_TYPE type, MemStorage stor)
        {
            int w = Width, h = Height; bool[] fg = new bool[w * h]; Rectangle r = R;
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) for (int c = 0; c < _nc; c++) if (_b[y + r.Y, x + r.X, c] != 0) fg[y * w + x] = true;
            Contour<Point> first = null, last = null;
            foreach (Point[] pts in ContourFinder.Find(fg, w, h, type, method != CHAIN_APPROX_METHOD.CV_CHAIN_APPROX_NONE))
            {
                Contour<Point> ct = new Contour<Point>(stor);
                ct.PushMulti(pts, BACK_OR_FRONT.BACK);
                if (first == null) first = ct; else last._hNext = ct;
                last = ct;
            }
            return first;
        }
        #endregion

        #region drawing
        private void Put(int x, int y, byte[] col)
        {
            Rectangle r = R;
            if (x < 0 || y < 0 || x >= r.Width || y >= r.Height) return;
            for (int c = 0; c < _nc; c++) _b[y + r.Y, x + r.X, c] = col[c];
        }

        private byte[] Bytes(TColor color) { MCvScalar s = color.MCvScalar; byte[] b = new byte[_nc]; for (int c = 0; c < _nc; c++) b[c] = Sat(s[c]); return b; }

        private void Line(Point a, Point b, byte[] col, int thickness)
        {
            int rad = Math.Max(0, (thickness - 1) / 2);
            int dx = Math.Abs(b.X - a.X), dy = -Math.Abs(b.Y - a.Y), sx = a.X < b.X ? 1 : -1, sy = a.Y < b.Y ? 1 : -1, err = dx + dy, x = a.X, y = a.Y;
            while (true)
            {
                if (rad == 0) Put(x, y, col); else Disk(x, y, rad, col);
                if (x == b.X && y == b.Y) break;
                int e2 = 2 * err;
                if (e2 >= dy) { err += dy; x += sx; }
                if (e2 <= dx) { err += dx; y += sy; }
            }
        }

        private void Disk(int cx, int cy, int rad, byte[] col)
        {
            for (int y = -rad; y <= rad; y++) for (int x = -rad; x <= rad; x++) if (x * x + y * y <= rad * rad) Put(cx + x, cy + y, col);
        }

        /// <summary>Scanline fill of the closed polygon, boundary pixels included.</summary>
        private void FillPoly(Point[] p, byte[] col)
        {
            if (p.Length == 0) return;
            int y0 = int.MaxValue, y1 = int.MinValue;
            foreach (Point q in p) { y0 = Math.Min(y0, q.Y); y1 = Math.Max(y1, q.Y); }
            y0 = Math.Max(y0, 0); y1 = Math.Min(y1, Height - 1);
            List<double> xs = new List<double>();
            for (int y = y0; y <= y1; y++)
            {
                xs.Clear();
                for (int i = 0; i < p.Length; i++)
                {
                    Point a = p[i], b = p[(i + 1) % p.Length];
                    if (a.Y == b.Y) continue;
                    if ((y >= a.Y && y < b.Y) || (y >= b.Y && y < a.Y)) xs.Add(a.X + (double)(y - a.Y) * (b.X - a.X) / (b.Y - a.Y));
                }
                xs.Sort();
                for (int i = 0; i + 1 < xs.Count; i += 2)
                    for (int x = Math.Max(0, (int)Math.Ceiling(xs[i])), xe = Math.Min(Width - 1, (int)Math.Floor(xs[i + 1])); x <= xe; x++) Put(x, y, col);
            }
            Polyline(p, true, col, 1);
        }

        private void Polyline(Point[] p, bool closed, byte[] col, int thickness)
        {
            if (p.Length == 1) Line(p[0], p[0], col, thickness);
            for (int i = 0; i + 1 < p.Length; i++) Line(p[i], p[i + 1], col, thickness);
            if (closed && p.Length > 2) Line(p[p.Length - 1], p[0], col, thickness);
        }

        /// <summary>Draws the contour (and with maxLevel &gt; 0 the ones after it in the HNext chain); thickness &lt; 0 fills it.</summary>
        public void Draw(Seq<Point> c, TColor externalColor, TColor holeColor, int maxLevel, int thickness, Point offset)
        {
            byte[] col = Bytes(externalColor);
            for (Seq<Point> s = c; s != null; s = maxLevel > 0 ? s.HNext : null)
            {
                Point[] p = s.ToArray();
                for (int i = 0; i < p.Length; i++) p[i].Offset(offset);
                if (thickness < 0) FillPoly(p, col); else Polyline(p, true, col, thickness);
            }
        }

        public void Draw(Seq<Point> c, TColor externalColor, TColor holeColor, int maxLevel, int thickness) { Draw(c, externalColor, holeColor, maxLevel, thickness, Point.Empty); }

        public void Draw(Seq<Point> c, TColor color, int thickness) { Draw(c, color, color, 0, thickness, Point.Empty); }

        public void Draw(CircleF circle, TColor color, int thickness)
        {
            byte[] col = Bytes(color);
            int cx = (int)Math.Round(circle.Center.X), cy = (int)Math.Round(circle.Center.Y), rad = (int)Math.Round(circle.Radius);
            if (thickness < 0) { Disk(cx, cy, rad, col); return; }
            double half = Math.Max(1, thickness) / 2.0;
            for (int y = -rad - thickness; y <= rad + thickness; y++) for (int x = -rad - thickness; x <= rad + thickness; x++)
                if (Math.Abs(Math.Sqrt(x * x + y * y) - rad) <= half) Put(cx + x, cy + y, col);
        }

        public void Draw(Cross2DF cross, TColor color, int thickness)
        {
            byte[] col = Bytes(color);
            float cx = cross.Center.X, cy = cross.Center.Y, hw = cross.Size.Width / 2, hh = cross.Size.Height / 2;
            Line(Point.Round(new PointF(cx - hw, cy)), Point.Round(new PointF(cx + hw, cy)), col, thickness);
            Line(Point.Round(new PointF(cx, cy - hh)), Point.Round(new PointF(cx, cy + hh)), col, thickness);
        }

        public void Draw(LineSegment2D line, TColor color, int thickness) { Line(line.P1, line.P2, Bytes(color), thickness); }

        /// <summary>Outline of the rectangle's pixels; thickness &lt; 0 fills it.</summary>
        public void Draw(Rectangle rect, TColor color, int thickness)
        {
            Point[] p = { rect.Location, new Point(rect.Right - 1, rect.Top), new Point(rect.Right - 1, rect.Bottom - 1), new Point(rect.Left, rect.Bottom - 1) };
            if (thickness < 0) FillPoly(p, Bytes(color)); else Polyline(p, true, Bytes(color), thickness);
        }

        public void DrawPolyline(Point[] pts, bool isClosed, TColor color, int thickness) { Polyline(pts, isClosed, Bytes(color), thickness); }
        #endregion
    }

    /// <summary>Structuring element for MorphologyEx: a cols x rows mask with its anchor.</summary>
    public class StructuringElementEx
    {
        internal readonly bool[,] Mask;
        internal readonly int AnchorX, AnchorY;
        internal static readonly StructuringElementEx Rect3 = new StructuringElementEx(3, 3, 1, 1, CV_ELEMENT_SHAPE.CV_SHAPE_RECT);

        public StructuringElementEx(int cols, int rows, int anchorX, int anchorY, CV_ELEMENT_SHAPE shape)
        {
            Mask = new bool[rows, cols]; AnchorX = anchorX; AnchorY = anchorY;
            int r = rows / 2, c = cols / 2;
            for (int i = 0; i < rows; i++)
            {
                int j1 = 0, j2 = cols;
                if (shape == CV_ELEMENT_SHAPE.CV_SHAPE_CROSS && i != anchorY) { j1 = anchorX; j2 = anchorX + 1; }
                else if (shape == CV_ELEMENT_SHAPE.CV_SHAPE_ELLIPSE)
                {
                    int dy = i - r;
                    if (Math.Abs(dy) > r) continue;
                    int dx = r == 0 ? c : (int)Math.Round(c * Math.Sqrt((double)(r * r - dy * dy) / (r * r)));
                    j1 = Math.Max(c - dx, 0); j2 = Math.Min(c + dx + 1, cols);
                }
                for (int j = j1; j < j2; j++) Mask[i, j] = true;
            }
        }
    }
}
