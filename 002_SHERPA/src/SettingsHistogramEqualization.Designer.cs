namespace SHERPA
{
    partial class SettingsHistogramEqualization
    {
        System.Windows.Forms.Label labelNoParameters;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelNoParameters = new System.Windows.Forms.Label();
            this.groupBoxPreprocessing.SuspendLayout();
            this.groupBoxProcessing.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPreprocessing
            // 
            this.toolTipSettingsBase.SetToolTip(this.groupBoxPreprocessing, "First step of the image processing pipeline, perform noise reduction");
            // 
            // groupBoxButtons
            // 
            this.groupBoxButtons.Location = new System.Drawing.Point(12, 231);
            // 
            // groupBoxProcessing
            // 
            this.groupBoxProcessing.Controls.Add(this.labelNoParameters);
            this.toolTipSettingsBase.SetToolTip(this.groupBoxProcessing, "Second step of the image processing pipeline, perform segmentation");
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 151);
            // 
            // radioButtonMedian
            // 
            this.toolTipSettingsBase.SetToolTip(this.radioButtonMedian, "Use median filter for noise reduction, recommended for histogram equalization plu" +
        "s Otsu\'s thresholding");
            // 
            // radioButtonGaussianBlur
            // 
            this.toolTipSettingsBase.SetToolTip(this.radioButtonGaussianBlur, "Use Gaussian (blur) filter for noise reduction");
            // 
            // labelNoParameters
            // 
            this.labelNoParameters.AutoSize = true;
            this.labelNoParameters.Location = new System.Drawing.Point(38, 27);
            this.labelNoParameters.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelNoParameters.Name = "labelNoParameters";
            this.labelNoParameters.Size = new System.Drawing.Size(134, 13);
            this.labelNoParameters.TabIndex = 18;
            this.labelNoParameters.Text = "no Parameters to configure";
            // 
            // SettingsHistogramEqualization
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(331, 305);
            this.Name = "SettingsHistogramEqualization";
            this.Text = "Settings for Histogram Equalization plus Otsu\'s Thresholding";
            this.groupBoxPreprocessing.ResumeLayout(false);
            this.groupBoxPreprocessing.PerformLayout();
            this.groupBoxProcessing.ResumeLayout(false);
            this.groupBoxProcessing.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
