namespace SHERPA
{
    partial class ContourOptimizationSettings
    {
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
            this.tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxUseOpening = new System.Windows.Forms.CheckBox();
            this.labelDiameter = new System.Windows.Forms.Label();
            this.buttonTestOptimization = new System.Windows.Forms.Button();
            this.numericUpDownIterations = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseOpeningPlusClosing = new System.Windows.Forms.CheckBox();
            this.labelIterations = new System.Windows.Forms.Label();
            this.numericUpDownDiameter = new System.Windows.Forms.NumericUpDown();
            this.checkBoxUseClosing = new System.Windows.Forms.CheckBox();
            this.checkBoxUseClosingPlusOpening = new System.Windows.Forms.CheckBox();
            this.labelPixels = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelOpenedContour = new System.Windows.Forms.Label();
            this.imageBoxOpened = new Emgu.CV.UI.ImageBox();
            this.imageBoxOpenedAndClosed = new Emgu.CV.UI.ImageBox();
            this.imageBoxClosed = new Emgu.CV.UI.ImageBox();
            this.imageBoxOriginal = new Emgu.CV.UI.ImageBox();
            this.labelOpenedAndClosedContour = new System.Windows.Forms.Label();
            this.labelClosedContour = new System.Windows.Forms.Label();
            this.labelOriginalContour = new System.Windows.Forms.Label();
            this.tableLayoutPanelContourImages = new System.Windows.Forms.TableLayoutPanel();
            this.labelClosedAndOpenedContour = new System.Windows.Forms.Label();
            this.labelSettings = new System.Windows.Forms.Label();
            this.imageBoxClosedAndOpened = new Emgu.CV.UI.ImageBox();
            this.splitContainerContourOptimization = new System.Windows.Forms.SplitContainer();
            this.toolTipContourOptimization = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanelSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIterations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOpened)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOpenedAndClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOriginal)).BeginInit();
            this.tableLayoutPanelContourImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxClosedAndOpened)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContourOptimization)).BeginInit();
            this.splitContainerContourOptimization.Panel1.SuspendLayout();
            this.splitContainerContourOptimization.Panel2.SuspendLayout();
            this.splitContainerContourOptimization.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelSettings
            // 
            this.tableLayoutPanelSettings.BackColor = System.Drawing.Color.SkyBlue;
            this.tableLayoutPanelSettings.ColumnCount = 5;
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxUseOpening, 0, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.labelDiameter, 1, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.buttonTestOptimization, 1, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.numericUpDownIterations, 2, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxUseOpeningPlusClosing, 0, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.labelIterations, 1, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.numericUpDownDiameter, 2, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxUseClosing, 0, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.checkBoxUseClosingPlusOpening, 0, 3);
            this.tableLayoutPanelSettings.Controls.Add(this.labelPixels, 3, 0);
            this.tableLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelSettings.Location = new System.Drawing.Point(312, 23);
            this.tableLayoutPanelSettings.MinimumSize = new System.Drawing.Size(302, 163);
            this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
            this.tableLayoutPanelSettings.RowCount = 5;
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSettings.Size = new System.Drawing.Size(303, 266);
            this.tableLayoutPanelSettings.TabIndex = 3;
            // 
            // checkBoxUseOpening
            // 
            this.checkBoxUseOpening.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUseOpening.AutoSize = true;
            this.checkBoxUseOpening.Location = new System.Drawing.Point(3, 5);
            this.checkBoxUseOpening.Name = "checkBoxUseOpening";
            this.checkBoxUseOpening.Size = new System.Drawing.Size(88, 17);
            this.checkBoxUseOpening.TabIndex = 0;
            this.checkBoxUseOpening.Text = "Use Opening";
            this.checkBoxUseOpening.UseVisualStyleBackColor = true;
            // 
            // labelDiameter
            // 
            this.labelDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDiameter.AutoSize = true;
            this.labelDiameter.Location = new System.Drawing.Point(157, 7);
            this.labelDiameter.Name = "labelDiameter";
            this.labelDiameter.Size = new System.Drawing.Size(49, 13);
            this.labelDiameter.TabIndex = 1;
            this.labelDiameter.Text = "Diameter";
            // 
            // buttonTestOptimization
            // 
            this.tableLayoutPanelSettings.SetColumnSpan(this.buttonTestOptimization, 3);
            this.buttonTestOptimization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTestOptimization.Location = new System.Drawing.Point(157, 59);
            this.buttonTestOptimization.Name = "buttonTestOptimization";
            this.tableLayoutPanelSettings.SetRowSpan(this.buttonTestOptimization, 2);
            this.buttonTestOptimization.Size = new System.Drawing.Size(140, 50);
            this.buttonTestOptimization.TabIndex = 6;
            this.buttonTestOptimization.Text = "Test Optimization";
            this.buttonTestOptimization.UseVisualStyleBackColor = true;
            this.buttonTestOptimization.Click += new System.EventHandler(this.buttonTestOptimization_Click);
            // 
            // numericUpDownIterations
            // 
            this.numericUpDownIterations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownIterations.Location = new System.Drawing.Point(213, 32);
            this.numericUpDownIterations.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownIterations.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownIterations.Name = "numericUpDownIterations";
            this.numericUpDownIterations.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownIterations.TabIndex = 5;
            this.toolTipContourOptimization.SetToolTip(this.numericUpDownIterations, "Number of iterations for morphological operators, value of 1 recommended");
            this.numericUpDownIterations.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // checkBoxUseOpeningPlusClosing
            // 
            this.checkBoxUseOpeningPlusClosing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUseOpeningPlusClosing.AutoSize = true;
            this.checkBoxUseOpeningPlusClosing.Location = new System.Drawing.Point(3, 61);
            this.checkBoxUseOpeningPlusClosing.Name = "checkBoxUseOpeningPlusClosing";
            this.checkBoxUseOpeningPlusClosing.Size = new System.Drawing.Size(147, 17);
            this.checkBoxUseOpeningPlusClosing.TabIndex = 2;
            this.checkBoxUseOpeningPlusClosing.Text = "Use Opening plus Closing";
            this.checkBoxUseOpeningPlusClosing.UseVisualStyleBackColor = true;
            // 
            // labelIterations
            // 
            this.labelIterations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelIterations.AutoSize = true;
            this.labelIterations.Location = new System.Drawing.Point(157, 35);
            this.labelIterations.Name = "labelIterations";
            this.labelIterations.Size = new System.Drawing.Size(50, 13);
            this.labelIterations.TabIndex = 1;
            this.labelIterations.Text = "Iterations";
            // 
            // numericUpDownDiameter
            // 
            this.numericUpDownDiameter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownDiameter.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownDiameter.Location = new System.Drawing.Point(213, 4);
            this.numericUpDownDiameter.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownDiameter.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDiameter.Name = "numericUpDownDiameter";
            this.numericUpDownDiameter.Size = new System.Drawing.Size(43, 20);
            this.numericUpDownDiameter.TabIndex = 5;
            this.toolTipContourOptimization.SetToolTip(this.numericUpDownDiameter, "Diameter of structuring element for morphological operators, value of 13 recomme" +
        "nded");
            this.numericUpDownDiameter.Value = new decimal(new int[] {
            13,
            0,
            0,
            0});
            // 
            // checkBoxUseClosing
            // 
            this.checkBoxUseClosing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUseClosing.AutoSize = true;
            this.checkBoxUseClosing.Location = new System.Drawing.Point(3, 33);
            this.checkBoxUseClosing.Name = "checkBoxUseClosing";
            this.checkBoxUseClosing.Size = new System.Drawing.Size(82, 17);
            this.checkBoxUseClosing.TabIndex = 1;
            this.checkBoxUseClosing.Text = "Use Closing";
            this.checkBoxUseClosing.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseClosingPlusOpening
            // 
            this.checkBoxUseClosingPlusOpening.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUseClosingPlusOpening.AutoSize = true;
            this.checkBoxUseClosingPlusOpening.Location = new System.Drawing.Point(3, 89);
            this.checkBoxUseClosingPlusOpening.Name = "checkBoxUseClosingPlusOpening";
            this.checkBoxUseClosingPlusOpening.Size = new System.Drawing.Size(147, 17);
            this.checkBoxUseClosingPlusOpening.TabIndex = 3;
            this.checkBoxUseClosingPlusOpening.Text = "Use Closing plus Opening";
            this.checkBoxUseClosingPlusOpening.UseVisualStyleBackColor = true;
            // 
            // labelPixels
            // 
            this.labelPixels.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPixels.AutoSize = true;
            this.labelPixels.Location = new System.Drawing.Point(262, 7);
            this.labelPixels.Name = "labelPixels";
            this.labelPixels.Size = new System.Drawing.Size(34, 13);
            this.labelPixels.TabIndex = 1;
            this.labelPixels.Text = "Pixels";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.Location = new System.Drawing.Point(769, 3);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(70, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(845, 3);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(81, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelOpenedContour
            // 
            this.labelOpenedContour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOpenedContour.AutoSize = true;
            this.labelOpenedContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpenedContour.Location = new System.Drawing.Point(621, 3);
            this.labelOpenedContour.Name = "labelOpenedContour";
            this.labelOpenedContour.Size = new System.Drawing.Size(103, 13);
            this.labelOpenedContour.TabIndex = 0;
            this.labelOpenedContour.Text = "Opened Contour:";
            // 
            // imageBoxOpened
            // 
            this.imageBoxOpened.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxOpened.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxOpened.Location = new System.Drawing.Point(621, 23);
            this.imageBoxOpened.Name = "imageBoxOpened";
            this.imageBoxOpened.Size = new System.Drawing.Size(305, 266);
            this.imageBoxOpened.TabIndex = 2;
            this.imageBoxOpened.TabStop = false;
            // 
            // imageBoxOpenedAndClosed
            // 
            this.imageBoxOpenedAndClosed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxOpenedAndClosed.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxOpenedAndClosed.Location = new System.Drawing.Point(312, 315);
            this.imageBoxOpenedAndClosed.Name = "imageBoxOpenedAndClosed";
            this.imageBoxOpenedAndClosed.Size = new System.Drawing.Size(303, 267);
            this.imageBoxOpenedAndClosed.TabIndex = 2;
            this.imageBoxOpenedAndClosed.TabStop = false;
            // 
            // imageBoxClosed
            // 
            this.imageBoxClosed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxClosed.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxClosed.Location = new System.Drawing.Point(3, 315);
            this.imageBoxClosed.Name = "imageBoxClosed";
            this.imageBoxClosed.Size = new System.Drawing.Size(303, 267);
            this.imageBoxClosed.TabIndex = 2;
            this.imageBoxClosed.TabStop = false;
            // 
            // imageBoxOriginal
            // 
            this.imageBoxOriginal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxOriginal.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxOriginal.Location = new System.Drawing.Point(3, 23);
            this.imageBoxOriginal.Name = "imageBoxOriginal";
            this.imageBoxOriginal.Size = new System.Drawing.Size(303, 266);
            this.imageBoxOriginal.TabIndex = 2;
            this.imageBoxOriginal.TabStop = false;
            // 
            // labelOpenedAndClosedContour
            // 
            this.labelOpenedAndClosedContour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOpenedAndClosedContour.AutoSize = true;
            this.labelOpenedAndClosedContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOpenedAndClosedContour.Location = new System.Drawing.Point(312, 295);
            this.labelOpenedAndClosedContour.Name = "labelOpenedAndClosedContour";
            this.labelOpenedAndClosedContour.Size = new System.Drawing.Size(170, 13);
            this.labelOpenedAndClosedContour.TabIndex = 0;
            this.labelOpenedAndClosedContour.Text = "Opened and Closed Contour:";
            // 
            // labelClosedContour
            // 
            this.labelClosedContour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelClosedContour.AutoSize = true;
            this.labelClosedContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClosedContour.Location = new System.Drawing.Point(3, 295);
            this.labelClosedContour.Name = "labelClosedContour";
            this.labelClosedContour.Size = new System.Drawing.Size(97, 13);
            this.labelClosedContour.TabIndex = 0;
            this.labelClosedContour.Text = "Closed Contour:";
            // 
            // labelOriginalContour
            // 
            this.labelOriginalContour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOriginalContour.AutoSize = true;
            this.labelOriginalContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOriginalContour.Location = new System.Drawing.Point(3, 3);
            this.labelOriginalContour.Name = "labelOriginalContour";
            this.labelOriginalContour.Size = new System.Drawing.Size(102, 13);
            this.labelOriginalContour.TabIndex = 0;
            this.labelOriginalContour.Text = "Original Contour:";
            // 
            // tableLayoutPanelContourImages
            // 
            this.tableLayoutPanelContourImages.ColumnCount = 3;
            this.tableLayoutPanelContourImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelContourImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelContourImages.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelContourImages.Controls.Add(this.labelOriginalContour, 0, 0);
            this.tableLayoutPanelContourImages.Controls.Add(this.labelClosedContour, 0, 2);
            this.tableLayoutPanelContourImages.Controls.Add(this.labelOpenedAndClosedContour, 1, 2);
            this.tableLayoutPanelContourImages.Controls.Add(this.imageBoxOriginal, 0, 1);
            this.tableLayoutPanelContourImages.Controls.Add(this.imageBoxClosed, 0, 3);
            this.tableLayoutPanelContourImages.Controls.Add(this.imageBoxOpenedAndClosed, 1, 3);
            this.tableLayoutPanelContourImages.Controls.Add(this.imageBoxOpened, 2, 1);
            this.tableLayoutPanelContourImages.Controls.Add(this.labelOpenedContour, 2, 0);
            this.tableLayoutPanelContourImages.Controls.Add(this.tableLayoutPanelSettings, 1, 1);
            this.tableLayoutPanelContourImages.Controls.Add(this.labelClosedAndOpenedContour, 2, 2);
            this.tableLayoutPanelContourImages.Controls.Add(this.labelSettings, 1, 0);
            this.tableLayoutPanelContourImages.Controls.Add(this.imageBoxClosedAndOpened, 2, 3);
            this.tableLayoutPanelContourImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContourImages.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContourImages.Name = "tableLayoutPanelContourImages";
            this.tableLayoutPanelContourImages.RowCount = 4;
            this.tableLayoutPanelContourImages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelContourImages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContourImages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelContourImages.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContourImages.Size = new System.Drawing.Size(929, 585);
            this.tableLayoutPanelContourImages.TabIndex = 1;
            // 
            // labelClosedAndOpenedContour
            // 
            this.labelClosedAndOpenedContour.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelClosedAndOpenedContour.AutoSize = true;
            this.labelClosedAndOpenedContour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelClosedAndOpenedContour.Location = new System.Drawing.Point(621, 295);
            this.labelClosedAndOpenedContour.Name = "labelClosedAndOpenedContour";
            this.labelClosedAndOpenedContour.Size = new System.Drawing.Size(170, 13);
            this.labelClosedAndOpenedContour.TabIndex = 0;
            this.labelClosedAndOpenedContour.Text = "Closed and Opened Contour:";
            // 
            // labelSettings
            // 
            this.labelSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSettings.AutoSize = true;
            this.labelSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSettings.Location = new System.Drawing.Point(312, 3);
            this.labelSettings.Name = "labelSettings";
            this.labelSettings.Size = new System.Drawing.Size(197, 13);
            this.labelSettings.TabIndex = 0;
            this.labelSettings.Text = "Settings for Contour Optimization:";
            // 
            // imageBoxClosedAndOpened
            // 
            this.imageBoxClosedAndOpened.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxClosedAndOpened.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxClosedAndOpened.Location = new System.Drawing.Point(621, 315);
            this.imageBoxClosedAndOpened.Name = "imageBoxClosedAndOpened";
            this.imageBoxClosedAndOpened.Size = new System.Drawing.Size(305, 267);
            this.imageBoxClosedAndOpened.TabIndex = 2;
            this.imageBoxClosedAndOpened.TabStop = false;
            // 
            // splitContainerContourOptimization
            // 
            this.splitContainerContourOptimization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerContourOptimization.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerContourOptimization.Location = new System.Drawing.Point(0, 0);
            this.splitContainerContourOptimization.Name = "splitContainerContourOptimization";
            this.splitContainerContourOptimization.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerContourOptimization.Panel1
            // 
            this.splitContainerContourOptimization.Panel1.Controls.Add(this.tableLayoutPanelContourImages);
            // 
            // splitContainerContourOptimization.Panel2
            // 
            this.splitContainerContourOptimization.Panel2.Controls.Add(this.buttonOK);
            this.splitContainerContourOptimization.Panel2.Controls.Add(this.buttonCancel);
            this.splitContainerContourOptimization.Size = new System.Drawing.Size(929, 620);
            this.splitContainerContourOptimization.SplitterDistance = 585;
            this.splitContainerContourOptimization.TabIndex = 2;
            // 
            // ContourOptimizationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 620);
            this.Controls.Add(this.splitContainerContourOptimization);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(945, 346);
            this.Name = "ContourOptimizationSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Contour Optimization";
            this.Load += new System.EventHandler(this.ContourOptimization_Load);
            this.Shown += new System.EventHandler(this.ContourOptimizationSettings_Shown);
            this.tableLayoutPanelSettings.ResumeLayout(false);
            this.tableLayoutPanelSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIterations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOpened)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOpenedAndClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxOriginal)).EndInit();
            this.tableLayoutPanelContourImages.ResumeLayout(false);
            this.tableLayoutPanelContourImages.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxClosedAndOpened)).EndInit();
            this.splitContainerContourOptimization.Panel1.ResumeLayout(false);
            this.splitContainerContourOptimization.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerContourOptimization)).EndInit();
            this.splitContainerContourOptimization.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSettings;
        private System.Windows.Forms.CheckBox checkBoxUseOpening;
        private System.Windows.Forms.Label labelDiameter;
        private System.Windows.Forms.Button buttonTestOptimization;
        private System.Windows.Forms.NumericUpDown numericUpDownIterations;
        private System.Windows.Forms.CheckBox checkBoxUseOpeningPlusClosing;
        private System.Windows.Forms.Label labelIterations;
        private System.Windows.Forms.NumericUpDown numericUpDownDiameter;
        private System.Windows.Forms.CheckBox checkBoxUseClosing;
        private System.Windows.Forms.CheckBox checkBoxUseClosingPlusOpening;
        private System.Windows.Forms.Label labelPixels;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelOpenedContour;
        private Emgu.CV.UI.ImageBox imageBoxOpened;
        private Emgu.CV.UI.ImageBox imageBoxOpenedAndClosed;
        private Emgu.CV.UI.ImageBox imageBoxClosed;
        private Emgu.CV.UI.ImageBox imageBoxOriginal;
        private System.Windows.Forms.Label labelOpenedAndClosedContour;
        private System.Windows.Forms.Label labelClosedContour;
        private System.Windows.Forms.Label labelOriginalContour;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContourImages;
        private System.Windows.Forms.SplitContainer splitContainerContourOptimization;
        private System.Windows.Forms.Label labelClosedAndOpenedContour;
        private System.Windows.Forms.Label labelSettings;
        private Emgu.CV.UI.ImageBox imageBoxClosedAndOpened;
        private System.Windows.Forms.ToolTip toolTipContourOptimization;
    }
}
