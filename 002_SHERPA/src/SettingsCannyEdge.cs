/*
 * A settings form for Canny edge detection built on SettingsBase. The constructor fills the
 * controls from the Canny values in Config, and saveSettingsToConfig writes the same five values
 * back. Each threshold has a trackbar and a numeric box that mirror each other, and the code keeps
 * the strong-edge threshold above the weak-edge one. Both previews load the image, cut it to
 * _imageRect, and run Segmentation.doCannyEdge with the current values. The result is then shown
 * in the show form or passed to showContours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Emgu.CV;
using Emgu.CV.Structure;

namespace SHERPA
{
    public partial class SettingsCannyEdge : SettingsBase
    {
        /// <summary>
        /// The only diameters offered; SobelDiameter selects and reads combo entries through these
        /// strings.
        /// </summary>
        string[] _valuesForSobelDiameter = new string[3] { "3", "5", "7" };

        public SettingsCannyEdge()
        {
            InitializeComponent();

            groupBoxProcessing.Text += "Canny-Edge-Detection";

            segmentationMethod = Segmentation.SegmentationMethods.CannyEdge;

            // The items must be in place before SobelDiameter is set, because its setter selects
            // by index into this list.
            comboBoxSobelDiameter.Items.Clear();
            comboBoxSobelDiameter.Items.AddRange(_valuesForSobelDiameter);

            ThresholdStartEdges = Config.CannyThresholdStartEdges;
            ThresholdTraceEdges = Config.CannyThresholdTraceEdges;
            SobelDiameter = Config.CannySobelDiameter;

            DenoiseFilterType = Config.CannyDenoiseFilterType;
            DenoisingDiameter = Config.CannyDenoiseDiameter;
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls and stored values exist before
        /// setData runs.
        /// </summary>
        public SettingsCannyEdge(ShowBase imageShowForm, string fileName)
            : this()
        {
            setData(imageShowForm, fileName);
        }

        public SettingsCannyEdge(ShowBase imageShowForm, string fileName, Rectangle imageRect)
            : this()
        {
            setData(imageShowForm, fileName, imageRect);
        }

        public int ThresholdTraceEdges
        {
            get { return (int)numericUpDownThresholdTraceEdges.Value; }
            // Values outside the numeric box's range are ignored without notice. If the new weak
            // threshold reaches the strong one, the strong one is pushed up, e.g. 130 with strong
            // at 125 makes strong 131. The weak maximum of 499 keeps value + 1 within the strong
            // maximum of 500.
            set
            {
                if ((value >= numericUpDownThresholdTraceEdges.Minimum) && (value <= numericUpDownThresholdTraceEdges.Maximum))
                {
                    numericUpDownThresholdTraceEdges.Value = value;
                    if (value >= numericUpDownThresholdStartEdges.Value)
                        numericUpDownThresholdStartEdges.Value = value + 1;
                }
            }
        }

        public int ThresholdStartEdges
        {
            get { return (int)numericUpDownThresholdStartEdges.Value; }
            // The mirror rule of ThresholdTraceEdges: a strong value at or below the weak one
            // pulls weak down. For example, 20 with weak at 25 makes weak 19. The strong minimum
            // of 1 keeps value - 1 at or above 0.
            set
            {
                if ((value >= numericUpDownThresholdStartEdges.Minimum) && (value <= numericUpDownThresholdStartEdges.Maximum))
                {
                    numericUpDownThresholdStartEdges.Value = value;
                    if (value <= numericUpDownThresholdTraceEdges.Value)
                        numericUpDownThresholdTraceEdges.Value = value - 1;
                }
            }
        }

        public int SobelDiameter
        {
            // Converts the selected string, e.g. "5" to 5. With no selection, SelectedItem is null
            // and Convert.ToInt32 gives 0.
            get { return Convert.ToInt32(comboBoxSobelDiameter.SelectedItem); }
            set
            {
                // Values other than 3, 5 or 7 leave the selection unchanged; Index is -1 then and
                // is not used.
                int Index = Array.FindIndex(_valuesForSobelDiameter, x => x == value.ToString());
                if (_valuesForSobelDiameter.Contains(value.ToString()))
                    comboBoxSobelDiameter.SelectedIndex = Index;
            }
        }

        private void trackBarThresholdTraceEdges_Scroll(object sender, EventArgs e)
        {
            // Only the numeric box is updated here. Its ValueChanged handler then syncs back and
            // applies the ordering rule.
            if (trackBarThresholdTraceEdges.Value != numericUpDownThresholdTraceEdges.Value)
                numericUpDownThresholdTraceEdges.Value = trackBarThresholdTraceEdges.Value;
        }

        private void numericUpDownThresholdTraceEdges_ValueChanged(object sender, EventArgs e)
        {
            // The inequality check avoids reassigning the trackbar when the change came from it.
            if (numericUpDownThresholdTraceEdges.Value != trackBarThresholdTraceEdges.Value)
                trackBarThresholdTraceEdges.Value = (int)numericUpDownThresholdTraceEdges.Value;

            // Raising the strong box fires its own handler. That handler moves its trackbar, and
            // since strong is then above weak, the change does not bounce back.
            if (trackBarThresholdTraceEdges.Value >= numericUpDownThresholdStartEdges.Value)
                numericUpDownThresholdStartEdges.Value = trackBarThresholdTraceEdges.Value + 1;
        }

        private void trackBarThresholdStartEdges_Scroll(object sender, EventArgs e)
        {
            if (trackBarThresholdStartEdges.Value != numericUpDownThresholdStartEdges.Value)
                numericUpDownThresholdStartEdges.Value = trackBarThresholdStartEdges.Value;
        }

        private void numericUpDownThresholdStartEdges_ValueChanged(object sender, EventArgs e)
        {
            if (numericUpDownThresholdStartEdges.Value != trackBarThresholdStartEdges.Value)
                trackBarThresholdStartEdges.Value = (int)numericUpDownThresholdStartEdges.Value;

            // Keeps weak strictly below strong. Lowering the weak box fires its handler, which
            // finds weak below strong and stops.
            if (numericUpDownThresholdStartEdges.Value <= numericUpDownThresholdTraceEdges.Value)
                numericUpDownThresholdTraceEdges.Value = numericUpDownThresholdStartEdges.Value - 1;
        }

        protected override void doPreviewSegmentation()
        {
            Image<Bgr, Byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            // The ROI limits the processing to the selected rectangle of the loaded image.
            imgToProcess.ROI = _imageRect;
            
            Image<Gray, Byte> resultImg = Segmentation.doCannyEdge(imgToProcess, DenoiseFilterType, DenoisingDiameter, ThresholdStartEdges, ThresholdTraceEdges, SobelDiameter);
            // Only the input is disposed here; resultImg is handed to _imageShowForm for display.
            imgToProcess.Dispose();

            _imageShowForm.setToImage(resultImg, "Processed with Canny-Edge-Detection");
        }

        protected override void saveSettingsToConfig()
        {
            // These are the same Config keys the constructor reads, so the dialog reopens with
            // these values.
            Config.CannyThresholdStartEdges = ThresholdStartEdges;
            Config.CannyThresholdTraceEdges = ThresholdTraceEdges;
            Config.CannySobelDiameter = SobelDiameter;
            Config.CannyDenoiseFilterType = DenoiseFilterType;
            Config.CannyDenoiseDiameter = DenoisingDiameter;
        }

        protected override void doPreviewContourDetection()
        {
            Image<Bgr, Byte> imgToProcess = DataHandling.loadBgrImage(_fileName);
            imgToProcess.ROI = _imageRect;
            Image<Gray, Byte> resultImg = Segmentation.doCannyEdge(imgToProcess, DenoiseFilterType, DenoisingDiameter, ThresholdStartEdges, ThresholdTraceEdges, SobelDiameter);

            // Both images are disposed only after showContours has used the result.
            showContours(resultImg);
            imgToProcess.Dispose();
            resultImg.Dispose();
        }
    }
}
