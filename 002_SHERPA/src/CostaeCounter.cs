using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Counts the costae (the regular ribs across the object) from the grey values along the centre
    /// line of the object's rotated enclosing rectangle, inside the part of the major axis given by
    /// Config.partOfMajorAxisForCostaeCounting. All points are in contour coordinates, except the
    /// centre line from shiftCenterLineToROI.
    /// </summary>
    public class CostaeCounter
    {
        /// <summary>
        /// One run of the binarised grey value profile: color 255 for a costa, 0 for the gap
        /// between two costae; width in pixels along the centre line; centre of the run.
        /// </summary>
        public struct costa
        {
            public int color;
            public int width;
            public PointF centerPoint;
        }

        /// <summary>
        /// The last loaded image is kept, so counting all contours of one image loads it once.
        /// </summary>
        private static string _lastFilePath = null;
        private static Image<Gray, byte> _lastImage = null;
        private static readonly object _imageLock = new object();

        private List<costa> _costae = new List<costa>();
        private List<costa> _FFTcostae = new List<costa>();
        private PointF[] _reducedRect = new PointF[4];
        private PointF[] _centerLine = new PointF[2];
        private Point _shiftToROI;
        // start of the counting zone on the centre line and its direction (unit vector)
        private PointF _start;
        private double _ux, _uy;
        private int _numberOfCostae = 0;
        private double _distanceOfCostae = 0;

        /// <summary>
        /// Costae from the grey value profile (runs brighter than the profile's moving average over
        /// one period; in brightfield images the darker runs).
        /// </summary>
        public List<costa> costae { get { return _costae; } }
        /// <summary>
        /// Costae from the dominant frequency of the profile (runs of the positive half waves).
        /// </summary>
        public List<costa> FFTcostae { get { return _FFTcostae; } }
        /// <summary>
        /// Number of costae (color > 0, width > 3) in the counting zone.
        /// </summary>
        public int NumberOfCostae { get { return _numberOfCostae; } }
        /// <summary>
        /// Mean distance in pixels between neighbouring costae (color > 0, width > 3); 0 if fewer than two.
        /// </summary>
        public double DistanceOfCostae { get { return _distanceOfCostae; } }

        public CostaeCounter(imageDataItem image, ContourDataItem contour)
        {
            extendedContour c = contour.Contour;
            PointF[] v = c.MinAreaRect.GetVertices();
            double ax = v[1].X - v[0].X, ay = v[1].Y - v[0].Y, bx = v[2].X - v[1].X, by = v[2].Y - v[1].Y;
            double major = Math.Sqrt(ax * ax + ay * ay), minor = Math.Sqrt(bx * bx + by * by);
            if (major < minor)
            {
                double t = major; major = minor; minor = t;
                ax = bx; ay = by;
            }
            _ux = major > 0 ? ax / major : 1;
            _uy = major > 0 ? ay / major : 0;
            double cx = (v[0].X + v[2].X) / 2.0, cy = (v[0].Y + v[2].Y) / 2.0;
            double half = major * Config.partOfMajorAxisForCostaeCounting / 2;
            // sides 0-1 and 2-3 run along the major axis, 1-2 and 0-3 are the ends of the zone
            for (int i = 0; i < 4; i++)
            {
                double along = (i == 1 || i == 2) ? half : -half;
                double across = (i < 2) ? -minor / 2 : minor / 2;
                _reducedRect[i] = new PointF((float)(cx + _ux * along - _uy * across), (float)(cy + _uy * along + _ux * across));
            }
            _centerLine[0] = new PointF((float)(cx - _ux * major / 2), (float)(cy - _uy * major / 2));
            _centerLine[1] = new PointF((float)(cx + _ux * major / 2), (float)(cy + _uy * major / 2));
            _start = new PointF((float)(cx - _ux * half), (float)(cy - _uy * half));
            // the crop of ShowContour.prepareImages: bounding box offset by the image's top left
            // point, inflated by 50 and clipped to the image origin
            Point tL = image.TopLeftPoint;
            Rectangle box = c.BoundingRectangle;
            _shiftToROI = new Point(tL.X - Math.Max(0, box.X + tL.X - 50), tL.Y - Math.Max(0, box.Y + tL.Y - 50));

            Image<Gray, byte> gray = loadGrayImage(image.FilePath);
            int n = (int)(2 * half);
            if (gray == null || n < 12)
                return;

            // grey value profile, averaged across the central half of the object's width
            int band = (int)(minor / 4);
            double[] profile = new double[n];
            double mean = 0;
            for (int t = 0; t < n; t++)
            {
                double sum = 0;
                int count = 0;
                for (int s = -band; s <= band; s++)
                {
                    int x = (int)Math.Round(_start.X + _ux * t - _uy * s) + tL.X;
                    int y = (int)Math.Round(_start.Y + _uy * t + _ux * s) + tL.Y;
                    if (x >= 0 && y >= 0 && x < gray.Width && y < gray.Height)
                    {
                        sum += gray.Data[y, x, 0];
                        count++;
                    }
                }
                profile[t] = count > 0 ? sum / count : 0;
                // costae are the darker ribs in brightfield, the brighter ones in darkfield
                if (Config.ImageType != Config.ImageTypes.Darkfield)
                    profile[t] = 255 - profile[t];
                mean += profile[t] / n;
            }

            // dominant frequency: at least three periods in the zone, periods of at least 4 pixels
            int bestK = 0;
            double bestMagnitude = 0, bestRe = 0, bestIm = 0;
            for (int k = 3; k <= n / 4; k++)
            {
                double re = 0, im = 0;
                for (int t = 0; t < n; t++)
                {
                    re += (profile[t] - mean) * Math.Cos(2 * Math.PI * k * t / n);
                    im -= (profile[t] - mean) * Math.Sin(2 * Math.PI * k * t / n);
                }
                if (re * re + im * im > bestMagnitude)
                {
                    bestMagnitude = re * re + im * im;
                    bestK = k;
                    bestRe = re;
                    bestIm = im;
                }
            }
            if (bestK == 0)
                return;

            // costae: profile above its moving average over one period
            int window = Math.Max(3, (int)Math.Round((double)n / bestK) | 1);
            bool[] above = new bool[n];
            bool[] wave = new bool[n];
            double phase = Math.Atan2(bestIm, bestRe);
            for (int t = 0; t < n; t++)
            {
                double sum = 0;
                int count = 0;
                for (int i = Math.Max(0, t - window / 2); i <= Math.Min(n - 1, t + window / 2); i++)
                {
                    sum += profile[i];
                    count++;
                }
                above[t] = profile[t] > sum / count;
                wave[t] = Math.Cos(2 * Math.PI * bestK * t / n + phase) > 0;
            }
            _costae = findRuns(above);
            _FFTcostae = findRuns(wave);

            List<costa> counted = _costae.FindAll(delegate(costa k) { return k.color > 0 && k.width > 3; });
            _numberOfCostae = counted.Count;
            if (counted.Count > 1)
            {
                double dx = counted[counted.Count - 1].centerPoint.X - counted[0].centerPoint.X;
                double dy = counted[counted.Count - 1].centerPoint.Y - counted[0].centerPoint.Y;
                _distanceOfCostae = Math.Sqrt(dx * dx + dy * dy) / (counted.Count - 1);
            }
        }

        /// <summary>
        /// Runs of equal values along the counting zone; the runs cut by the ends of the zone are left out.
        /// </summary>
        private List<costa> findRuns(bool[] values)
        {
            List<costa> runs = new List<costa>();
            int start = 0;
            for (int t = 1; t <= values.Length; t++)
            {
                if (t < values.Length && values[t] == values[start])
                    continue;
                if (start > 0 && t < values.Length)
                {
                    costa k = new costa();
                    k.color = values[start] ? 255 : 0;
                    k.width = t - start;
                    double centre = (start + t - 1) / 2.0;
                    k.centerPoint = new PointF((float)(_start.X + _ux * centre), (float)(_start.Y + _uy * centre));
                    runs.Add(k);
                }
                start = t;
            }
            return runs;
        }

        private static Image<Gray, byte> loadGrayImage(string filePath)
        {
            lock (_imageLock)
            {
                if (filePath != _lastFilePath)
                {
                    Image<Bgr, byte> img = DataHandling.loadBgrImage(filePath);
                    _lastImage = img == null ? null : img.Convert<Gray, byte>();
                    _lastFilePath = filePath;
                }
                return _lastImage;
            }
        }

        /// <summary>
        /// The centre line along the whole major axis, in the coordinates of ShowContour's cropped view.
        /// </summary>
        public Point[] shiftCenterLineToROI()
        {
            Point[] line = new Point[_centerLine.Length];
            for (int i = 0; i < line.Length; i++)
                line[i] = new Point((int)Math.Round(_centerLine[i].X) + _shiftToROI.X, (int)Math.Round(_centerLine[i].Y) + _shiftToROI.Y);
            return line;
        }

        /// <summary>
        /// The enclosing rectangle shortened along its major axis to the counting zone.
        /// </summary>
        public Point[] reducedEnclosingRectangle()
        {
            Point[] rect = new Point[4];
            for (int i = 0; i < 4; i++)
                rect[i] = new Point((int)Math.Round(_reducedRect[i].X), (int)Math.Round(_reducedRect[i].Y));
            return rect;
        }
    }
}
