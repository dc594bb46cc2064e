namespace SHERPA
{
    partial class SettingsCannyEdge
    {
        System.Windows.Forms.Label labelThresholdTraceEdges;
        System.Windows.Forms.NumericUpDown numericUpDownThresholdTraceEdges;
        System.Windows.Forms.TrackBar trackBarThresholdTraceEdges;
        System.Windows.Forms.Label labelThresholdStartEdges;
        System.Windows.Forms.NumericUpDown numericUpDownThresholdStartEdges;
        System.Windows.Forms.TrackBar trackBarThresholdStartEdges;
        System.Windows.Forms.Label labelPixelsAperture;
        System.Windows.Forms.Label labelAperture;
        System.Windows.Forms.ComboBox comboBoxSobelDiameter;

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
            this.labelThresholdTraceEdges = new System.Windows.Forms.Label();
            this.numericUpDownThresholdTraceEdges = new System.Windows.Forms.NumericUpDown();
            this.trackBarThresholdTraceEdges = new System.Windows.Forms.TrackBar();
            this.labelThresholdStartEdges = new System.Windows.Forms.Label();
            this.numericUpDownThresholdStartEdges = new System.Windows.Forms.NumericUpDown();
            this.trackBarThresholdStartEdges = new System.Windows.Forms.TrackBar();
            this.labelPixelsAperture = new System.Windows.Forms.Label();
            this.labelAperture = new System.Windows.Forms.Label();
            this.comboBoxSobelDiameter = new System.Windows.Forms.ComboBox();
            this.groupBoxPreprocessing.SuspendLayout();
            this.groupBoxProcessing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThresholdTraceEdges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdTraceEdges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThresholdStartEdges)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdStartEdges)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPreprocessing
            // 
            this.toolTipSettingsBase.SetToolTip(this.groupBoxPreprocessing, "First step of the image processing pipeline, perform noise reduction");
            // 
            // groupBoxButtons
            // 
            this.groupBoxButtons.Location = new System.Drawing.Point(11, 393);
            // 
            // groupBoxProcessing
            // 
            this.groupBoxProcessing.Controls.Add(this.labelThresholdTraceEdges);
            this.groupBoxProcessing.Controls.Add(this.numericUpDownThresholdTraceEdges);
            this.groupBoxProcessing.Controls.Add(this.trackBarThresholdTraceEdges);
            this.groupBoxProcessing.Controls.Add(this.labelThresholdStartEdges);
            this.groupBoxProcessing.Controls.Add(this.numericUpDownThresholdStartEdges);
            this.groupBoxProcessing.Controls.Add(this.trackBarThresholdStartEdges);
            this.groupBoxProcessing.Controls.Add(this.labelPixelsAperture);
            this.groupBoxProcessing.Controls.Add(this.labelAperture);
            this.groupBoxProcessing.Controls.Add(this.comboBoxSobelDiameter);
            this.groupBoxProcessing.Size = new System.Drawing.Size(308, 223);
            this.toolTipSettingsBase.SetToolTip(this.groupBoxProcessing, "Second step of the image processing pipeline, perform segmentation");
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(11, 313);
            // 
            // radioButtonGaussianBlur
            // 
            this.toolTipSettingsBase.SetToolTip(this.radioButtonGaussianBlur, "Use Gaussian (blur) filter for noise reduction, recommended for Canny edge detecto" +
        "r");
            // 
            // labelThresholdTraceEdges
            // 
            this.labelThresholdTraceEdges.AutoSize = true;
            this.labelThresholdTraceEdges.Location = new System.Drawing.Point(38, 29);
            this.labelThresholdTraceEdges.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelThresholdTraceEdges.Name = "labelThresholdTraceEdges";
            this.labelThresholdTraceEdges.Size = new System.Drawing.Size(134, 13);
            this.labelThresholdTraceEdges.TabIndex = 12;
            this.labelThresholdTraceEdges.Text = "Threshold for weak Edges:";

            this.numericUpDownThresholdTraceEdges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownThresholdTraceEdges.Location = new System.Drawing.Point(186, 25);
            this.numericUpDownThresholdTraceEdges.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownThresholdTraceEdges.Maximum = new decimal(new int[] {
            499,
            0,
            0,
            0});
            this.numericUpDownThresholdTraceEdges.Name = "numericUpDownThresholdTraceEdges";
            this.numericUpDownThresholdTraceEdges.Size = new System.Drawing.Size(52, 22);
            this.numericUpDownThresholdTraceEdges.TabIndex = 13;
            this.toolTipSettingsBase.SetToolTip(this.numericUpDownThresholdTraceEdges, "Threshold to elongate edges, value around 25 recommended");
            this.numericUpDownThresholdTraceEdges.ValueChanged += new System.EventHandler(this.numericUpDownThresholdTraceEdges_ValueChanged);

            this.trackBarThresholdTraceEdges.Location = new System.Drawing.Point(7, 46);
            this.trackBarThresholdTraceEdges.Margin = new System.Windows.Forms.Padding(4);
            this.trackBarThresholdTraceEdges.Maximum = 499;
            this.trackBarThresholdTraceEdges.Name = "trackBarThresholdTraceEdges";
            this.trackBarThresholdTraceEdges.Size = new System.Drawing.Size(300, 45);
            this.trackBarThresholdTraceEdges.TabIndex = 15;
            this.trackBarThresholdTraceEdges.TickFrequency = 10;
            this.toolTipSettingsBase.SetToolTip(this.trackBarThresholdTraceEdges, "Threshold to elongate edges, value around 25 recommended");
            this.trackBarThresholdTraceEdges.Scroll += new System.EventHandler(this.trackBarThresholdTraceEdges_Scroll);

            this.labelThresholdStartEdges.AutoSize = true;
            this.labelThresholdStartEdges.Location = new System.Drawing.Point(38, 110);
            this.labelThresholdStartEdges.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelThresholdStartEdges.Name = "labelThresholdStartEdges";
            this.labelThresholdStartEdges.Size = new System.Drawing.Size(137, 13);
            this.labelThresholdStartEdges.TabIndex = 14;
            this.labelThresholdStartEdges.Text = "Threshold for strong Edges:";

            this.numericUpDownThresholdStartEdges.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownThresholdStartEdges.Location = new System.Drawing.Point(186, 106);
            this.numericUpDownThresholdStartEdges.Margin = new System.Windows.Forms.Padding(4);
            this.numericUpDownThresholdStartEdges.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numericUpDownThresholdStartEdges.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownThresholdStartEdges.Name = "numericUpDownThresholdStartEdges";
            this.numericUpDownThresholdStartEdges.Size = new System.Drawing.Size(52, 22);
            this.numericUpDownThresholdStartEdges.TabIndex = 16;
            this.toolTipSettingsBase.SetToolTip(this.numericUpDownThresholdStartEdges, "Threshold to start edges, value of 125 recommended");
            this.numericUpDownThresholdStartEdges.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownThresholdStartEdges.ValueChanged += new System.EventHandler(this.numericUpDownThresholdStartEdges_ValueChanged);

            this.trackBarThresholdStartEdges.Location = new System.Drawing.Point(7, 127);
            this.trackBarThresholdStartEdges.Margin = new System.Windows.Forms.Padding(4);
            this.trackBarThresholdStartEdges.Maximum = 500;
            this.trackBarThresholdStartEdges.Minimum = 1;
            this.trackBarThresholdStartEdges.Name = "trackBarThresholdStartEdges";
            this.trackBarThresholdStartEdges.Size = new System.Drawing.Size(300, 45);
            this.trackBarThresholdStartEdges.TabIndex = 17;
            this.trackBarThresholdStartEdges.TickFrequency = 10;
            this.toolTipSettingsBase.SetToolTip(this.trackBarThresholdStartEdges, "Threshold to start edges, value of 125 recommended");
            this.trackBarThresholdStartEdges.Value = 1;
            this.trackBarThresholdStartEdges.Scroll += new System.EventHandler(this.trackBarThresholdStartEdges_Scroll);

            this.labelPixelsAperture.AutoSize = true;
            this.labelPixelsAperture.Location = new System.Drawing.Point(240, 191);
            this.labelPixelsAperture.Name = "labelPixelsAperture";
            this.labelPixelsAperture.Size = new System.Drawing.Size(34, 13);
            this.labelPixelsAperture.TabIndex = 20;
            this.labelPixelsAperture.Text = "Pixels";

            this.labelAperture.AutoSize = true;
            this.labelAperture.Location = new System.Drawing.Point(38, 191);
            this.labelAperture.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAperture.Name = "labelAperture";
            this.labelAperture.Size = new System.Drawing.Size(119, 13);
            this.labelAperture.TabIndex = 18;
            this.labelAperture.Text = "Diameter of Sobel Filter:";

            this.comboBoxSobelDiameter.FormattingEnabled = true;
            this.comboBoxSobelDiameter.Location = new System.Drawing.Point(186, 188);
            this.comboBoxSobelDiameter.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxSobelDiameter.Name = "comboBoxSobelDiameter";
            this.comboBoxSobelDiameter.Size = new System.Drawing.Size(52, 21);
            this.comboBoxSobelDiameter.TabIndex = 19;
            this.toolTipSettingsBase.SetToolTip(this.comboBoxSobelDiameter, "Diameter of sobel filter, value of 3 recommended");
            // 
            // SettingsCannyEdge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 462);
            this.Name = "SettingsCannyEdge";
            this.Text = "Settings for Canny Edge Detector";
            this.groupBoxPreprocessing.ResumeLayout(false);
            this.groupBoxPreprocessing.PerformLayout();
            this.groupBoxProcessing.ResumeLayout(false);
            this.groupBoxProcessing.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThresholdTraceEdges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdTraceEdges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownThresholdStartEdges)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarThresholdStartEdges)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
