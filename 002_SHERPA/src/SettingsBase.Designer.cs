namespace SHERPA
{
    partial class SettingsBase
    {
        protected System.Windows.Forms.GroupBox groupBoxPreprocessing;
        protected System.Windows.Forms.RadioButton radioButtonGaussianBlur;
        protected System.Windows.Forms.RadioButton radioButtonMedian;
        private System.Windows.Forms.Label labelDenoisingDiameter;
        private System.Windows.Forms.ComboBox comboBoxDenoisingDiameter;
        protected System.Windows.Forms.GroupBox groupBoxProcessing;
        protected System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonPreviewSegmentation;
        private System.Windows.Forms.Button buttonPreviewContours;
        protected System.Windows.Forms.GroupBox groupBoxButtons;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.ToolTip toolTipSettingsBase;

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
            this.components = new System.ComponentModel.Container();
            this.groupBoxPreprocessing = new System.Windows.Forms.GroupBox();
            this.radioButtonGaussianBlur = new System.Windows.Forms.RadioButton();
            this.radioButtonMedian = new System.Windows.Forms.RadioButton();
            this.labelDenoisingDiameter = new System.Windows.Forms.Label();
            this.comboBoxDenoisingDiameter = new System.Windows.Forms.ComboBox();
            this.groupBoxProcessing = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPreviewSegmentation = new System.Windows.Forms.Button();
            this.buttonPreviewContours = new System.Windows.Forms.Button();
            this.groupBoxButtons = new System.Windows.Forms.GroupBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTipSettingsBase = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxPreprocessing.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPreprocessing
            // 
            this.groupBoxPreprocessing.Controls.Add(this.radioButtonGaussianBlur);
            this.groupBoxPreprocessing.Controls.Add(this.radioButtonMedian);
            this.groupBoxPreprocessing.Controls.Add(this.labelDenoisingDiameter);
            this.groupBoxPreprocessing.Controls.Add(this.comboBoxDenoisingDiameter);
            this.groupBoxPreprocessing.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPreprocessing.Name = "groupBoxPreprocessing";
            this.groupBoxPreprocessing.Size = new System.Drawing.Size(308, 66);
            this.groupBoxPreprocessing.TabIndex = 0;
            this.groupBoxPreprocessing.TabStop = false;
            this.groupBoxPreprocessing.Text = "Noise Reduction";
            // 
            // radioButtonGaussianBlur
            // 
            this.radioButtonGaussianBlur.AutoSize = true;
            this.radioButtonGaussianBlur.Checked = true;
            this.radioButtonGaussianBlur.Location = new System.Drawing.Point(38, 19);
            this.radioButtonGaussianBlur.Name = "radioButtonGaussianBlur";
            this.radioButtonGaussianBlur.Size = new System.Drawing.Size(90, 17);
            this.radioButtonGaussianBlur.TabIndex = 0;
            this.radioButtonGaussianBlur.TabStop = true;
            this.radioButtonGaussianBlur.Text = "Gaussian Blur";
            // 
            // radioButtonMedian
            // 
            this.radioButtonMedian.AutoSize = true;
            this.radioButtonMedian.Location = new System.Drawing.Point(38, 42);
            this.radioButtonMedian.Name = "radioButtonMedian";
            this.radioButtonMedian.Size = new System.Drawing.Size(85, 17);
            this.radioButtonMedian.TabIndex = 1;
            this.radioButtonMedian.Text = "Median Filter";
            // 
            // labelDenoisingDiameter
            // 
            this.labelDenoisingDiameter.AutoSize = true;
            this.labelDenoisingDiameter.Location = new System.Drawing.Point(160, 31);
            this.labelDenoisingDiameter.Name = "labelDenoisingDiameter";
            this.labelDenoisingDiameter.Size = new System.Drawing.Size(52, 13);
            this.labelDenoisingDiameter.TabIndex = 2;
            this.labelDenoisingDiameter.Text = "Diameter:";
            // 
            // comboBoxDenoisingDiameter
            // 
            this.comboBoxDenoisingDiameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDenoisingDiameter.Location = new System.Drawing.Point(219, 28);
            this.comboBoxDenoisingDiameter.Name = "comboBoxDenoisingDiameter";
            this.comboBoxDenoisingDiameter.Size = new System.Drawing.Size(52, 21);
            this.comboBoxDenoisingDiameter.TabIndex = 3;
            this.toolTipSettingsBase.SetToolTip(this.comboBoxDenoisingDiameter, "Diameter of the noise reduction filter in pixels");
            // 
            // groupBoxProcessing
            // 
            this.groupBoxProcessing.Location = new System.Drawing.Point(12, 84);
            this.groupBoxProcessing.Name = "groupBoxProcessing";
            this.groupBoxProcessing.Size = new System.Drawing.Size(308, 61);
            this.groupBoxProcessing.TabIndex = 1;
            this.groupBoxProcessing.TabStop = false;
            this.groupBoxProcessing.Text = "Segmentation: ";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonPreviewSegmentation);
            this.groupBox1.Controls.Add(this.buttonPreviewContours);
            this.groupBox1.Location = new System.Drawing.Point(12, 151);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(308, 74);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Preview";
            // 
            // buttonPreviewSegmentation
            // 
            this.buttonPreviewSegmentation.Location = new System.Drawing.Point(38, 30);
            this.buttonPreviewSegmentation.Name = "buttonPreviewSegmentation";
            this.buttonPreviewSegmentation.Size = new System.Drawing.Size(110, 23);
            this.buttonPreviewSegmentation.TabIndex = 0;
            this.buttonPreviewSegmentation.Text = "Segmentation";
            this.toolTipSettingsBase.SetToolTip(this.buttonPreviewSegmentation, "Show the segmented image of the examined region");
            this.buttonPreviewSegmentation.Click += new System.EventHandler(this.buttonPreviewSegmentation_Click);
            // 
            // buttonPreviewContours
            // 
            this.buttonPreviewContours.Location = new System.Drawing.Point(161, 30);
            this.buttonPreviewContours.Name = "buttonPreviewContours";
            this.buttonPreviewContours.Size = new System.Drawing.Size(110, 23);
            this.buttonPreviewContours.TabIndex = 1;
            this.buttonPreviewContours.Text = "Contours";
            this.toolTipSettingsBase.SetToolTip(this.buttonPreviewContours, "Show the contours found in the examined region on the image");
            this.buttonPreviewContours.Click += new System.EventHandler(this.buttonPreviewContours_Click);
            // 
            // groupBoxButtons
            // 
            this.groupBoxButtons.Controls.Add(this.buttonOK);
            this.groupBoxButtons.Controls.Add(this.buttonCancel);
            this.groupBoxButtons.Location = new System.Drawing.Point(12, 231);
            this.groupBoxButtons.Name = "groupBoxButtons";
            this.groupBoxButtons.Size = new System.Drawing.Size(308, 62);
            this.groupBoxButtons.TabIndex = 3;
            this.groupBoxButtons.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(38, 22);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(110, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.toolTipSettingsBase.SetToolTip(this.buttonOK, "Take these settings for the contour analysis");
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(161, 22);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(110, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // SettingsBase
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(331, 305);
            this.Controls.Add(this.groupBoxPreprocessing);
            this.Controls.Add(this.groupBoxProcessing);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsBase";
            this.Text = "SettingsBase";
            this.groupBoxPreprocessing.ResumeLayout(false);
            this.groupBoxPreprocessing.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBoxButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
