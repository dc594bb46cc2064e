using System;
using System.Collections.Generic;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Contains some functions or every kind of functions for operations on
    /// seq<points>.
    /// </summary>
    class ContourOperations
    {
        #region private static members

        // defined here for memory-saving
        private static StructuringElementEx _structuringElement = null;
        /// <summary>
        /// Zero never matches a valid odd diameter, so the first call always builds the element;
        /// the element is shared static state across all instances.
        /// </summary>
        private static int _lastStructuringElementDiameter = 0;

        #endregion

        /// <summary>
        /// Expands a contour using bresenham in 2D-raster.
        /// Every pixelpoint on a line from point i to i+1 will be written to output as new contourpoint
        /// It is assumed, that contourPoints[0] is the most left point, so indexOfMostLeftContourPoint = 0.
        /// The most left contourpoint will be the first point in the output-contour.
        /// </summary>
        /// <param name="contourPoints"></param>
        /// <param name="indexOfMostLeftPoint"></param>
        /// <returns></returns>
        public Point[] expandContourByBresenham(Point[] contourPoints, int indexOfMostLeftContourPoint)
        {
            // An empty contour has Length - 1 = -1, so every index is rejected here.
            if (indexOfMostLeftContourPoint < 0 || indexOfMostLeftContourPoint > contourPoints.Length - 1)
            {
                throw new ArgumentOutOfRangeException("indexOfMostLeftContourPoint", "Error: Index for indexOfMostLeftContourPoint is out of range in expandContourByBresenham");
            }
            List<Point> expandedPoints = new List<Point>();
            int i1, i2; // indizes of the two contourpoints that lines are drawn in-between
            int x0, x1, y0, y1, dx, sx, dy, sy, err, e2; // for bresenham
            for (int i = 0; i < contourPoints.Length; i++) // for each point of contour
            { // go from i to (i+1) and read all points that are in between
                // Walks the points cyclically starting at the given index; for index 2 of 5 points
                // the pairs are 2-3, 3-4, 4-0, 0-1, 1-2.
                i1 = i + indexOfMostLeftContourPoint;
                if (i1 >= contourPoints.Length) i1 -= contourPoints.Length;
                // The last pair wraps back to the start point, which closes the outline.
                i2 = i1 + 1;
                if (i2 >= contourPoints.Length) i2 -= contourPoints.Length;
                x0 = contourPoints[i1].X;
                y0 = contourPoints[i1].Y;
                x1 = contourPoints[i2].X;
                y1 = contourPoints[i2].Y;

                // prepare bresenham
                dx = Math.Abs(x1 - x0);
                sx = x0 < x1 ? 1 : -1;
                dy = -Math.Abs(y1 - y0);
                sy = y0 < y1 ? 1 : -1;
                // Error term of the all-octant Bresenham form, with dy kept negative so one loop
                // handles every direction.
                err = dx + dy;

                // bresenham
                while (true)
                {
                    // Each segment starts at the previous segment's end point, so equal neighbours
                    // are skipped to keep every pixel once.
                    if (expandedPoints.Count == 0 || expandedPoints[expandedPoints.Count - 1] != new Point(x0, y0))
                        expandedPoints.Add(new Point(x0, y0)); // set point
                    if (x0 == x1 && y0 == y1)
                        break; // that was the last point
                    e2 = 2 * err;
                    // Both tests can succeed in the same pass, which gives a diagonal step;
                    // consecutive points are therefore 8-connected.
                    if (e2 > dy)
                    {
                        err += dy;
                        x0 += sx; // x step
                    }
                    if (e2 < dx)
                    {
                        err += dx;
                        y0 += sy; // y step
                    }
                }

            }
            // The closing segment ends on the first point again, so dropping it leaves an open
            // cycle without repetition; a single point gives an empty result.
            if (expandedPoints.Count > 0) expandedPoints.RemoveAt(expandedPoints.Count - 1); // remove last point (duplicate)
            return expandedPoints.ToArray();
        }


        /// <summary>
        /// Calculates the PointF array for a rotated contour. the contour is rotated to the centroid.
        /// </summary>
        /// <param name="contour"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public PointF[] rotateContourF(extendedContour contour, double angle)
        {
            // Centroid from moments; m00 is the area, so a contour with zero area gives NaN or
            // infinite coordinates.
            double centroidX = contour.Moments.m10 / contour.Moments.m00;
            double centroidY = contour.Moments.m01 / contour.Moments.m00;

            // The angle is in radians, and positive values turn from +X toward +Y, which is
            // clockwise on screen because the image Y axis points down.
            PointF[] newPoints = new PointF[contour.Points.Length]; // point array for getting the rotated contour points


            // calculate point coordinates of rotated contour
            for (int k = 0; k < contour.Points.Length; k++)
            {
                // calc displacement of point from centroid along x and y 
                //              axis.
                double xBeforeRot = contour.Points[k].X - centroidX;
                double yBeforeRot = contour.Points[k].Y - centroidY;

                // calc point that has been rotated around centroid
                double xAfterRot = centroidX + xBeforeRot * Math.Cos(angle) - yBeforeRot * Math.Sin(angle);
                double yAfterRot = centroidY + xBeforeRot * Math.Sin(angle) + yBeforeRot * Math.Cos(angle);

                // store rotated contour
                newPoints[k] = new PointF((float)xAfterRot, (float)yAfterRot);

            }
            return newPoints;
        }

        /// <summary>
        /// Test Contour from segmentation, if it has more than one value.
        /// Returns a Contour that has only one contour. This is the most external countour
        /// </summary>
        /// <param name="contours">contour: may have more than one seq<points>., if so the most external or outer one will be taken </param>
        /// <param name="validContour">contour where only the valid contour will be stored</param>
        /// <param name="memStorageForValidContour">mem-storage for validated contour</param>
        /// <returns>Contour with only one valid contour</returns>
        public Contour<Point> getSingleValidContour(Contour<Point> contour, MemStorage memStorageForValidContours)
        {
            // ToArray takes the points of this sequence, so the new contour has no child or
            // sibling links.
            Point[] points = contour.ToArray(); // all points incl. children in point array for further use
            Contour<Point> singleContour = new Contour<Point>(memStorageForValidContours); // new singleContour, but no childs
            // read the points into new contour
            for (int i = 0; i < points.Length; i++)
            {
                singleContour.Push(points[i]);
            }
            // Approximate with no precision, so there will be less points. Otherwise openGL may have runtime faults
            singleContour = singleContour.ApproxPoly(0);
            return singleContour;
        }

        /// <summary>
        /// Creates a list of contours out of the segmentation image given by an image.
        /// First contour is will be CONTOUR BEFORE OPTIMIZATION
        /// The others are possible optimized contours.
        /// Three optimizations will be made: Opening, Closing and Opening&Closing.
        /// The default structuring element here is always a circle with: element_diameter = radius * 2 + 1.
        /// Only 4-neighbourhood is considered. Radius = elementRadius.
        /// </summary>
        /// <param name="contour">contour before optimization</param>
        /// <param name="storageForValidContour">memory storage for the contour</param>
        /// <param name="segmentedImage">image from segmentation</param>
        ///  <returns>List of contour ready for storing to _contours</returns>
        public List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>>
            getOptimizedContours(Contour<Point> contour, MemStorage memStorageForValidContours, int imageWidth, int imageHeight)
        {
            return getOptimizedContours(contour, memStorageForValidContours,
                Segmentation.OptimizationApply,
                Config.OptimizationUseOpening,
                Config.OptimizationUseClosing,
                Config.OptimizationUseOpeningAndClosing,
                Config.OptimizationUseClosingAndOpening,
                Config.OptimizationDiameter,
                Config.OptimizationIterations,
                imageWidth, imageHeight);
        }

        /// <summary>
        /// Creates a list of contours out of the segmentation image given by an image.
        /// First contour is will be CONTOUR BEFORE OPTIMIZATION
        /// The others are possible optimized contours by
        /// Opening, Closing, Opening&Closing and Closing&Opening.
        /// Only a contour before optimization will be provided for storing if
        /// optimizations are not final set to true.
        /// The default structuring element here is always a circle with: element_diameter = radius * 2 + 1.
        /// Only 4-neighbourhood is considered. Radius = elementRadius.
        /// </summary>
        /// <param name="contour">contour before optimization</param>
        /// <param name="storageForValidContour">memory storage for the contour</param>
        /// <param name="applyOptimization">true: optimization will be union sets of different optimizations</param>
        /// <param name="doOpening">do opening?</param>
        /// <param name="doClosing">do closing?</param>
        /// <param name="doOpeningAndClosing">doOpeningAndClosing</param>
        /// <param name="doClosingAndOpening">doClosingAndOpening</param>
        /// <param name="elementDiameter">Element Radius (4-neighbourhood of first "pixelpoint")</param>
        /// <param name="operatorIterations">How many iterations of the operator will be done (morphological)?</param>
        /// <param name="imageWidth">image width</param>
        /// <param name="imageHeight">image height</param>
        /// <returns>List of contour ready for storing to _contours</returns>
        public List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>>
            getOptimizedContours(Contour<Point> contour, MemStorage memStorageForValidContours,
            bool applyOptimization, bool doOpening, bool doClosing, bool doOpeningAndClosing, bool doClosingAndOpening,
            int elementDiameter, int operatorIterations, int imageWidth, int imageHeight)
        {

            // Capacity 4 is a hint only; the list can hold the unoptimised entry plus up to four
            // results.
            List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>> contours =
                new List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>>(4);

            Contour<Point> thisContour;

            // add the original contour, that is not changed
            thisContour = getSingleValidContour(contour, memStorageForValidContours);
            // The unoptimised contour is always first, even on every early return below.
            contours.Add(new KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>
                (ContourDataItem.optimizationMethods.None, thisContour));


            // return if no optimization had to be done
            if (!applyOptimization)
            {
                return contours;
            }

            // test casts for doing morphology-operations
            if (!doOpening && !doClosing && !doOpeningAndClosing && !doClosingAndOpening)
            {
                // no opening (erode->dilate) or closing (dilate-> erode) was desired
                return contours;
            }

            // test casts for sure implementation of function to prevent faults
            if (elementDiameter < 1 || elementDiameter % 2 != 1 || operatorIterations < 1)
            {
                // structuring element must have width and hight of 1 or higher and odd
                return contours; // no optimization, original contour returned
            }

            // Structuring Element for opening and closing - new only, if not already available or if diameter is not as required
            if (_structuringElement == null || _lastStructuringElementDiameter != elementDiameter)
            {
                _lastStructuringElementDiameter = elementDiameter;
                int elementRadius = elementDiameter / 2;
                _structuringElement = new StructuringElementEx(elementDiameter, elementDiameter, elementRadius, elementRadius, CV_ELEMENT_SHAPE.CV_SHAPE_ELLIPSE);
            }


            // create image out of contour to do e.g. opening (Erode->Dilate)
            Image<Gray, byte> onlyContourImage = new Image<Gray, byte>(imageWidth, imageHeight, new Gray(0));
            // Thickness -1 fills the inside, so morphology works on the solid region and not on a
            // one-pixel line.
            onlyContourImage.Draw(thisContour, new Gray(255), new Gray(255), 0, -1); // threshold at 0: everything is assumed to be true

            Image<Gray, byte> opImageErodeDilate;

            Contour<Point> c1, c2, c3, c4;
            // do different morphology
            if (doOpening)
            {
                // doing opening
                opImageErodeDilate = onlyContourImage.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_OPEN, operatorIterations);
                // Each case starts again from onlyContourImage, so the results are independent and
                // not chained.
                c1 = Segmentation.getContoursFromImage(opImageErodeDilate, Segmentation.SegmentationMethods.None, true);
                // If the operation leaves no region, no entry is added, so the list can be shorter
                // than the number of requested methods.
                if (c1 != null)
                    contours.Add(new KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>
                        (ContourDataItem.optimizationMethods.Opening, getSingleValidContour(c1, memStorageForValidContours)));
            }

            if (doClosing)
            {
                // doing closing
                opImageErodeDilate = onlyContourImage.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_CLOSE, operatorIterations);
                c2 = Segmentation.getContoursFromImage(opImageErodeDilate, Segmentation.SegmentationMethods.None, true);
                if (c2 != null)
                    contours.Add(new KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>
                        (ContourDataItem.optimizationMethods.Closing, getSingleValidContour(c2, memStorageForValidContours)));
            }

            if (doOpeningAndClosing)
            {
                // doing opening
                opImageErodeDilate = onlyContourImage.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_OPEN, operatorIterations);
                // followed by doing closing
                opImageErodeDilate = opImageErodeDilate.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_CLOSE, operatorIterations);
                c3 = Segmentation.getContoursFromImage(opImageErodeDilate, Segmentation.SegmentationMethods.None, true);
                if (c3 != null)
                    contours.Add(new KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>
                        (ContourDataItem.optimizationMethods.OpeningAndClosing, getSingleValidContour(c3, memStorageForValidContours)));
            }

            if (doClosingAndOpening)
            {
                // doing closing
                opImageErodeDilate = onlyContourImage.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_CLOSE, operatorIterations);
                // followed by doing opening
                opImageErodeDilate = opImageErodeDilate.MorphologyEx(_structuringElement, CV_MORPH_OP.CV_MOP_OPEN, operatorIterations);
                c4 = Segmentation.getContoursFromImage(opImageErodeDilate, Segmentation.SegmentationMethods.None, true);
                if (c4 != null)
                    contours.Add(new KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>
                        (ContourDataItem.optimizationMethods.ClosingAndOpening, getSingleValidContour(c4, memStorageForValidContours)));
            }

            // dispose contours
            c1 = null;
            c2 = null;
            c3 = null;
            c4 = null;

            // garbage collection
            DataHandling.doGC(false);
            return contours;
        }

    }

}
