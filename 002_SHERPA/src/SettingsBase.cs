using System;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Base of the settings dialogs of the segmentation methods: noise reduction settings, the two
    /// previews shown in an image window, and OK / Cancel.
    /// </summary>
    public partial class SettingsBase : Form
    {
        /// <summary>
        /// Offered diameters of the denoising filter; both filters need odd diameters.
        /// </summary>
        string[] _valuesForDenoisingDiameter = new string[] { "1", "3", "5", "7", "9", "11", "13", "15" };

        protected Segmentation.SegmentationMethods segmentationMethod = Segmentation.SegmentationMethods.None;
        protected string _fileName = "";
        /// <summary>
        /// Region to process; empty means the whole image.
        /// </summary>
        protected Rectangle _imageRect = Rectangle.Empty;
        /// <summary>
        /// Window the previews are shown in.
        /// </summary>
        protected ShowBase _imageShowForm = null;

        public SettingsBase()
        {
            InitializeComponent();
            comboBoxDenoisingDiameter.Items.AddRange(_valuesForDenoisingDiameter);
        }

        public Segmentation.DenoiseFilterTypes DenoiseFilterType
        {
            get { return radioButtonMedian.Checked ? Segmentation.DenoiseFilterTypes.median : Segmentation.DenoiseFilterTypes.gaussian; }
            set
            {
                radioButtonGaussianBlur.Checked = (value == Segmentation.DenoiseFilterTypes.gaussian);
                radioButtonMedian.Checked = (value == Segmentation.DenoiseFilterTypes.median);
            }
        }

        public int DenoisingDiameter
        {
            // Returns 0 when nothing is selected, because Convert.ToInt32 of null gives 0.
            get { return Convert.ToInt32(comboBoxDenoisingDiameter.SelectedItem); }
            set { comboBoxDenoisingDiameter.SelectedIndex = Array.IndexOf(_valuesForDenoisingDiameter, value.ToString()); }
        }

        protected void setData(ShowBase imageShowForm, string fileName)
        {
            _imageShowForm = imageShowForm;
            _fileName = fileName;
        }

        protected void setData(ShowBase imageShowForm, string fileName, Rectangle imageRect)
        {
            setData(imageShowForm, fileName);
            _imageRect = imageRect;
        }

        /// <summary>
        /// Draws the outlines found in the segmented region onto the whole image of the window.
        /// The segmented image is not kept.
        /// </summary>
        protected void showContours(Image<Gray, byte> segmentedImage)
        {
            Image<Gray, byte> imageToSearch = segmentedImage;
            if (_imageRect != Rectangle.Empty)
            {
                // the region is put at its place in the image, so the outlines get image coordinates
                imageToSearch = new Image<Gray, byte>(_imageRect.Right, _imageRect.Bottom);
                imageToSearch.ROI = _imageRect;
                segmentedImage.CopyTo(imageToSearch);
                imageToSearch.ROI = Rectangle.Empty;
            }
            Contour<Point> contours = Segmentation.getContoursFromImage(imageToSearch, segmentationMethod, false);
            int count = 0;
            for (Contour<Point> c = contours; c != null; c = c.HNext) count++;
            if (contours != null) _imageShowForm.addContours(contours);
            else _imageShowForm.resetToOriginal();
            _imageShowForm.setLabelText(string.Format("{0} contours found", count));
        }

        protected virtual void doPreviewSegmentation()
        {
        }

        protected virtual void saveSettingsToConfig()
        {
        }

        protected virtual void doPreviewContourDetection()
        {
        }

        private void buttonPreviewSegmentation_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            doPreviewSegmentation();
            Cursor = Cursors.Default;
        }

        private void buttonPreviewContours_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            doPreviewContourDetection();
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only writes the values to Config; Save Settings of the main window writes the file.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            saveSettingsToConfig();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
