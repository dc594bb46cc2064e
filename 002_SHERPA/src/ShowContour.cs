/*
 * Shows one analysed contour cut out of its source image, with overlays for the contour, convex
 * hull, rotated enclosing rectangle, costae markers and EFD contour points, each switched by a
 * check box. The form shares the results grid and the contour, image and template lists of the
 * main window, and walks through the grid rows one at a time. Each step goes through the
 * DataGridViewContourDataIndex setter: updateIDsToCurrentContour maps the row to list indices,
 * prepareImages loads and crops the image and builds the fixed layers, and updateImage composes
 * what is shown. Reworking a contour writes new results back into the shared list and the grid
 * row. Check box states are read from Config on load and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.Util;

namespace SHERPA
{
    public partial class ShowContour : SHERPA.ShowBase
    {
        /// <summary>
        /// Contour being shown, taken from the contour data list in prepareImages and replaced
        /// there again after a rework.
        /// </summary>
        extendedContour _contour = null;
        /// <summary>
        /// Source image cut to the contour's bounding box plus a 50 pixel margin; it is the
        /// background for overlays, is shown bare while Space is held, and is what "Save for later
        /// Use" writes.
        /// </summary>
        Image<Bgr, Byte> _croppedImage = null;
        /// <summary>
        /// Filled (thickness -1) contour drawn once per contour in prepareImages and added as a
        /// layer by updateImage and on Space key up when its box is checked.
        /// </summary>
        Image<Bgr, Byte> _contourImage = null;
        /// <summary>
        /// Filled convex hull, built and used the same way as the contour layer.
        /// </summary>
        Image<Bgr, Byte> _convexHullImage = null;
        /// <summary>
        /// Black image of the crop's size, used as background when the Image box is unchecked.
        /// </summary>
        Image<Bgr, Byte> _emptyImage = null;
        /// <summary>
        /// Last image composed by updateImage; Space key up shows it again.
        /// </summary>
        Image<Bgr, Byte> _shownImage = null;
        /// <summary>
        /// Shift from contour coordinates into crop coordinates: image offset minus crop origin.
        /// Example: bounding box at (100,200), offset (10,20), crop origin (60,170) gives
        /// (-50,-150), so contour point (100,200) lands at (50,50), inside the 50 pixel margin.
        /// </summary>
        Point _topLeftEdge;
        /// <summary>
        /// Top left point of the image data item, added to contour coordinates to reach source
        /// image coordinates; prepareImages overwrites the value passed to the constructor.
        /// </summary>
        Point _imageOffset;
        /// <summary>
        /// File of the best matching template, or empty when there is none; empty disables the
        /// template button and closes an open template window on the next switch.
        /// </summary>
        string _templateFileNameEFDs = "";

        /// <summary>
        /// Window for showing the best matching template
        /// </summary>
        ShowTemplate _showTemplateEFDs = null;
        /// <summary>
        /// Pointer to results data grid view in main Gui
        /// </summary>
        DataGridView _dataGridViewContourData = null;
        /// <summary>
        /// Current data grid view index
        /// </summary>
        int _dataGridViewContourDataIndex = 0;
 
        /// <summary>
        /// list with data of analysed contours
        /// </summary>
        List<ContourDataItem> _contourDataList = null;

        /// <summary>
        /// list with data of analysed images
        /// </summary>
        List<imageDataItem> _imageDataList = null;
        /// <summary>
        /// list with data of reference templates
        /// </summary>
        List<TemplateDataItem> _templateDataList = null;

        /// <summary>
        /// Windows height. At first maximum.
        /// </summary>
        int _windowheight = 700;

        /// <summary>
        /// Contour data ID for current contour
        /// </summary>
        int _contourDataID = 0;
        /// <summary>
        /// Image data ID for current contour
        /// </summary>
        int _imageDataID = 0;
        /// <summary>
        /// Index of best matching template according to EFD
        /// </summary>
        int _templateID = 0;

        /// <summary>
        /// Builds the designer controls; the data constructor chains here before touching any
        /// control.
        /// </summary>
        public ShowContour()
        {
            InitializeComponent();
            resizeFormHeight = false;
        }

        /// <summary>
        /// Keeps references to the caller's grid and lists, so changes made here show in the main
        /// window. updateIDsToCurrentContour must run before prepareImages, which reads the three
        /// IDs it sets.
        /// </summary>
        public ShowContour(DataGridView dataGridViewContourData, int dataGridViewContourDataIndex, List<ContourDataItem> contourDataList, List<imageDataItem> imageDataList, List<TemplateDataItem> templateDataList, Point imageOffset)
            : this()
        {
            _dataGridViewContourData = dataGridViewContourData;
            _dataGridViewContourDataIndex = dataGridViewContourDataIndex;
            _contourDataList = contourDataList;
            _imageDataList = imageDataList;
            _templateDataList = templateDataList;
            _imageOffset = imageOffset;
            updateIDsToCurrentContour();
            prepareImages();
        }
        
        //Set current contour
        private int DataGridViewContourDataIndex
        {
            get { return _dataGridViewContourDataIndex; }
            // Enables all four navigation buttons first, applies the value only when it is a valid
            // row, then disables the buttons at the ends. Example with 5 rows: value 4 disables
            // both next buttons, value 0 disables both previous buttons, value 5 leaves the index
            // unchanged and disables next.
            set
            {
                buttonNextContour.Enabled = true;
                buttonMarkAndNextContour.Enabled = true;
                buttonPreviousContour.Enabled = true;
                buttonMarkAndPreviousContour.Enabled = true;

                if (value >= 0 && value < _dataGridViewContourData.RowCount)
                {
                    _dataGridViewContourDataIndex = value;

                    // IDs must be updated before images are prepared, because prepareImages takes
                    // contour, image and template from them.
                    updateIDsToCurrentContour();
                    prepareImages();
                    // the image could not be loaded and the window is closing
                    if (_originalImage == null)
                        return;
                    updateImage();
                    setFormSize();
                    // Reapplies the height kept in _windowheight after setFormSize, so a height
                    // the user chose survives switching contours.
                    this.Height = _windowheight;
                    checkPositionOnScreen();
                    // Keeps an open template window in step with the new contour: it shows the new
                    // template, or closes when the contour has none.
                    if (_showTemplateEFDs != null && !_showTemplateEFDs.IsDisposed && !_showTemplateEFDs.Disposing)
                    {
                        if (_templateFileNameEFDs != "")
                        {
                            Image<Bgr, Byte> img = DataHandling.loadBgrImage(_templateFileNameEFDs);
                            if (img != null)
                            {
                                _showTemplateEFDs.setOriginalImageToImage(img, _templateFileNameEFDs);
                                _showTemplateEFDs.Show();
                                _showTemplateEFDs.BringToFront();
                                // Focus goes back to the button panel so the mouse wheel keeps
                                // scrolling through contours.
                                splitContainerShowHorizontal.Panel2.Focus();
                            }
                        }
                        else
                        {
                            _showTemplateEFDs.Close();
                        }
                    }
                }

                if (value >= _dataGridViewContourData.RowCount - 1)
                {
                    buttonNextContour.Enabled = false;
                    buttonMarkAndNextContour.Enabled = false;
                }
                else if (value < 1)
                {
                    buttonPreviousContour.Enabled = false;
                    buttonMarkAndPreviousContour.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Set IDs based on contour within data grid view list
        /// </summary>
        private void updateIDsToCurrentContour()
        {
            // The grid row index is not the list index; the ContourId cell maps a row to its entry
            // in _contourDataList, which in turn gives the image index and the best template
            // index. A negative template index means no template matched.
            _contourDataID = (int)_dataGridViewContourData.Rows[DataGridViewContourDataIndex].Cells["ContourId"].Value;
            _imageDataID = _contourDataList[_contourDataID].ImageDataListIndex;
            _templateID = _contourDataList[_contourDataID].BestEFDMatchingTemplateDataListIndex;
            if (_templateID >= 0)
            {
                _templateFileNameEFDs = _templateDataList[_templateID].FilePath;
            }
            else
                _templateFileNameEFDs = "";
        }

        /// <summary>
        /// Prepare images for showing contour in analysed image.
        /// </summary>
        private void prepareImages()
        {
            // Selects only the current row and scrolls so it sits near the middle of the visible
            // rows. Example: row 20 with 10 rows visible starts the view at row 15; row 3 gives
            // -2, clamped to 0.
            _dataGridViewContourData.ClearSelection();
            _dataGridViewContourData.Rows[DataGridViewContourDataIndex].Selected = true;
            int firstRow = DataGridViewContourDataIndex - _dataGridViewContourData.DisplayedRowCount(false) / 2;
            if (firstRow < 0)
                firstRow = 0;
            _dataGridViewContourData.FirstDisplayedScrollingRowIndex = firstRow;
            if (_templateID >= 0)
            {
                buttonShowTemplateEFDs.Enabled = true;
                _templateFileNameEFDs = _templateDataList[_templateID].FilePath;
            }
            else
            {
                buttonShowTemplateEFDs.Enabled = false;
                _templateFileNameEFDs = "";
            }

            _contour = _contourDataList[_contourDataID].Contour;
            _fileName = _imageDataList[_imageDataID].FilePath;
            _imageOffset = _imageDataList[_imageDataID].TopLeftPoint;
            // If the image cannot be loaded, the form is closed and nothing more is prepared.
            if (!this.loadImage(out _originalImage, _fileName))
            {
                Close();
                return;
            }
            this.Text = "Contour: " + _fileName;
            this.setLabelText(_fileName);
 
            // Crop box: bounding rectangle moved into source image coordinates, grown by 50 pixels
            // on each side, then clipped to the image. Example: X of -20 after growing cuts the
            // width by 20 and sets X to 0.
            Rectangle croppingBox = _contour.BoundingRectangle;
            croppingBox.Offset(_imageOffset.X, _imageOffset.Y);
            croppingBox.Inflate(50, 50);

            if (croppingBox.X < 0)
            {
                croppingBox.Width += croppingBox.X;
                croppingBox.X = 0;
            }
            if (croppingBox.Y < 0)
            {
                croppingBox.Height += croppingBox.Y;
                croppingBox.Y = 0;
            }
            // Right and bottom are clipped after the left and top fixes, so the width and height
            // are taken from the already corrected X and Y.
            if (croppingBox.Right > _originalImage.Width)
                croppingBox.Width = _originalImage.Width - croppingBox.X;
            if (croppingBox.Bottom > _originalImage.Height)
                croppingBox.Height = _originalImage.Height - croppingBox.Y;

            _topLeftEdge = new Point(- croppingBox.X + _imageOffset.X, - croppingBox.Y + _imageOffset.Y);
            // Copy keeps the crop independent of the ROI set on the source image below.
            _croppedImage = _originalImage.Copy(croppingBox);

            _contourImage = new Image<Bgr, Byte>(_croppedImage.Width, _croppedImage.Height);
            _contour.Draw(_contourImage, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, _topLeftEdge);

            _convexHullImage = new Image<Bgr, Byte>(_croppedImage.Width, _croppedImage.Height);
            _contour.ConvexHull.Draw(_convexHullImage, new Bgr(Color.Blue), new Bgr(Color.Blue), 0, -1, _topLeftEdge);

            _emptyImage = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height, new Bgr(Color.Black));
            // Starting shown image before updateImage composes the overlays.
            _shownImage = _croppedImage.Clone();

            // The source image keeps this region of interest after the copy; the rework dialog
            // receives it in this state together with _topLeftEdge.
            _originalImage.ROI = croppingBox;
        }

        //Auxilary methods


        protected override void anythingElseToDoOnLoad()
        {
            // Moves the splitter by 96 minus the vertical DPI: no change at 96 DPI, 24 pixels up
            // at 120 DPI.
            using (System.Drawing.Graphics graphics = this.CreateGraphics())
            {
                this.splitContainerShowHorizontal.SplitterDistance = this.splitContainerShowHorizontal.SplitterDistance + (96 - (int)graphics.DpiY);
            }
 
            // Assigning the index to itself runs the setter, which loads, draws and sets button
            // states for the first display.
            DataGridViewContourDataIndex = _dataGridViewContourDataIndex;

            // When every overlay flag is off the view would be empty, so all of them are turned
            // on.
            if (!Config.ShowImage && !Config.ShowContour && !Config.ShowConvexHull && !Config.ShowEnclosingRect && !Config.ShowCostae && !Config.ShowNormalizedContour)
            {
                Config.ShowImage = true;
                Config.ShowContour = true;
                Config.ShowConvexHull = true;
                Config.ShowEnclosingRect = true;
                Config.ShowCostae = true;
                Config.ShowNormalizedContour = true;
            }

            // Changing Checked raises CheckedChanged, so each box that changes here redraws the
            // image.
            checkBoxShowImage.Checked = Config.ShowImage;
            checkBoxShowContour.Checked = Config.ShowContour;
            checkBoxShowConvexHull.Checked = Config.ShowConvexHull;
            checkBoxShowEnclosingRect.Checked = Config.ShowEnclosingRect;
            checkBoxShowCostae.Checked = Config.ShowCostae;
            checkBoxShowNormContourPoints.Checked = Config.ShowNormalizedContour;

            // Menu items are added at run time to the context menu of the base form.
            ToolStripMenuItem saveAsTemplateToolStripMenuItem = new ToolStripMenuItem("Save as Template", null, null, "SaveTemplate");
            saveAsTemplateToolStripMenuItem.Click += new EventHandler(saveAsTemplateToolStripMenuItem_Click);
            contextMenuStripShow.Items.Add(saveAsTemplateToolStripMenuItem);
            ToolStripMenuItem saveForLaterToolStripMenuItem = new ToolStripMenuItem("Save for later Use", null, null, "SaveForLater");
            saveForLaterToolStripMenuItem.Click += new EventHandler(saveForLaterToolStripMenuItem_Click);
            contextMenuStripShow.Items.Add(saveForLaterToolStripMenuItem);
            // Mouse wheel over the button panel steps through contours; the panel takes focus on
            // mouse enter so it receives the wheel.
            splitContainerShowHorizontal.Panel2.MouseWheel += new MouseEventHandler(buttonAreaMouseWheelHandler);

            this.Height = _windowheight;
            checkPositionOnScreen();
        }

        private void checkPositionOnScreen()
        {
            // If the window reaches below the working area of the screen holding its first
            // control, it is moved to the top edge.
            if (this.DesktopBounds.Bottom > Screen.GetWorkingArea(this.Controls[0]).Height)
            {
                Point newLocation = this.Location;
                newLocation.Y = 0;
                this.Location = newLocation;
            }
        }

        /// <summary>
        /// Draws in a fixed order onto a fresh copy of crop or black background: hull outline,
        /// enclosing rectangle, costae, contour outline, EFD points. Filled contour and hull are
        /// then added as layers on top through the base form.
        /// </summary>
        private void updateImage()
        {
            if (checkBoxShowImage.Checked)
                _shownImage = _croppedImage.Clone();
            else
                _shownImage = _emptyImage.Clone();

            if (checkBoxShowConvexHull.Checked)
            {
                _contour.ConvexHull.Draw(_shownImage, new Bgr(Color.Blue), new Bgr(Color.Blue), 0, 1, _topLeftEdge);
            }

            // Array is sized even when the rectangle is hidden, because the costae block uses its
            // length.
            Point[] rotatedEnclosingRectShown = new Point[_contourDataList[_contourDataID].RotatedEnclosingRect.Length];
            if (checkBoxShowEnclosingRect.Checked)
            {
                for (int i = 0; i < _contourDataList[_contourDataID].RotatedEnclosingRect.Length; i++)
                {
                    // Rectangle corners are shifted into crop coordinates and rounded to whole
                    // pixels.
                    rotatedEnclosingRectShown[i].X = (int)Math.Round((double)(_contourDataList[_contourDataID].RotatedEnclosingRect[i].X + _topLeftEdge.X));
                    rotatedEnclosingRectShown[i].Y = (int)Math.Round((double)(_contourDataList[_contourDataID].RotatedEnclosingRect[i].Y + _topLeftEdge.Y));
                }
                _shownImage.DrawPolyline(rotatedEnclosingRectShown, true, new Bgr(Color.Green), 1);
            }

            if (checkBoxShowCostae.Checked)
            {
                // A new CostaeCounter is built from the image and contour data on every redraw
                // while costae are shown.
                CostaeCounter costae = new CostaeCounter(_imageDataList[_imageDataID], _contourDataList[_contourDataID]);

                Bgr yellowColor = new Bgr(Color.Yellow);
                
                foreach (CostaeCounter.costa c in costae.costae)
                {
                    CostaeCounter.costa currentCosta = c;
                    // Only costae with positive color and width above 3 are marked, as filled
                    // yellow circles of radius 5.
                    if (currentCosta.color > 0)
                        if (currentCosta.width > 3)
                        {
                            PointF displayPoint = new PointF();
                            displayPoint.X = currentCosta.centerPoint.X + _topLeftEdge.X;
                            displayPoint.Y = currentCosta.centerPoint.Y + _topLeftEdge.Y;
                            CircleF displayCircle = new CircleF(displayPoint, 5);
                            _shownImage.Draw(displayCircle, yellowColor, -1);
                        }
                }

                Bgr darkredColor = new Bgr(Color.DarkRed);
                
                foreach (CostaeCounter.costa c in costae.FFTcostae)
                {
                    CostaeCounter.costa currentCosta = c;
                    // FFT costae need positive color and width above 1 and are marked smaller, as
                    // filled dark red circles of radius 3.
                    if (currentCosta.color > 0)
                        if (currentCosta.width > 1)
                        {
                            PointF displayPoint = new PointF();
                            displayPoint.X = currentCosta.centerPoint.X + _topLeftEdge.X;
                            displayPoint.Y = currentCosta.centerPoint.Y + _topLeftEdge.Y;
                            CircleF displayCircle = new CircleF(displayPoint, 3);
                            _shownImage.Draw(displayCircle, darkredColor, -1);
                        }
                }

                // The center line is drawn as the counter returns it, without adding _topLeftEdge.
                _shownImage.DrawPolyline(costae.shiftCenterLineToROI(), true, new Bgr(Color.Green), 1);

                Point[] reducedEnclosingRectangle = costae.reducedEnclosingRectangle();
                // Sized from the enclosing rectangle; the two lines below join corners 1 to 2 and
                // 0 to 3, so at least four corners are needed.
                Point[] reducedEnclosingRectangleShifted = new Point[rotatedEnclosingRectShown.Length];

                for (int i=0; i<reducedEnclosingRectangle.Length; i++)
                {
                    reducedEnclosingRectangleShifted[i].X = reducedEnclosingRectangle[i].X + _topLeftEdge.X;
                    reducedEnclosingRectangleShifted[i].Y = reducedEnclosingRectangle[i].Y + _topLeftEdge.Y;
                }
                _shownImage.Draw(new LineSegment2D(reducedEnclosingRectangleShifted[1], reducedEnclosingRectangleShifted[2]), new Bgr(Color.Green), 1);
                _shownImage.Draw(new LineSegment2D(reducedEnclosingRectangleShifted[0], reducedEnclosingRectangleShifted[3]), new Bgr(Color.Green), 1);
            }
            if (checkBoxShowContour.Checked)
            {
                _contour.Draw(_shownImage, new Bgr(Color.Red), new Bgr(Color.Red), 0, 1, _topLeftEdge);
            }

            if (checkBoxShowNormContourPoints.Checked)
            {
                PointF actualContourPoint = new PointF();
                // The first normalized point gets a larger yellow cross to mark where the point
                // sequence starts; the rest get small red crosses.
                for (int i = 0; i < _contourDataList[_contourDataID].EFDs.PointsNormalizedContour.Length; i++)
                {
                    actualContourPoint.X = _contourDataList[_contourDataID].EFDs.PointsNormalizedContour[i].X + _topLeftEdge.X;
                    actualContourPoint.Y = _contourDataList[_contourDataID].EFDs.PointsNormalizedContour[i].Y + _topLeftEdge.Y;
                    if (i == 0)
                    {
                        _shownImage.Draw(new Cross2DF(actualContourPoint, 9, 9), new Bgr(Color.Yellow), 1);
                    }
                    else
                    {
                        _shownImage.Draw(new Cross2DF(actualContourPoint, 5, 5), new Bgr(Color.Red), 1);
                    }
                }
            }

            // Layers are added after the base image is set, since setToImage replaces what is
            // shown.
            setToImage(_shownImage);

            if (checkBoxShowContour.Checked)
                addLayer(_contourImage);

            if (checkBoxShowConvexHull.Checked)
                addLayer(_convexHullImage);
        }

        private void switchToNextContour()
        {
            // No range check here; the setter ignores an index past the last row.
            DataGridViewContourDataIndex = DataGridViewContourDataIndex + 1;
        }

        private void switchToPreviousContour()
        {
            DataGridViewContourDataIndex = DataGridViewContourDataIndex - 1;
        }

        // checkbox handling
        private void checkBoxShowContour_CheckedChanged(object sender, EventArgs e)
        {
            updateImage();
        }

        private void checkBoxShowConvexHull_CheckedChanged(object sender, EventArgs e)
        {
            updateImage();
        }

        private void checkBoxShowImage_CheckedChanged(object sender, EventArgs e)
        {
            updateImage();
        }

        private void checkBoxShowMinRect_CheckedChanged(object sender, EventArgs e)
        {
            updateImage();
        }

        private void checkBoxShowCostae_CheckedChanged(object sender, EventArgs e)
        {
            updateImage();
        }

        private void buttonShowTemplateEFDs_Click(object sender, EventArgs e)
        {
            // Nothing happens when the contour has no matching template.
            if (_templateFileNameEFDs == "")
                return;
            // The template window is reused unless it was never made or has been disposed.
            if (_showTemplateEFDs == null || _showTemplateEFDs.IsDisposed || _showTemplateEFDs.Disposing)
            {
                _showTemplateEFDs = new ShowTemplate(_templateFileNameEFDs, this);
            }
            _showTemplateEFDs.Show();
            _showTemplateEFDs.Focus();
            _showTemplateEFDs.WindowState = FormWindowState.Normal;
            _showTemplateEFDs.TopMost = true;
            // Focus returns to the button panel after the template window comes up, so navigation
            // keeps working in this form.
            splitContainerShowHorizontal.Panel2.Focus();
        }        

        private void ShowContour_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the overlay choices in Config so the next window starts with them.
            Config.ShowImage = checkBoxShowImage.Checked;
            Config.ShowContour = checkBoxShowContour.Checked;
            Config.ShowConvexHull = checkBoxShowConvexHull.Checked;
            Config.ShowEnclosingRect = checkBoxShowEnclosingRect.Checked;
            Config.ShowCostae = checkBoxShowCostae.Checked;
            Config.ShowNormalizedContour = checkBoxShowNormContourPoints.Checked;

            if (_showTemplateEFDs != null)
                _showTemplateEFDs.Close();
        }

        // end of checkbox handling

        /// <summary>
        /// Save a template after checking the respective menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveAsTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // White image of the crop's size with the contour filled black at the same offset,
            // giving a black on white silhouette.
            Image<Bgr, byte> croppedContourImage = new Image<Bgr, byte>(_croppedImage.Width, _croppedImage.Height, new Bgr(255, 255, 255));
            _contour.Draw(croppedContourImage, new Bgr(0, 0, 0), new Bgr(0, 0, 0), 0, -1, _topLeftEdge);
            SaveFileDialog choofdlog = new SaveFileDialog();
            choofdlog.Filter = "Tiff file (*.tif; *.tiff)|*.tif;*.tiff";
            choofdlog.RestoreDirectory = true;

            if (choofdlog.ShowDialog() == DialogResult.OK)
            {
                string filenameSave = choofdlog.FileName;
                croppedContourImage.Save(filenameSave);
            }
        }

        private void saveForLaterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog choofdlog = new SaveFileDialog();
            string imageFileNameWithoutExt = Path.GetFileNameWithoutExtension(_fileName);
            // The dialog starts with the source file's name plus ".image.tif".
            choofdlog.FileName = imageFileNameWithoutExt + ".image.tif";
            choofdlog.Filter = "Tiff file (*.tif; *.tiff)|*.tif;*.tiff";
            choofdlog.RestoreDirectory = true;

            if (choofdlog.ShowDialog() == DialogResult.OK)
            {
                string filenameSave = choofdlog.FileName;
                _croppedImage.Save(filenameSave);
            }
        }

        private void buttonNextContour_Click(object sender, EventArgs e)
        {
            // Shift alone marks the current row for export and Control alone clears it before
            // moving; the check is for an exact modifier set, so Shift with Control does neither.
            if (ModifierKeys == Keys.Shift)
                _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = true;
            if (ModifierKeys == Keys.Control)
                _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = false;
            switchToNextContour();
        }

        private void buttonAreaMouseWheelHandler(object sender, MouseEventArgs e)
        {
            // Wheel turned toward the user (negative delta) goes to the next contour; any other
            // delta goes back.
            if (e.Delta < 0)
            {
                switchToNextContour();
            }
            else
            {
                switchToPreviousContour();
            }
        }

        private void buttonMarkAndNextContour_Click(object sender, EventArgs e)
        {
            // Marks the row before moving, so the mark lands on the contour that was shown.
            _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = true;
            switchToNextContour();
        }

        private void buttonPreviousContour_Click(object sender, EventArgs e)
        {
            if (ModifierKeys == Keys.Shift)
                _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = true;
            if (ModifierKeys == Keys.Control)
                _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = false;
            switchToPreviousContour();
        }

        private void buttonMarkAndPreviousContour_Click(object sender, EventArgs e)
        {
            _dataGridViewContourData.Rows[_dataGridViewContourDataIndex].Cells["Export"].Value = true;
            switchToPreviousContour();
        }

        /// <summary>
        /// Update form heigth if a larger setting was found
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowContour_Resize(object sender, EventArgs e)
        {
            // While dragging, the stored height only grows.
            _windowheight = Math.Max(_windowheight, this.Height);
        }
        
        /// <summary>
        /// Save current window height
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowContour_ResizeEnd(object sender, EventArgs e)
        {
            // At the end of a resize the final height is stored, which can also make it smaller.
            _windowheight = this.Height;
        }

        private void buttonReworkContour_Click(object sender, EventArgs e)
        {
            using (Image<Bgr, Byte> templateimgBoard = new Image<Bgr, byte>((int)_originalImage.Width, (int)_originalImage.Height))
            {
                _contour.Draw(templateimgBoard, new Bgr(Color.Red), new Bgr(Color.Red), 0, -1, new Point(0, 0));
                // The storage holds the Emgu contour handed to the edit dialog and is released
                // when the dialog is done.
                using (MemStorage storage = new MemStorage())
                {
                    EditContour editContourForm = new EditContour(_contour.GetEmguCVContour(storage), _originalImage, _topLeftEdge);
                    if (editContourForm.ShowDialog() == DialogResult.OK)
                    {
                        // After an accepted edit the contour data is rebuilt step by step in this
                        // order: characteristics, EFDs, template matchings, standard deviation and
                        // costae; then the row is marked as manually reworked and the grid row is
                        // refreshed.
                        _contourDataList[_contourDataID].Contour = new extendedContour(editContourForm.ReworkedContour);
                        _contourDataList[_contourDataID].CalculateBasicCharacteristics();
                        _contourDataList[_contourDataID].EFDs.recalculateEFDs(_contourDataList[_contourDataID].Contour, _contourDataList[_contourDataID].IndexOfMostLeftContourPoint);
                        _contourDataList[_contourDataID].CalculateMatchings(_templateDataList, MainGui.ForceConvexityForAnalysis);
                        _contourDataList[_contourDataID].CalculateStandardDeviation();
                        _contourDataList[_contourDataID].CountCostae();
                        _contourDataList[_contourDataID].SegmentationMethod = Segmentation.SegmentationMethods.ManuallyReworked;
                        DataHandling.updateContourDataGridView(_dataGridViewContourData.Rows[_dataGridViewContourDataIndex], _contourDataList[_contourDataID], _imageDataList[_imageDataID], _templateDataList);

                        // Matching may now pick another template, so the template file and images
                        // are rebuilt from the new results.
                        _templateID = _contourDataList[_contourDataID].BestEFDMatchingTemplateDataListIndex;
                        if (_templateID >= 0)
                            _templateFileNameEFDs = _templateDataList[_templateID].FilePath;
                        else
                            _templateFileNameEFDs = "";
                        prepareImages();
                        updateImage();
                    }
                }
            }
        }

        private void splitContainerShowHorizontal_Panel2_MouseEnter(object sender, EventArgs e)
        {
            // Focus on the button panel lets it receive mouse wheel events.
            splitContainerShowHorizontal.Panel2.Focus();
        }

        private void splitContainerShowHorizontal_Panel2_MouseLeave(object sender, EventArgs e)
        {
            // Focus goes back to the panel's parent on leaving, so the wheel stops switching
            // contours once the mouse is elsewhere.
            if (splitContainerShowHorizontal.Panel2.Focused)
                splitContainerShowHorizontal.Panel2.Parent.Focus();
        }

        private void ShowContour_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Space shows the bare crop; key up restores the composed image.
            if (e.KeyCode == Keys.Space)
            {
                setToImage(_croppedImage);
                e.Handled = true;
            }
            else if (e.Modifiers == Keys.Control)
            {
            }
        }

        private void ShowContour_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // The layers must be added again because setToImage replaced them.
                setToImage(_shownImage);
                if (checkBoxShowContour.Checked)
                    addLayer(_contourImage);

                if (checkBoxShowConvexHull.Checked)
                    addLayer(_convexHullImage);
                e.Handled = true;
            }
        }

        private void imageBoxShow_MouseEnter(object sender, EventArgs e)
        {
            // Focus follows the mouse onto the image box.
            imageBoxShow.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
