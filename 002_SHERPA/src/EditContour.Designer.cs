namespace SHERPA
{
    partial class EditContour
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.imageBoxContour = new Emgu.CV.UI.ImageBox();
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.labelSigma = new System.Windows.Forms.Label();
            this.numericUpDownSigma = new System.Windows.Forms.NumericUpDown();
            this.buttonSmooth = new System.Windows.Forms.Button();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.numericUpDownDiameter = new System.Windows.Forms.NumericUpDown();
            this.buttonOpening = new System.Windows.Forms.Button();
            this.buttonClosing = new System.Windows.Forms.Button();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTipEditContour = new System.Windows.Forms.ToolTip();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxContour)).BeginInit();
            this.flowLayoutPanelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiameter)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBoxContour
            // 
            this.imageBoxContour.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxContour.Location = new System.Drawing.Point(0, 0);
            this.imageBoxContour.Name = "imageBoxContour";
            this.imageBoxContour.Size = new System.Drawing.Size(620, 231);
            this.imageBoxContour.TabIndex = 0;
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.AutoSize = true;
            this.flowLayoutPanelButtons.Controls.Add(this.labelSigma);
            this.flowLayoutPanelButtons.Controls.Add(this.numericUpDownSigma);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonSmooth);
            this.flowLayoutPanelButtons.Controls.Add(this.labelDiameter);
            this.flowLayoutPanelButtons.Controls.Add(this.numericUpDownDiameter);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOpening);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonClosing);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonReset);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonOK);
            this.flowLayoutPanelButtons.Controls.Add(this.buttonCancel);
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanelButtons.Location = new System.Drawing.Point(0, 231);
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(620, 29);
            this.flowLayoutPanelButtons.TabIndex = 1;
            // 
            // labelSigma
            // 
            this.labelSigma.AutoSize = true;
            this.labelSigma.Location = new System.Drawing.Point(3, 8);
            this.labelSigma.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(42, 17);
            this.labelSigma.TabIndex = 0;
            this.labelSigma.Text = "Sigma:";
            // 
            // numericUpDownSigma
            // 
            this.numericUpDownSigma.DecimalPlaces = 1;
            this.numericUpDownSigma.Increment = 0.5M;
            this.numericUpDownSigma.Location = new System.Drawing.Point(48, 3);
            this.numericUpDownSigma.Minimum = 0.5M;
            this.numericUpDownSigma.Name = "numericUpDownSigma";
            this.numericUpDownSigma.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownSigma.TabIndex = 1;
            // 
            // buttonSmooth
            // 
            this.buttonSmooth.Location = new System.Drawing.Point(104, 3);
            this.buttonSmooth.Name = "buttonSmooth";
            this.buttonSmooth.Size = new System.Drawing.Size(60, 23);
            this.buttonSmooth.TabIndex = 2;
            this.buttonSmooth.Text = "Smooth";
            this.toolTipEditContour.SetToolTip(this.buttonSmooth, "Gaussian smoothing of the contour points with sigma");
            this.buttonSmooth.Click += new System.EventHandler(this.buttonSmooth_Click);
            // 
            // labelDiameter
            // 
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(170, 8);
            this.labelDiameter.Margin = new System.Windows.Forms.Padding(3, 8, 0, 0);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(58, 17);
            this.labelDiameter.TabIndex = 3;
            this.labelDiameter.Text = "Diameter:";
            // 
            // numericUpDownDiameter
            // 
            this.numericUpDownDiameter.Increment = 2M;
            this.numericUpDownDiameter.Location = new System.Drawing.Point(231, 3);
            this.numericUpDownDiameter.Maximum = 99M;
            this.numericUpDownDiameter.Minimum = 1M;
            this.numericUpDownDiameter.Name = "numericUpDownDiameter";
            this.numericUpDownDiameter.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownDiameter.TabIndex = 4;
            // 
            // buttonOpening
            // 
            this.buttonOpening.Location = new System.Drawing.Point(287, 3);
            this.buttonOpening.Name = "buttonOpening";
            this.buttonOpening.Size = new System.Drawing.Size(60, 23);
            this.buttonOpening.TabIndex = 5;
            this.buttonOpening.Text = "Opening";
            this.toolTipEditContour.SetToolTip(this.buttonOpening, "Morphological opening with a circle of this (odd) diameter: removes protrusions");
            this.buttonOpening.Click += new System.EventHandler(this.buttonOpening_Click);
            // 
            // buttonClosing
            // 
            this.buttonClosing.Location = new System.Drawing.Point(353, 3);
            this.buttonClosing.Name = "buttonClosing";
            this.buttonClosing.Size = new System.Drawing.Size(60, 23);
            this.buttonClosing.TabIndex = 6;
            this.buttonClosing.Text = "Closing";
            this.toolTipEditContour.SetToolTip(this.buttonClosing, "Morphological closing with a circle of this (odd) diameter: fills notches");
            this.buttonClosing.Click += new System.EventHandler(this.buttonClosing_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Location = new System.Drawing.Point(419, 3);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 23);
            this.buttonReset.TabIndex = 7;
            this.buttonReset.Text = "Reset";
            this.toolTipEditContour.SetToolTip(this.buttonReset, "Start again from the original contour");
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(485, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(60, 23);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "OK";
            this.toolTipEditContour.SetToolTip(this.buttonOK, "Use the reworked contour");
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(551, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(60, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "Cancel";
            this.toolTipEditContour.SetToolTip(this.buttonCancel, "Keep the contour as it was");
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // EditContour
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(620, 260);
            this.Controls.Add(this.imageBoxContour);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Name = "EditContour";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rework Contour";
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxContour)).EndInit();
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.flowLayoutPanelButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSigma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiameter)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Emgu.CV.UI.ImageBox imageBoxContour;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.NumericUpDown numericUpDownSigma;
        private System.Windows.Forms.Button buttonSmooth;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.NumericUpDown numericUpDownDiameter;
        private System.Windows.Forms.Button buttonOpening;
        private System.Windows.Forms.Button buttonClosing;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ToolTip toolTipEditContour;
    }
}
