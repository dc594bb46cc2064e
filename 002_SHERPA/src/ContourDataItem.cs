using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// One contour found in an image: its measures, its EFDs and its best match among the
    /// templates. Sizes are kept in pixels; the grid converts them to µm. Contour points are
    /// relative to the examined region (imageDataItem.Rect) of the image.
    /// </summary>
    public class ContourDataItem
    {
        public enum optimizationMethods
        {
            None,
            Opening,
            Closing,
            OpeningAndClosing,
            ClosingAndOpening
        }

        private imageDataItem _image;
        private extendedContour _contour;
        private EllipticFourierDescriptors _EFDs;

        /// <summary>
        /// The basic characteristics and the EFDs are calculated here; the EFD list stays empty for
        /// a contour shorter than twice the number of frequencies.
        /// </summary>
        public ContourDataItem(extendedContour contour, int imageDataListIndex, imageDataItem image, Segmentation.SegmentationMethods segmentationMethod, double ratsSigma, optimizationMethods optimizationMethod)
        {
            _contour = contour;
            _image = image;
            ImageDataListIndex = imageDataListIndex;
            SegmentationMethod = segmentationMethod;
            RatsSigma = ratsSigma;
            OptimizationMethod = optimizationMethod;
            BestEFDMatchingTemplateDataListIndex = -1;
            CalculateBasicCharacteristics();
            _EFDs = new EllipticFourierDescriptors(_contour, IndexOfMostLeftContourPoint);
        }

        public int ImageDataListIndex { get; private set; }
        public extendedContour Contour { get { return _contour; } set { _contour = value; } }
        public EllipticFourierDescriptors EFDs { get { return _EFDs; } }
        public Segmentation.SegmentationMethods SegmentationMethod { get; set; }
        /// <summary>sigma of the RATS run that found the contour</summary>
        public double RatsSigma { get; private set; }
        public optimizationMethods OptimizationMethod { get; private set; }
        public int IndexOfMostLeftContourPoint { get; private set; }
        /// <summary>the four vertices of the minimum area rectangle</summary>
        public PointF[] RotatedEnclosingRect { get; private set; }

        public double Area { get; private set; }
        public double Perimeter { get; private set; }
        /// <summary>longer side of the minimum area rectangle</summary>
        public double Width { get; private set; }
        /// <summary>shorter side of the minimum area rectangle</summary>
        public double Height { get; private set; }
        public double WidthHeightRatio { get; private set; }
        public double Formfactor { get; private set; }
        public double Rectangularity { get; private set; }
        public double Compactness { get; private set; }
        public double Ellipticity { get; private set; }
        public double Triangularity { get; private set; }
        public double Roundness { get; private set; }
        public double ConvexityByPerimeter { get; private set; }
        public double ConvexityByArea { get; private set; }
        public double CDF { get; private set; }
        public double PCAF { get; private set; }
        public double CHMDF { get; private set; }

        /// <summary>-1 if no template could be matched</summary>
        public int BestEFDMatchingTemplateDataListIndex { get; private set; }
        public double BestMatchOfEFDs { get; private set; }
        public double HuMatch { get; private set; }
        public double CDFMatch { get; private set; }
        public double PCAFMatch { get; private set; }
        public double CompactnessMatch { get; private set; }
        public double StandardDeviation { get; private set; }
        /// <summary>mean distance of the costae in pixels, 0 if fewer than two were found</summary>
        public double DistanceOfCostae { get; private set; }

        /// <summary>
        /// Measures of the outline, its convexity and the heuristic descriptors; also the start
        /// point of the EFDs, so this comes first after the contour was replaced.
        /// </summary>
        public void CalculateBasicCharacteristics()
        {
            IndexOfMostLeftContourPoint = TemplateDataItem.indexOfMostLeftPoint(_contour.Points);

            Area = Math.Abs(_contour.Area);
            Perimeter = _contour.Perimeter;
            MCvBox2D box = _contour.MinAreaRect;
            RotatedEnclosingRect = box.GetVertices();
            Width = Math.Max(box.size.Width, box.size.Height);
            Height = Math.Min(box.size.Width, box.size.Height);
            WidthHeightRatio = Width / Height;
            Formfactor = 4 * Math.PI * Area / (Perimeter * Perimeter);

            // heuristic descriptors, each 1 for the ideal shape
            Rectangularity = Area / (Width * Height);
            Compactness = Math.Sqrt(Formfactor);
            // the largest diameter is the largest distance of two hull points
            Point[] hull = _contour.ConvexHull.Points;
            double diameter = 0;
            for (int i = 0; i < hull.Length; i++)
                for (int j = i + 1; j < hull.Length; j++)
                    diameter = Math.Max(diameter, Math.Sqrt((double)(hull[i].X - hull[j].X) * (hull[i].X - hull[j].X) + (double)(hull[i].Y - hull[j].Y) * (hull[i].Y - hull[j].Y)));
            Roundness = 4 * Area / (Math.PI * diameter * diameter);
            MCvMoments moments = _contour.Moments;
            double m00 = Math.Abs(moments.m00);
            double I1 = (moments.mu20 * moments.mu02 - moments.mu11 * moments.mu11) / (m00 * m00 * m00 * m00);
            Ellipticity = closeness(I1, 1 / (16 * Math.PI * Math.PI));
            Triangularity = closeness(I1, 1.0 / 108);
            ConvexityByPerimeter = _contour.ConvexHull.Perimeter / Perimeter;
            ConvexityByArea = Area / Math.Abs(_contour.ConvexHull.Area);

            double cdf, pcaf, chmdf;
            TemplateDataItem.calculateConvexityMeasures(_contour, out cdf, out pcaf, out chmdf);
            CDF = cdf;
            PCAF = pcaf;
            CHMDF = chmdf;
        }

        /// <summary>
        /// value / ideal, or its inverse if larger than 1
        /// </summary>
        private static double closeness(double value, double ideal)
        {
            double ratio = value / ideal;
            return ratio <= 1 ? ratio : 1 / ratio;
        }

        /// <summary>
        /// smaller / larger of two non-negative values, 1 if both are equal
        /// </summary>
        private static double match(double a, double b)
        {
            if (a == b)
                return 1;
            return Math.Min(a, b) / Math.Max(a, b);
        }

        /// <summary>
        /// The template whose EFD invariants match best; with forceConvexity only convex templates
        /// count. Hu, CDF, PCAF and compactness matches are taken against that template.
        /// </summary>
        public void CalculateMatchings(List<TemplateDataItem> templateDataList, bool forceConvexity)
        {
            BestEFDMatchingTemplateDataListIndex = -1;
            BestMatchOfEFDs = double.PositiveInfinity;
            HuMatch = double.PositiveInfinity;
            CDFMatch = 0;
            PCAFMatch = 0;
            CompactnessMatch = 0;
            if (templateDataList == null)
                return;
            for (int i = 0; i < templateDataList.Count; i++)
            {
                TemplateDataItem template = templateDataList[i];
                if (template.EFDs == null || (forceConvexity && !template.IsConvex))
                    continue;
                double efdMatch = _EFDs.matchEFD(template.EFDs.EFDS, 0);
                if (efdMatch < BestMatchOfEFDs)
                {
                    BestMatchOfEFDs = efdMatch;
                    BestEFDMatchingTemplateDataListIndex = i;
                }
            }
            if (BestEFDMatchingTemplateDataListIndex < 0)
                return;
            TemplateDataItem best = templateDataList[BestEFDMatchingTemplateDataListIndex];
            HuMatch = huMatch(_contour.Moments.GetHuMoment(), best.Contour.Moments.GetHuMoment());
            CDFMatch = match(CDF, best.CDF);
            PCAFMatch = match(PCAF, best.PCAF);
            CompactnessMatch = match(Compactness, Math.Sqrt(4 * Math.PI * best.Area / (best.Perimeter * best.Perimeter)));
        }

        /// <summary>
        /// Sum of |1/mA - 1/mB| over the Hu invariants, m = sign(h) * log10|h| (0 for the same shape).
        /// </summary>
        private static double huMatch(MCvHuMoments a, MCvHuMoments b)
        {
            double[] huA = { a.hu1, a.hu2, a.hu3, a.hu4, a.hu5, a.hu6, a.hu7 };
            double[] huB = { b.hu1, b.hu2, b.hu3, b.hu4, b.hu5, b.hu6, b.hu7 };
            double result = 0;
            for (int i = 0; i < 7; i++)
            {
                if (Math.Abs(huA[i]) > 1e-5 && Math.Abs(huB[i]) > 1e-5)
                    result += Math.Abs(1 / (Math.Sign(huA[i]) * Math.Log10(Math.Abs(huA[i]))) - 1 / (Math.Sign(huB[i]) * Math.Log10(Math.Abs(huB[i]))));
            }
            return result;
        }

        /// <summary>
        /// Standard deviation of the gray values inside the contour shrunk about its centroid to
        /// Config.partOfInnerContourAreaForStandardDeviation of its area. grayImage is the examined
        /// region of the image; without it the image is loaded.
        /// </summary>
        public void CalculateStandardDeviation(Image<Gray, byte> grayImage = null)
        {
            if (grayImage == null)
            {
                Image<Bgr, byte> image = DataHandling.loadBgrImage(_image.FilePath);
                if (image == null)
                    return;
                image.ROI = _image.Rect;
                grayImage = image.Convert<Gray, byte>();
            }
            double scale = Math.Sqrt(Config.partOfInnerContourAreaForStandardDeviation);
            double cx = _contour.Moments.m10 / _contour.Moments.m00;
            double cy = _contour.Moments.m01 / _contour.Moments.m00;
            Rectangle box = _contour.BoundingRectangle;
            double sum = 0, sumOfSquares = 0;
            int count = 0;
            using (MemStorage storage = new MemStorage())
            {
                Contour<Point> inner = new Contour<Point>(storage);
                foreach (Point p in _contour.Points)
                    inner.Push(new Point((int)Math.Round(cx + (p.X - cx) * scale), (int)Math.Round(cy + (p.Y - cy) * scale)));
                Image<Gray, byte> mask = new Image<Gray, byte>(box.Width, box.Height);
                mask.Draw(inner, new Gray(255), new Gray(255), 0, -1, new Point(-box.X, -box.Y));
                byte[,,] maskData = mask.Data;
                byte[,,] data = grayImage.Data;
                for (int y = 0; y < box.Height; y++)
                {
                    for (int x = 0; x < box.Width; x++)
                    {
                        int imageX = x + box.X, imageY = y + box.Y;
                        if (maskData[y, x, 0] == 0 || imageX >= grayImage.Width || imageY >= grayImage.Height)
                            continue;
                        sum += data[imageY, imageX, 0];
                        sumOfSquares += (double)data[imageY, imageX, 0] * data[imageY, imageX, 0];
                        count++;
                    }
                }
            }
            StandardDeviation = count > 0 ? Math.Sqrt(Math.Max(0, sumOfSquares / count - (sum / count) * (sum / count))) : 0;
        }

        public void CountCostae()
        {
            DistanceOfCostae = new CostaeCounter(_image, this).DistanceOfCostae;
        }
    }
}
