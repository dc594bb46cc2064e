using System;
using System.Drawing;

namespace SHERPA
{
    /// <summary>
    /// One template: its file, its outline and the measures the template grid and the matching use.
    /// Sizes are kept in pixels; the grid converts them to µm.
    /// </summary>
    public class TemplateDataItem
    {
        private string _filePath;
        private extendedContour _contour;
        private int _indexOfMostLeftContourPoint;
        private EllipticFourierDescriptors _EFDs = null;
        private double _width;
        private double _height;
        private double _CDF;
        private double _PCAF;
        private double _CHMDF;
        private bool _isConvex;

        /// <summary>
        /// The EFDs are not calculated here; they are set later (EFDforTemplateAsync), because that
        /// is the slow part of loading.
        /// </summary>
        public TemplateDataItem(string filePath, extendedContour contour)
        {
            _filePath = filePath;
            _contour = contour;
            _indexOfMostLeftContourPoint = indexOfMostLeftPoint(contour.Points);
            // Width is the longer side of the minimum area rectangle, so the ratio is at least 1.
            SizeF size = contour.MinAreaRect.size;
            _width = Math.Max(size.Width, size.Height);
            _height = Math.Min(size.Width, size.Height);
            calculateConvexityMeasures(contour, out _CDF, out _PCAF, out _CHMDF);
            _isConvex = isConvexByThresholds();
        }

        public string FilePath { get { return _filePath; } }
        public extendedContour Contour { get { return _contour; } }
        public EllipticFourierDescriptors EFDs { get { return _EFDs; } }
        /// <summary>area in pixels</summary>
        public double Area { get { return _contour.Area; } }
        /// <summary>perimeter in pixels</summary>
        public double Perimeter { get { return _contour.Perimeter; } }
        /// <summary>longer side of the minimum area rectangle in pixels</summary>
        public double Width { get { return _width; } }
        /// <summary>shorter side of the minimum area rectangle in pixels</summary>
        public double Height { get { return _height; } }
        public double WidthHeightRatio { get { return _width / _height; } }
        /// <summary>0 until the EFDs are calculated</summary>
        public double SmoothedPerimeterRatio { get { return _EFDs == null ? 0 : _EFDs.SmoothedPerimeterRatio; } }
        public double CDF { get { return _CDF; } }
        public double PCAF { get { return _PCAF; } }
        public double CHMDF { get { return _CHMDF; } }
        /// <summary>
        /// Set from the thresholds on loading and when they change; the user may also change it in
        /// the template grid. Force Convexity skips templates that are not convex.
        /// </summary>
        public bool IsConvex { get { return _isConvex; } set { _isConvex = value; } }

        /// <summary>
        /// The EFDs of the outline, starting at its most left point; also after the number of
        /// harmonics changed.
        /// </summary>
        public void calculateEFDs()
        {
            _EFDs = new EllipticFourierDescriptors(_contour, _indexOfMostLeftContourPoint);
        }

        /// <summary>
        /// The index of the first point with the smallest X, the start point of the EFD calculation.
        /// </summary>
        public static int indexOfMostLeftPoint(Point[] points)
        {
            int mostLeft = 0;
            for (int i = 1; i < points.Length; i++)
            {
                if (points[i].X < points[mostLeft].X)
                    mostLeft = i;
            }
            return mostLeft;
        }

        /// <summary>
        /// True when CDF, PCAF and CHMDF are all below their thresholds of the Contours tab.
        /// </summary>
        public bool isConvexByThresholds()
        {
            return _CDF < Segmentation.ContourCDFMax && _PCAF < Segmentation.ContourPCAFMax && _CHMDF < Segmentation.ContourCHMDFMax;
        }

        /// <summary>
        /// CDF: perimeter / perimeter of the convex hull (1 for a convex outline).
        /// PCAF: concave area (hull area - area) in percent of the hull area.
        /// CHMDF: largest distance of an outline point from the hull in percent of the shorter side
        /// of the minimum area rectangle.
        /// </summary>
        public static void calculateConvexityMeasures(extendedContour contour, out double CDF, out double PCAF, out double CHMDF)
        {
            Point[] hull = contour.ConvexHull.Points;
            // The hull perimeter is taken as a chain of 8-connected pixel steps, as the outline
            // is, so that a convex outline gives 1 and not its staircase excess (up to 1.08).
            double hullPerimeter = 0;
            for (int i = 0; i < hull.Length; i++)
            {
                int dx = Math.Abs(hull[(i + 1) % hull.Length].X - hull[i].X);
                int dy = Math.Abs(hull[(i + 1) % hull.Length].Y - hull[i].Y);
                hullPerimeter += Math.Abs(dx - dy) + Math.Sqrt(2) * Math.Min(dx, dy);
            }
            CDF = contour.Perimeter / hullPerimeter;
            PCAF = 100 * (contour.ConvexHull.Area - contour.Area) / contour.ConvexHull.Area;
            double maxDistance = 0;
            foreach (Point p in contour.Points)
            {
                double distance = double.MaxValue;
                for (int i = 0; i < hull.Length; i++)
                {
                    // distance of p to the hull edge from a to b
                    Point a = hull[i];
                    Point b = hull[(i + 1) % hull.Length];
                    double dx = b.X - a.X;
                    double dy = b.Y - a.Y;
                    double t = (dx == 0 && dy == 0) ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / (dx * dx + dy * dy)));
                    double ex = a.X + t * dx - p.X;
                    double ey = a.Y + t * dy - p.Y;
                    distance = Math.Min(distance, Math.Sqrt(ex * ex + ey * ey));
                }
                maxDistance = Math.Max(maxDistance, distance);
            }
            SizeF size = contour.MinAreaRect.size;
            CHMDF = 100 * maxDistance / Math.Min(size.Width, size.Height);
        }
    }
}
