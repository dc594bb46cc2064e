/*
 * A settings form for Otsu thresholding with only the denoise filter type and diameter to choose.
 * Values come from Config at construction and go back to it in saveSettingsToConfig. Previews load
 * the image, apply the _imageRect ROI, and run Segmentation.doOtsuThresholding. The result is
 * displayed in the show form or used for contour display.
 */
using System;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    public partial class SettingsOtsuThresholding : SettingsBase
    {
        public SettingsOtsuThresholding()
        {
            InitializeComponent();

            groupBoxProcessing.Text += "Otsu\'s Thresholding";

            segmentationMethod = Segmentation.SegmentationMethods.OTSU;

            DenoiseFilterType = Config.OtsuThresholdingDenoiseFilterType;
            DenoisingDiameter = Config.OtsuThresholdingDenoiseDiameter;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so setData sees fully set up controls.
        /// </summary>
        public SettingsOtsuThresholding(ShowBase imageShowForm, string fileName)
            : this()
        {
            setData(imageShowForm, fileName);
        }

        public SettingsOtsuThresholding(ShowBase imageShowForm, string fileName, Rectangle imageRect)
            : this()
        {
            setData(imageShowForm, fileName, imageRect);
        }

        protected override void doPreviewSegmentation()
        {
            Image<Bgr, byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            imgToProcess.ROI = _imageRect;

            Image<Gray, Byte> resultImg = Segmentation.doOtsuThresholding(imgToProcess, DenoiseFilterType, DenoisingDiameter);
            // Only the input is disposed; the thresholded result stays alive for display in
            // _imageShowForm.
            imgToProcess.Dispose();
                       
            _imageShowForm.setToImage(resultImg, "Processed with Otsu\'s Thresholding");
        }

        protected override void saveSettingsToConfig()
        {
            Config.OtsuThresholdingDenoiseFilterType = DenoiseFilterType;
            Config.OtsuThresholdingDenoiseDiameter = DenoisingDiameter;
        }
        
        protected override void doPreviewContourDetection()
        {
            Image<Bgr, Byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            imgToProcess.ROI = _imageRect;
            // The using block disposes the result once showContours returns, and the input is
            // disposed after it.
            using (Image<Gray, Byte> resultImg = Segmentation.doOtsuThresholding(imgToProcess, DenoiseFilterType, DenoisingDiameter))
            {
                showContours(resultImg);
            }
            imgToProcess.Dispose();
        }        
    }
}
