using System;
using System.Drawing;

namespace SHERPA
{
    /// <summary>
    /// Gaussian smoothing of a closed curve. The x and y sequences are convolved separately with a
    /// normalised 1D kernel that wraps around at the ends, so the curve stays closed.
    /// </summary>
    public class FilterGaussian1D
    {
        private double[] _kernel;

        public FilterGaussian1D(double sigma)
        {
            updateKernelWidth(sigma);
        }

        /// <summary>
        /// The kernel covers 3 sigma on each side, e.g. sigma 5 gives 31 samples. A sigma of 0 or
        /// less, as before the settings are read, gives a kernel that leaves the curve unchanged.
        /// </summary>
        public void updateKernelWidth(double sigma)
        {
            int halfM = sigma > 0 ? (int)Math.Ceiling(3 * sigma) : 0;
            double[] kernel = new double[2 * halfM + 1];
            double sum = 0;
            for (int x = -halfM; x <= halfM; x++)
            {
                kernel[x + halfM] = sigma > 0 ? Math.Exp(-x * x / (2.0 * sigma * sigma)) : 1.0;
                sum += kernel[x + halfM];
            }
            // normalised, so the smoothed curve keeps its position and size
            for (int i = 0; i < kernel.Length; i++)
                kernel[i] /= sum;
            _kernel = kernel;
        }

        /// <summary>
        /// Returns the smoothed curve with the same number of points. Indices wrap around modulo the
        /// curve length, so a kernel longer than a small curve still works.
        /// </summary>
        public Point[] smoothClosedCurve(Point[] closedCurve)
        {
            double[] kernel = _kernel;
            int halfM = (kernel.Length - 1) / 2;
            int n = closedCurve.Length;
            Point[] smoothedCurve = new Point[n];
            for (int i = 0; i < n; i++)
            {
                double gx = 0;
                double gy = 0;
                for (int k = -halfM; k <= halfM; k++)
                {
                    int j = ((i - k) % n + n) % n;
                    gx += closedCurve[j].X * kernel[k + halfM];
                    gy += closedCurve[j].Y * kernel[k + halfM];
                }
                smoothedCurve[i] = new Point((int)Math.Round(gx), (int)Math.Round(gy));
            }
            return smoothedCurve;
        }
    }
}
