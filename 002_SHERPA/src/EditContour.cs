using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Dialog for reworking a contour by Gaussian smoothing, morphological opening and closing.
    /// The operations add up; the received contour is drawn red, the reworked one green.
    /// ReworkedContour is in the coordinates of the received contour.
    /// </summary>
    public partial class EditContour : Form
    {
        private Contour<Point> _contour;
        private Contour<Point> _reworkedContour;
        private Image<Bgr, byte> _image;
        private Point _offset;
        private MemStorage _storage = new MemStorage();

        public Contour<Point> ReworkedContour { get { return _reworkedContour; } }

        /// <summary>
        /// The offset maps the contour's points into the image (ShowContour's _topLeftEdge for its
        /// cropped image).
        /// </summary>
        public EditContour(Contour<Point> contour, Image<Bgr, byte> image, Point offset)
        {
            InitializeComponent();
            _image = image;
            _offset = offset;
            _contour = contour;
            _reworkedContour = new ContourOperations().getSingleValidContour(contour, _storage);
            numericUpDownSigma.Value = (decimal)Config.ContourEditSmoothSigma;
            numericUpDownDiameter.Value = Config.ContourEditOperatorDiameter;
            ClientSize = new Size(Math.Max(_image.Width, 620), _image.Height + 40);
            updateImage();
        }

        private void updateImage()
        {
            Image<Bgr, byte> shownImage = _image.Clone();
            shownImage.Draw(_contour, new Bgr(Color.Red), new Bgr(Color.Red), 0, 1, _offset);
            shownImage.Draw(_reworkedContour, new Bgr(Color.LimeGreen), new Bgr(Color.LimeGreen), 0, 1, _offset);
            imageBoxContour.Image = shownImage;
        }

        /// <summary>
        /// The points become the reworked contour, shifted by the given offset.
        /// </summary>
        private void setReworkedContour(Point[] points, Point shift)
        {
            Contour<Point> contour = new Contour<Point>(_storage);
            for (int i = 0; i < points.Length; i++)
                contour.Push(new Point(points[i].X + shift.X, points[i].Y + shift.Y));
            _reworkedContour = contour.ApproxPoly(0);
            updateImage();
        }

        /// <summary>
        /// Opening or closing on an image of the contour's bounding box with a margin of twice the
        /// diameter; an operation that leaves no region keeps the contour.
        /// </summary>
        private void applyMorphology(bool doOpening, bool doClosing)
        {
            int diameter = (int)numericUpDownDiameter.Value | 1;
            Rectangle box = _reworkedContour.BoundingRectangle;
            box.Inflate(2 * diameter, 2 * diameter);
            Point[] points = _reworkedContour.ToArray();
            Contour<Point> shiftedContour = new Contour<Point>(_storage);
            for (int i = 0; i < points.Length; i++)
                shiftedContour.Push(new Point(points[i].X - box.X, points[i].Y - box.Y));
            List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>> contours = new ContourOperations().getOptimizedContours(
                shiftedContour, _storage, true, doOpening, doClosing, false, false, diameter, 1, box.Width, box.Height);
            if (contours.Count > 1)
                setReworkedContour(contours[contours.Count - 1].Value.ToArray(), box.Location);
        }

        #region Event Handlers

        private void buttonSmooth_Click(object sender, EventArgs e)
        {
            // the filter works on one point per pixel step of the closed curve
            Point[] expandedContour = new ContourOperations().expandContourByBresenham(_reworkedContour.ToArray(), 0);
            setReworkedContour(new FilterGaussian1D((double)numericUpDownSigma.Value).smoothClosedCurve(expandedContour), Point.Empty);
        }

        private void buttonOpening_Click(object sender, EventArgs e)
        {
            applyMorphology(true, false);
        }

        private void buttonClosing_Click(object sender, EventArgs e)
        {
            applyMorphology(false, true);
        }

        private void buttonReset_Click(object sender, EventArgs e)
        {
            setReworkedContour(_contour.ToArray(), Point.Empty);
        }

        /// <summary>
        /// The values used are stored as the settings for the next rework.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            Config.ContourEditSmoothSigma = (double)numericUpDownSigma.Value;
            Config.ContourEditOperatorDiameter = (int)numericUpDownDiameter.Value | 1;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
