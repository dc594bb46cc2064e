/*
 * A settings form for histogram equalization followed by Otsu thresholding; its only options are
 * the denoise filter type and diameter. The constructor fills them from Config, and
 * saveSettingsToConfig writes them back. Previews load the image, limit it to _imageRect, and run
 * Segmentation.doHistogramEqualization. The result is then shown in the show form or passed to
 * showContours.
 */
using System;
using System.Drawing;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    public partial class SettingsHistogramEqualization : SettingsBase
    {
        public SettingsHistogramEqualization()
        {
            InitializeComponent();

            groupBoxProcessing.Text += "Histogram Equalization";

            segmentationMethod = Segmentation.SegmentationMethods.HistogramEqualization;

            DenoiseFilterType = Config.HistogramEqualizationDenoiseFilterType;
            DenoisingDiameter = Config.HistogramEqualizationDenoiseDiameter;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and stored values are set before
        /// setData.
        /// </summary>
        public SettingsHistogramEqualization(ShowBase imageShowForm, string fileName)
            : this() 
        {
            setData(imageShowForm, fileName);
        }

        public SettingsHistogramEqualization(ShowBase imageShowForm, string fileName, Rectangle imageRect)
            : this()
        {
            setData(imageShowForm, fileName, imageRect);
        }

        protected override void doPreviewSegmentation()
        {
            Image<Bgr, Byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            imgToProcess.ROI = _imageRect;

            Image<Gray, Byte> resultImg = Segmentation.doHistogramEqualization(imgToProcess, DenoiseFilterType, DenoisingDiameter);
            // The input is freed right away; the result image goes to the show form and is not
            // disposed here.
            imgToProcess.Dispose();
         
            _imageShowForm.setToImage(resultImg, "Processed with Histogram Equalization plus Otsu\'s Thresholding");
        }

        protected override void saveSettingsToConfig()
        {
            Config.HistogramEqualizationDenoiseFilterType = DenoiseFilterType;
            Config.HistogramEqualizationDenoiseDiameter = DenoisingDiameter;
        }

        protected override void doPreviewContourDetection()
        {
            Image<Bgr, Byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            imgToProcess.ROI = _imageRect;
            Image<Gray, Byte> resultImg = Segmentation.doHistogramEqualization(imgToProcess, DenoiseFilterType, DenoisingDiameter);

            // The result is disposed only after showContours has used it.
            showContours(resultImg);
            imgToProcess.Dispose();
            resultImg.Dispose();
        }
    }
}
