/*
 * Previews how morphological smoothing changes one contour and stores the chosen smoothing
 * settings in Config. On Load the controls are filled from Config, scroll and wheel handlers are
 * attached to the five image boxes, and showOptimizedImages runs; the test button reruns it with
 * the current diameter and iterations. showOptimizedImages reloads the source image and asks
 * ContourOperations for one contour per method. It then crops around the contour and overlays each
 * filled contour in red on its own copy of the crop. The scroll and wheel handlers copy one box's
 * scroll position or zoom to all five so the previews stay aligned, and OK writes the settings
 * back to Config while Cancel only closes.
 */
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SHERPA
{
    public partial class ContourOptimizationSettings : Form
    {
        #region Contour Optimization variables
        /// <summary>
        /// Contour points are relative to the top-left corner of _imageRect; showOptimizedImages
        /// shifts them by _imageRect.X and Y to reach whole-image coordinates, and _croppedImage is
        /// the part of the original around them.
        /// </summary>
        Contour<Point> _contour = null;
        Image<Bgr, Byte> _originalImage = null;
        Image<Bgr, Byte> _croppedImage = null;

        /// <summary>
        /// Canvases the size of the crop, each holding one filled red contour, later added
        /// pixelwise onto a copy of the crop.
        /// </summary>
        Image<Bgr, Byte> _contourImageOriginal = null;
        Image<Bgr, Byte> _contourImageOpened = null;
        Image<Bgr, Byte> _contourImageClosed = null;
        Image<Bgr, Byte> _contourImageOpenedAndClosed = null;
        Image<Bgr, Byte> _contourImageClosedAndOpened = null;
        Image<Bgr, Byte> _emptyImage = null;

        /// <summary>
        /// Crop copies with their contour overlay added, each assigned to the matching image box.
        /// </summary>
        Image<Bgr, Byte> _shownImageOriginal = null;
        Image<Bgr, Byte> _shownImageOpened = null;
        Image<Bgr, Byte> _shownImageClosed = null;
        Image<Bgr, Byte> _shownImageOpenedAndClosed = null;
        Image<Bgr, Byte> _shownImageClosedAndOpened = null;

        /// <summary>
        /// Passed to getOptimizedContours on every preview run, so both live as long as the form.
        /// </summary>
        ContourOperations _contourOperation = new ContourOperations();
        MemStorage _memStorageForValidContours = new MemStorage();

        /// <summary>
        /// Diameter and iterations of the most recent preview, read from the numeric controls at
        /// the start of showOptimizedImages.
        /// </summary>
        int _optimizeDiameter = 0;
        int _optimizeIterations = 0;
        /// <summary>
        /// Re-entry guards for the sync handlers: while one is set, a nested call returns at once,
        /// so a change already being copied to all boxes is not copied again.
        /// </summary>
        bool _scrolling = false;
        bool _zooming = false;
        #endregion

        /// <summary>
        /// The file is reloaded on every preview; _imageRect places the contour's region within
        /// that image.
        /// </summary>
        string _originalImageFilename;
        Rectangle _imageRect;
        /// <summary>
        /// Offset added to each contour point when drawing, equal to the _imageRect origin minus
        /// the crop origin, so points land in crop coordinates.
        /// </summary>
        Point _topLeftEdge;

        public ContourOptimizationSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the fields are set;
        /// _contour is dereferenced when Load runs showOptimizedImages, so a contour must be
        /// supplied here before the form is shown.
        /// </summary>
        public ContourOptimizationSettings(Contour<Point> contour, string originalImageFilename, Rectangle imageRect) : this()
        {
            _contour = contour;
            _originalImageFilename = originalImageFilename;
            _imageRect = imageRect;
        }

        private void showOptimizedImages()
        {
            // Loading on each call means a test run uses the file as it is now; when this yields
            // null, the image boxes keep whatever they showed before.
            _originalImage = DataHandling.loadBgrImage(_originalImageFilename);

            // no original image to compare optimized contours with
            if(_originalImage == null)
                return;

            //contour smoothing methods applied to contour
            _optimizeDiameter = (int) numericUpDownDiameter.Value;
            _optimizeIterations = (int) numericUpDownIterations.Value;
            // Besides five true flags, the diameter and iterations, it passes the image size; each
            // returned pair holds a method and its contour, and the switch below draws by that
            // key.
            List<KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>>> optimizedContours = _contourOperation.getOptimizedContours(_contour, _memStorageForValidContours, true, true, true, true, true, _optimizeDiameter, _optimizeIterations, _originalImage.Width, _originalImage.Height);

            // Rectangle for cropping of images around the given contour
            Rectangle cropRect = _contour.BoundingRectangle;

            // correct the rectangle offset
            cropRect.Offset(_imageRect.X, _imageRect.Y);

            // inflate the rectangle
            cropRect.Inflate(50, 50);

            // if rectangle is outside of the original image offset it and reduce its size
            if (cropRect.X < 0)
            {
                // Growing the width by the negative X before zeroing X keeps the right edge fixed.
                // Example: bounding rect (20,30,100,80) with _imageRect at (10,10) becomes
                // (30,40,100,80) after the offset and (-20,-10,200,180) after inflating; this step
                // gives X 0, width 180, and the Y step gives Y 0, height 170.
                cropRect.Width += cropRect.X;
                cropRect.X = 0;
            }
            if (cropRect.Y < 0)
            {
                cropRect.Height += cropRect.Y;
                cropRect.Y = 0;
            }
            // Right and bottom are clipped after left and top, so the new width and height use the
            // already corrected X and Y.
            if (cropRect.Right > _originalImage.Width)
                cropRect.Width = _originalImage.Width - cropRect.X;
            if (cropRect.Bottom > _originalImage.Height)
                cropRect.Height = _originalImage.Height - cropRect.Y;

            // calulate the offset for the original wholeimageRectangle
            _topLeftEdge = new Point(-cropRect.X + _imageRect.X, -cropRect.Y + _imageRect.Y);

            // crop original image
            _croppedImage = _originalImage.Copy(cropRect);

            // prepare images for the different contours
            _contourImageOriginal = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height);
            _contourImageOpened = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height);
            _contourImageClosed = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height);
            _contourImageOpenedAndClosed = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height);
            _contourImageClosedAndOpened = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height);

            // draw different contours
            foreach (KeyValuePair<ContourDataItem.optimizationMethods, Contour<Point>> ContourPair in optimizedContours)
                switch (ContourPair.Key)
                {
                    // Each key fills only its own canvas; a method missing from the list leaves
                    // its canvas black, so that preview shows the plain crop.
                    case ContourDataItem.optimizationMethods.None:
                        // Thickness -1 fills the contour interior and max level 0 draws only this
                        // contour; the _topLeftEdge offset, (10,10) in the example above, moves
                        // the points into crop coordinates.
                        _contourImageOriginal.Draw(ContourPair.Value, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);
                        break;
                    case ContourDataItem.optimizationMethods.Opening:
                        _contourImageOpened.Draw(ContourPair.Value, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);
                        break;
                    case ContourDataItem.optimizationMethods.Closing:
                        _contourImageClosed.Draw(ContourPair.Value, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);
                        break;
                    case ContourDataItem.optimizationMethods.OpeningAndClosing:
                        _contourImageOpenedAndClosed.Draw(ContourPair.Value, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);
                        break;
                    case ContourDataItem.optimizationMethods.ClosingAndOpening:
                        _contourImageClosedAndOpened.Draw(ContourPair.Value, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);
                        break;
                }

            // add one additional empty image without contourline
            _emptyImage = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height, new Bgr(Color.Black));

            // clone original image
            _originalImage.ROI = cropRect;
            // Each preview starts from its own clone of the crop, so one method's overlay never
            // shows in another box.
            _shownImageOriginal = _croppedImage.Clone();
            _shownImageOpened = _croppedImage.Clone();
            _shownImageClosed = _croppedImage.Clone();
            _shownImageOpenedAndClosed = _croppedImage.Clone();
            _shownImageClosedAndOpened = _croppedImage.Clone();
            // add contour images
            _shownImageOriginal = _shownImageOriginal.Add(_contourImageOriginal);
            // Add is a saturating per-pixel sum returning a new image: black canvas pixels leave
            // the crop unchanged, while red pixels raise the red channel, capped at 255, inside
            // the filled contour.
            _shownImageOpened = _shownImageOpened.Add(_contourImageOpened);
            _shownImageClosed = _shownImageClosed.Add(_contourImageClosed);
            _shownImageOpenedAndClosed = _shownImageOpenedAndClosed.Add(_contourImageOpenedAndClosed);
            _shownImageClosedAndOpened = _shownImageClosedAndOpened.Add(_contourImageClosedAndOpened);
            // draw images
            imageBoxOriginal.Image = _shownImageOriginal;
            imageBoxOpened.Image = _shownImageOpened;
            imageBoxClosed.Image = _shownImageClosed;
            imageBoxOpenedAndClosed.Image = _shownImageOpenedAndClosed;
            imageBoxClosedAndOpened.Image = _shownImageClosedAndOpened;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Settings are read from the controls, not from the last preview, so edits made after
            // the last test run are stored too.
            Config.OptimizationUseOpening = checkBoxUseOpening.Checked;
            Config.OptimizationUseClosing = checkBoxUseClosing.Checked;
            Config.OptimizationUseOpeningAndClosing = checkBoxUseOpeningPlusClosing.Checked;
            Config.OptimizationUseClosingAndOpening = checkBoxUseClosingPlusOpening.Checked;
            Config.OptimizationUseOpeningAndClosing = checkBoxUseOpeningPlusClosing.Checked;
            Config.OptimizationDiameter = (int)numericUpDownDiameter.Value;
            Config.OptimizationIterations = (int)numericUpDownIterations.Value;

            // Setting DialogResult lets a caller of ShowDialog tell OK apart from Cancel.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Nothing is written to Config here, so the stored settings stay as they were.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void ContourOptimization_Load(object sender, EventArgs e)
        {
            // Config values must be in the controls before showOptimizedImages reads them at the
            // end; NumericUpDown throws if a stored diameter lies outside 1 to 99 or iterations
            // outside 1 to 10.
            checkBoxUseOpening.Checked = Config.OptimizationUseOpening;
            checkBoxUseClosing.Checked = Config.OptimizationUseClosing;
            checkBoxUseOpeningPlusClosing.Checked = Config.OptimizationUseOpeningAndClosing;
            checkBoxUseClosingPlusOpening.Checked = Config.OptimizationUseClosingAndOpening;
            numericUpDownDiameter.Value = Config.OptimizationDiameter;
            numericUpDownIterations.Value = Config.OptimizationIterations;

            // One handler serves all ten scrollbars; it tells horizontal from vertical by the
            // event's orientation.
            imageBoxOriginal.HorizontalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOpened.HorizontalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxClosed.HorizontalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOpenedAndClosed.HorizontalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxClosedAndOpened.HorizontalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOriginal.VerticalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOpened.VerticalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxClosed.VerticalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOpenedAndClosed.VerticalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxClosedAndOpened.VerticalScrollBar.Scroll += new ScrollEventHandler(ImageBoxScrollEventHandler);
            imageBoxOriginal.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);
            imageBoxOpened.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);
            imageBoxClosed.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);
            imageBoxOpenedAndClosed.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);
            imageBoxClosedAndOpened.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);

            // Runs last, after the controls hold the stored settings, to build the first preview.
            showOptimizedImages();
        }

        private void ImageBoxScrollEventHandler(object sender, ScrollEventArgs e)
        {
            // prevent scrolling from being processed more than one time
            if (_scrolling)
                return;
            _scrolling = true;

            // differnetiate between horizontal and vertical orientation
            if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {
                // The sender's own bar is set too, which is harmless since it already holds
                // NewValue.
                imageBoxOriginal.HorizontalScrollBar.Value = e.NewValue;
                imageBoxOpened.HorizontalScrollBar.Value = e.NewValue;
                imageBoxClosed.HorizontalScrollBar.Value = e.NewValue;
                imageBoxOpenedAndClosed.HorizontalScrollBar.Value = e.NewValue;
                imageBoxClosedAndOpened.HorizontalScrollBar.Value = e.NewValue;
            }
            else if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                imageBoxOriginal.VerticalScrollBar.Value = e.NewValue;
                imageBoxOpened.VerticalScrollBar.Value = e.NewValue;
                imageBoxClosed.VerticalScrollBar.Value = e.NewValue;
                imageBoxOpenedAndClosed.VerticalScrollBar.Value = e.NewValue;
                imageBoxClosedAndOpened.VerticalScrollBar.Value = e.NewValue;
            }

            // redraw images
            imageBoxOriginal.Refresh();
            imageBoxOpened.Refresh();
            imageBoxClosed.Refresh();
            imageBoxOpenedAndClosed.Refresh();
            imageBoxClosedAndOpened.Refresh();

            // Cleared after all boxes are refreshed, so the next user scroll is handled again.
            _scrolling = false;
        }

        private void buttonTestOptimization_Click(object sender, EventArgs e)
        {
            showOptimizedImages();
        }

        private void imageBoxMouseWheelHandler(object sender, MouseEventArgs e)
        {
            // prevent zooming from being processed more than one time
            if (_zooming)
                return;
            _zooming = true;

            double zoomScale = ((PanAndZoomPictureBox)sender).ZoomScale;

            // Converts the mouse position to image coordinates by undoing the zoom and adding the
            // scroll offset. Example: zoom 2, mouse at (100,60), visible horizontal bar at 40,
            // hidden vertical bar gives p = (50+40, 30+0) = (90,30).
            int x1 = (int)(e.Location.X / ((PanAndZoomPictureBox)sender).ZoomScale);
            int y1 = (int)(e.Location.Y / ((PanAndZoomPictureBox)sender).ZoomScale);
            int x2 = ((PanAndZoomPictureBox)sender).HorizontalScrollBar.Visible ? ((PanAndZoomPictureBox)sender).HorizontalScrollBar.Value : 0;
            int y2 = ((PanAndZoomPictureBox)sender).VerticalScrollBar.Visible ? ((PanAndZoomPictureBox)sender).VerticalScrollBar.Value : 0;
            Point p = new Point(x1 + x2, y1 + y2);

            // Any positive wheel delta doubles the zoom; zero or negative halves it, so 2 becomes
            // 4 or 1.
            if (e.Delta > 0)
                zoomScale *= 2.0;
            else
                zoomScale /= 2.0;

            // The same scale and anchor point go to every box, so all previews stay in step
            // whichever box got the wheel.
            imageBoxOriginal.SetZoomScale(zoomScale, p);
            imageBoxOpened.SetZoomScale(zoomScale, p);
            imageBoxClosed.SetZoomScale(zoomScale, p);
            imageBoxOpenedAndClosed.SetZoomScale(zoomScale, p);
            imageBoxClosedAndOpened.SetZoomScale(zoomScale, p);

            _zooming = false;
        }

        private void ContourOptimizationSettings_Shown(object sender, EventArgs e)
        {
            // Making the scrollbars visible matters to the wheel handler, which reads scroll
            // values only from visible bars.
            imageBoxOriginal.VerticalScrollBar.Show();
            imageBoxOpened.VerticalScrollBar.Show();
            imageBoxClosed.VerticalScrollBar.Show();
            imageBoxOpenedAndClosed.VerticalScrollBar.Show();
            imageBoxClosedAndOpened.VerticalScrollBar.Show();
            imageBoxOriginal.HorizontalScrollBar.Show();
            imageBoxOpened.HorizontalScrollBar.Show();
            imageBoxClosed.HorizontalScrollBar.Show();
            imageBoxOpenedAndClosed.HorizontalScrollBar.Show();
            imageBoxClosedAndOpened.HorizontalScrollBar.Show();
        }
    }
}
