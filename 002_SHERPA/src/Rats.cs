using System;
using Emgu.CV;
using Emgu.CV.Structure;
using SHERPA;

namespace RATSWrapper
{
    /// <summary>
    /// Robust automatic threshold selection: the threshold is the mean gray value, weighted by the
    /// gradient magnitude (to the power pow) of the image smoothed with a Gaussian of sigma.
    /// </summary>
    public class Rats
    {
        /// <summary>
        /// Binary image (objects 255) of the image, or of its ROI if one is set.
        /// </summary>
        public Image<Gray, byte> doRats(Image<Bgr, byte> image, Segmentation.DenoiseFilterTypes denoiseFilterType, int denoiseDiameter, double sigma, double pow)
        {
            Image<Gray, byte> grayImage = Segmentation.getDenoisedGrayImage(image, denoiseFilterType, denoiseDiameter);
            int width = grayImage.Width;
            int height = grayImage.Height;
            byte[,,] data = grayImage.Data;
            double[,] smoothed = new double[height, width];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    smoothed[y, x] = data[y, x, 0];
            smoothed = smoothGaussian(smoothGaussian(smoothed, sigma, true), sigma, false);

            double sumOfWeights = 0;
            double sumOfWeightedGrays = 0;
            for (int y = 1; y < height - 1; y++)
            {
                for (int x = 1; x < width - 1; x++)
                {
                    double gx = (smoothed[y, x + 1] - smoothed[y, x - 1]) / 2;
                    double gy = (smoothed[y + 1, x] - smoothed[y - 1, x]) / 2;
                    double weight = Math.Pow(Math.Sqrt(gx * gx + gy * gy), pow);
                    sumOfWeights += weight;
                    sumOfWeightedGrays += weight * data[y, x, 0];
                }
            }
            // a flat image has no edges, everything then lies on one side of the threshold
            double threshold = sumOfWeights > 0 ? sumOfWeightedGrays / sumOfWeights : 255;
            return Segmentation.objectsToForeground(grayImage.ThresholdBinary(new Gray(threshold), new Gray(255)));
        }

        /// <summary>
        /// One-dimensional Gaussian smoothing along the rows (alongX) or the columns; the border
        /// pixels are repeated.
        /// </summary>
        private double[,] smoothGaussian(double[,] values, double sigma, bool alongX)
        {
            int height = values.GetLength(0);
            int width = values.GetLength(1);
            int radius = (int)Math.Ceiling(3 * sigma);
            double[] kernel = new double[2 * radius + 1];
            double sum = 0;
            for (int i = -radius; i <= radius; i++)
            {
                kernel[i + radius] = Math.Exp(-i * i / (2 * sigma * sigma));
                sum += kernel[i + radius];
            }
            double[,] result = new double[height, width];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double value = 0;
                    for (int i = -radius; i <= radius; i++)
                    {
                        if (alongX)
                            value += kernel[i + radius] * values[y, Math.Min(Math.Max(x + i, 0), width - 1)];
                        else
                            value += kernel[i + radius] * values[Math.Min(Math.Max(y + i, 0), height - 1), x];
                    }
                    result[y, x] = value / sum;
                }
            }
            return result;
        }
    }
}
