using System;
using System.Drawing;
using System.Windows.Forms;

using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using Emgu.CV.Util;

namespace SHERPA
{
    public partial class ShowBase : System.Windows.Forms.Form
    {
        #region Properties

        protected string _fileName = "";
        protected Image<Bgr, byte> _originalImage = null;

        protected ImageBox imageBoxShow;
        protected System.Windows.Forms.SplitContainer splitContainerShowHorizontal;
        private System.Windows.Forms.StatusStrip statusStripShow;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelShow;
        private System.Windows.Forms.ToolStripMenuItem saveImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem originalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;

        protected ContextMenuStrip contextMenuStripShow;
        protected bool resizeFormHeight = true;

        protected ToolTip toolTipShowBase;
        #endregion
        #region Constructor / Destructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public ShowBase()
        {
            InitializeComponent();

            // Lets the form's KeyPress see Esc, '+' and '-' before the focused control does.
            KeyPreview = true;
        }
        /// <summary>
        /// Constructs a new instance with the specified filename
        /// </summary>
        /// <param name="fileName">file name for the isntance</param>
        public ShowBase(string fileName)
            : this()
        {
            _fileName = fileName;

            // The result is ignored. If loading fails, _originalImage stays null and ShowBase_Load
            // skips all image setup.
            loadImage(out _originalImage, _fileName);

            this.Text = _fileName;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Private routine to load an image from file
        /// </summary>
        /// <param name="image">returned image</param>
        /// <param name="fileName">name of file to read from</param>
        /// <returns>true if the image was loaded</returns>
        protected bool loadImage(out Image<Bgr, Byte> image, string fileName)
        {
            image = DataHandling.loadBgrImage(fileName);

            if (image == null) return false;

            return true;
        }
        /// <summary>
        /// Resets the displayed image and file name to the original
        /// </summary>
        public void resetToOriginal()
        {
            imageBoxShow.Image = _originalImage;

            setLabelText(_fileName);
        }
        /// <summary>
        /// Sets the image box to a new image
        /// </summary>
        /// <param name="image">the image to display (bgr coded)</param>
        public void setToImage(Image<Bgr, Byte> image)
        {
            imageBoxShow.Image = image;
        }
        /// <summary>
        /// Sets the image box to a new image
        /// </summary>
        /// <param name="image">the image to display (bgr coded)</param>
        /// <param name="labelText">the text to display in the information label</param>
        public void setToImage(Image<Bgr, Byte> image, string labelText)
        {
            imageBoxShow.Image = image;
            setLabelText(labelText);
        }
        /// <summary>
        /// Sets the image box to a new original image
        /// </summary>
        /// <param name="image">the image to display (bgr coded)</param>
        /// <param name="labelText">the text to display in the information label</param>
        public void setOriginalImageToImage(Image<Bgr, Byte> image, string labelText)
        {
            // Later calls to resetToOriginal, addContours and addCircles start from this image.
            _originalImage = image;
            imageBoxShow.Image = image;
            setLabelText(labelText);
            setFormSize();
        }
        /// <summary>
        /// Sets the image box to a new image
        /// </summary>
        /// <param name="image">the image to display (grayscale)</param>
        /// <param name="labelText">the text to display in the information label</param>
        public void setToImage(Image<Gray, Byte> image, string labelText)
        {
            imageBoxShow.Image = image;
            setLabelText(labelText);
        }
        /// <summary>
        /// Adds the given image to the currently displayed image
        /// </summary>
        /// <param name="newLayerImage">what we want to add</param>
        public void addLayer(Image<Bgr, byte> newLayerImage)
        {
            // The shown image must be an Image<Bgr, byte> of the same size as newLayerImage. After
            // the grayscale setToImage overload has run, this cast fails.
            imageBoxShow.Image = ((Image<Bgr, byte>)imageBoxShow.Image).Add(newLayerImage);
        }
        /// <summary>
        /// Draws the detected contours onto a copy of the original image
        /// </summary>
        /// <param name="contours">the contours to draw</param>
        public void addContours(Contour<Point> contours)
        {
            Random rand = new Random();
            Image<Bgr, byte> tempImage = _originalImage.Clone();
            Image<Bgr, byte> filImage = new Image<Bgr, byte>(_originalImage.Width, _originalImage.Height);
            for (Contour<Point> c = contours; c != null; c = c.HNext)
            {
                // Skips any contour whose bounding box is within 3 pixels of the full image in
                // both directions, such as the image border. For a 640x480 image, a 638x478 box is
                // skipped (638 > 637 and 478 > 477), but a 637x478 box is drawn.
                if (c.BoundingRectangle.Width > _originalImage.Width - 3 && c.BoundingRectangle.Height > _originalImage.Height - 3) continue;
                // Bgr takes blue, green, red. Each channel stays below 155, and red is at least
                // 50, so the fill added later brightens the image rather than replacing it.
                Bgr color = new Bgr(rand.Next(0, 155), rand.Next(0, 155), rand.Next(50, 155));
                // fill
                filImage.Draw(c, color, -1);
                // outline
                tempImage.Draw(c, color, 1);
            }
            // Filled areas are added onto the outlined copy, so the original shows through each
            // contour. Pixels outside every filled contour keep their copied values.
            tempImage = tempImage.Add(filImage);
            setToImage(tempImage);
        }
        /// <summary>
        /// Draws the given circles onto a copy of the original image
        /// </summary>
        /// <param name="circles">the circles to draw, one array per set</param>
        public void addCircles(CircleF[][] circles)
        {
            Image<Bgr, byte> tempImage = _originalImage.Clone();
            Image<Bgr, byte> filImage = new Image<Bgr, byte>(_originalImage.Width, _originalImage.Height);

            for (int i = 0; i < circles.Length; ++i)
            {
                Bgr color = new Bgr(0, 0, 255);
                for (int j = 0; j < circles[i].Length; ++j)
                {
                    tempImage.Draw(circles[i][j], color, 1);
                }
            }
            tempImage = tempImage.Add(filImage);
            setToImage(tempImage);
        }
        /// <summary>
        /// Draws a cross at each of the points of the first set onto the given image
        /// </summary>
        /// <param name="points">the points to draw</param>
        /// <param name="image">the image to draw on</param>
        public void addPoints(PointF[][] points, Image<Bgr, Byte> image)
        {
            // Draws on the given image itself, so the caller's image is changed too. Only the
            // first set, points[0], is drawn, so points needs at least one set.
            Image<Bgr, byte> tempImage = image;
            // Sized from _originalImage, so _originalImage must be set and the same size as image
            // for the Add below.
            Image<Bgr, byte> filImage = new Image<Bgr, byte>(_originalImage.Width, _originalImage.Height);
            Bgr color = new Bgr(255, 0, 0);

            for (int i = 0; i < points[0].Length; ++i)
            {
                tempImage.Draw(new Cross2DF(points[0][i], 5, 5), color, 1);
            }

            tempImage = tempImage.Add(filImage);
            setToImage(tempImage);
        }
        /// <summary>
        /// Set text in lower left label
        /// </summary>
        /// <param name="labelText">the text to display in the information label</param>
        public void setLabelText(string labelText)
        {
            toolStripStatusLabelShow.Text = labelText;
        }
        /// <summary>
        /// Add text to lower left label
        /// </summary>
        /// <param name="labelText">the text to display in the information label</param>
        public void addLabelText(string labelText)
        {
            toolStripStatusLabelShow.Text += labelText;
        }
        protected void setFormSize()
        {
            int rightmost = 0;
            foreach (Control control in splitContainerShowHorizontal.Panel2.Controls)
            {
                if (rightmost < control.Bounds.Right) rightmost = control.Bounds.Right;
            }
            rightmost += 3; // border
            // The form is sized to the image at the current zoom. It is never narrower than the
            // rightmost control in Panel2 plus a 3-pixel border, nor than the status label plus
            // 14.
            int width = (int)(_originalImage.Width * imageBoxShow.ZoomScale);
            if (width < rightmost) width = rightmost;
            if (width < toolStripStatusLabelShow.Bounds.Width + 14) width = toolStripStatusLabelShow.Bounds.Width + 14;
            Rectangle rect = this.DesktopBounds;
            Rectangle screenRectangle = Screen.GetWorkingArea(this.Controls[0]);
            int height = (int)(_originalImage.Height * imageBoxShow.ZoomScale);
            // Keeps the window chrome by adding the image width to the difference between form and
            // box widths. For example, an 800-pixel image at zoom 0.5 adds 400 to that difference.
            rect.Width = this.Width - imageBoxShow.Width + width;
            // When resizeFormHeight is false, the current form height is kept and only the width
            // follows the image.
            if (resizeFormHeight) rect.Height = this.Height - imageBoxShow.Height + height;
            else rect.Height = this.Height;
            // Clamps to the working area of the screen showing the first control. A window that
            // would run past the right or bottom edge is moved to 0 on that axis.
            if (rect.Width > screenRectangle.Width) rect.Width = screenRectangle.Width;
            if (rect.Height > screenRectangle.Height) rect.Height = screenRectangle.Height;
            if (rect.X + rect.Width > screenRectangle.Width) rect.X = 0;
            if (rect.Y + rect.Height > screenRectangle.Height) rect.Y = 0;
            DesktopBounds = rect;
        }
        /// <summary>
        /// Hook for derived windows. It runs once at the end of Load, and only when an image was
        /// loaded.
        /// </summary>
        protected virtual void anythingElseToDoOnLoad()
        {
            // nothing, just a placeholder
        }
        #endregion
        #region event handler
        private void ShowBase_Load(object sender, EventArgs e)
        {
            // skip the next code if in design mode
            if (DesignMode) return;

            if (_originalImage != null)
            {
                // setFormSize runs before the image is shown because it reads the current zoom
                // scale. The wheel handler and the subclass hook are attached only when an image
                // was loaded.
                imageBoxShow.FunctionalMode = ImageBox.FunctionalModeOption.Minimum;
                setLabelText(_fileName);
                setFormSize();
                setToImage(_originalImage, _fileName);

                imageBoxShow.MouseWheel += new MouseEventHandler(imageBoxMouseWheelHandler);
                anythingElseToDoOnLoad();
            }
        }
        /// <summary>
        /// Save Image in different formats
        /// </summary>
        private void saveImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog f = new SaveFileDialog();
            f.Filter = "Tiff file (*.tif; *.tiff)|*.tif;*.tiff|BMP file (*.bmp)|*.bmp|PNG file (*.png)|*.png|JPG file (*.jpg; *.jpeg)|*.jpg;*.jpeg";
            f.FilterIndex = 1;
            f.RestoreDirectory = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                // Saves the image currently shown, including any drawn overlays, not
                // _originalImage.
                imageBoxShow.Image.Save(f.FileName);
            }
        }
        /// <summary>
        /// Reset Image display to original size (1:1)
        /// </summary>
        private void originalSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returns to a 1:1 scale, centred on the middle of the original image.
            imageBoxShow.SetZoomScale(1.0, new Point(_originalImage.Width / 2, _originalImage.Height / 2));
        }
        /// <summary>
        /// Increase Image display zoom - keep the current cursor position at the same place
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Point point = imageBoxShow.PointToClient(Cursor.Position);
            // Converts the cursor from client pixels to image pixels and adds the scroll position
            // to get the zoom anchor. For example, cursor X 200 at zoom 2 with scroll value 50
            // gives an anchor of 100 + 50 = 150.
            int xPos = (int)(point.X / imageBoxShow.ZoomScale);
            int yPos = (int)(point.Y / imageBoxShow.ZoomScale);
            int xScrollOffset = imageBoxShow.HorizontalScrollBar.Visible ? imageBoxShow.HorizontalScrollBar.Value : 0;
            int yScrollOffset = imageBoxShow.VerticalScrollBar.Visible ? imageBoxShow.VerticalScrollBar.Value : 0;
            imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale * 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset));
        }
        /// <summary>
        /// Decrease Image display zoom - keep the current cursor position at the same place
        /// </summary>
        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Point point = imageBoxShow.PointToClient(Cursor.Position);
            int xPos = (int)(point.X / imageBoxShow.ZoomScale);
            int yPos = (int)(point.Y / imageBoxShow.ZoomScale);
            int xScrollOffset = imageBoxShow.HorizontalScrollBar.Visible ? imageBoxShow.HorizontalScrollBar.Value : 0;
            int yScrollOffset = imageBoxShow.VerticalScrollBar.Visible ? imageBoxShow.VerticalScrollBar.Value : 0;
            imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale / 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset));
        }
        private void ShowBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Closing with Cancel lets a caller that opened the window with ShowDialog tell
                // that Esc was pressed.
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else if ( e.KeyChar == '-' || e.KeyChar == '+')
            {
                Point point = imageBoxShow.PointToClient(Cursor.Position);
                // if outside of view, then use the center point
                if (point.X < 0 || point.Y < 0 || point.X >= imageBoxShow.Width || point.Y >= imageBoxShow.Height)
                {
                    point = new Point(imageBoxShow.Width / 2, imageBoxShow.Height / 2);
                }
                int xPos = (int)(point.X / imageBoxShow.ZoomScale);
                int yPos = (int)(point.Y / imageBoxShow.ZoomScale);
                int xScrollOffset = imageBoxShow.HorizontalScrollBar.Visible ? imageBoxShow.HorizontalScrollBar.Value : 0;
                int yScrollOffset = imageBoxShow.VerticalScrollBar.Visible ? imageBoxShow.VerticalScrollBar.Value : 0;
                switch (e.KeyChar)
                {
                    case '+': imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale * 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset)); break;
                    case '-': imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale / 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset)); break;
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Arrow keys move the scroll bars one step. Returning true consumes the key even
                // at the limit, so arrows never move focus. Down and Right stop at Maximum - 1.
                case Keys.Up:
                    if (imageBoxShow.VerticalScrollBar.Value > imageBoxShow.VerticalScrollBar.Minimum)
                    {
                        imageBoxShow.VerticalScrollBar.Value -= 1;
                        imageBoxShow.Invalidate();
                    }
                    return true;
                case Keys.Left:
                    if (imageBoxShow.HorizontalScrollBar.Value > imageBoxShow.HorizontalScrollBar.Minimum)
                    {
                        imageBoxShow.HorizontalScrollBar.Value -= 1;
                        imageBoxShow.Invalidate();
                    }
                    return true;
                case Keys.Down:
                    if (imageBoxShow.VerticalScrollBar.Value < imageBoxShow.VerticalScrollBar.Maximum - 1)
                    {
                        imageBoxShow.VerticalScrollBar.Value += 1;
                        imageBoxShow.Invalidate();
                    }
                    return true;
                case Keys.Right:
                    if (imageBoxShow.HorizontalScrollBar.Value < imageBoxShow.HorizontalScrollBar.Maximum - 1)
                    {
                        imageBoxShow.HorizontalScrollBar.Value += 1;
                        imageBoxShow.Invalidate();
                    }
                    return true;
                default:
                    return false;
            }
        }
        private void imageBoxMouseWheelHandler(object sender, MouseEventArgs e)
        {
            // Exact matches only: Shift+wheel scrolls vertically, Alt+wheel scrolls horizontally,
            // and any other combination zooms.
            if(ModifierKeys == Keys.Shift)
            {
                if (imageBoxShow.VerticalScrollBar.Visible)
                {
                    if (e.Delta < 0)
                    { if (imageBoxShow.VerticalScrollBar.Value < imageBoxShow.VerticalScrollBar.Maximum - 1) imageBoxShow.VerticalScrollBar.Value += 1; }
                    else
                    { if (imageBoxShow.VerticalScrollBar.Value > 0) imageBoxShow.VerticalScrollBar.Value -= 1; }
                    imageBoxShow.Invalidate();
                }
            }
            else if (ModifierKeys == Keys.Alt)
            {
                if (imageBoxShow.HorizontalScrollBar.Visible)
                {
                    if (e.Delta < 0)
                    { if (imageBoxShow.HorizontalScrollBar.Value < imageBoxShow.HorizontalScrollBar.Maximum - 1) imageBoxShow.HorizontalScrollBar.Value += 1; }
                    else
                    { if (imageBoxShow.HorizontalScrollBar.Value > 0) imageBoxShow.HorizontalScrollBar.Value -= 1; }
                    imageBoxShow.Invalidate();
                }
            }
            else 
            {
                int xPos = (int)(e.Location.X / imageBoxShow.ZoomScale);
                int yPos = (int)(e.Location.Y / imageBoxShow.ZoomScale);
                int xScrollOffset = imageBoxShow.HorizontalScrollBar.Visible ? imageBoxShow.HorizontalScrollBar.Value : 0;
                int yScrollOffset = imageBoxShow.VerticalScrollBar.Visible ? imageBoxShow.VerticalScrollBar.Value : 0;
                // Each wheel event doubles or halves the zoom, whatever the size of Delta,
                // anchored at the image point under the mouse.
                if (e.Delta > 0) imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale * 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset));
                else imageBoxShow.SetZoomScale(imageBoxShow.ZoomScale / 2, new Point(xPos + xScrollOffset, yPos + yScrollOffset));
            }
        }
        private void imageBoxShow_Resize(object sender, EventArgs e)
        {
            double tempZoom = imageBoxShow.ZoomScale;
            // Zooms to twice the current scale and straight back, so the scale ends unchanged
            // while the box goes through a zoom change at its new size. Both calls anchor at the
            // top-left corner (0,0).
            imageBoxShow.SetZoomScale(tempZoom * 2, new Point(0, 0));
            imageBoxShow.SetZoomScale(tempZoom, new Point(0, 0));
        }
        #endregion
    }
}
