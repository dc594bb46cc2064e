// Stand-in for Emgu CV 2.x (managed replacement, written from SHERPA's callers): pixel algorithms behind Image.
// Every function works on one channel given as a row-major byte plane of w x h pixels.
using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV.CvEnum;

namespace Emgu.CV
{
    internal static class Filters
    {
        private static int Clamp(int i, int n) { return i < 0 ? 0 : i >= n ? n - 1 : i; }

        private static int Reflect(int i, int n)
        {
            if (n == 1) return 0;
            while (i < 0 || i >= n) i = i < 0 ? -i : 2 * n - 2 - i;
            return i;
        }

        /// <summary>Separable correlation with kernels kx (along rows) and ky (along columns); border by index mapping.</summary>
        private static double[] Separable(byte[] p, int w, int h, double[] kx, double[] ky, Func<int, int, int> border)
        {
            int rx = kx.Length / 2, ry = ky.Length / 2;
            double[] t = new double[p.Length], o = new double[p.Length];
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
            { double s = 0; for (int k = 0; k < kx.Length; k++) s += kx[k] * p[y * w + border(x + k - rx, w)]; t[y * w + x] = s; }
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
            { double s = 0; for (int k = 0; k < ky.Length; k++) s += ky[k] * t[border(y + k - ry, h) * w + x]; o[y * w + x] = s; }
            return o;
        }

        private static byte[] ToBytes(double[] d) { byte[] b = new byte[d.Length]; for (int i = 0; i < d.Length; i++) b[i] = Sat(d[i]); return b; }
        private static byte Sat(double v) { return v <= 0 ? (byte)0 : v >= 255 ? (byte)255 : (byte)Math.Round(v); }

        /// <summary>Gaussian blur with a k x k kernel, sigma = 0.3((k-1)/2 - 1) + 0.8.</summary>
        internal static byte[] Gaussian(byte[] p, int w, int h, int k)
        {
            if (k <= 1) return (byte[])p.Clone();
            if (k % 2 == 0) k++;
            double sigma = 0.3 * ((k - 1) * 0.5 - 1) + 0.8, sum = 0;
            double[] g = new double[k];
            for (int i = 0; i < k; i++) { double d = i - k / 2; g[i] = Math.Exp(-d * d / (2 * sigma * sigma)); sum += g[i]; }
            for (int i = 0; i < k; i++) g[i] /= sum;
            return ToBytes(Separable(p, w, h, g, g, Reflect));
        }

        /// <summary>Mean of the k x k neighbourhood (edge pixels repeated).</summary>
        internal static byte[] BoxMean(byte[] p, int w, int h, int k)
        {
            int r = k / 2;
            double[] t = new double[p.Length], o = new double[p.Length];
            for (int y = 0; y < h; y++)
            {
                double s = 0;
                for (int d = -r; d <= r; d++) s += p[y * w + Clamp(d, w)];
                for (int x = 0; x < w; x++) { t[y * w + x] = s; s += p[y * w + Clamp(x + r + 1, w)] - p[y * w + Clamp(x - r, w)]; }
            }
            for (int x = 0; x < w; x++)
            {
                double s = 0;
                for (int d = -r; d <= r; d++) s += t[Clamp(d, h) * w + x];
                for (int y = 0; y < h; y++) { o[y * w + x] = s / ((2 * r + 1) * (2 * r + 1)); s += t[Clamp(y + r + 1, h) * w + x] - t[Clamp(y - r, h) * w + x]; }
            }
            return ToBytes(o);
        }

        /// <summary>Median of the k x k neighbourhood (edge pixels repeated), with a sliding histogram along each row.</summary>
        internal static byte[] Median(byte[] p, int w, int h, int k)
        {
            if (k <= 1) return (byte[])p.Clone();
            int r = k / 2, half = (2 * r + 1) * (2 * r + 1) / 2;
            byte[] o = new byte[p.Length];
            int[] hist = new int[256];
            for (int y = 0; y < h; y++)
            {
                Array.Clear(hist, 0, 256);
                for (int dy = -r; dy <= r; dy++) for (int dx = -r; dx <= r; dx++) hist[p[Clamp(y + dy, h) * w + Clamp(dx, w)]]++;
                int mdn = 0, lt = 0;
                for (int x = 0; x < w; x++)
                {
                    if (x > 0)
                        for (int dy = -r; dy <= r; dy++)
                        {
                            int row = Clamp(y + dy, h) * w;
                            byte a = p[row + Clamp(x - r - 1, w)], b = p[row + Clamp(x + r, w)];
                            hist[a]--; if (a < mdn) lt--;
                            hist[b]++; if (b < mdn) lt++;
                        }
                    while (lt > half) { mdn--; lt -= hist[mdn]; }
                    while (lt + hist[mdn] <= half) { lt += hist[mdn]; mdn++; }
                    o[y * w + x] = (byte)mdn;
                }
            }
            return o;
        }

        /// <summary>Sobel kernels of the aperture: smoothing = binomial row, derivative = smaller binomial row convolved with [-1, 1].</summary>
        private static void SobelKernels(int n, out double[] smooth, out double[] deriv)
        {
            smooth = new double[] { 1 };
            deriv = new double[] { 1 };
            for (int i = 0; i < n - 1; i++) smooth = Conv(smooth, new double[] { 1, 1 });
            for (int i = 0; i < n - 2; i++) deriv = Conv(deriv, new double[] { 1, 1 });
            deriv = Conv(deriv, new double[] { -1, 1 });
        }

        private static double[] Conv(double[] a, double[] b)
        {
            double[] c = new double[a.Length + b.Length - 1];
            for (int i = 0; i < a.Length; i++) for (int j = 0; j < b.Length; j++) c[i + j] += a[i] * b[j];
            return c;
        }

        /// <summary>Canny: Sobel gradients (L1 magnitude), non-maximum suppression, hysteresis (8-connected). Edges are 255.</summary>
        internal static byte[] Canny(byte[] p, int w, int h, double low, double high, int aperture)
        {
            double[] s, d;
            SobelKernels(aperture == 5 || aperture == 7 ? aperture : 3, out s, out d);
            double[] gx = Separable(p, w, h, d, s, Clamp), gy = Separable(p, w, h, s, d, Clamp);
            double[] mag = new double[p.Length];
            for (int i = 0; i < p.Length; i++) mag[i] = Math.Abs(gx[i]) + Math.Abs(gy[i]);
            Func<int, int, double> M = (x, y) => x < 0 || y < 0 || x >= w || y >= h ? 0 : mag[y * w + x];
            const double tan22 = 0.41421356, tan67 = 2.41421356;
            byte[] state = new byte[p.Length]; // 1 = candidate, 2 = edge
            Stack<int> stack = new Stack<int>();
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++)
            {
                int i = y * w + x; double m = mag[i];
                if (m <= low) continue;
                double ax = Math.Abs(gx[i]), ay = Math.Abs(gy[i]), a, b;
                if (ay <= ax * tan22) { a = M(x - 1, y); b = M(x + 1, y); }
                else if (ay >= ax * tan67) { a = M(x, y - 1); b = M(x, y + 1); }
                else if ((gx[i] > 0) == (gy[i] > 0)) { a = M(x - 1, y - 1); b = M(x + 1, y + 1); }
                else { a = M(x + 1, y - 1); b = M(x - 1, y + 1); }
                if (!(m > a && m >= b)) continue;
                state[i] = 1;
                if (m > high) { state[i] = 2; stack.Push(i); }
            }
            while (stack.Count > 0)
            {
                int i = stack.Pop(), x = i % w, y = i / w;
                for (int dy = -1; dy <= 1; dy++) for (int dx = -1; dx <= 1; dx++)
                {
                    int nx = x + dx, ny = y + dy;
                    if (nx < 0 || ny < 0 || nx >= w || ny >= h || state[ny * w + nx] != 1) continue;
                    state[ny * w + nx] = 2; stack.Push(ny * w + nx);
                }
            }
            byte[] o = new byte[p.Length];
            for (int i = 0; i < p.Length; i++) if (state[i] == 2) o[i] = 255;
            return o;
        }

        /// <summary>Otsu's threshold: the level t maximising the between-class variance of (&lt;= t, &gt; t).</summary>
        internal static int Otsu(byte[] p)
        {
            double[] hist = new double[256];
            foreach (byte v in p) hist[v]++;
            double total = p.Length, sumAll = 0;
            for (int i = 0; i < 256; i++) sumAll += i * hist[i];
            double w0 = 0, sum0 = 0, best = -1; int t = 0;
            for (int i = 0; i < 256; i++)
            {
                w0 += hist[i]; sum0 += i * hist[i];
                double w1 = total - w0;
                if (w0 == 0 || w1 == 0) continue;
                double m0 = sum0 / w0, m1 = (sumAll - sum0) / w1, v = w0 * w1 * (m0 - m1) * (m0 - m1);
                if (v > best) { best = v; t = i; }
            }
            return t;
        }

        /// <summary>Histogram equalization: the cumulative histogram, starting at the lowest level present, spread over 0..255.</summary>
        internal static byte[] Equalize(byte[] p)
        {
            int[] hist = new int[256];
            foreach (byte v in p) hist[v]++;
            int i0 = 0;
            while (i0 < 255 && hist[i0] == 0) i0++;
            byte[] o = (byte[])p.Clone();
            if (hist[i0] == p.Length) return o;
            double scale = 255.0 / (p.Length - hist[i0]);
            byte[] lut = new byte[256]; int sum = 0;
            for (int i = i0 + 1; i < 256; i++) { sum += hist[i]; lut[i] = Sat(sum * scale); }
            for (int i = 0; i < o.Length; i++) o[i] = lut[o[i]];
            return o;
        }

        /// <summary>Erosion (minimum) or dilation (maximum) over the element; pixels outside the image are ignored.
        /// Each mask row is split into runs; a run is a sliding extreme along the rows (van Herk), combined over the mask rows.</summary>
        internal static byte[] Morph(byte[] p, int w, int h, StructuringElementEx e, bool dilate)
        {
            // Far from every non-zero pixel both operations give 0, so only the non-zero box, widened by
            // twice the reach of the element, is computed; results are kept within one reach of it.
            int x0 = w, y0 = h, x1 = -1, y1 = -1;
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) if (p[y * w + x] != 0) { x0 = Math.Min(x0, x); x1 = Math.Max(x1, x); y0 = Math.Min(y0, y); y1 = Math.Max(y1, y); }
            if (x1 < 0) return new byte[p.Length];
            int reach = Math.Max(Math.Max(e.AnchorX, e.Mask.GetLength(1) - 1 - e.AnchorX), Math.Max(e.AnchorY, e.Mask.GetLength(0) - 1 - e.AnchorY));
            Rectangle s = Rectangle.Intersect(Rectangle.FromLTRB(x0 - 2 * reach, y0 - 2 * reach, x1 + 2 * reach + 1, y1 + 2 * reach + 1), new Rectangle(0, 0, w, h));
            if (s.Width == w && s.Height == h) return MorphAll(p, w, h, e, dilate);
            byte[] sub = new byte[s.Width * s.Height];
            for (int y = 0; y < s.Height; y++) Array.Copy(p, (y + s.Y) * w + s.X, sub, y * s.Width, s.Width);
            sub = MorphAll(sub, s.Width, s.Height, e, dilate);
            byte[] o = new byte[p.Length];
            Rectangle keep = Rectangle.Intersect(Rectangle.FromLTRB(x0 - reach, y0 - reach, x1 + reach + 1, y1 + reach + 1), s);
            for (int y = keep.Top; y < keep.Bottom; y++) Array.Copy(sub, (y - s.Y) * s.Width + keep.X - s.X, o, y * w + keep.X, keep.Width);
            return o;
        }

        private static byte[] MorphAll(byte[] p, int w, int h, StructuringElementEx e, bool dilate)
        {
            byte neutral = dilate ? (byte)0 : (byte)255;
            byte[] o = new byte[p.Length];
            for (int i = 0; i < o.Length; i++) o[i] = neutral;
            Dictionary<long, byte[]> cache = new Dictionary<long, byte[]>();
            int rows = e.Mask.GetLength(0), cols = e.Mask.GetLength(1);
            for (int my = 0; my < rows; my++)
                for (int j = 0; j < cols; j++)
                {
                    if (!e.Mask[my, j] || (j > 0 && e.Mask[my, j - 1])) continue;
                    int len = 0;
                    while (j + len < cols && e.Mask[my, j + len]) len++;
                    int dx0 = j - e.AnchorX, dy = my - e.AnchorY;
                    long key = ((long)dx0 << 32) | (uint)len;
                    byte[] run;
                    if (!cache.TryGetValue(key, out run)) cache[key] = run = SlidingExtreme(p, w, h, dx0, len, dilate, neutral);
                    for (int y = 0; y < h; y++)
                    {
                        int sy = y + dy;
                        if (sy < 0 || sy >= h) continue;
                        for (int x = 0; x < w; x++)
                        {
                            byte v = run[sy * w + x]; int k = y * w + x;
                            if (dilate ? v > o[k] : v < o[k]) o[k] = v;
                        }
                    }
                }
            return o;
        }

        /// <summary>For each pixel, the extreme of p[y, x+dx0 .. x+dx0+len-1] (outside = neutral).</summary>
        private static byte[] SlidingExtreme(byte[] p, int w, int h, int dx0, int len, bool max, byte neutral)
        {
            int pad = Math.Abs(dx0) + len, n = w + 2 * pad;
            byte[] q = new byte[n], g = new byte[n], hh = new byte[n], o = new byte[p.Length];
            Func<byte, byte, byte> ext = max ? (Func<byte, byte, byte>)((a, b) => a > b ? a : b) : ((a, b) => a < b ? a : b);
            for (int y = 0; y < h; y++)
            {
                for (int i = 0; i < n; i++) { int x = i - pad; q[i] = x >= 0 && x < w ? p[y * w + x] : neutral; }
                for (int i = 0; i < n; i++) g[i] = i % len == 0 ? q[i] : ext(g[i - 1], q[i]);
                for (int i = n - 1; i >= 0; i--) hh[i] = i % len == len - 1 || i == n - 1 ? q[i] : ext(hh[i + 1], q[i]);
                for (int x = 0; x < w; x++) { int s = x + dx0 + pad; o[y * w + x] = ext(hh[s], g[s + len - 1]); }
            }
            return o;
        }
    }

    /// <summary>Border following (Suzuki and Abe) on 8-connected foreground pixels.</summary>
    internal static class ContourFinder
    {
        private static readonly int[] Dx = { 1, 1, 0, -1, -1, -1, 0, 1 }, Dy = { 0, -1, -1, -1, 0, 1, 1, 1 }; // counter-clockwise from east

        /// <summary>EXTERNAL and TREE give the outermost outer borders, CCOMP every outer border, LIST outer and hole borders.
        /// simple keeps only the points where the direction changes.</summary>
        internal static List<Point[]> Find(bool[] fg, int w, int h, RETR_TYPE type, bool simple)
        {
            int W = w + 2, H = h + 2;
            int[] f = new int[W * H], off = new int[8];
            for (int y = 0; y < h; y++) for (int x = 0; x < w; x++) if (fg[y * w + x]) f[(y + 1) * W + x + 1] = 1;
            for (int k = 0; k < 8; k++) off[k] = Dy[k] * W + Dx[k];
            List<bool> isHole = new List<bool> { false, true }; // index = border number; 1 is the frame
            List<int> parent = new List<int> { 0, 0 };
            List<Point[]> result = new List<Point[]>();
            int nbd = 1;
            for (int i = 1; i < H - 1; i++)
            {
                int lnbd = 1;
                for (int j = 1; j < W - 1; j++)
                {
                    int idx = i * W + j, v = f[idx];
                    bool outer = v == 1 && f[idx - 1] == 0, hole = !outer && v >= 1 && f[idx + 1] == 0;
                    if (outer || hole)
                    {
                        nbd++;
                        if (hole && v > 1) lnbd = v;
                        isHole.Add(hole);
                        parent.Add(hole == isHole[lnbd] ? parent[lnbd] : lnbd);
                        List<Point> pts = Follow(f, W, off, idx, outer ? 4 : 0, nbd);
                        bool take = type == RETR_TYPE.CV_RETR_LIST || (!hole && (type == RETR_TYPE.CV_RETR_CCOMP || parent[nbd] == 1));
                        if (take) result.Add(simple ? Simplify(pts) : pts.ToArray());
                    }
                    if (f[idx] != 0 && f[idx] != 1) lnbd = Math.Abs(f[idx]);
                }
            }
            return result;
        }

        private static List<Point> Follow(int[] f, int W, int[] off, int start, int d0, int nbd)
        {
            List<Point> pts = new List<Point>();
            int k = -1;
            for (int n = 0; n < 8 && k < 0; n++) { int kk = (d0 - n + 8) % 8; if (f[start + off[kk]] != 0) k = kk; }
            if (k < 0) { f[start] = -nbd; pts.Add(new Point(start % W - 1, start / W - 1)); return pts; }
            int i1 = start + off[k], i3 = start, dPrev = k;
            while (true)
            {
                pts.Add(new Point(i3 % W - 1, i3 / W - 1));
                int i4 = -1, d4 = -1; bool eastZero = false;
                for (int n = 1; n <= 8; n++)
                {
                    int kk = (dPrev + n) % 8;
                    if (f[i3 + off[kk]] != 0) { i4 = i3 + off[kk]; d4 = kk; break; }
                    if (kk == 0) eastZero = true;
                }
                if (eastZero) f[i3] = -nbd; else if (f[i3] == 1) f[i3] = nbd;
                if (i4 == start && i3 == i1) break;
                dPrev = (d4 + 4) % 8; i3 = i4;
            }
            return pts;
        }

        private static Point[] Simplify(List<Point> p)
        {
            int n = p.Count;
            if (n < 3) return p.ToArray();
            List<Point> r = new List<Point>();
            for (int t = 0; t < n; t++)
            {
                Point a = p[(t + n - 1) % n], b = p[t], c = p[(t + 1) % n];
                if (b.X - a.X != c.X - b.X || b.Y - a.Y != c.Y - b.Y) r.Add(b);
            }
            if (r.Count == 0) r.Add(p[0]);
            return r.ToArray();
        }
    }
}
