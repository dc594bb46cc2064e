using System;
using System.Collections.Generic;
using System.Linq;
using Emgu.CV;
using Emgu.CV.UI;
using Emgu.CV.Structure;
using System.Drawing;

namespace SHERPA
{
    class CurvatureScaleSpaces
    {
        #region Auxiliar

        /// <summary> This function takes a number of samples M and a \sigma and returns the 
        /// sampled 1D gaussian kernel
        /// </summary>
        private double[] getGaussianKernel1D(int M, double sigma)
        {
            // M is expected to be odd, so the kernel is centred: M = 5 gives halfM = 2 and samples
            // x = -2..2.
            int halfM = (M - 1) / 2;
            double[] gaussian = new double[M];
            double den = sigma * sigma * 2.0;
            // The normalising factor of a continuous Gaussian; the sampled values do not sum to
            // exactly one.
            double scale = (1.0 / (sigma * Math.Sqrt(2.0 * Math.PI)));
            for (double x = -halfM; x < halfM + 1; x++)
            {
                int index = (int)(x + halfM);
                gaussian[index] = scale * Math.Exp(-x * x / (den));
            }

            return gaussian;
        }
        /// <summary> This function takes a s and a \sigma and returns the 
        /// gaussian function and his derivatives (1 and 2 ) as 3 arrays
        /// </summary>
        private void getGaussianDerivs(double sigma, int M, out double[] gaussian, out double[] dg, out double[] d2g)
        {
            int halfM = (M - 1) / 2;
            double s2 = sigma * sigma;
            double den = s2 * s2;

            dg = new double[M];
            d2g = new double[M];

            gaussian = getGaussianKernel1D(M, sigma);
            for (double x = -halfM; x < halfM + 1; x++)
            {
                int index = (int)(x + halfM);

                // First derivative of the Gaussian, -x/sigma^2 * g(x).
                dg[index] = -x / s2 * gaussian[index];

                // Second derivative, (x^2 - sigma^2)/sigma^4 * g(x).
                d2g[index] = ((-s2 + (x * x)) / den) * gaussian[index];
            }
        }

        /// <summary>
        /// Convolves one coordinate sequence with the kernel and its two derivatives at sample n,
        /// giving the smoothed value and the first and second derivatives there.
        /// </summary>
        private void getdX(double[] x, int n, double sigma, out double gx, out double dgx, out double d2gx, double[] g, double[] dg, double[] d2g, bool isOpen = false)
        {
            int halfM = (g.Length - 1) / 2;

            d2gx = dgx = gx = 0;

            //compute in [n - halfM, n - halfM + M]
            for (int i = -halfM; i < halfM + 1; i++)
            {
                double xval;
                // Indices before the start are mirrored for an open curve and wrapped around for a
                // closed one; with five points, n - i = -1 reads x[1] if open and x[4] if closed.
                if (n - i < 0)
                {
                    if (isOpen)
                        xval = x[-(n - i)];
                    else
                        xval = x[x.Length + (n - i)];
                }
                else if (n - i > x.Length - 1)
                {
                    // Past the end an open curve is mirrored about its last point, and a closed
                    // one wraps back to the start.
                    if (isOpen)
                        xval = x[2 * (x.Length - 1) - (n - i)];
                    else
                        xval = x[(n - i) - x.Length];
                }
                else
                    xval = x[n - i];

                gx += (xval * g[i + halfM]);
                dgx += (xval * dg[i + halfM]);
                d2gx += (xval * d2g[i + halfM]);
            }
        }

        /// <summary> This function takes contour points and an \sigma and returns the 
        /// CCS in the open method as a structure
        /// </summary>
        private void getdXcurve(double[] x, double sigma, out double[] gx, out double[] dx, out double[] d2x, double[] g, double[] dg, double[] d2g, bool isOpen = false)
        {
            gx = new double[x.Length];
            dx = new double[x.Length];
            d2x = new double[x.Length];

            for (int n = 0; n < x.Length; n++)
            {
                double localGX, localDgx, localD2gx;

                getdX(x, n, sigma, out localGX, out localDgx, out localD2gx, g, dg, d2g, isOpen);
                gx[n] = localGX;
                dx[n] = localDgx;
                d2x[n] = localD2gx;
            }
        }


        #endregion

        #region Main methods

        private void PolyLineSplit(PointF[] contourPoints, out double[] contourx, out double[] contoury)
        {
            contourx = new double[contourPoints.Length];
            contoury = new double[contourPoints.Length];

            for (int i = 0; i < contourPoints.Length; i++)
            {
                contourx[i] = contourPoints[i].X;
                contoury[i] = contourPoints[i].Y;
            }
        }

        private PointF[] PolyLineMerge(double[] contourx, double[] contoury)
        {
            if (contourx.Length != contoury.Length)
                return null;
            PointF[] contourPoints = new PointF[contourx.Length];
            for (int i = 0; i < contourx.Length; i++)
            {
                contourPoints[i].X = (float)contourx[i];
                contourPoints[i].Y = (float)contoury[i];
            }
            return contourPoints;
        }


        private void ComputeCurveCSS(double[] curvex, double[] curvey, out double[] kappa, out double[] smoothX, out double[] smoothY, double sigma, bool isOpen)
        {
            // compute a reasonable value with 99% of the integral
            int M = (int)(Math.Round((10.0 * sigma + 1.0) / 2.0) * 2 - 1);

            if (M % 2 != 1)
            {
                // M must be odd
            }

            double[] gaussian, dg, d2g;
            getGaussianDerivs(sigma, M, out gaussian, out dg, out d2g);

            //compute derivatives
            double[] dx, d2x;
            getdXcurve(curvex, sigma, out smoothX, out dx, out d2x, gaussian, dg, d2g, isOpen);

            double[] dy, d2y;
            getdXcurve(curvey, sigma, out smoothY, out dy, out d2y, gaussian, dg, d2g, isOpen);

            //compute kappa
            kappa = new double[curvex.Length];

            for (int i = 0; i < curvex.Length; i++)
            {
                // Signed curvature of a parametric curve, (x'y'' - x''y') / (x'^2 + y'^2)^1.5; its
                // sign gives the turning direction, and a zero first derivative makes the
                // denominator zero.
                kappa[i] = (dx[i] * d2y[i] - d2x[i] * dy[i]) / Math.Pow(dx[i] * dx[i] + dy[i] * dy[i], 1.5);
            }// end for

        }



        private int[] FindCSSInterestPoints(double[] kappa)
        {
            List<int> maximasvl = new List<int>();

            for (int i = 0; i < kappa.Length - 1; i++)
            {
                // Records i where the curvature strictly changes sign between i and i + 1; exact
                // zeros never count as a change.
                if ((kappa[i] < 0 && kappa[i + 1] > 0) || (kappa[i] > 0 && kappa[i + 1] < 0))
                    maximasvl.Add(i);
            }

            return maximasvl.ToArray();
        }

        /// <summary>
        /// Expects the indices in increasing order and a strength in maximas for each of them.
        /// </summary>
        private int[] EliminateCloseMaximas(int[] maximasv, Dictionary<int, double> maximas)
        {
            List<int> finalmax = new List<int>();

            for (int i = 0; i < maximasv.Length; i++)
            {
                //if a point is close (less than 4 pixels distance) to another, a local maxima is computed and the only one saved
                if (i < maximasv.Length - 1 && maximasv[i + 1] - maximasv[i] <= 4)
                {
                    //fine local maxima
                    if (maximas[maximasv[i]] > maximas[maximasv[i + 1]])
                        finalmax.Add(maximasv[i]);
                    else
                        finalmax.Add(maximasv[i + 1]);
                    // Skips the partner just compared, so only adjacent pairs merge; in a run of
                    // three close points the third is judged on its own.
                    i++;
                }
                else
                {
                    //add directly maxima
                    finalmax.Add(maximasv[i]);
                }
            }
            return finalmax.ToArray();
        }


        #endregion

        public CurvatureScaleSpaces()
        {

        }

    }
}
