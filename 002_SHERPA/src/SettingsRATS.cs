/*
 * Provides a settings form for RATS segmentation: it reads a sigma range, a gradient exponent and
 * denoising options from text boxes, previews either the segmented image or its contours on a
 * region of an image, and writes the values back to Config. The constructor fills the controls
 * from Config, and the overloaded constructors then call setData with the target form and file.
 * Each property getter parses its text box with Config.Culture, and on bad input it shows a
 * message and resets the box to "1". Whichever sigma box last had focus sets
 * getSigmaCurrentFromSigmaLow, and that flag picks the sigma used by both previews.
 */
using System;
using System.Windows.Forms;
using RATSWrapper;



namespace SHERPA
{
    public class SettingsRATS : SettingsBase
    {


        #region members
        /// <summary>
        /// Sigma used by the most recent preview, and also shown in the preview label text.
        /// </summary>
        private double SigmaCurrent = 0;
        private Label labelSigma;
        /// <summary>
        /// Starts true, so the low sigma is used until the high sigma box is entered; the two Enter
        /// handlers toggle it.
        /// </summary>
        private bool getSigmaCurrentFromSigmaLow = true;
        private TextBox textBoxSigmaLow;
        private Label labelPow;
        private TextBox textBoxPOV;
        private Label labelTo;
        private TextBox textBoxSigmaHigh;
        private System.ComponentModel.IContainer components = null;
        #endregion //members




        #region construction
        public SettingsRATS()
        {
            InitializeComponent();
            groupBoxProcessing.Text += "RATS";
            segmentationMethod = Segmentation.SegmentationMethods.RATS;
            SigmaLow = Config.RatsSigmaLow;
            SigmaHigh = Config.RatsSigmaHigh;
            // Reads back through the SigmaLow getter, so an invalid configured value has already
            // been reset to 1 here.
            SigmaCurrent = SigmaLow;
            Pow = Config.RatsPow;

            DenoiseFilterType = Config.RatsDenoiseFilterType;
            DenoisingDiameter = Config.RatsDenoiseDiameter;
        }
        /// <summary>
        /// Chains to this() so the controls exist and hold the Config values before setData runs.
        /// </summary>
        public SettingsRATS(ShowBase imageShowForm, string fileName) : this()
        {
            setData(imageShowForm, fileName);
        }
        public SettingsRATS(ShowBase imageShowForm, string fileName, System.Drawing.Rectangle imageRect) : this()
        {
            setData(imageShowForm, fileName, imageRect);
        }
        #endregion //construction

        #region properties
        public double SigmaLow
        {
            get
            {
                // Reading this getter has side effects: it can show a message box and rewrite the
                // text box.
                double retVal = 0;
                try
                {
                    retVal = Convert.ToDouble(textBoxSigmaLow.Text, Config.Culture);
                }
                catch
                {
                    MessageBox.Show("Wrong value for Sigma Low, setting to '1':\n");
                    retVal = 1;
                    textBoxSigmaLow.Text = "1";
                }
                // Accepts only whole numbers of at least 1; for example "2.5" gives 2.5 % 1 = 0.5
                // and "0" is below 1, so both become 1.
                if(retVal < 1 || retVal % 1 != 0)
                {
                    MessageBox.Show("Wrong value for Sigma Low, setting to '1':\n");
                    retVal = 1;
                    textBoxSigmaLow.Text = "1";
                }
                return retVal;
            }
            set
            {
                textBoxSigmaLow.Text = value.ToString(Config.Culture);
            }
        }
        public double SigmaHigh
        {
            get
            {
                double retVal = 0;
                try
                {
                    retVal = Convert.ToDouble(textBoxSigmaHigh.Text, Config.Culture);
                }
                catch
                {
                    MessageBox.Show("Wrong value for Sigma High, setting to '1':\n");
                    retVal = 1;
                    textBoxSigmaHigh.Text = "1";
                }
                if (retVal < 1 || retVal % 1 != 0)
                {
                    MessageBox.Show("Wrong value for Sigma High, setting to '1':\n");
                    retVal = 1;
                    textBoxSigmaHigh.Text = "1";
                }
                return retVal;
            }
            set
            {
                textBoxSigmaHigh.Text = value.ToString(Config.Culture);
            }
        }
        public double Pow
        {
            get
            {
                double retVal = 0; 
                try
                {
                    retVal = Convert.ToDouble(textBoxPOV.Text, Config.Culture);
                }
                catch
                {
                    MessageBox.Show("Wrong value for Pow, setting to '1':\n");
                    retVal = 1;
                    textBoxPOV.Text = "1";
                }
                // Unlike sigma, fractions are allowed here; "2.5" is kept, while "0.5" is reset to
                // 1.
                if (retVal < 1)
                {
                    MessageBox.Show("Wrong value for Pow, setting to '1':\n");
                    retVal = 1;
                    textBoxPOV.Text = "1";
                }
                return retVal;
            }
            set
            {
                textBoxPOV.Text = value.ToString(Config.Culture);
            }
        }
        #endregion //properties




        #region methods

        protected override void doPreviewSegmentation()
        {
            // Uses the sigma from whichever box the user entered last.
            if (getSigmaCurrentFromSigmaLow)
                SigmaCurrent = SigmaLow;
            else
                SigmaCurrent = SigmaHigh;
            var imgCam = DataHandling.loadBgrImage(_fileName);
            // Setting ROI makes RATS process only the selected rectangle.
            imgCam.ROI = _imageRect;

            Rats demo = new Rats();
            Emgu.CV.Image<Emgu.CV.Structure.Gray,byte> MatResult = demo.doRats(imgCam, DenoiseFilterType, DenoisingDiameter, SigmaCurrent, Pow);
            // Only the loaded source image is disposed here; the result is passed on to setToImage
            // and is not disposed in this method.
            imgCam.Dispose();
            _imageShowForm.setToImage(MatResult, "Processed with RATS, σ = " + SigmaCurrent.ToString());
        }
        protected override void saveSettingsToConfig()
        {
            // Each getter read may show a correction message before the value is saved.
            double tmp = SigmaLow;
            double tmp2 = SigmaHigh;
            // Stores the smaller value as low and the larger as high, so reversed input such as
            // low 11 and high 1 is saved as low 1 and high 11.
            Config.RatsSigmaLow = Math.Min(tmp, tmp2);
            Config.RatsSigmaHigh = Math.Max(tmp, tmp2);
            
            Config.RatsPow = Pow;

            Config.RatsDenoiseFilterType = DenoiseFilterType;
            Config.RatsDenoiseDiameter = DenoisingDiameter;
        }


        


        //contour detection
        protected override void doPreviewContourDetection()
        {
            if (getSigmaCurrentFromSigmaLow)
                SigmaCurrent = SigmaLow;
            else
                SigmaCurrent = SigmaHigh;
            var imgCam = DataHandling.loadBgrImage(_fileName);
            imgCam.ROI = _imageRect;

            Rats demo = new Rats();
            Emgu.CV.Image<Emgu.CV.Structure.Gray, byte> segmenationResult = demo.doRats(imgCam, DenoiseFilterType, DenoisingDiameter, SigmaCurrent, Pow);
            // Unlike the segmentation preview, this method disposes the segmentation result right
            // after showContours returns.
            showContours(segmenationResult);
            imgCam.Dispose();
            segmenationResult.Dispose();
            // Adds to the existing label text instead of replacing it.
            _imageShowForm.addLabelText(", RATS with Sigma = " + SigmaCurrent.ToString());
        }



        private void textBoxSigma_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both sigma boxes share this integer key filter; the Pow box uses the float filter
            // below.
            DataHandling.checkTextboxInputForInt(sender, e);
        }
        private void textBoxPow_KeyPress(object sender, KeyPressEventArgs e)
        {
            DataHandling.checkTextboxInputForFloat(sender, e);
        }

        #endregion //methods

        private void textBoxSigmaLow_Enter(object sender, EventArgs e)
        {
            getSigmaCurrentFromSigmaLow = true;
        }

        private void textBoxSigmaHigh_Enter(object sender, EventArgs e)
        {
            getSigmaCurrentFromSigmaLow = false;
        }


        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only on explicit disposal, then lets the base
            // form dispose its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelSigma = new System.Windows.Forms.Label();
            this.textBoxSigmaLow = new System.Windows.Forms.TextBox();
            this.labelPow = new System.Windows.Forms.Label();
            this.textBoxPOV = new System.Windows.Forms.TextBox();
            this.textBoxSigmaHigh = new System.Windows.Forms.TextBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.groupBoxPreprocessing.SuspendLayout();
            this.groupBoxProcessing.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTipSettingsBase
            // 
            this.toolTipSettingsBase.SetToolTip(this.groupBoxPreprocessing, "First Step of Image Processing Pipeline, do Denoising");
            // 
            // groupBoxButtons
            // 
            this.groupBoxButtons.Location = new System.Drawing.Point(12, 265);
            // 
            // groupBoxProcessing
            // 
            this.groupBoxProcessing.Controls.Add(this.labelTo);
            this.groupBoxProcessing.Controls.Add(this.labelSigma);
            this.groupBoxProcessing.Controls.Add(this.textBoxSigmaHigh);
            this.groupBoxProcessing.Controls.Add(this.textBoxSigmaLow);
            this.groupBoxProcessing.Controls.Add(this.labelPow);
            this.groupBoxProcessing.Controls.Add(this.textBoxPOV);
            this.groupBoxProcessing.Size = new System.Drawing.Size(308, 95);
            this.toolTipSettingsBase.SetToolTip(this.groupBoxProcessing, "Second Step of Image Processing Pipeline, do Segmentation");
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 185);
            // 
            // toolTipSettingsBase
            // 
            this.toolTipSettingsBase.SetToolTip(this.radioButtonGaussianBlur, "Use Gaussian Blur Filter for Denoising, recommended for RATS");
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(38, 21);
            this.labelSigma.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(105, 26);
            this.labelSigma.TabIndex = 4;
            this.labelSigma.Text = "Sigma (σ) for \r\nGradient Calculation:";
            // 
            // textBoxSigmaLow
            // 
            this.textBoxSigmaLow.Location = new System.Drawing.Point(145, 27);
            this.textBoxSigmaLow.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSigmaLow.Name = "textBoxSigmaLow";
            this.textBoxSigmaLow.Size = new System.Drawing.Size(42, 20);
            this.textBoxSigmaLow.TabIndex = 6;
            this.textBoxSigmaLow.Text = "11";
            this.toolTipSettingsBase.SetToolTip(this.textBoxSigmaLow, "Lowest value for RATS sigma, value of 1 recommended");
            this.textBoxSigmaLow.Enter += new System.EventHandler(this.textBoxSigmaLow_Enter);
            this.textBoxSigmaLow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSigma_KeyPress);
            // 
            // labelPow
            // 
            this.labelPow.AutoSize = true;
            this.labelPow.Location = new System.Drawing.Point(38, 60);
            this.labelPow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPow.Name = "labelPow";
            this.labelPow.Size = new System.Drawing.Size(113, 13);
            this.labelPow.TabIndex = 5;
            this.labelPow.Text = "Exponent for Gradient:";
            // 
            // textBoxPOV
            // 
            this.textBoxPOV.Location = new System.Drawing.Point(219, 57);
            this.textBoxPOV.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxPOV.Name = "textBoxPOV";
            this.textBoxPOV.Size = new System.Drawing.Size(42, 20);
            this.textBoxPOV.TabIndex = 13;
            this.toolTipSettingsBase.SetToolTip(this.textBoxPOV, "Pow for RATS, value around 2.0 recommended");
            this.textBoxPOV.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPow_KeyPress);
            // 
            // textBoxSigmaHigh
            // 
            this.textBoxSigmaHigh.Location = new System.Drawing.Point(219, 27);
            this.textBoxSigmaHigh.Margin = new System.Windows.Forms.Padding(4);
            this.textBoxSigmaHigh.Name = "textBoxSigmaHigh";
            this.textBoxSigmaHigh.Size = new System.Drawing.Size(42, 20);
            this.textBoxSigmaHigh.TabIndex = 12;
            this.toolTipSettingsBase.SetToolTip(this.textBoxSigmaHigh, "Highest value for RATS sigma, value of 11 recommended");
            this.textBoxSigmaHigh.Enter += new System.EventHandler(this.textBoxSigmaHigh_Enter);
            this.textBoxSigmaHigh.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxSigma_KeyPress);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(196, 30);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(16, 13);
            this.labelTo.TabIndex = 8;
            this.labelTo.Text = "to";
            // 
            // SettingsRATS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 337);
            this.Name = "SettingsRATS";
            this.Text = "Settings for RATS";
            this.groupBoxPreprocessing.ResumeLayout(false);
            this.groupBoxPreprocessing.PerformLayout();
            this.groupBoxProcessing.ResumeLayout(false);
            this.groupBoxProcessing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
