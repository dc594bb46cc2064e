/*
 * Computes elliptic Fourier descriptors of a closed contour. It traces the contour pixel by pixel,
 * resamples it to a fixed number of points spaced evenly along the perimeter, and projects the
 * chord directions onto cosine and sine harmonics for x and y. The constructors and
 * recalculateEFDs all go through calculateEFDs, which in one pass fills the coefficient list, the
 * centre terms, the low and high frequency magnitude sums, the invariant coefficients and the
 * smoothed perimeter ratio; the properties only read those results afterwards. getContourFromEFDs
 * and inverseEllipticFourierDescriptors rebuild points from the raw coefficients, and matchEFD
 * compares the invariant coefficients of two shapes. The Gaussian filter and its last sigma are
 * static, so every instance shares them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.Util;

namespace SHERPA
{
    public class EllipticFourierDescriptors
    {
        /// <summary>
        /// Sigma the shared filter kernel was last rebuilt for; calculateSmoothedPerimeterRatio
        /// compares it with the current segmentation sigma so the kernel is only rebuilt when that
        /// setting changes.
        /// </summary>
        static double _lastSigma = 0;
        /// <summary>
        /// Shared by all instances, so a kernel update made for one contour also applies to every
        /// later one.
        /// </summary>
        static FilterGaussian1D _smoothFilter = new FilterGaussian1D(Segmentation.ContourSmoothedPerimeterSigma);

        private extendedContour _contour;
        /// <summary>
        /// Holds the number of resampled contour points, which is twice the number of frequencies;
        /// getContourFromEFDs and matchEFD derive their limits from it.
        /// </summary>
        private int _numberOfHarmonics;
        private int _numberOfFrequencies;
        private Point[] _pointsNormalizedContour;
        /// <summary>
        /// One entry per frequency, where list index k holds harmonic k + 1.
        /// </summary>
        private List<EFD> _EFDs;
        /// <summary>
        /// Twice the chord-weighted mean x and y of the resampled contour, so half of each is the
        /// shape centre used in reconstruction.
        /// </summary>
        private double _a0;
        private double _c0;
        /// <summary>
        /// Sums of the two ellipse amplitudes per harmonic, split at breakOfUpperHalf in
        /// calculateEFDs.
        /// </summary>
        private double _magnitudeLowerHalf = 0;
        private double _magnitudeUpperHalf = 0;
        /// <summary>
        /// Passed on to expandContourByBresenham; -1 until a constructor, recalculateEFDs or the
        /// setter supplies a value.
        /// </summary>
        private int _indexOfMostLeftContourPoint = -1;
        private double _smoothedPerimeterRatio = 0;

        /// <summary>
        /// Coefficients of one harmonic: an and bn weight cosine and sine for x, cn and dn for y;
        /// the invariant fields are filled afterwards by CalculateInvariants.
        /// </summary>
        public class EFD
        {
            public double an;
            public double cn;
            public double bn;
            public double dn;
            public double an_invariant;
            public double cn_invariant;
            public double bn_invariant;
            public double dn_invariant;

            public EFD()
            {
            }
        }

        public EllipticFourierDescriptors()
        {
            // The capacity matches the frequency count, since calculateEFDs adds exactly one entry
            // per frequency.
            _EFDs = new List<EFD>(Config.NumberOfFrequenciesForEFD);
        }

        /// <summary>
        /// Computes everything at construction; if the contour is null or too short the coefficient
        /// list simply stays empty.
        /// </summary>
        public EllipticFourierDescriptors(extendedContour contour) : this()
        {
            _contour = contour;
            calculateEFDs(true);
        }

		public EllipticFourierDescriptors(extendedContour contour, int indexOfMostLeftContourPoint) : this()
		{
			_contour = contour;
			_indexOfMostLeftContourPoint = indexOfMostLeftContourPoint;
			calculateEFDs(true);
		}

        public List<EFD> EFDS
        {
            get
            {
                return _EFDs;
            }
        }

        public Point[] PointsNormalizedContour
        {
            get
            {
                return _pointsNormalizedContour;
            }
        }

        public double a0
        {
            get
            {
                return _a0;
            }
        }

        public double c0
        {
            get
            {
                return _c0;
            }
        }

        public double MagnitudeLowerHalf
        {
            get
            {
                return _magnitudeLowerHalf;
            }
        }

        public double MagnitudeUpperHalf
        {
            get
            {
                return _magnitudeUpperHalf;
            }
        }

        /// <summary>
        /// Share of the total amplitude carried by the upper harmonics, e.g. lower 6 and upper 2
        /// give 0.25; when both sums are 0 the double division yields NaN.
        /// </summary>
        public double FractionOfHighFreqencies
        {
            get
            {
                return _magnitudeUpperHalf / (_magnitudeUpperHalf + _magnitudeLowerHalf);
            }
        }

        /// <summary>
        /// Only stores the value; recalculateEFDs replaces it with its own argument before
        /// recomputing.
        /// </summary>
        public int IndexOfMostLeftContourPoint
        {
            set
            {
                _indexOfMostLeftContourPoint = value;
            }
        }

        public double SmoothedPerimeterRatio
        {
            get
            {
                return _smoothedPerimeterRatio;
            }
        }

        /// <summary>
        /// Returns false, with the list cleared, when there is no contour or the traced contour has
        /// fewer points than needed; in that case the other result fields keep their earlier
        /// values.
        /// </summary>
        private bool calculateEFDs(bool recalculatePerimeter)
        {
            _EFDs.Clear();

            if (_contour == null)
                return false;

            ContourOperations contourOps = new ContourOperations();

            // Traces the contour into a point sequence before resampling.
            Point[] expandedContourPoints = contourOps.expandContourByBresenham(_contour.Points, _indexOfMostLeftContourPoint);

			// Twice as many points as frequencies are sampled, e.g. 20 frequencies give 40 points.
			int numberOfPoints = Config.NumberOfFrequenciesForEFD * 2;
			int numberOfFrequencies = Config.NumberOfFrequenciesForEFD;

            // normalize contour
			Point[] normalizedContour = new Point[numberOfPoints];
			// Resampling needs at least one traced point per output point; this check comes before
			// the point and frequency counts are updated.
			if (expandedContourPoints.Length < numberOfPoints)
			{
				return false;
			}

			_numberOfHarmonics = numberOfPoints;
			_numberOfFrequencies = numberOfFrequencies;

            double[] dxNormalized = new double[numberOfPoints];
            double[] dyNormalized = new double[numberOfPoints];
            double[] dtNormalized = new double[numberOfPoints];
            double[] cumulativeLengthOfChords = new double[numberOfPoints];
            double[] phiNormalized = new double[numberOfPoints];

            double currentLengthPerimeter = 0;

            int index2 = 0;
            int count = 0;

            double currentDist = 0;
			double dx;
			double dy;
            double dt;
			double sqrt2 = Math.Sqrt(2.0);
            double currentPerimeter = 0;

			// Spacing comes from the contour's own perimeter, while the traced chord lengths below
			// decide where each sample falls.
			currentPerimeter = _contour.Perimeter;

            // Spacing along the perimeter between resampled points, e.g. perimeter 200 and 40
            // points give one point every 5 pixels. The first point is the start point (length 0),
            // otherwise the last of the numberOfPoints is never reached and stays (0,0).
            currentDist = 0;
            for (int i = 0; i < expandedContourPoints.Length; i++)
            {
                // For i = 0 the previous point is the last one, which closes the curve.
                if (i == 0)
                    index2 = expandedContourPoints.Length - 1;
                else
                    index2 = i - 1;

                // jump to difference between two neighbouring points because 8-neighbourhood is taken
                int intDx = expandedContourPoints[i].X - expandedContourPoints[index2].X;
                int intDy = expandedContourPoints[i].Y - expandedContourPoints[index2].Y;
                dx = Convert.ToDouble(intDx);
                dy = Convert.ToDouble(intDy);
                // The absolute steps select the chord length below: 1 for an axis step, the square
                // root of 2 for a diagonal, the Euclidean length otherwise, e.g. a gap of (3, -4)
                // gives 5.
                intDx = Math.Abs(intDx);
                intDy = Math.Abs(intDy);

                // calculation accordingly to FOURIER SHAPE DESCRIPTORS BY MAINA ET AL
                if (intDx + intDy == 1)
                    dt = 1.0;
                else if (intDx == 1 && intDy == 1)
                    dt = sqrt2;
                else
                    dt = Math.Sqrt(dx * dx + dy * dy);

                // normalization on arc length to compensate pixelated artifacts
                if (currentLengthPerimeter >= currentDist)
                {
                    // Takes the first traced point whose running length reaches the next target
                    // distance.
                    normalizedContour[count] = new Point(expandedContourPoints[i].X, expandedContourPoints[i].Y);
                    count++;
                    currentDist += currentPerimeter / numberOfPoints;
                }
                // Length is added after the test, so the first point (length 0) is the start point.
                currentLengthPerimeter += dt;
            }
            _pointsNormalizedContour = normalizedContour;


            // Reused to hold the perimeter of the resampled polygon, which all Fourier terms below
            // are normalised by.
            currentLengthPerimeter = 0;

            // calculate next points as difference of neighbouring normalized contour points (according to paper Quantification of Vertebral...; Staal)
            for (int k = 0; k < numberOfPoints; k++)
            {
                if (k == 0)
                    index2 = (numberOfPoints - 1);
                else
                    index2 = k - 1;
                // Chord from the previous resampled point, wrapping from the last point back to
                // the first.
                dxNormalized[k] = normalizedContour[k].X - normalizedContour[index2].X;
                dyNormalized[k] = normalizedContour[k].Y - normalizedContour[index2].Y;
                dtNormalized[k] = Math.Sqrt(dxNormalized[k] * dxNormalized[k] + dyNormalized[k] * dyNormalized[k]);
                // Coinciding resampled points give a zero chord; the tiny value keeps the
                // divisions in the transform finite.
                if (dtNormalized[k] == 0.0)
                    dtNormalized[k] = 1e-16;
                currentLengthPerimeter += dtNormalized[k];
            }

            // cumulativeLengthOfChords holds the arc length at the end of each chord, and
            // phiNormalized, shifted by one, the length at its start, e.g. chords 3, 4, 5 give
            // ends 3, 7, 12 and starts 0, 3, 7.
            cumulativeLengthOfChords[0] = dtNormalized[0];
            for (int l = 1; l < numberOfPoints; l++)
            {
                cumulativeLengthOfChords[l] = cumulativeLengthOfChords[l - 1] + dtNormalized[l];
            }
            System.Array.Copy(cumulativeLengthOfChords, 0, phiNormalized, 1, cumulativeLengthOfChords.Length - 1);
            phiNormalized[0] = 0;

            // auxilary variables for fourier transformation
            int contourLength = normalizedContour.Length;
            double sumX = 0; 
            double sumY = 0;
            for (int m = 0; m < contourLength; m++)
            {
                // Each point is weighted by its chord's share of the perimeter, so the sum is a
                // length-weighted mean position.
                sumX += (normalizedContour[m].X * dtNormalized[m]) / currentLengthPerimeter;
                sumY += (normalizedContour[m].Y * dtNormalized[m]) / currentLengthPerimeter;
            }
            // Doubled because every reconstruction starts from a0 / 2 and c0 / 2.
            sumX *= 2;
            sumY *= 2;


            _a0 =  sumX;
            _c0 =  sumY;

            _magnitudeLowerHalf = 0;
            _magnitudeUpperHalf = 0;
            // Harmonics below this index count as low frequencies; with 20 frequencies the cap
            // becomes 10, so harmonics 1 to 10 are lower and 11 to 20 upper.
            int breakOfUpperHalf = 15;
            
            if(breakOfUpperHalf > numberOfFrequencies /2)
                breakOfUpperHalf = numberOfFrequencies / 2;
            

            // fourier transformation
            for (int n = 0; n < numberOfFrequencies; n++)
            {
                // Harmonic number n + 1, so the first list entry is harmonic 1 and the constant
                // term is left to a0 and c0.
                double constantTermD = n+1;
                // Scale factor shrinks with the square of the harmonic number and grows with the
                // perimeter.
                double constantTerm = currentLengthPerimeter / (19.739208802178716 * constantTermD * constantTermD);
                EFD updateEFD = new EFD();
                updateEFD.an = 0;
                updateEFD.bn = 0;
                updateEFD.cn = 0;
                updateEFD.dn = 0;
                double thetaN;
                double psiN;
                double temp;
                for (int k = 0; k < contourLength; k++)
                {
                    // Unit direction of chord k; each coefficient sums this slope times the change
                    // of the harmonic's cosine or sine between the chord's start and end length.
                    thetaN = dxNormalized[k] / dtNormalized[k];
                    psiN = dyNormalized[k] / dtNormalized[k];
                    temp = constantTermD * 2 * Math.PI / currentLengthPerimeter;
                    updateEFD.an += thetaN * (Math.Cos(temp * cumulativeLengthOfChords[k]) - Math.Cos(temp * phiNormalized[k]));
                    updateEFD.bn += thetaN * (Math.Sin(temp * cumulativeLengthOfChords[k]) - Math.Sin(temp * phiNormalized[k]));
                    updateEFD.cn += psiN * (Math.Cos(temp * cumulativeLengthOfChords[k]) - Math.Cos(temp * phiNormalized[k]));
                    updateEFD.dn += psiN * (Math.Sin(temp * cumulativeLengthOfChords[k]) - Math.Sin(temp * phiNormalized[k]));
                }
                updateEFD.an *= constantTerm;
                updateEFD.bn *= constantTerm;
                updateEFD.cn *= constantTerm;
                updateEFD.dn *= constantTerm;

                _EFDs.Add(updateEFD);

                // Each harmonic's amplitude is the sum of the lengths of its x pair (an, bn) and
                // its y pair (cn, dn).
                if (n < breakOfUpperHalf)
                {
                    _magnitudeLowerHalf = _magnitudeLowerHalf + Math.Sqrt(updateEFD.an * updateEFD.an + updateEFD.bn * updateEFD.bn) + Math.Sqrt(updateEFD.cn * updateEFD.cn + updateEFD.dn * updateEFD.dn);
                }
                else
                {
                    _magnitudeUpperHalf = _magnitudeUpperHalf + Math.Sqrt(updateEFD.an * updateEFD.an + updateEFD.bn * updateEFD.bn) + Math.Sqrt(updateEFD.cn * updateEFD.cn + updateEFD.dn * updateEFD.dn);
                }
                
            }

            // Must run after the loop, since the invariants are derived from the first harmonic
            // and applied to every harmonic in the list.
            CalculateInvariants();
            // Uses the traced contour, not the resampled one, so the smoothing sees the full pixel
            // path.
            calculateSmoothedPerimeterRatio(expandedContourPoints);

            expandedContourPoints = null;
            normalizedContour = null;
            dxNormalized = null;
            dyNormalized = null;
            dtNormalized = null;
            cumulativeLengthOfChords = null;
            phiNormalized = null;
            contourOps = null;
            DataHandling.doGC(false);

            return true;
        }

        private void calculateSmoothedPerimeterRatio(Point[] contourPoints)
        {
            // Rebuilds the kernel only when the global sigma differs from the one last used.
            if (Segmentation.ContourSmoothedPerimeterSigma != _lastSigma)
            {
                _lastSigma = Segmentation.ContourSmoothedPerimeterSigma;
                _smoothFilter.updateKernelWidth(Segmentation.ContourSmoothedPerimeterSigma);
            }

            Point[] smoothedContourPoints = _smoothFilter.smoothClosedCurve(contourPoints);

			// The storage owns the temporary contours and is released at the end of the block.
			using (MemStorage storage = new MemStorage())
			{
				Contour<Point> smoothedContour = new Contour<Point>(storage);
                for (int i = 0; i < smoothedContourPoints.Length; i++)
				{
					smoothedContour.Push(new Point(smoothedContourPoints[i].X, smoothedContourPoints[i].Y));
				}
				smoothedContour = smoothedContour.ApproxPoly(0.0);
				Rectangle rect = smoothedContour.BoundingRectangle;
				// A 10 pixel margin on each side keeps the filled shape from touching the image
				// border.
				rect.Inflate(10, 10);
				// When the margin pushes the box past 0 it is clipped, and the width or height
				// shrinks by the same amount so the far edge stays put.
				if (rect.X < 0)
				{
					rect.Width = rect.Width + rect.X;
					rect.X = 0;
				}
				if (rect.Y < 0)
				{
					rect.Height = rect.Height + rect.Y;
					rect.Y = 0;
				}
                // Shifts the contour so the box's top-left corner lands at the image origin.
                Point translationVector = new Point(-rect.X, -rect.Y);
                Image<Gray, Byte> segmentedImageWoutHoles = new Image<Gray, byte>(rect.Width, rect.Height);
                // Thickness -1 fills the shape, so re-extracting it yields only its outer
                // boundary.
                segmentedImageWoutHoles.Draw(smoothedContour, new Gray(255), new Gray(255), 0, -1, translationVector);

                // If no contour is found the smoothed perimeter stays 0 and so does the ratio.
                Contour<Point> largestContour = Segmentation.getContoursFromImage(segmentedImageWoutHoles, Segmentation.SegmentationMethods.None, true);

                double smoothedPerimeter = 0;
                if(largestContour != null)
                    smoothedPerimeter = largestContour.Perimeter;

                // Smoothed over original perimeter, e.g. 90 over 100 gives 0.9; a smoother outline
                // gives a lower ratio.
                _smoothedPerimeterRatio = smoothedPerimeter / _contour.Perimeter;

                segmentedImageWoutHoles.Dispose();
                segmentedImageWoutHoles = null;
                smoothedContour = null;
                smoothedContourPoints = null;
            }
        }

        /// <summary>
        /// Normalises every harmonic for size, orientation and starting point using the ellipse of
        /// the first harmonic, writing the results into the invariant fields.
        /// </summary>
        void CalculateInvariants()
        {
            double acof = _EFDs[0].an,
                bcof = _EFDs[0].bn,
                ccof = _EFDs[0].cn,
                dcof = _EFDs[0].dn;

            // Start-point angle at which the first ellipse reaches an extreme of its radius; the
            // arctangent alone cannot tell the major from the minor axis.
            double theta_1 = 0.5 * Math.Atan(2 * ((acof * bcof) + (ccof * dcof)) / ((acof * acof) + (ccof * ccof) - (bcof * bcof) - (dcof * dcof))) % Math.PI;
            double[,] rotationMatrix = new double[2, 2];
            rotationMatrix[0, 0] = Math.Cos(theta_1);
            rotationMatrix[1, 0] = Math.Sin(theta_1);
            rotationMatrix[0, 1] = -Math.Sin(theta_1);
            rotationMatrix[1, 1] = Math.Cos(theta_1);
            double[,] rotated = new double[2, 2];
            rotated[0, 0] = acof * rotationMatrix[0, 0] + bcof * rotationMatrix[1, 0];
            rotated[1, 0] = ccof * rotationMatrix[0, 0] + dcof * rotationMatrix[1, 0];
            rotated[0, 1] = acof * rotationMatrix[0, 1] + bcof * rotationMatrix[1, 1];
            rotated[1, 1] = ccof * rotationMatrix[0, 1] + dcof * rotationMatrix[1, 1];

            double[] rot_len = new double[2];
            rot_len[0] = rotated[0, 0] * rotated[0, 0] + rotated[1, 0] * rotated[1, 0];
            rot_len[1] = rotated[0, 1] * rotated[0, 1] + rotated[1, 1] * rotated[1, 1];

            // Rotating by theta_1 gives two axis vectors; if the first is the shorter one, a
            // quarter turn moves theta_1 onto the major axis.
            if (rot_len[0] < rot_len[1])
                theta_1 = theta_1 + Math.PI / 2;

            // Wraps theta_1 into the range from -pi/2 up to pi/2.
            theta_1 = (theta_1 + Math.PI / 2) % Math.PI - Math.PI / 2;

            // theta2 correction
            double astar = acof * Math.Cos(theta_1) + bcof * Math.Sin(theta_1);
            double cstar = ccof * Math.Cos(theta_1) + dcof * Math.Sin(theta_1);
            // astar and cstar are the first harmonic's x and y at parameter theta_1, the
            // semi-major axis vector, and E is its length.
            double E = Math.Sqrt(astar * astar + cstar * cstar);
            // The arctangent only covers half a turn, so a negative astar adds pi to give the axis
            // direction over the full circle.
            double theta_2 = Math.Atan(cstar / astar);

            if (astar < 0)
                theta_2 = theta_2 + Math.PI;

            // Dividing by the semi-major axis length makes the first ellipse's major axis 1.
            double scale = 1 / E;
            double[,] phase = new double[2, 2];

            // Rotation by -theta_2, which turns the first ellipse's major axis onto the x axis.
            phase[0, 0] = Math.Cos(theta_2);
            phase[1, 0] = -Math.Sin(theta_2);
            phase[0, 1] = Math.Sin(theta_2);
            phase[1, 1] = Math.Cos(theta_2);

            for (int h = 0; h < _EFDs.Count; h++)
            {
                double[,] coeff = new double[2, 2];
                double[,] mult = new double[2, 2];
                double n = h + 1;
                coeff[0, 0] = phase[0, 0] * _EFDs[h].an + phase[0, 1] * _EFDs[h].cn;
                coeff[0, 0] = phase[0, 0] * _EFDs[h].an + phase[0, 1] * _EFDs[h].cn;
                coeff[1, 0] = phase[1, 0] * _EFDs[h].an + phase[1, 1] * _EFDs[h].cn;
                coeff[0, 1] = phase[0, 0] * _EFDs[h].bn + phase[0, 1] * _EFDs[h].dn;
                coeff[1, 1] = phase[1, 0] * _EFDs[h].bn + phase[1, 1] * _EFDs[h].dn;
                // After the spatial rotation, each harmonic's start point is shifted by n times
                // theta_1, matching its frequency.
                mult[0, 0] = coeff[0, 0] * Math.Cos(n * theta_1) + coeff[0, 1] * Math.Sin(n * theta_1);
                mult[1, 0] = coeff[1, 0] * Math.Cos(n * theta_1) + coeff[1, 1] * Math.Sin(n * theta_1);
                mult[0, 1] = coeff[0, 0] * -1 * Math.Sin(n * theta_1) + coeff[0, 1] * Math.Cos(n * theta_1);
                mult[1, 1] = coeff[1, 0] * -1 * Math.Sin(n * theta_1) + coeff[1, 1] * Math.Cos(n * theta_1);
                // mult's second column gives the sine terms and its second row the y terms, hence
                // bn from [0,1] and cn from [1,0].
                _EFDs[h].an_invariant = scale * mult[0, 0];
                _EFDs[h].bn_invariant = scale * mult[0, 1];
                _EFDs[h].cn_invariant = scale * mult[1, 0];
                _EFDs[h].dn_invariant = scale * mult[1, 1];
            }
        }

        /// <summary>
        /// this method should be called, wenn the contour is replaced, to update fourier descriptors accordingly
        /// </summary>
        /// <param name="contour">new contour to calculate fourier descriptors for</param>
        /// <param name="indexOfMostLeftContourPoint">the index of the most left contour point if this should be considered</param>
        /// <returns></returns>
        public bool recalculateEFDs(extendedContour contour, int indexOfMostLeftContourPoint)
        {
            // Replaces the contour and start index, then recomputes every result field.
            _contour = contour;
            _indexOfMostLeftContourPoint = indexOfMostLeftContourPoint;
            return calculateEFDs(true);
        }

        public void recalculateSmoothedPerimeterRatio()
        {
            if (_contour == null)
                return;

            ContourOperations contourOps = new ContourOperations();
            // Traces with index 0 rather than the stored start index; only the smoothed perimeter
            // ratio is updated.
            Point[] expandedContourPoints = contourOps.expandContourByBresenham(_contour.Points, 0);
            calculateSmoothedPerimeterRatio(expandedContourPoints);

            expandedContourPoints = null;
            DataHandling.doGC(false);
        }

        /// <summary>
        /// returns an extended contour with approx. n points that is calculated with the first n EFDs
        /// </summary>
        /// <param name="n">number of EFDs to use for reconstruction (between 1 and EFDs.Count)</param>
        /// <returns></returns>
        public extendedContour getContourFromEFDs(int n)
        {
            if (_EFDs == null || _EFDs.Count == 0)
                return null;

            extendedContour result;

            using (MemStorage storage = new MemStorage())
            {
                Contour<Point> contour = new Contour<Point>(storage);
                // N samples over one full turn of the parameter.
                int N = _numberOfHarmonics;
                // Out-of-range n falls back to the largest allowed value, e.g. 20 frequencies give
                // N = 40, so n = 0 or 25 becomes 20.
                if (n <= 0 || n > N / 2 || n > Config.NumberOfFrequenciesForEFD)
                    n = Math.Min(N / 2, Config.NumberOfFrequenciesForEFD);
                double d = 2 * Math.PI / N;
                for (int i = 0; i < N; i++)
                {
                    double x = _a0 / 2;
                    double y = _c0 / 2;

                    for (int a = 0; a < n; a++)
                    {
                        // list index a holds harmonic a + 1; an and bn give x, cn and dn give y
                        double temp = (a + 1) * d * i;
                        x += _EFDs[a].an * Math.Cos(temp) + _EFDs[a].bn * Math.Sin(temp);
                        y += _EFDs[a].cn * Math.Cos(temp) + _EFDs[a].dn * Math.Sin(temp);
                    }

                    // Convert.ToInt16 rounds to the nearest value, with halves to even, and throws
                    // for values outside the 16-bit range.
                    contour.Push(new Point((int)Convert.ToInt16(x), (int)Convert.ToInt16(y)));
                }

                result = new extendedContour(contour.ApproxPoly(0.0));
            }

            return result;
        }

        /// <summary>
        /// this method calculates the matching error between the EFDs of this object and the EFDs given as parameter
        /// </summary>
        /// <param name="EFDsToCompare">other EFDs that should be compared to the EFD of this object</param>
        /// <param name="n">number of EFDs to use for comparison (between 1 and EFDs.Count)</param>
        /// <returns>absolute matching error</returns>
        public double matchEFD(List<EFD> EFDsToCompare, int n)
        {
            // NaN signals that either side has no coefficients to compare.
            if (_EFDs == null || _EFDs.Count == 0 || EFDsToCompare == null || EFDsToCompare.Count == 0)
                return Double.NaN;

            int N = _numberOfHarmonics;
            // Same clamping as getContourFromEFDs, followed by limiting to the harmonics both
            // lists have.
            if (n <= 0 || n > N / 2 || n > Config.NumberOfFrequenciesForEFD)
                n = Math.Min(N / 2, Config.NumberOfFrequenciesForEFD);

            // e.g. n = 5 with two lists of 20 compares list entries 1 to 4, harmonics 2 to 5.
            int commonEFDs = Math.Min(_EFDs.Count, EFDsToCompare.Count);
            commonEFDs = Math.Min(n, commonEFDs);

            double matchingError = 0;

            // Begins at the second harmonic, since the first is fixed by normalisation.
            for (int a = 1; a < commonEFDs; a++)
            {
                matchingError += Math.Pow(_EFDs[a].an_invariant - EFDsToCompare[a].an_invariant, 2);
                matchingError += Math.Pow(_EFDs[a].bn_invariant - EFDsToCompare[a].bn_invariant, 2);
                matchingError += Math.Pow(_EFDs[a].cn_invariant - EFDsToCompare[a].cn_invariant, 2);
                matchingError += Math.Pow(_EFDs[a].dn_invariant - EFDsToCompare[a].dn_invariant, 2);
            }
            return matchingError;
        }

        /// <summary>
        /// this method allows to get the contour points from the EFDs
        /// </summary>
        /// <param name="numberOfEFDs"></param>
        /// <returns></returns>
        public Point[] inverseEllipticFourierDescriptors(int numberOfEFDs)
        {
            if (_EFDs == null || _EFDs.Count == 0)
                return null;

            List<Point> points = new List<Point>();

            // Samples as many parameter values over one turn as there are harmonics in the list.
            int N = _EFDs.Count;
            double d = 2 * Math.PI / _EFDs.Count;
            double[] t = new double[N];
            for (int j = 0; j < N; j++)
            {
                t[j] = j * d;
            }

            // numberOfEFDs must not exceed the list count, since entry i is read for each i below
            // it; 0 puts every point at the centre.
            int k = numberOfEFDs;
            double[,] a = new double[k, N];
            double[,] b = new double[k, N];

            // Contribution of each harmonic at each sample, summed per sample in the next loop.
            for (int i = 0; i < k; i++)
            {
                for (int j = 0; j < N; j++)
                {
                    double temp = (i + 1) * t[j];
                    a[i, j] = _EFDs[i].an * Math.Cos(temp) + _EFDs[i].bn * Math.Sin(temp);
                    b[i, j] = _EFDs[i].cn * Math.Cos(temp) + _EFDs[i].dn * Math.Sin(temp);
                }
            }
            for (int j = 0; j < N; j++)
            {
                double x = _a0 / 2.0;
                double y = _c0 / 2.0;

                for (int i = 0; i < k; i++)
                {
                    x = x + a[i, j];
                    y = y + b[i, j];
                }
                // Convert.ToInt32 rounds to the nearest integer, with halves to even.
                points.Add(new Point(Convert.ToInt32(x), Convert.ToInt32(y)));
            }

            return points.ToArray();
        }


        #region fft
        /// <summary>
        /// THIS METHOD STILL NEEDS TO BE CHECKED FOR VALIDITY, EVERYTHING BELOW SHOULD NOT BE USED
        /// </summary>
        public void calculateFFT()
        {
            if (_contour == null)
                return;

            ContourOperations contourOps = new ContourOperations();

            Point[] expandedContourPoints = contourOps.expandContourByBresenham(_contour.Points, _indexOfMostLeftContourPoint);

            // normalize contour
            int N = expandedContourPoints.Length;
            int Q = N / 2;
            double[] xQ = new double[Q];
            double[] yQ = new double[Q];
            double[] lengthOfChords = new double[N];
            double[] cumulativeLengthOfChords = new double[N];
            double circumference = 0;

            for (int j = 0; j < expandedContourPoints.Length; j++)
            {
                lengthOfChords[j] = Math.Sqrt(expandedContourPoints[j].X * expandedContourPoints[j].X + expandedContourPoints[j].Y * expandedContourPoints[j].Y);
                cumulativeLengthOfChords[j] = Math.Acos(expandedContourPoints[j].X / lengthOfChords[j]);

                circumference += lengthOfChords[j];
            }

            for (int q = 0; q < Q; q++)
            {
                xQ[q] = 0;
                yQ[q] = 0;
                for (int n = 0; n < N; n++)
                {
                    xQ[q] += lengthOfChords[n] * Math.Cos((q + 1) * cumulativeLengthOfChords[n]); // cerebrum uses (q+1) but paper only uses q
                    yQ[q] += lengthOfChords[n] * Math.Sin((q + 1) * cumulativeLengthOfChords[n]);
                }
                xQ[q] *= 2d / N;
                yQ[q] *= 2d / N;
                int temp = Q / 10;
                if (q < temp)
                {
                    _magnitudeLowerHalf += Math.Sqrt(xQ[q] * xQ[q] + yQ[q] * yQ[q]);
                }
                else
                {
                    _magnitudeUpperHalf += Math.Sqrt(xQ[q] * xQ[q] + yQ[q] * yQ[q]);
                }
            }
            _magnitudeLowerHalf /= Q;
            _magnitudeUpperHalf /= Q;
        }
        #endregion
    }
}
