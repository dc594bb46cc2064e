using System;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV.Structure;

namespace SHERPA
{
    /// <summary>
    /// Shows an image with its examined region marked, and opens the settings dialogs of the
    /// segmentation methods for this image and region.
    /// </summary>
    public class ShowImage : ShowBase
    {
        Rectangle _roi;

        public ShowImage(string fileName, Rectangle roi)
            : base(fileName)
        {
            _roi = roi;
            // The status strip covers the lower panel's bottom, so the panel is made taller for the buttons.
            splitContainerShowHorizontal.SplitterDistance -= 24;
            addSettingsButton("Otsu's Thresholding", 3, () => new SettingsOtsuThresholding(this, _fileName, _roi));
            addSettingsButton("Histogram Equalization", 128, () => new SettingsHistogramEqualization(this, _fileName, _roi));
            addSettingsButton("RATS", 253, () => new SettingsRATS(this, _fileName, _roi));
            addSettingsButton("Canny Edge Detector", 378, () => new SettingsCannyEdge(this, _fileName, _roi));
        }

        /// <summary>
        /// A button in the lower panel that opens a settings dialog beside this window.
        /// </summary>
        private void addSettingsButton(string text, int x, Func<SettingsBase> createSettings)
        {
            Button button = new Button();
            button.Text = text;
            button.Location = new Point(x, 1);
            button.Size = new Size(122, 23);
            toolTipShowBase.SetToolTip(button, "Settings for " + text + ", with previews on this image");
            button.Click += (sender, e) => createSettings().Show(this);
            splitContainerShowHorizontal.Panel2.Controls.Add(button);
        }

        /// <summary>
        /// The region is drawn into the original image, so it stays marked under the contour
        /// previews as well.
        /// </summary>
        protected override void anythingElseToDoOnLoad()
        {
            _originalImage.Draw(_roi, new Bgr(Color.Yellow), 2);
            setToImage(_originalImage, _fileName);
        }
    }
}
