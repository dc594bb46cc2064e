namespace SHERPA {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Emgu.CV;
    using Emgu.CV.UI;
    using Emgu.CV.Structure;

    partial class MainGui {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainGui));
            this.statusStripMainGui = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMainGui = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControlMainGui = new System.Windows.Forms.TabControl();
            this.tabPageTemplates = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelTemplates = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewTemplateData = new System.Windows.Forms.DataGridView();
            this.panelTemplatesBottom = new System.Windows.Forms.Panel();
            this.progressBarTemplateData = new System.Windows.Forms.ProgressBar();
            this.tabPageImages = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelData = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewImageData = new System.Windows.Forms.DataGridView();
            this.panelDataBottom = new System.Windows.Forms.Panel();
            this.progressBarImageData = new System.Windows.Forms.ProgressBar();
            this.tabPageContours = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelContours = new System.Windows.Forms.TableLayoutPanel();
            this.dataGridViewContourData = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanelContourProgress = new System.Windows.Forms.TableLayoutPanel();
            this.progressBarContours = new System.Windows.Forms.ProgressBar();
            this.buttonContourProgressCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanelContoursSettings = new System.Windows.Forms.TableLayoutPanel();
            this.labelSmaller5 = new System.Windows.Forms.Label();
            this.labelValidationParameters = new System.Windows.Forms.Label();
            this.labelRankingParameters = new System.Windows.Forms.Label();
            this.buttonContoursStartAnalyze = new System.Windows.Forms.Button();
            this.labelSmaller11 = new System.Windows.Forms.Label();
            this.labelConvexityDefectionFactor = new System.Windows.Forms.Label();
            this.labelSmaller10 = new System.Windows.Forms.Label();
            this.labelSmaller6 = new System.Windows.Forms.Label();
            this.textBoxContourCDFMax = new System.Windows.Forms.TextBox();
            this.checkBoxUseConvexityForContourAnalysis = new System.Windows.Forms.CheckBox();
            this.labelPCAF = new System.Windows.Forms.Label();
            this.textBoxPCAFMax = new System.Windows.Forms.TextBox();
            this.labelCHMDF = new System.Windows.Forms.Label();
            this.textBoxCHMDFMax = new System.Windows.Forms.TextBox();
            this.labelEFDsMatch = new System.Windows.Forms.Label();
            this.textBoxEFDsMatchMax = new System.Windows.Forms.TextBox();
            this.labelHuMatchForEFDsTemplate = new System.Windows.Forms.Label();
            this.textBoxHuMatchForEFDsTemplateMax = new System.Windows.Forms.TextBox();
            this.labelWidthHeightRatio = new System.Windows.Forms.Label();
            this.textBoxWidthHeightRatioMin = new System.Windows.Forms.TextBox();
            this.labelSmaller8 = new System.Windows.Forms.Label();
            this.textBoxWidthHeightRatioMax = new System.Windows.Forms.TextBox();
            this.labelStandardDeviationMin = new System.Windows.Forms.Label();
            this.textBoxStandardDeviationMin = new System.Windows.Forms.TextBox();
            this.labelSmaller7 = new System.Windows.Forms.Label();
            this.labelSmaller15 = new System.Windows.Forms.Label();
            this.textBoxSmoothedPerimeterRatioMin = new System.Windows.Forms.TextBox();
            this.labelSmoothPerimeterRatio = new System.Windows.Forms.Label();
            this.labelSmaller9 = new System.Windows.Forms.Label();
            this.labelBigger6 = new System.Windows.Forms.Label();
            this.labelBigger5 = new System.Windows.Forms.Label();
            this.labelBigger4 = new System.Windows.Forms.Label();
            this.textBoxContourAreaMax = new System.Windows.Forms.TextBox();
            this.labelSmaller2 = new System.Windows.Forms.Label();
            this.labelContourArea = new System.Windows.Forms.Label();
            this.labelSmaller1 = new System.Windows.Forms.Label();
            this.textBoxContourAreaMin = new System.Windows.Forms.TextBox();
            this.textBoxContourPerimeterMin = new System.Windows.Forms.TextBox();
            this.labelSmaller3 = new System.Windows.Forms.Label();
            this.labelContoursPerimeter = new System.Windows.Forms.Label();
            this.labelSmaller4 = new System.Windows.Forms.Label();
            this.textBoxContourPerimeterMax = new System.Windows.Forms.TextBox();
            this.textBoxContourDistanceImageBorder = new System.Windows.Forms.TextBox();
            this.labelPixels = new System.Windows.Forms.Label();
            this.labelBigger1 = new System.Windows.Forms.Label();
            this.labelContourBorderDistance = new System.Windows.Forms.Label();
            this.labelInnerArea = new System.Windows.Forms.Label();
            this.labelBigger3 = new System.Windows.Forms.Label();
            this.textBoxExamineInnerArea = new System.Windows.Forms.TextBox();
            this.labelInnerAreaPercent = new System.Windows.Forms.Label();
            this.labelSmaller16 = new System.Windows.Forms.Label();
            this.panelShowOptions = new System.Windows.Forms.Panel();
            this.labeMinQualityIndicatorsToShow = new System.Windows.Forms.Label();
            this.checkBoxShowHeuristicDescriptors = new System.Windows.Forms.CheckBox();
            this.numericUpDownMinRankingIndexToShow = new System.Windows.Forms.NumericUpDown();
            this.labelSmaller12 = new System.Windows.Forms.Label();
            this.textBoxSmoothedPerimeterSigma = new System.Windows.Forms.TextBox();
            this.labelSigma = new System.Windows.Forms.Label();
            this.panelSettingsButtons = new System.Windows.Forms.Panel();
            this.buttonContourSaveSettings = new System.Windows.Forms.Button();
            this.buttonContourRestoreSettings = new System.Windows.Forms.Button();
            this.buttonSelectSegmentationMethods = new System.Windows.Forms.Button();
            this.checkBoxForceConvexityForAnalysis = new System.Windows.Forms.CheckBox();
            this.labelCompactnessMatch = new System.Windows.Forms.Label();
            this.textBoxCompactnessMatchMin = new System.Windows.Forms.TextBox();
            this.labelCDFMatch = new System.Windows.Forms.Label();
            this.textBoxCDFMatchMin = new System.Windows.Forms.TextBox();
            this.labelPCAFMatch = new System.Windows.Forms.Label();
            this.textBoxPCAFMatchMin = new System.Windows.Forms.TextBox();
            this.labelFormfactor = new System.Windows.Forms.Label();
            this.textBoxFormfactorMin = new System.Windows.Forms.TextBox();
            this.labelContourOptimizatin = new System.Windows.Forms.Label();
            this.panelContourOptimizationTop = new System.Windows.Forms.Panel();
            this.checkBoxApplyContourOptimization = new System.Windows.Forms.CheckBox();
            this.panelContourOptimizationBottom = new System.Windows.Forms.Panel();
            this.buttonConfigureContourOptimization = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStripMainGui = new System.Windows.Forms.MenuStrip();
            this.templatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTemplateFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTemplateFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadTemplateFolderSubfoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageFolderSubfoldersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageFolderFilteredFilenamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.configureImageTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.objectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectSegmentationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contoursSettingsUseRATSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureContourOptimizationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.contoursAnalyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectDataToExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportBasicMorphologicDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportContourCoordinatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEllipticFourierDescriptorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportCroppedImagesOfContourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportObjectDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportTemplateDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMetaferVSAIFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setMicrometerFactorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setEFDSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.configureImageTypeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectSegmentationProceduresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configureContourOptimizationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFeaturesToExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.setAllSettingsToDefaultsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickstartGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guideToSuitableSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundWorkerExportContour = new System.ComponentModel.BackgroundWorker();
            this.toolTipMainGui = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStripMarkContoursForExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.markAllContoursForExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markSelectedContoursForExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unmarkAllContoursForExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unmarkSelectedContoursForExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStripMainGui.SuspendLayout();
            this.tabControlMainGui.SuspendLayout();
            this.tabPageTemplates.SuspendLayout();
            this.tableLayoutPanelTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplateData)).BeginInit();
            this.panelTemplatesBottom.SuspendLayout();
            this.tabPageImages.SuspendLayout();
            this.tableLayoutPanelData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImageData)).BeginInit();
            this.panelDataBottom.SuspendLayout();
            this.tabPageContours.SuspendLayout();
            this.tableLayoutPanelContours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContourData)).BeginInit();
            this.tableLayoutPanelContourProgress.SuspendLayout();
            this.tableLayoutPanelContoursSettings.SuspendLayout();
            this.panelShowOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinRankingIndexToShow)).BeginInit();
            this.panelSettingsButtons.SuspendLayout();
            this.panelContourOptimizationTop.SuspendLayout();
            this.panelContourOptimizationBottom.SuspendLayout();
            this.menuStripMainGui.SuspendLayout();
            this.contextMenuStripMarkContoursForExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStripMainGui
            // 
            this.statusStripMainGui.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMainGui});
            this.statusStripMainGui.Location = new System.Drawing.Point(0, 489);
            this.statusStripMainGui.Name = "statusStripMainGui";
            this.statusStripMainGui.Size = new System.Drawing.Size(1217, 22);
            this.statusStripMainGui.TabIndex = 0;
            this.statusStripMainGui.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMainGui
            // 
            this.toolStripStatusLabelMainGui.Name = "toolStripStatusLabelMainGui";
            this.toolStripStatusLabelMainGui.Size = new System.Drawing.Size(0, 17);
            // 
            // tabControlMainGui
            // 
            this.tabControlMainGui.Controls.Add(this.tabPageTemplates);
            this.tabControlMainGui.Controls.Add(this.tabPageImages);
            this.tabControlMainGui.Controls.Add(this.tabPageContours);
            this.tabControlMainGui.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMainGui.Location = new System.Drawing.Point(0, 24);
            this.tabControlMainGui.Name = "tabControlMainGui";
            this.tabControlMainGui.SelectedIndex = 0;
            this.tabControlMainGui.Size = new System.Drawing.Size(1217, 465);
            this.tabControlMainGui.TabIndex = 1;
            this.tabControlMainGui.SelectedIndexChanged += new System.EventHandler(this.tabControlMainGui_SelectedIndexChanged);
            this.tabControlMainGui.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMainGui_Selecting);
            // 
            // tabPageTemplates
            // 
            this.tabPageTemplates.Controls.Add(this.tableLayoutPanelTemplates);
            this.tabPageTemplates.Location = new System.Drawing.Point(4, 22);
            this.tabPageTemplates.Name = "tabPageTemplates";
            this.tabPageTemplates.Size = new System.Drawing.Size(1209, 439);
            this.tabPageTemplates.TabIndex = 0;
            this.tabPageTemplates.Text = "Templates";
            this.toolTipMainGui.SetToolTip(this.tabPageTemplates, "Show / organize template data");
            this.tabPageTemplates.UseVisualStyleBackColor = true;
            this.tabPageTemplates.Enter += new System.EventHandler(this.tabPageTemplates_Enter);
            // 
            // tableLayoutPanelTemplates
            // 
            this.tableLayoutPanelTemplates.ColumnCount = 1;
            this.tableLayoutPanelTemplates.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTemplates.Controls.Add(this.dataGridViewTemplateData, 0, 0);
            this.tableLayoutPanelTemplates.Controls.Add(this.panelTemplatesBottom, 0, 1);
            this.tableLayoutPanelTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTemplates.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTemplates.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelTemplates.Name = "tableLayoutPanelTemplates";
            this.tableLayoutPanelTemplates.RowCount = 2;
            this.tableLayoutPanelTemplates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTemplates.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelTemplates.Size = new System.Drawing.Size(1209, 439);
            this.tableLayoutPanelTemplates.TabIndex = 0;
            // 
            // dataGridViewTemplateData
            // 
            this.dataGridViewTemplateData.AllowUserToAddRows = false;
            this.dataGridViewTemplateData.AllowUserToDeleteRows = false;
            this.dataGridViewTemplateData.AllowUserToOrderColumns = true;
            this.dataGridViewTemplateData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewTemplateData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTemplateData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTemplateData.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTemplateData.Name = "dataGridViewTemplateData";
            this.dataGridViewTemplateData.ReadOnly = true;
            this.dataGridViewTemplateData.RowHeadersVisible = false;
            this.dataGridViewTemplateData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTemplateData.Size = new System.Drawing.Size(1203, 408);
            this.dataGridViewTemplateData.TabIndex = 0;
            this.dataGridViewTemplateData.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
            this.dataGridViewTemplateData.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewTemplateData_SortCompare);
            // 
            // panelTemplatesBottom
            // 
            this.panelTemplatesBottom.Controls.Add(this.progressBarTemplateData);
            this.panelTemplatesBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTemplatesBottom.Location = new System.Drawing.Point(0, 414);
            this.panelTemplatesBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelTemplatesBottom.Name = "panelTemplatesBottom";
            this.panelTemplatesBottom.Size = new System.Drawing.Size(1209, 25);
            this.panelTemplatesBottom.TabIndex = 2;
            // 
            // progressBarTemplateData
            // 
            this.progressBarTemplateData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarTemplateData.Location = new System.Drawing.Point(0, 0);
            this.progressBarTemplateData.Name = "progressBarTemplateData";
            this.progressBarTemplateData.Size = new System.Drawing.Size(1209, 25);
            this.progressBarTemplateData.TabIndex = 4;
            // 
            // tabPageImages
            // 
            this.tabPageImages.Controls.Add(this.tableLayoutPanelData);
            this.tabPageImages.Location = new System.Drawing.Point(4, 22);
            this.tabPageImages.Name = "tabPageImages";
            this.tabPageImages.Size = new System.Drawing.Size(1209, 439);
            this.tabPageImages.TabIndex = 1;
            this.tabPageImages.Text = "Images";
            this.toolTipMainGui.SetToolTip(this.tabPageImages, "Show / organize image data");
            this.tabPageImages.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelData
            // 
            this.tableLayoutPanelData.ColumnCount = 1;
            this.tableLayoutPanelData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelData.Controls.Add(this.dataGridViewImageData, 0, 0);
            this.tableLayoutPanelData.Controls.Add(this.panelDataBottom, 0, 1);
            this.tableLayoutPanelData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelData.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelData.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelData.Name = "tableLayoutPanelData";
            this.tableLayoutPanelData.RowCount = 2;
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelData.Size = new System.Drawing.Size(1209, 439);
            this.tableLayoutPanelData.TabIndex = 1;
            // 
            // dataGridViewImageData
            // 
            this.dataGridViewImageData.AllowUserToAddRows = false;
            this.dataGridViewImageData.AllowUserToDeleteRows = false;
            this.dataGridViewImageData.AllowUserToOrderColumns = true;
            this.dataGridViewImageData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewImageData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewImageData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewImageData.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewImageData.Name = "dataGridViewImageData";
            this.dataGridViewImageData.ReadOnly = true;
            this.dataGridViewImageData.RowHeadersVisible = false;
            this.dataGridViewImageData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewImageData.Size = new System.Drawing.Size(1203, 408);
            this.dataGridViewImageData.TabIndex = 0;
            this.dataGridViewImageData.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
            this.dataGridViewImageData.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewImageData_SortCompare);
            // 
            // panelDataBottom
            // 
            this.panelDataBottom.Controls.Add(this.progressBarImageData);
            this.panelDataBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataBottom.Location = new System.Drawing.Point(0, 414);
            this.panelDataBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataBottom.Name = "panelDataBottom";
            this.panelDataBottom.Size = new System.Drawing.Size(1209, 25);
            this.panelDataBottom.TabIndex = 2;
            // 
            // progressBarImageData
            // 
            this.progressBarImageData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarImageData.Location = new System.Drawing.Point(0, 0);
            this.progressBarImageData.Name = "progressBarImageData";
            this.progressBarImageData.Size = new System.Drawing.Size(1209, 25);
            this.progressBarImageData.TabIndex = 4;
            // 
            // tabPageContours
            // 
            this.tabPageContours.Controls.Add(this.tableLayoutPanelContours);
            this.tabPageContours.Location = new System.Drawing.Point(4, 22);
            this.tabPageContours.Name = "tabPageContours";
            this.tabPageContours.Padding = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.tabPageContours.Size = new System.Drawing.Size(1209, 439);
            this.tabPageContours.TabIndex = 2;
            this.tabPageContours.Text = "Objects";
            this.toolTipMainGui.SetToolTip(this.tabPageContours, "Show / organize contour data");
            this.tabPageContours.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelContours
            // 
            this.tableLayoutPanelContours.ColumnCount = 1;
            this.tableLayoutPanelContours.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContours.Controls.Add(this.dataGridViewContourData, 0, 1);
            this.tableLayoutPanelContours.Controls.Add(this.tableLayoutPanelContourProgress, 0, 2);
            this.tableLayoutPanelContours.Controls.Add(this.tableLayoutPanelContoursSettings, 0, 0);
            this.tableLayoutPanelContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContours.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelContours.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelContours.Name = "tableLayoutPanelContours";
            this.tableLayoutPanelContours.RowCount = 3;
            this.tableLayoutPanelContours.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 193F));
            this.tableLayoutPanelContours.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContours.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelContours.Size = new System.Drawing.Size(1203, 436);
            this.tableLayoutPanelContours.TabIndex = 1;
            // 
            // dataGridViewContourData
            // 
            this.dataGridViewContourData.AllowUserToAddRows = false;
            this.dataGridViewContourData.AllowUserToDeleteRows = false;
            this.dataGridViewContourData.AllowUserToOrderColumns = true;
            this.dataGridViewContourData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewContourData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewContourData.ColumnHeadersHeight = 36;
            this.dataGridViewContourData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewContourData.Location = new System.Drawing.Point(0, 193);
            this.dataGridViewContourData.Margin = new System.Windows.Forms.Padding(0);
            this.dataGridViewContourData.Name = "dataGridViewContourData";
            this.dataGridViewContourData.ReadOnly = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewContourData.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewContourData.RowHeadersVisible = false;
            this.dataGridViewContourData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewContourData.Size = new System.Drawing.Size(1203, 218);
            this.dataGridViewContourData.TabIndex = 0;
            this.dataGridViewContourData.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewContourData_RowPostPaint);
            this.dataGridViewContourData.SelectionChanged += new System.EventHandler(this.dataGridViews_SelectionChanged);
            this.dataGridViewContourData.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dataGridViewContourData_SortCompare);
            // 
            // tableLayoutPanelContourProgress
            // 
            this.tableLayoutPanelContourProgress.ColumnCount = 2;
            this.tableLayoutPanelContourProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContourProgress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanelContourProgress.Controls.Add(this.progressBarContours, 0, 0);
            this.tableLayoutPanelContourProgress.Controls.Add(this.buttonContourProgressCancel, 1, 0);
            this.tableLayoutPanelContourProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContourProgress.Location = new System.Drawing.Point(0, 411);
            this.tableLayoutPanelContourProgress.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelContourProgress.Name = "tableLayoutPanelContourProgress";
            this.tableLayoutPanelContourProgress.RowCount = 1;
            this.tableLayoutPanelContourProgress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelContourProgress.Size = new System.Drawing.Size(1203, 25);
            this.tableLayoutPanelContourProgress.TabIndex = 5;
            // 
            // progressBarContours
            // 
            this.progressBarContours.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBarContours.Location = new System.Drawing.Point(0, 1);
            this.progressBarContours.Margin = new System.Windows.Forms.Padding(0, 1, 3, 1);
            this.progressBarContours.Name = "progressBarContours";
            this.progressBarContours.Size = new System.Drawing.Size(1125, 23);
            this.progressBarContours.TabIndex = 4;
            this.toolTipMainGui.SetToolTip(this.progressBarContours, "Progress on procedure");
            // 
            // buttonContourProgressCancel
            // 
            this.buttonContourProgressCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonContourProgressCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonContourProgressCancel.Location = new System.Drawing.Point(1128, 0);
            this.buttonContourProgressCancel.Margin = new System.Windows.Forms.Padding(0);
            this.buttonContourProgressCancel.Name = "buttonContourProgressCancel";
            this.buttonContourProgressCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonContourProgressCancel.TabIndex = 31;
            this.buttonContourProgressCancel.Text = "Cancel";
            this.toolTipMainGui.SetToolTip(this.buttonContourProgressCancel, "Stop procedure");
            this.buttonContourProgressCancel.UseVisualStyleBackColor = true;
            this.buttonContourProgressCancel.Click += new System.EventHandler(this.buttonContourProgressCancel_Click);
            // 
            // tableLayoutPanelContoursSettings
            // 
            this.tableLayoutPanelContoursSettings.ColumnCount = 24;
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 56F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelContoursSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller5, 10, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelValidationParameters, 0, 0);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelRankingParameters, 9, 0);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.buttonContoursStartAnalyze, 23, 0);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller11, 10, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelConvexityDefectionFactor, 15, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller10, 16, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller6, 16, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourCDFMax, 17, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.checkBoxUseConvexityForContourAnalysis, 15, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelPCAF, 15, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxPCAFMax, 17, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelCHMDF, 15, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxCHMDFMax, 17, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelEFDsMatch, 9, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxEFDsMatchMax, 11, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelHuMatchForEFDsTemplate, 9, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxHuMatchForEFDsTemplateMax, 11, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelWidthHeightRatio, 9, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxWidthHeightRatioMin, 11, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller8, 12, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxWidthHeightRatioMax, 13, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelStandardDeviationMin, 9, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxStandardDeviationMin, 11, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller7, 10, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller15, 10, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxSmoothedPerimeterRatioMin, 11, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmoothPerimeterRatio, 9, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller9, 16, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelBigger6, 20, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelBigger5, 20, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelBigger4, 20, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourAreaMax, 4, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller2, 3, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelContourArea, 2, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller1, 1, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourAreaMin, 0, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourPerimeterMin, 0, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller3, 1, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelContoursPerimeter, 2, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller4, 3, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourPerimeterMax, 4, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxContourDistanceImageBorder, 4, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelPixels, 5, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelBigger1, 3, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelContourBorderDistance, 2, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelInnerArea, 2, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelBigger3, 3, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxExamineInnerArea, 4, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelInnerAreaPercent, 5, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSmaller16, 10, 7);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.panelShowOptions, 15, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxSmoothedPerimeterSigma, 13, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelSigma, 12, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.panelSettingsButtons, 0, 6);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.checkBoxForceConvexityForAnalysis, 19, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelCompactnessMatch, 19, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxCompactnessMatchMin, 21, 5);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelCDFMatch, 19, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxCDFMatchMin, 21, 3);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelPCAFMatch, 19, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxPCAFMatchMin, 21, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelFormfactor, 9, 7);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.textBoxFormfactorMin, 11, 7);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.labelContourOptimizatin, 7, 0);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.panelContourOptimizationTop, 7, 2);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.panelContourOptimizationBottom, 7, 4);
            this.tableLayoutPanelContoursSettings.Controls.Add(this.label1, 10, 4);
            this.tableLayoutPanelContoursSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelContoursSettings.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelContoursSettings.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelContoursSettings.Name = "tableLayoutPanelContoursSettings";
            this.tableLayoutPanelContoursSettings.RowCount = 9;
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelContoursSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanelContoursSettings.Size = new System.Drawing.Size(1203, 193);
            this.tableLayoutPanelContoursSettings.TabIndex = 6;
            this.tableLayoutPanelContoursSettings.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableLayoutPanelContoursSettings_CellPaint);
            // 
            // labelSmaller5
            // 
            this.labelSmaller5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller5.AutoSize = true;
            this.labelSmaller5.Location = new System.Drawing.Point(445, 29);
            this.labelSmaller5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller5.Name = "labelSmaller5";
            this.labelSmaller5.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller5.TabIndex = 19;
            this.labelSmaller5.Text = "<";
            // 
            // labelValidationParameters
            // 
            this.labelValidationParameters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValidationParameters.AutoSize = true;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.labelValidationParameters, 6);
            this.labelValidationParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelValidationParameters.Location = new System.Drawing.Point(3, 5);
            this.labelValidationParameters.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.labelValidationParameters.Name = "labelValidationParameters";
            this.labelValidationParameters.Size = new System.Drawing.Size(207, 13);
            this.labelValidationParameters.TabIndex = 22;
            this.labelValidationParameters.Text = "Validation Parameters for Contours:";
            // 
            // labelRankingParameters
            // 
            this.labelRankingParameters.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRankingParameters.AutoSize = true;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.labelRankingParameters, 13);
            this.labelRankingParameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRankingParameters.Location = new System.Drawing.Point(366, 5);
            this.labelRankingParameters.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelRankingParameters.Name = "labelRankingParameters";
            this.labelRankingParameters.Size = new System.Drawing.Size(357, 13);
            this.labelRankingParameters.TabIndex = 23;
            this.labelRankingParameters.Text = "Matching, Quality and Convexity Indicators Used for Ranking:";
            // 
            // buttonContoursStartAnalyze
            // 
            this.buttonContoursStartAnalyze.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonContoursStartAnalyze.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonContoursStartAnalyze.Location = new System.Drawing.Point(1103, 0);
            this.buttonContoursStartAnalyze.Margin = new System.Windows.Forms.Padding(0);
            this.buttonContoursStartAnalyze.Name = "buttonContoursStartAnalyze";
            this.tableLayoutPanelContoursSettings.SetRowSpan(this.buttonContoursStartAnalyze, 8);
            this.buttonContoursStartAnalyze.Size = new System.Drawing.Size(100, 190);
            this.buttonContoursStartAnalyze.TabIndex = 26;
            this.buttonContoursStartAnalyze.Text = "Click Here to\r\nAnalyze Contours";
            this.toolTipMainGui.SetToolTip(this.buttonContoursStartAnalyze, "Start contour analyzation");
            this.buttonContoursStartAnalyze.UseVisualStyleBackColor = true;
            this.buttonContoursStartAnalyze.Click += new System.EventHandler(this.buttonContoursStartAnalyze_Click);
            // 
            // labelSmaller11
            // 
            this.labelSmaller11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller11.AutoSize = true;
            this.labelSmaller11.Location = new System.Drawing.Point(445, 57);
            this.labelSmaller11.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller11.Name = "labelSmaller11";
            this.labelSmaller11.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller11.TabIndex = 19;
            this.labelSmaller11.Text = "<";
            // 
            // labelConvexityDefectionFactor
            // 
            this.labelConvexityDefectionFactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConvexityDefectionFactor.AutoSize = true;
            this.labelConvexityDefectionFactor.Location = new System.Drawing.Point(595, 57);
            this.labelConvexityDefectionFactor.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelConvexityDefectionFactor.Name = "labelConvexityDefectionFactor";
            this.labelConvexityDefectionFactor.Size = new System.Drawing.Size(28, 13);
            this.labelConvexityDefectionFactor.TabIndex = 12;
            this.labelConvexityDefectionFactor.Text = "CDF";
            // 
            // labelSmaller10
            // 
            this.labelSmaller10.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller10.AutoSize = true;
            this.labelSmaller10.Location = new System.Drawing.Point(643, 85);
            this.labelSmaller10.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller10.Name = "labelSmaller10";
            this.labelSmaller10.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller10.TabIndex = 20;
            this.labelSmaller10.Text = "<";
            // 
            // labelSmaller6
            // 
            this.labelSmaller6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller6.AutoSize = true;
            this.labelSmaller6.Location = new System.Drawing.Point(643, 57);
            this.labelSmaller6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller6.Name = "labelSmaller6";
            this.labelSmaller6.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller6.TabIndex = 20;
            this.labelSmaller6.Text = "<";
            // 
            // textBoxContourCDFMax
            // 
            this.textBoxContourCDFMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxContourCDFMax.Location = new System.Drawing.Point(656, 54);
            this.textBoxContourCDFMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourCDFMax.MaxLength = 8;
            this.textBoxContourCDFMax.Name = "textBoxContourCDFMax";
            this.textBoxContourCDFMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxContourCDFMax.TabIndex = 18;
            this.textBoxContourCDFMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // checkBoxUseConvexityForContourAnalysis
            // 
            this.checkBoxUseConvexityForContourAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxUseConvexityForContourAnalysis.AutoSize = true;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.checkBoxUseConvexityForContourAnalysis, 3);
            this.checkBoxUseConvexityForContourAnalysis.Location = new System.Drawing.Point(597, 27);
            this.checkBoxUseConvexityForContourAnalysis.Name = "checkBoxUseConvexityForContourAnalysis";
            this.checkBoxUseConvexityForContourAnalysis.Size = new System.Drawing.Size(94, 17);
            this.checkBoxUseConvexityForContourAnalysis.TabIndex = 16;
            this.checkBoxUseConvexityForContourAnalysis.Text = "Use Convexity";
            this.checkBoxUseConvexityForContourAnalysis.UseVisualStyleBackColor = true;
            this.checkBoxUseConvexityForContourAnalysis.CheckedChanged += new System.EventHandler(this.checkBoxUseConvexity_CheckedChanged);
            // 
            // labelPCAF
            // 
            this.labelPCAF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPCAF.AutoSize = true;
            this.labelPCAF.Location = new System.Drawing.Point(595, 85);
            this.labelPCAF.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelPCAF.Name = "labelPCAF";
            this.labelPCAF.Size = new System.Drawing.Size(34, 13);
            this.labelPCAF.TabIndex = 11;
            this.labelPCAF.Text = "PCAF";
            // 
            // textBoxPCAFMax
            // 
            this.textBoxPCAFMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPCAFMax.Location = new System.Drawing.Point(656, 82);
            this.textBoxPCAFMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxPCAFMax.MaxLength = 8;
            this.textBoxPCAFMax.Name = "textBoxPCAFMax";
            this.textBoxPCAFMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxPCAFMax.TabIndex = 19;
            this.textBoxPCAFMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelCHMDF
            // 
            this.labelCHMDF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCHMDF.AutoSize = true;
            this.labelCHMDF.Location = new System.Drawing.Point(595, 113);
            this.labelCHMDF.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCHMDF.Name = "labelCHMDF";
            this.labelCHMDF.Size = new System.Drawing.Size(45, 13);
            this.labelCHMDF.TabIndex = 12;
            this.labelCHMDF.Text = "CHMDF";
            this.toolTipMainGui.SetToolTip(this.labelCHMDF, "Convex Hull Maximum Distance Factor");
            // 
            // textBoxCHMDFMax
            // 
            this.textBoxCHMDFMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCHMDFMax.Location = new System.Drawing.Point(656, 110);
            this.textBoxCHMDFMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxCHMDFMax.MaxLength = 8;
            this.textBoxCHMDFMax.Name = "textBoxCHMDFMax";
            this.textBoxCHMDFMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxCHMDFMax.TabIndex = 20;
            this.textBoxCHMDFMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelEFDsMatch
            // 
            this.labelEFDsMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelEFDsMatch.AutoSize = true;
            this.labelEFDsMatch.Location = new System.Drawing.Point(364, 23);
            this.labelEFDsMatch.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelEFDsMatch.Name = "labelEFDsMatch";
            this.labelEFDsMatch.Size = new System.Drawing.Size(72, 26);
            this.labelEFDsMatch.TabIndex = 28;
            this.labelEFDsMatch.Text = "EFDIs Match with Templ.";
            // 
            // textBoxEFDsMatchMax
            // 
            this.textBoxEFDsMatchMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxEFDsMatchMax.Location = new System.Drawing.Point(458, 26);
            this.textBoxEFDsMatchMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxEFDsMatchMax.MaxLength = 8;
            this.textBoxEFDsMatchMax.Name = "textBoxEFDsMatchMax";
            this.textBoxEFDsMatchMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxEFDsMatchMax.TabIndex = 8;
            this.textBoxEFDsMatchMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelHuMatchForEFDsTemplate
            // 
            this.labelHuMatchForEFDsTemplate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelHuMatchForEFDsTemplate.AutoSize = true;
            this.labelHuMatchForEFDsTemplate.Location = new System.Drawing.Point(364, 51);
            this.labelHuMatchForEFDsTemplate.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelHuMatchForEFDsTemplate.Name = "labelHuMatchForEFDsTemplate";
            this.labelHuMatchForEFDsTemplate.Size = new System.Drawing.Size(72, 26);
            this.labelHuMatchForEFDsTemplate.TabIndex = 11;
            this.labelHuMatchForEFDsTemplate.Text = "Hu Match for EFDIs Templ.";
            // 
            // textBoxHuMatchForEFDsTemplateMax
            // 
            this.textBoxHuMatchForEFDsTemplateMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxHuMatchForEFDsTemplateMax.Location = new System.Drawing.Point(458, 54);
            this.textBoxHuMatchForEFDsTemplateMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxHuMatchForEFDsTemplateMax.MaxLength = 8;
            this.textBoxHuMatchForEFDsTemplateMax.Name = "textBoxHuMatchForEFDsTemplateMax";
            this.textBoxHuMatchForEFDsTemplateMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxHuMatchForEFDsTemplateMax.TabIndex = 9;
            this.textBoxHuMatchForEFDsTemplateMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelWidthHeightRatio
            // 
            this.labelWidthHeightRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWidthHeightRatio.AutoSize = true;
            this.labelWidthHeightRatio.Location = new System.Drawing.Point(364, 107);
            this.labelWidthHeightRatio.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelWidthHeightRatio.Name = "labelWidthHeightRatio";
            this.labelWidthHeightRatio.Size = new System.Drawing.Size(74, 26);
            this.labelWidthHeightRatio.TabIndex = 11;
            this.labelWidthHeightRatio.Text = "Width/Height Ratio";
            // 
            // textBoxWidthHeightRatioMin
            // 
            this.textBoxWidthHeightRatioMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxWidthHeightRatioMin.Location = new System.Drawing.Point(458, 110);
            this.textBoxWidthHeightRatioMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxWidthHeightRatioMin.MaxLength = 8;
            this.textBoxWidthHeightRatioMin.Name = "textBoxWidthHeightRatioMin";
            this.textBoxWidthHeightRatioMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxWidthHeightRatioMin.TabIndex = 11;
            this.textBoxWidthHeightRatioMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSmaller8
            // 
            this.labelSmaller8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller8.AutoSize = true;
            this.labelSmaller8.Location = new System.Drawing.Point(515, 113);
            this.labelSmaller8.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller8.Name = "labelSmaller8";
            this.labelSmaller8.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller8.TabIndex = 24;
            this.labelSmaller8.Text = "<";
            // 
            // textBoxWidthHeightRatioMax
            // 
            this.textBoxWidthHeightRatioMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxWidthHeightRatioMax.Location = new System.Drawing.Point(528, 110);
            this.textBoxWidthHeightRatioMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxWidthHeightRatioMax.MaxLength = 6;
            this.textBoxWidthHeightRatioMax.Name = "textBoxWidthHeightRatioMax";
            this.textBoxWidthHeightRatioMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxWidthHeightRatioMax.TabIndex = 12;
            this.textBoxWidthHeightRatioMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelStandardDeviationMin
            // 
            this.labelStandardDeviationMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelStandardDeviationMin.AutoSize = true;
            this.labelStandardDeviationMin.Location = new System.Drawing.Point(364, 79);
            this.labelStandardDeviationMin.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelStandardDeviationMin.Name = "labelStandardDeviationMin";
            this.labelStandardDeviationMin.Size = new System.Drawing.Size(67, 26);
            this.labelStandardDeviationMin.TabIndex = 11;
            this.labelStandardDeviationMin.Text = "Std. Dev. of Inner 50%";
            // 
            // textBoxStandardDeviationMin
            // 
            this.textBoxStandardDeviationMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxStandardDeviationMin.Location = new System.Drawing.Point(458, 82);
            this.textBoxStandardDeviationMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxStandardDeviationMin.MaxLength = 8;
            this.textBoxStandardDeviationMin.Name = "textBoxStandardDeviationMin";
            this.textBoxStandardDeviationMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxStandardDeviationMin.TabIndex = 10;
            this.textBoxStandardDeviationMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSmaller7
            // 
            this.labelSmaller7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller7.AutoSize = true;
            this.labelSmaller7.Location = new System.Drawing.Point(445, 113);
            this.labelSmaller7.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller7.Name = "labelSmaller7";
            this.labelSmaller7.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller7.TabIndex = 24;
            this.labelSmaller7.Text = ">";
            // 
            // labelSmaller15
            // 
            this.labelSmaller15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller15.AutoSize = true;
            this.labelSmaller15.Location = new System.Drawing.Point(445, 141);
            this.labelSmaller15.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller15.Name = "labelSmaller15";
            this.labelSmaller15.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller15.TabIndex = 19;
            this.labelSmaller15.Text = ">";
            // 
            // textBoxSmoothedPerimeterRatioMin
            // 
            this.textBoxSmoothedPerimeterRatioMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxSmoothedPerimeterRatioMin.Location = new System.Drawing.Point(458, 138);
            this.textBoxSmoothedPerimeterRatioMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxSmoothedPerimeterRatioMin.MaxLength = 8;
            this.textBoxSmoothedPerimeterRatioMin.Name = "textBoxSmoothedPerimeterRatioMin";
            this.textBoxSmoothedPerimeterRatioMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxSmoothedPerimeterRatioMin.TabIndex = 13;
            this.textBoxSmoothedPerimeterRatioMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSmoothPerimeterRatio
            // 
            this.labelSmoothPerimeterRatio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSmoothPerimeterRatio.AutoSize = true;
            this.labelSmoothPerimeterRatio.Location = new System.Drawing.Point(364, 135);
            this.labelSmoothPerimeterRatio.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmoothPerimeterRatio.Name = "labelSmoothPerimeterRatio";
            this.labelSmoothPerimeterRatio.Size = new System.Drawing.Size(65, 26);
            this.labelSmoothPerimeterRatio.TabIndex = 11;
            this.labelSmoothPerimeterRatio.Text = "Contour Smoothness";
            // 
            // labelSmaller9
            // 
            this.labelSmaller9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller9.AutoSize = true;
            this.labelSmaller9.Location = new System.Drawing.Point(643, 113);
            this.labelSmaller9.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller9.Name = "labelSmaller9";
            this.labelSmaller9.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller9.TabIndex = 20;
            this.labelSmaller9.Text = "<";
            // 
            // labelBigger6
            // 
            this.labelBigger6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBigger6.AutoSize = true;
            this.labelBigger6.Location = new System.Drawing.Point(772, 113);
            this.labelBigger6.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelBigger6.Name = "labelBigger6";
            this.labelBigger6.Size = new System.Drawing.Size(12, 13);
            this.labelBigger6.TabIndex = 20;
            this.labelBigger6.Text = ">";
            // 
            // labelBigger5
            // 
            this.labelBigger5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBigger5.AutoSize = true;
            this.labelBigger5.Location = new System.Drawing.Point(772, 85);
            this.labelBigger5.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelBigger5.Name = "labelBigger5";
            this.labelBigger5.Size = new System.Drawing.Size(12, 13);
            this.labelBigger5.TabIndex = 20;
            this.labelBigger5.Text = ">";
            // 
            // labelBigger4
            // 
            this.labelBigger4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBigger4.AutoSize = true;
            this.labelBigger4.Location = new System.Drawing.Point(772, 57);
            this.labelBigger4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelBigger4.Name = "labelBigger4";
            this.labelBigger4.Size = new System.Drawing.Size(12, 13);
            this.labelBigger4.TabIndex = 24;
            this.labelBigger4.Text = ">";
            // 
            // textBoxContourAreaMax
            // 
            this.textBoxContourAreaMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.textBoxContourAreaMax, 2);
            this.textBoxContourAreaMax.Location = new System.Drawing.Point(156, 26);
            this.textBoxContourAreaMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourAreaMax.MaxLength = 8;
            this.textBoxContourAreaMax.Name = "textBoxContourAreaMax";
            this.textBoxContourAreaMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxContourAreaMax.TabIndex = 2;
            this.textBoxContourAreaMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSmaller2
            // 
            this.labelSmaller2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller2.AutoSize = true;
            this.labelSmaller2.Location = new System.Drawing.Point(143, 29);
            this.labelSmaller2.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller2.Name = "labelSmaller2";
            this.labelSmaller2.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller2.TabIndex = 17;
            this.labelSmaller2.Text = "<";
            // 
            // labelContourArea
            // 
            this.labelContourArea.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelContourArea.AutoSize = true;
            this.labelContourArea.Location = new System.Drawing.Point(80, 29);
            this.labelContourArea.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelContourArea.Name = "labelContourArea";
            this.labelContourArea.Size = new System.Drawing.Size(51, 13);
            this.labelContourArea.TabIndex = 0;
            this.labelContourArea.Text = "Area/µm²";
            // 
            // labelSmaller1
            // 
            this.labelSmaller1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller1.AutoSize = true;
            this.labelSmaller1.Location = new System.Drawing.Point(57, 29);
            this.labelSmaller1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller1.Name = "labelSmaller1";
            this.labelSmaller1.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller1.TabIndex = 15;
            this.labelSmaller1.Text = "<";
            // 
            // textBoxContourAreaMin
            // 
            this.textBoxContourAreaMin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBoxContourAreaMin.Location = new System.Drawing.Point(4, 26);
            this.textBoxContourAreaMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourAreaMin.MaxLength = 8;
            this.textBoxContourAreaMin.Name = "textBoxContourAreaMin";
            this.textBoxContourAreaMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxContourAreaMin.TabIndex = 1;
            this.textBoxContourAreaMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // textBoxContourPerimeterMin
            // 
            this.textBoxContourPerimeterMin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.textBoxContourPerimeterMin.Location = new System.Drawing.Point(4, 54);
            this.textBoxContourPerimeterMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourPerimeterMin.MaxLength = 8;
            this.textBoxContourPerimeterMin.Name = "textBoxContourPerimeterMin";
            this.textBoxContourPerimeterMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxContourPerimeterMin.TabIndex = 3;
            this.textBoxContourPerimeterMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSmaller3
            // 
            this.labelSmaller3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller3.AutoSize = true;
            this.labelSmaller3.Location = new System.Drawing.Point(57, 57);
            this.labelSmaller3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller3.Name = "labelSmaller3";
            this.labelSmaller3.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller3.TabIndex = 16;
            this.labelSmaller3.Text = "<";
            // 
            // labelContoursPerimeter
            // 
            this.labelContoursPerimeter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelContoursPerimeter.AutoSize = true;
            this.labelContoursPerimeter.Location = new System.Drawing.Point(71, 57);
            this.labelContoursPerimeter.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelContoursPerimeter.Name = "labelContoursPerimeter";
            this.labelContoursPerimeter.Size = new System.Drawing.Size(70, 13);
            this.labelContoursPerimeter.TabIndex = 1;
            this.labelContoursPerimeter.Text = "Perimeter/µm";
            // 
            // labelSmaller4
            // 
            this.labelSmaller4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller4.AutoSize = true;
            this.labelSmaller4.Location = new System.Drawing.Point(143, 57);
            this.labelSmaller4.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller4.Name = "labelSmaller4";
            this.labelSmaller4.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller4.TabIndex = 18;
            this.labelSmaller4.Text = "<";
            // 
            // textBoxContourPerimeterMax
            // 
            this.textBoxContourPerimeterMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.textBoxContourPerimeterMax, 2);
            this.textBoxContourPerimeterMax.Location = new System.Drawing.Point(156, 54);
            this.textBoxContourPerimeterMax.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourPerimeterMax.MaxLength = 8;
            this.textBoxContourPerimeterMax.Name = "textBoxContourPerimeterMax";
            this.textBoxContourPerimeterMax.Size = new System.Drawing.Size(52, 20);
            this.textBoxContourPerimeterMax.TabIndex = 4;
            this.textBoxContourPerimeterMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // textBoxContourDistanceImageBorder
            // 
            this.textBoxContourDistanceImageBorder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxContourDistanceImageBorder.Location = new System.Drawing.Point(156, 82);
            this.textBoxContourDistanceImageBorder.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxContourDistanceImageBorder.MaxLength = 3;
            this.textBoxContourDistanceImageBorder.Name = "textBoxContourDistanceImageBorder";
            this.textBoxContourDistanceImageBorder.Size = new System.Drawing.Size(31, 20);
            this.textBoxContourDistanceImageBorder.TabIndex = 5;
            this.textBoxContourDistanceImageBorder.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForInt_KeyPress);
            // 
            // labelPixels
            // 
            this.labelPixels.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPixels.AutoSize = true;
            this.labelPixels.Location = new System.Drawing.Point(191, 85);
            this.labelPixels.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.labelPixels.Name = "labelPixels";
            this.labelPixels.Size = new System.Drawing.Size(29, 13);
            this.labelPixels.TabIndex = 0;
            this.labelPixels.Text = "Pixel";
            // 
            // labelBigger1
            // 
            this.labelBigger1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBigger1.AutoSize = true;
            this.labelBigger1.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelBigger1.Location = new System.Drawing.Point(143, 85);
            this.labelBigger1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelBigger1.Name = "labelBigger1";
            this.labelBigger1.Size = new System.Drawing.Size(12, 13);
            this.labelBigger1.TabIndex = 17;
            this.labelBigger1.Text = "³";
            // 
            // labelContourBorderDistance
            // 
            this.labelContourBorderDistance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelContourBorderDistance.AutoSize = true;
            this.labelContourBorderDistance.Location = new System.Drawing.Point(71, 79);
            this.labelContourBorderDistance.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelContourBorderDistance.Name = "labelContourBorderDistance";
            this.labelContourBorderDistance.Size = new System.Drawing.Size(70, 26);
            this.labelContourBorderDistance.TabIndex = 11;
            this.labelContourBorderDistance.Text = "Distance to Image Border";
            // 
            // labelInnerArea
            // 
            this.labelInnerArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInnerArea.AutoSize = true;
            this.labelInnerArea.Location = new System.Drawing.Point(71, 106);
            this.labelInnerArea.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelInnerArea.Name = "labelInnerArea";
            this.labelInnerArea.Size = new System.Drawing.Size(69, 28);
            this.labelInnerArea.TabIndex = 11;
            this.labelInnerArea.Text = "Examine only Central Area of";
            // 
            // labelBigger3
            // 
            this.labelBigger3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelBigger3.AutoSize = true;
            this.labelBigger3.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelBigger3.Location = new System.Drawing.Point(143, 113);
            this.labelBigger3.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelBigger3.Name = "labelBigger3";
            this.labelBigger3.Size = new System.Drawing.Size(12, 13);
            this.labelBigger3.TabIndex = 24;
            this.labelBigger3.Text = "£";
            // 
            // textBoxExamineInnerArea
            // 
            this.textBoxExamineInnerArea.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxExamineInnerArea.Location = new System.Drawing.Point(156, 110);
            this.textBoxExamineInnerArea.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxExamineInnerArea.MaxLength = 3;
            this.textBoxExamineInnerArea.Name = "textBoxExamineInnerArea";
            this.textBoxExamineInnerArea.Size = new System.Drawing.Size(31, 20);
            this.textBoxExamineInnerArea.TabIndex = 6;
            this.textBoxExamineInnerArea.TextChanged += new System.EventHandler(this.textBoxExamineInnerArea_TextChanged);
            this.textBoxExamineInnerArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForInt_KeyPress);
            // 
            // labelInnerAreaPercent
            // 
            this.labelInnerAreaPercent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInnerAreaPercent.AutoSize = true;
            this.labelInnerAreaPercent.Location = new System.Drawing.Point(191, 113);
            this.labelInnerAreaPercent.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.labelInnerAreaPercent.Name = "labelInnerAreaPercent";
            this.labelInnerAreaPercent.Size = new System.Drawing.Size(15, 13);
            this.labelInnerAreaPercent.TabIndex = 0;
            this.labelInnerAreaPercent.Text = "%";
            // 
            // labelSmaller16
            // 
            this.labelSmaller16.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller16.AutoSize = true;
            this.labelSmaller16.Location = new System.Drawing.Point(445, 169);
            this.labelSmaller16.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller16.Name = "labelSmaller16";
            this.labelSmaller16.Size = new System.Drawing.Size(12, 13);
            this.labelSmaller16.TabIndex = 24;
            this.labelSmaller16.Text = ">";
            // 
            // panelShowOptions
            // 
            this.panelShowOptions.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.panelShowOptions, 7);
            this.panelShowOptions.Controls.Add(this.labeMinQualityIndicatorsToShow);
            this.panelShowOptions.Controls.Add(this.checkBoxShowHeuristicDescriptors);
            this.panelShowOptions.Controls.Add(this.numericUpDownMinRankingIndexToShow);
            this.panelShowOptions.Controls.Add(this.labelSmaller12);
            this.panelShowOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShowOptions.Location = new System.Drawing.Point(594, 136);
            this.panelShowOptions.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.panelShowOptions.Name = "panelShowOptions";
            this.tableLayoutPanelContoursSettings.SetRowSpan(this.panelShowOptions, 2);
            this.panelShowOptions.Size = new System.Drawing.Size(247, 54);
            this.panelShowOptions.TabIndex = 33;
            // 
            // labeMinQualityIndicatorsToShow
            // 
            this.labeMinQualityIndicatorsToShow.AutoSize = true;
            this.labeMinQualityIndicatorsToShow.Location = new System.Drawing.Point(1, 7);
            this.labeMinQualityIndicatorsToShow.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labeMinQualityIndicatorsToShow.Name = "labeMinQualityIndicatorsToShow";
            this.labeMinQualityIndicatorsToShow.Size = new System.Drawing.Size(190, 13);
            this.labeMinQualityIndicatorsToShow.TabIndex = 11;
            this.labeMinQualityIndicatorsToShow.Text = "Only Show Results with Ranking Index";
            // 
            // checkBoxShowHeuristicDescriptors
            // 
            this.checkBoxShowHeuristicDescriptors.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxShowHeuristicDescriptors.AutoSize = true;
            this.checkBoxShowHeuristicDescriptors.Location = new System.Drawing.Point(4, 36);
            this.checkBoxShowHeuristicDescriptors.Name = "checkBoxShowHeuristicDescriptors";
            this.checkBoxShowHeuristicDescriptors.Size = new System.Drawing.Size(153, 17);
            this.checkBoxShowHeuristicDescriptors.TabIndex = 25;
            this.checkBoxShowHeuristicDescriptors.Text = "Show Heuristic Descriptors";
            this.toolTipMainGui.SetToolTip(this.checkBoxShowHeuristicDescriptors, "Show / hide vales for heuristic descriptors");
            this.checkBoxShowHeuristicDescriptors.UseVisualStyleBackColor = true;
            this.checkBoxShowHeuristicDescriptors.CheckedChanged += new System.EventHandler(this.checkBoxShowHeuristicDescriptors_CheckedChanged);
            // 
            // numericUpDownMinRankingIndexToShow
            // 
            this.numericUpDownMinRankingIndexToShow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownMinRankingIndexToShow.Location = new System.Drawing.Point(201, 5);
            this.numericUpDownMinRankingIndexToShow.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.numericUpDownMinRankingIndexToShow.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownMinRankingIndexToShow.Name = "numericUpDownMinRankingIndexToShow";
            this.numericUpDownMinRankingIndexToShow.Size = new System.Drawing.Size(42, 20);
            this.numericUpDownMinRankingIndexToShow.TabIndex = 24;
            this.toolTipMainGui.SetToolTip(this.numericUpDownMinRankingIndexToShow, "Hide all results with ranking index worse than this");
            this.numericUpDownMinRankingIndexToShow.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // labelSmaller12
            // 
            this.labelSmaller12.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelSmaller12.AutoSize = true;
            this.labelSmaller12.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelSmaller12.Location = new System.Drawing.Point(188, 8);
            this.labelSmaller12.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelSmaller12.Name = "labelSmaller12";
            this.labelSmaller12.Size = new System.Drawing.Size(13, 13);
            this.labelSmaller12.TabIndex = 20;
            this.labelSmaller12.Text = "£";
            // 
            // textBoxSmoothedPerimeterSigma
            // 
            this.textBoxSmoothedPerimeterSigma.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxSmoothedPerimeterSigma.Location = new System.Drawing.Point(528, 138);
            this.textBoxSmoothedPerimeterSigma.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxSmoothedPerimeterSigma.MaxLength = 8;
            this.textBoxSmoothedPerimeterSigma.Name = "textBoxSmoothedPerimeterSigma";
            this.textBoxSmoothedPerimeterSigma.Size = new System.Drawing.Size(52, 20);
            this.textBoxSmoothedPerimeterSigma.TabIndex = 14;
            this.textBoxSmoothedPerimeterSigma.TextChanged += new System.EventHandler(this.textBoxSmoothedPerimeterSigma_TextChanged);
            this.textBoxSmoothedPerimeterSigma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelSigma
            // 
            this.labelSigma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelSigma.AutoSize = true;
            this.labelSigma.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.labelSigma.Location = new System.Drawing.Point(514, 137);
            this.labelSigma.Margin = new System.Windows.Forms.Padding(0, 3, 1, 0);
            this.labelSigma.Name = "labelSigma";
            this.labelSigma.Size = new System.Drawing.Size(13, 19);
            this.labelSigma.TabIndex = 24;
            this.labelSigma.Text = "s";
            // 
            // panelSettingsButtons
            // 
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.panelSettingsButtons, 8);
            this.panelSettingsButtons.Controls.Add(this.buttonContourSaveSettings);
            this.panelSettingsButtons.Controls.Add(this.buttonContourRestoreSettings);
            this.panelSettingsButtons.Controls.Add(this.buttonSelectSegmentationMethods);
            this.panelSettingsButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettingsButtons.Location = new System.Drawing.Point(0, 134);
            this.panelSettingsButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelSettingsButtons.Name = "panelSettingsButtons";
            this.tableLayoutPanelContoursSettings.SetRowSpan(this.panelSettingsButtons, 2);
            this.panelSettingsButtons.Size = new System.Drawing.Size(358, 56);
            this.panelSettingsButtons.TabIndex = 34;
            // 
            // buttonContourSaveSettings
            // 
            this.buttonContourSaveSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonContourSaveSettings.Location = new System.Drawing.Point(0, 31);
            this.buttonContourSaveSettings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.buttonContourSaveSettings.Name = "buttonContourSaveSettings";
            this.buttonContourSaveSettings.Size = new System.Drawing.Size(178, 26);
            this.buttonContourSaveSettings.TabIndex = 29;
            this.buttonContourSaveSettings.Text = "Save Settings";
            this.toolTipMainGui.SetToolTip(this.buttonContourSaveSettings, "Save settings for contour analysis to config file");
            this.buttonContourSaveSettings.UseVisualStyleBackColor = true;
            this.buttonContourSaveSettings.Click += new System.EventHandler(this.buttonContourSaveSettings_Click);
            // 
            // buttonContourRestoreSettings
            // 
            this.buttonContourRestoreSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonContourRestoreSettings.Location = new System.Drawing.Point(180, 31);
            this.buttonContourRestoreSettings.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.buttonContourRestoreSettings.Name = "buttonContourRestoreSettings";
            this.buttonContourRestoreSettings.Size = new System.Drawing.Size(178, 26);
            this.buttonContourRestoreSettings.TabIndex = 30;
            this.buttonContourRestoreSettings.Text = "Restore Settings";
            this.toolTipMainGui.SetToolTip(this.buttonContourRestoreSettings, "Load settings for contour analysis from config file");
            this.buttonContourRestoreSettings.UseVisualStyleBackColor = true;
            this.buttonContourRestoreSettings.Click += new System.EventHandler(this.buttonContourRestoreSettings_Click);
            // 
            // buttonSelectSegmentationMethods
            // 
            this.buttonSelectSegmentationMethods.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSelectSegmentationMethods.Location = new System.Drawing.Point(-1, 3);
            this.buttonSelectSegmentationMethods.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.buttonSelectSegmentationMethods.Name = "buttonSelectSegmentationMethods";
            this.buttonSelectSegmentationMethods.Size = new System.Drawing.Size(359, 26);
            this.buttonSelectSegmentationMethods.TabIndex = 28;
            this.buttonSelectSegmentationMethods.Text = "Select Segmentation Procedures";
            this.toolTipMainGui.SetToolTip(this.buttonSelectSegmentationMethods, "Choose applicable segmenation methods");
            this.buttonSelectSegmentationMethods.UseVisualStyleBackColor = true;
            this.buttonSelectSegmentationMethods.Click += new System.EventHandler(this.buttonSelectSegmentationMethods_Click);
            // 
            // checkBoxForceConvexityForAnalysis
            // 
            this.checkBoxForceConvexityForAnalysis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxForceConvexityForAnalysis.AutoSize = true;
            this.tableLayoutPanelContoursSettings.SetColumnSpan(this.checkBoxForceConvexityForAnalysis, 3);
            this.checkBoxForceConvexityForAnalysis.Location = new System.Drawing.Point(716, 27);
            this.checkBoxForceConvexityForAnalysis.Name = "checkBoxForceConvexityForAnalysis";
            this.checkBoxForceConvexityForAnalysis.Size = new System.Drawing.Size(102, 17);
            this.checkBoxForceConvexityForAnalysis.TabIndex = 17;
            this.checkBoxForceConvexityForAnalysis.Text = "Force Convexity";
            this.checkBoxForceConvexityForAnalysis.UseVisualStyleBackColor = true;
            this.checkBoxForceConvexityForAnalysis.CheckedChanged += new System.EventHandler(this.checkBoxForceConvexity_CheckedChanged);
            // 
            // labelCompactnessMatch
            // 
            this.labelCompactnessMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCompactnessMatch.AutoSize = true;
            this.labelCompactnessMatch.Location = new System.Drawing.Point(714, 107);
            this.labelCompactnessMatch.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCompactnessMatch.Name = "labelCompactnessMatch";
            this.labelCompactnessMatch.Size = new System.Drawing.Size(55, 26);
            this.labelCompactnessMatch.TabIndex = 11;
            this.labelCompactnessMatch.Text = "Compctn.-Match";
            // 
            // textBoxCompactnessMatchMin
            // 
            this.textBoxCompactnessMatchMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCompactnessMatchMin.Location = new System.Drawing.Point(785, 110);
            this.textBoxCompactnessMatchMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxCompactnessMatchMin.MaxLength = 8;
            this.textBoxCompactnessMatchMin.Name = "textBoxCompactnessMatchMin";
            this.textBoxCompactnessMatchMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxCompactnessMatchMin.TabIndex = 23;
            this.textBoxCompactnessMatchMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelCDFMatch
            // 
            this.labelCDFMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCDFMatch.AutoSize = true;
            this.labelCDFMatch.Location = new System.Drawing.Point(714, 51);
            this.labelCDFMatch.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelCDFMatch.Name = "labelCDFMatch";
            this.labelCDFMatch.Size = new System.Drawing.Size(37, 26);
            this.labelCDFMatch.TabIndex = 12;
            this.labelCDFMatch.Text = "CDF-\r\nMatch";
            // 
            // textBoxCDFMatchMin
            // 
            this.textBoxCDFMatchMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxCDFMatchMin.Location = new System.Drawing.Point(785, 54);
            this.textBoxCDFMatchMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxCDFMatchMin.MaxLength = 8;
            this.textBoxCDFMatchMin.Name = "textBoxCDFMatchMin";
            this.textBoxCDFMatchMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxCDFMatchMin.TabIndex = 21;
            this.textBoxCDFMatchMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelPCAFMatch
            // 
            this.labelPCAFMatch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelPCAFMatch.AutoSize = true;
            this.labelPCAFMatch.Location = new System.Drawing.Point(714, 79);
            this.labelPCAFMatch.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelPCAFMatch.Name = "labelPCAFMatch";
            this.labelPCAFMatch.Size = new System.Drawing.Size(37, 26);
            this.labelPCAFMatch.TabIndex = 12;
            this.labelPCAFMatch.Text = "PCAF-\r\nMatch";
            // 
            // textBoxPCAFMatchMin
            // 
            this.textBoxPCAFMatchMin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.textBoxPCAFMatchMin.Location = new System.Drawing.Point(785, 82);
            this.textBoxPCAFMatchMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxPCAFMatchMin.MaxLength = 8;
            this.textBoxPCAFMatchMin.Name = "textBoxPCAFMatchMin";
            this.textBoxPCAFMatchMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxPCAFMatchMin.TabIndex = 22;
            this.textBoxPCAFMatchMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelFormfactor
            // 
            this.labelFormfactor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFormfactor.AutoSize = true;
            this.labelFormfactor.Location = new System.Drawing.Point(364, 163);
            this.labelFormfactor.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.labelFormfactor.Name = "labelFormfactor";
            this.labelFormfactor.Size = new System.Drawing.Size(37, 26);
            this.labelFormfactor.TabIndex = 12;
            this.labelFormfactor.Text = "Form-\r\nFactor";
            // 
            // textBoxFormfactorMin
            // 
            this.textBoxFormfactorMin.Location = new System.Drawing.Point(458, 166);
            this.textBoxFormfactorMin.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.textBoxFormfactorMin.MaxLength = 8;
            this.textBoxFormfactorMin.Name = "textBoxFormfactorMin";
            this.textBoxFormfactorMin.Size = new System.Drawing.Size(52, 20);
            this.textBoxFormfactorMin.TabIndex = 15;
            this.textBoxFormfactorMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCheckForFloat_KeyPress);
            // 
            // labelContourOptimizatin
            // 
            this.labelContourOptimizatin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelContourOptimizatin.AutoSize = true;
            this.labelContourOptimizatin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelContourOptimizatin.Location = new System.Drawing.Point(228, 5);
            this.labelContourOptimizatin.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.labelContourOptimizatin.Name = "labelContourOptimizatin";
            this.labelContourOptimizatin.Size = new System.Drawing.Size(128, 13);
            this.labelContourOptimizatin.TabIndex = 22;
            this.labelContourOptimizatin.Text = "Contour Optimization:";
            // 
            // panelContourOptimizationTop
            // 
            this.panelContourOptimizationTop.BackColor = System.Drawing.Color.LightBlue;
            this.panelContourOptimizationTop.Controls.Add(this.checkBoxApplyContourOptimization);
            this.panelContourOptimizationTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContourOptimizationTop.Location = new System.Drawing.Point(225, 22);
            this.panelContourOptimizationTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelContourOptimizationTop.Name = "panelContourOptimizationTop";
            this.tableLayoutPanelContoursSettings.SetRowSpan(this.panelContourOptimizationTop, 2);
            this.panelContourOptimizationTop.Size = new System.Drawing.Size(133, 56);
            this.panelContourOptimizationTop.TabIndex = 36;
            // 
            // checkBoxApplyContourOptimization
            // 
            this.checkBoxApplyContourOptimization.AutoSize = true;
            this.checkBoxApplyContourOptimization.Location = new System.Drawing.Point(3, 4);
            this.checkBoxApplyContourOptimization.Name = "checkBoxApplyContourOptimization";
            this.checkBoxApplyContourOptimization.Size = new System.Drawing.Size(83, 43);
            this.checkBoxApplyContourOptimization.TabIndex = 7;
            this.checkBoxApplyContourOptimization.Text = "Apply\r\nContour \r\nOptimization";
            this.toolTipMainGui.SetToolTip(this.checkBoxApplyContourOptimization, "Apply optimization to segmented contours. This can increase the result yield, bu" +
        "t will also reduce the reliability of convexity defect measures for identifying " +
        "segmentation faults");
            this.checkBoxApplyContourOptimization.UseVisualStyleBackColor = true;
            this.checkBoxApplyContourOptimization.CheckedChanged += new System.EventHandler(this.checkBoxApplyContourOptimization_CheckedChanged);
            // 
            // panelContourOptimizationBottom
            // 
            this.panelContourOptimizationBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(195)))), ((int)(((byte)(235)))));
            this.panelContourOptimizationBottom.Controls.Add(this.buttonConfigureContourOptimization);
            this.panelContourOptimizationBottom.Location = new System.Drawing.Point(225, 78);
            this.panelContourOptimizationBottom.Margin = new System.Windows.Forms.Padding(0);
            this.panelContourOptimizationBottom.Name = "panelContourOptimizationBottom";
            this.tableLayoutPanelContoursSettings.SetRowSpan(this.panelContourOptimizationBottom, 2);
            this.panelContourOptimizationBottom.Size = new System.Drawing.Size(133, 56);
            this.panelContourOptimizationBottom.TabIndex = 37;
            // 
            // buttonConfigureContourOptimization
            // 
            this.buttonConfigureContourOptimization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonConfigureContourOptimization.Location = new System.Drawing.Point(0, 0);
            this.buttonConfigureContourOptimization.Name = "buttonConfigureContourOptimization";
            this.buttonConfigureContourOptimization.Size = new System.Drawing.Size(133, 56);
            this.buttonConfigureContourOptimization.TabIndex = 27;
            this.buttonConfigureContourOptimization.Text = "Configure \r\nContour Optimization";
            this.buttonConfigureContourOptimization.UseVisualStyleBackColor = true;
            this.buttonConfigureContourOptimization.Click += new System.EventHandler(this.buttonConfigureContourOptimization_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.label1.Location = new System.Drawing.Point(445, 85);
            this.label1.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "³";
            // 
            // menuStripMainGui
            // 
            this.menuStripMainGui.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.templatesToolStripMenuItem,
            this.imageToolStripMenuItem,
            this.objectsToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.settingsToolStripMenuItem,
            this.abToolStripMenuItem});
            this.menuStripMainGui.Location = new System.Drawing.Point(0, 0);
            this.menuStripMainGui.Name = "menuStripMainGui";
            this.menuStripMainGui.Size = new System.Drawing.Size(1217, 24);
            this.menuStripMainGui.TabIndex = 2;
            this.menuStripMainGui.Text = "menuStrip1";
            // 
            // templatesToolStripMenuItem
            // 
            this.templatesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadTemplateFilesToolStripMenuItem,
            this.loadTemplateFolderToolStripMenuItem,
            this.loadTemplateFolderSubfoldersToolStripMenuItem});
            this.templatesToolStripMenuItem.Name = "templatesToolStripMenuItem";
            this.templatesToolStripMenuItem.Size = new System.Drawing.Size(74, 20);
            this.templatesToolStripMenuItem.Text = "Templates";
            this.templatesToolStripMenuItem.Click += new System.EventHandler(this.templatesToolStripMenuItem_Click);
            // 
            // loadTemplateFilesToolStripMenuItem
            // 
            this.loadTemplateFilesToolStripMenuItem.Name = "loadTemplateFilesToolStripMenuItem";
            this.loadTemplateFilesToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.loadTemplateFilesToolStripMenuItem.Text = "Load Files";
            this.loadTemplateFilesToolStripMenuItem.Click += new System.EventHandler(this.loadTemplateFilesToolStripMenuItem_Click);
            // 
            // loadTemplateFolderToolStripMenuItem
            // 
            this.loadTemplateFolderToolStripMenuItem.Name = "loadTemplateFolderToolStripMenuItem";
            this.loadTemplateFolderToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.loadTemplateFolderToolStripMenuItem.Text = "Load Folder";
            this.loadTemplateFolderToolStripMenuItem.Click += new System.EventHandler(this.loadTemplateFolderToolStripMenuItem_Click);
            // 
            // loadTemplateFolderSubfoldersToolStripMenuItem
            // 
            this.loadTemplateFolderSubfoldersToolStripMenuItem.Name = "loadTemplateFolderSubfoldersToolStripMenuItem";
            this.loadTemplateFolderSubfoldersToolStripMenuItem.Size = new System.Drawing.Size(206, 22);
            this.loadTemplateFolderSubfoldersToolStripMenuItem.Text = "Load Folder + Subfolders";
            this.loadTemplateFolderSubfoldersToolStripMenuItem.Click += new System.EventHandler(this.loadTemplateFolderSubfoldersToolStripMenuItem_Click);
            // 
            // imageToolStripMenuItem
            // 
            this.imageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadImageFilesToolStripMenuItem,
            this.loadImageFolderToolStripMenuItem,
            this.loadImageFolderSubfoldersToolStripMenuItem,
            this.loadImageFolderFilteredFilenamesToolStripMenuItem,
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem,
            this.toolStripSeparator4,
            this.configureImageTypeToolStripMenuItem});
            this.imageToolStripMenuItem.Name = "imageToolStripMenuItem";
            this.imageToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.imageToolStripMenuItem.Text = "Images";
            this.imageToolStripMenuItem.Click += new System.EventHandler(this.imageToolStripMenuItem_Click);
            // 
            // loadImageFilesToolStripMenuItem
            // 
            this.loadImageFilesToolStripMenuItem.Name = "loadImageFilesToolStripMenuItem";
            this.loadImageFilesToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.loadImageFilesToolStripMenuItem.Text = "Load Files";
            this.loadImageFilesToolStripMenuItem.Click += new System.EventHandler(this.loadImageFilesToolStripMenuItem_Click);
            // 
            // loadImageFolderToolStripMenuItem
            // 
            this.loadImageFolderToolStripMenuItem.Name = "loadImageFolderToolStripMenuItem";
            this.loadImageFolderToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.loadImageFolderToolStripMenuItem.Text = "Load Folder";
            this.loadImageFolderToolStripMenuItem.Click += new System.EventHandler(this.loadImageFolderToolStripMenuItem_Click);
            // 
            // loadImageFolderSubfoldersToolStripMenuItem
            // 
            this.loadImageFolderSubfoldersToolStripMenuItem.Name = "loadImageFolderSubfoldersToolStripMenuItem";
            this.loadImageFolderSubfoldersToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.loadImageFolderSubfoldersToolStripMenuItem.Text = "Load Folder + Subfolders";
            this.loadImageFolderSubfoldersToolStripMenuItem.Click += new System.EventHandler(this.loadImageFolderSubfoldersToolStripMenuItem_Click);
            // 
            // loadImageFolderFilteredFilenamesToolStripMenuItem
            // 
            this.loadImageFolderFilteredFilenamesToolStripMenuItem.Name = "loadImageFolderFilteredFilenamesToolStripMenuItem";
            this.loadImageFolderFilteredFilenamesToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.loadImageFolderFilteredFilenamesToolStripMenuItem.Text = "Load Folder (Filtered Filenames)";
            this.loadImageFolderFilteredFilenamesToolStripMenuItem.Click += new System.EventHandler(this.loadImageFolderFilteredFilenamesToolStripMenuItem_Click);
            // 
            // loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem
            // 
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem.Name = "loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem";
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem.Text = "Load Folder + Subfolders (Filtered Filenames)";
            this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem.Click += new System.EventHandler(this.loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(309, 6);
            // 
            // configureImageTypeToolStripMenuItem
            // 
            this.configureImageTypeToolStripMenuItem.Name = "configureImageTypeToolStripMenuItem";
            this.configureImageTypeToolStripMenuItem.Size = new System.Drawing.Size(312, 22);
            this.configureImageTypeToolStripMenuItem.Text = "Configure Image Type";
            this.configureImageTypeToolStripMenuItem.Click += new System.EventHandler(this.configureImageTypeToolStripMenuItem_Click);
            // 
            // objectsToolStripMenuItem
            // 
            this.objectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectSegmentationSettingsToolStripMenuItem,
            this.configureContourOptimizationToolStripMenuItem,
            this.toolStripSeparator3,
            this.contoursAnalyzeToolStripMenuItem});
            this.objectsToolStripMenuItem.Name = "objectsToolStripMenuItem";
            this.objectsToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.objectsToolStripMenuItem.Text = "Objects";
            this.objectsToolStripMenuItem.Click += new System.EventHandler(this.contoursToolStripMenuItem_Click);
            // 
            // selectSegmentationSettingsToolStripMenuItem
            // 
            this.selectSegmentationSettingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem,
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem,
            this.contoursSettingsUseRATSToolStripMenuItem,
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem,
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem});
            this.selectSegmentationSettingsToolStripMenuItem.Name = "selectSegmentationSettingsToolStripMenuItem";
            this.selectSegmentationSettingsToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.selectSegmentationSettingsToolStripMenuItem.Text = "Select Segmentation Procedures";
            // 
            // contoursSettingsUseOtsuThresholdingToolStripMenuItem
            // 
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem.CheckOnClick = true;
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem.Name = "contoursSettingsUseOtsuThresholdingToolStripMenuItem";
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem.Text = "Use Otsu\'s Thresholding";
            this.contoursSettingsUseOtsuThresholdingToolStripMenuItem.ToolTipText = "Otsu\'s Method for Thresholding, recommended";
            // 
            // contoursSettingsUseHistogramEqualizationToolStripMenuItem
            // 
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem.CheckOnClick = true;
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem.Name = "contoursSettingsUseHistogramEqualizationToolStripMenuItem";
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem.Text = "Use Histogram Equalization + Otsu";
            this.contoursSettingsUseHistogramEqualizationToolStripMenuItem.ToolTipText = "Histogram Equalization plus Otsu\'s Method for Thresholding, recommended";
            // 
            // contoursSettingsUseRATSToolStripMenuItem
            // 
            this.contoursSettingsUseRATSToolStripMenuItem.CheckOnClick = true;
            this.contoursSettingsUseRATSToolStripMenuItem.Name = "contoursSettingsUseRATSToolStripMenuItem";
            this.contoursSettingsUseRATSToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.contoursSettingsUseRATSToolStripMenuItem.Text = "Use RATS";
            this.contoursSettingsUseRATSToolStripMenuItem.ToolTipText = "Robust Automated Threshold Selector, recommended for problematic data, but slow";
            // 
            // contoursSettingsUseCannyEdgeDetectionToolStripMenuItem
            // 
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.CheckOnClick = true;
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Name = "contoursSettingsUseCannyEdgeDetectionToolStripMenuItem";
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.Text = "Use Canny Edge Detector";
            this.contoursSettingsUseCannyEdgeDetectionToolStripMenuItem.ToolTipText = "Canny Edge Detector, recommended";
            // 
            // contoursSettingsUseAdaptiveThresholdingToolStripMenuItem
            // 
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.CheckOnClick = true;
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Name = "contoursSettingsUseAdaptiveThresholdingToolStripMenuItem";
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Size = new System.Drawing.Size(258, 22);
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.Text = "Use Adaptive Thresholding";
            this.contoursSettingsUseAdaptiveThresholdingToolStripMenuItem.ToolTipText = "Adaptive Thresholding, recommended";
            // 
            // configureContourOptimizationToolStripMenuItem
            // 
            this.configureContourOptimizationToolStripMenuItem.Name = "configureContourOptimizationToolStripMenuItem";
            this.configureContourOptimizationToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.configureContourOptimizationToolStripMenuItem.Text = "Configure Contour Optimization";
            this.configureContourOptimizationToolStripMenuItem.Click += new System.EventHandler(this.configureContourOptimizationToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(243, 6);
            // 
            // contoursAnalyzeToolStripMenuItem
            // 
            this.contoursAnalyzeToolStripMenuItem.Name = "contoursAnalyzeToolStripMenuItem";
            this.contoursAnalyzeToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.contoursAnalyzeToolStripMenuItem.Text = "Analyze Contours";
            this.contoursAnalyzeToolStripMenuItem.Click += new System.EventHandler(this.contoursAnalyzeToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportSelectDataToExportToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportObjectDataToolStripMenuItem,
            this.exportTemplateDataToolStripMenuItem1,
            this.exportMetaferVSAIFileToolStripMenuItem});
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // exportSelectDataToExportToolStripMenuItem
            // 
            this.exportSelectDataToExportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportBasicMorphologicDataToolStripMenuItem,
            this.exportContourCoordinatesToolStripMenuItem,
            this.exportEllipticFourierDescriptorsToolStripMenuItem,
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem,
            this.exportCroppedImagesOfContourToolStripMenuItem});
            this.exportSelectDataToExportToolStripMenuItem.Name = "exportSelectDataToExportToolStripMenuItem";
            this.exportSelectDataToExportToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.exportSelectDataToExportToolStripMenuItem.Text = "Select Features to Export";
            // 
            // exportBasicMorphologicDataToolStripMenuItem
            // 
            this.exportBasicMorphologicDataToolStripMenuItem.Checked = true;
            this.exportBasicMorphologicDataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportBasicMorphologicDataToolStripMenuItem.Name = "exportBasicMorphologicDataToolStripMenuItem";
            this.exportBasicMorphologicDataToolStripMenuItem.Size = new System.Drawing.Size(406, 22);
            this.exportBasicMorphologicDataToolStripMenuItem.Text = "Basic Morphologic Data";
            // 
            // exportContourCoordinatesToolStripMenuItem
            // 
            this.exportContourCoordinatesToolStripMenuItem.CheckOnClick = true;
            this.exportContourCoordinatesToolStripMenuItem.Name = "exportContourCoordinatesToolStripMenuItem";
            this.exportContourCoordinatesToolStripMenuItem.Size = new System.Drawing.Size(406, 22);
            this.exportContourCoordinatesToolStripMenuItem.Text = "Contour Coordinates";
            // 
            // exportEllipticFourierDescriptorsToolStripMenuItem
            // 
            this.exportEllipticFourierDescriptorsToolStripMenuItem.CheckOnClick = true;
            this.exportEllipticFourierDescriptorsToolStripMenuItem.Name = "exportEllipticFourierDescriptorsToolStripMenuItem";
            this.exportEllipticFourierDescriptorsToolStripMenuItem.Size = new System.Drawing.Size(406, 22);
            this.exportEllipticFourierDescriptorsToolStripMenuItem.Text = "Elliptic Fourier Descriptors";
            // 
            // exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem
            // 
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.CheckOnClick = true;
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.Name = "exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem";
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.Size = new System.Drawing.Size(406, 22);
            this.exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem.Text = "Coordinates of Contour Points Used for Elliptic Fourier Analysis";
            // 
            // exportCroppedImagesOfContourToolStripMenuItem
            // 
            this.exportCroppedImagesOfContourToolStripMenuItem.CheckOnClick = true;
            this.exportCroppedImagesOfContourToolStripMenuItem.Name = "exportCroppedImagesOfContourToolStripMenuItem";
            this.exportCroppedImagesOfContourToolStripMenuItem.Size = new System.Drawing.Size(406, 22);
            this.exportCroppedImagesOfContourToolStripMenuItem.Text = "Cropped Images of Contour (Not for Templates)";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // exportObjectDataToolStripMenuItem
            // 
            this.exportObjectDataToolStripMenuItem.Name = "exportObjectDataToolStripMenuItem";
            this.exportObjectDataToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.exportObjectDataToolStripMenuItem.Text = "Export Object Data";
            this.exportObjectDataToolStripMenuItem.Click += new System.EventHandler(this.exportContourDataToolStripMenuItem_Click);
            // 
            // exportTemplateDataToolStripMenuItem1
            // 
            this.exportTemplateDataToolStripMenuItem1.Name = "exportTemplateDataToolStripMenuItem1";
            this.exportTemplateDataToolStripMenuItem1.Size = new System.Drawing.Size(202, 22);
            this.exportTemplateDataToolStripMenuItem1.Text = "Export Template Data";
            this.exportTemplateDataToolStripMenuItem1.Click += new System.EventHandler(this.exportTemplateDataToolStripMenuItem1_Click);
            // 
            // exportMetaferVSAIFileToolStripMenuItem
            // 
            this.exportMetaferVSAIFileToolStripMenuItem.Name = "exportMetaferVSAIFileToolStripMenuItem";
            this.exportMetaferVSAIFileToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.exportMetaferVSAIFileToolStripMenuItem.Text = "Export Metafer VSAI File";
            this.exportMetaferVSAIFileToolStripMenuItem.Click += new System.EventHandler(this.exportMetaferVSAIFileToolStripMenuItem_Click);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setMicrometerFactorToolStripMenuItem,
            this.setEFDSettingsToolStripMenuItem,
            this.toolStripSeparator5,
            this.configureImageTypeToolStripMenuItem1,
            this.selectSegmentationProceduresToolStripMenuItem,
            this.configureContourOptimizationToolStripMenuItem1,
            this.selectFeaturesToExportToolStripMenuItem,
            this.toolStripSeparator2,
            this.setAllSettingsToDefaultsToolStripMenuItem,
            this.saveSettingsToolStripMenuItem,
            this.loadSettingsToolStripMenuItem});
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // setMicrometerFactorToolStripMenuItem
            // 
            this.setMicrometerFactorToolStripMenuItem.Name = "setMicrometerFactorToolStripMenuItem";
            this.setMicrometerFactorToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.setMicrometerFactorToolStripMenuItem.Text = "Adjust Micrometer Factor";
            this.setMicrometerFactorToolStripMenuItem.Click += new System.EventHandler(this.setMicrometerFactorToolStripMenuItem_Click);
            // 
            // setEFDSettingsToolStripMenuItem
            // 
            this.setEFDSettingsToolStripMenuItem.Name = "setEFDSettingsToolStripMenuItem";
            this.setEFDSettingsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.setEFDSettingsToolStripMenuItem.Text = "Adjust Settings for Elliptic Fourier Analyis";
            this.setEFDSettingsToolStripMenuItem.Click += new System.EventHandler(this.setEFDSettingsToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(287, 6);
            // 
            // configureImageTypeToolStripMenuItem1
            // 
            this.configureImageTypeToolStripMenuItem1.Name = "configureImageTypeToolStripMenuItem1";
            this.configureImageTypeToolStripMenuItem1.Size = new System.Drawing.Size(290, 22);
            this.configureImageTypeToolStripMenuItem1.Text = "Configure Image Type";
            this.configureImageTypeToolStripMenuItem1.Click += new System.EventHandler(this.configureImageTypeToolStripMenuItem1_Click);
            // 
            // selectSegmentationProceduresToolStripMenuItem
            // 
            this.selectSegmentationProceduresToolStripMenuItem.Name = "selectSegmentationProceduresToolStripMenuItem";
            this.selectSegmentationProceduresToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.selectSegmentationProceduresToolStripMenuItem.Text = "Select Segmentation Procedures";
            this.selectSegmentationProceduresToolStripMenuItem.Click += new System.EventHandler(this.selectSegmentationProceduresToolStripMenuItem_Click);
            // 
            // configureContourOptimizationToolStripMenuItem1
            // 
            this.configureContourOptimizationToolStripMenuItem1.Name = "configureContourOptimizationToolStripMenuItem1";
            this.configureContourOptimizationToolStripMenuItem1.Size = new System.Drawing.Size(290, 22);
            this.configureContourOptimizationToolStripMenuItem1.Text = "Configure Contour Optimization";
            this.configureContourOptimizationToolStripMenuItem1.Click += new System.EventHandler(this.configureContourOptimizationToolStripMenuItem1_Click);
            // 
            // selectFeaturesToExportToolStripMenuItem
            // 
            this.selectFeaturesToExportToolStripMenuItem.Name = "selectFeaturesToExportToolStripMenuItem";
            this.selectFeaturesToExportToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.selectFeaturesToExportToolStripMenuItem.Text = "Select Features to Export";
            this.selectFeaturesToExportToolStripMenuItem.Click += new System.EventHandler(this.selectFeaturesToExportToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(287, 6);
            // 
            // setAllSettingsToDefaultsToolStripMenuItem
            // 
            this.setAllSettingsToDefaultsToolStripMenuItem.Name = "setAllSettingsToDefaultsToolStripMenuItem";
            this.setAllSettingsToDefaultsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.setAllSettingsToDefaultsToolStripMenuItem.Text = "Reset All Settings to Defaults";
            this.setAllSettingsToDefaultsToolStripMenuItem.Click += new System.EventHandler(this.setAllSettingsToDefaultsToolStripMenuItem_Click);
            // 
            // saveSettingsToolStripMenuItem
            // 
            this.saveSettingsToolStripMenuItem.Name = "saveSettingsToolStripMenuItem";
            this.saveSettingsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.saveSettingsToolStripMenuItem.Text = "Save Settings";
            this.saveSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveSettingsToolStripMenuItem_Click);
            // 
            // loadSettingsToolStripMenuItem
            // 
            this.loadSettingsToolStripMenuItem.Name = "loadSettingsToolStripMenuItem";
            this.loadSettingsToolStripMenuItem.Size = new System.Drawing.Size(290, 22);
            this.loadSettingsToolStripMenuItem.Text = "Load Settings";
            this.loadSettingsToolStripMenuItem.Click += new System.EventHandler(this.loadSettingsToolStripMenuItem_Click);
            // 
            // abToolStripMenuItem
            // 
            this.abToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.manualToolStripMenuItem,
            this.quickstartGuideToolStripMenuItem,
            this.guideToSuitableSettingsToolStripMenuItem,
            this.technicalDetailsToolStripMenuItem});
            this.abToolStripMenuItem.Name = "abToolStripMenuItem";
            this.abToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.abToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // quickstartGuideToolStripMenuItem
            // 
            this.quickstartGuideToolStripMenuItem.Name = "quickstartGuideToolStripMenuItem";
            this.quickstartGuideToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.quickstartGuideToolStripMenuItem.Text = "Quickstart Guide";
            this.quickstartGuideToolStripMenuItem.Click += new System.EventHandler(this.quickstartGuideToolStripMenuItem_Click);
            // 
            // guideToSuitableSettingsToolStripMenuItem
            // 
            this.guideToSuitableSettingsToolStripMenuItem.Name = "guideToSuitableSettingsToolStripMenuItem";
            this.guideToSuitableSettingsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.guideToSuitableSettingsToolStripMenuItem.Text = "Guide to Suitable Settings";
            this.guideToSuitableSettingsToolStripMenuItem.Click += new System.EventHandler(this.guideToSuitableSettingsToolStripMenuItem_Click);
            // 
            // technicalDetailsToolStripMenuItem
            // 
            this.technicalDetailsToolStripMenuItem.Name = "technicalDetailsToolStripMenuItem";
            this.technicalDetailsToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.technicalDetailsToolStripMenuItem.Text = "Technical Details";
            this.technicalDetailsToolStripMenuItem.Click += new System.EventHandler(this.technicalDetailsToolStripMenuItem_Click);
            // 
            // backgroundWorkerExportContour
            // 
            this.backgroundWorkerExportContour.WorkerReportsProgress = true;
            this.backgroundWorkerExportContour.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportContour.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportContour_DoWork);
            this.backgroundWorkerExportContour.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportContour_ProgressChanged);
            this.backgroundWorkerExportContour.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportContour_RunWorkerCompleted);
            // 
            // contextMenuStripMarkContoursForExport
            // 
            this.contextMenuStripMarkContoursForExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.markAllContoursForExportToolStripMenuItem,
            this.markSelectedContoursForExportToolStripMenuItem,
            this.unmarkAllContoursForExportToolStripMenuItem,
            this.unmarkSelectedContoursForExportToolStripMenuItem});
            this.contextMenuStripMarkContoursForExport.Name = "contextMenuStripMarkContoursForExport";
            this.contextMenuStripMarkContoursForExport.Size = new System.Drawing.Size(269, 92);
            // 
            // markAllContoursForExportToolStripMenuItem
            // 
            this.markAllContoursForExportToolStripMenuItem.Name = "markAllContoursForExportToolStripMenuItem";
            this.markAllContoursForExportToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.markAllContoursForExportToolStripMenuItem.Text = "Mark all Contours for Export";
            this.markAllContoursForExportToolStripMenuItem.Click += new System.EventHandler(this.markAllContoursForExportToolStripMenuItem_Click);
            // 
            // markSelectedContoursForExportToolStripMenuItem
            // 
            this.markSelectedContoursForExportToolStripMenuItem.Name = "markSelectedContoursForExportToolStripMenuItem";
            this.markSelectedContoursForExportToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.markSelectedContoursForExportToolStripMenuItem.Text = "Mark selected Contours for Export";
            this.markSelectedContoursForExportToolStripMenuItem.Click += new System.EventHandler(this.markSelectedContoursForExportToolStripMenuItem_Click);
            // 
            // unmarkAllContoursForExportToolStripMenuItem
            // 
            this.unmarkAllContoursForExportToolStripMenuItem.Name = "unmarkAllContoursForExportToolStripMenuItem";
            this.unmarkAllContoursForExportToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.unmarkAllContoursForExportToolStripMenuItem.Text = "Unmark all Contours for Export";
            this.unmarkAllContoursForExportToolStripMenuItem.Click += new System.EventHandler(this.unmarkAllContoursForExportToolStripMenuItem_Click);
            // 
            // unmarkSelectedContoursForExportToolStripMenuItem
            // 
            this.unmarkSelectedContoursForExportToolStripMenuItem.Name = "unmarkSelectedContoursForExportToolStripMenuItem";
            this.unmarkSelectedContoursForExportToolStripMenuItem.Size = new System.Drawing.Size(268, 22);
            this.unmarkSelectedContoursForExportToolStripMenuItem.Text = "Unmark selected Contours for Export";
            this.unmarkSelectedContoursForExportToolStripMenuItem.Click += new System.EventHandler(this.unmarkSelectedContoursForExportToolStripMenuItem_Click);
            // 
            // MainGui
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1217, 511);
            this.Controls.Add(this.tabControlMainGui);
            this.Controls.Add(this.statusStripMainGui);
            this.Controls.Add(this.menuStripMainGui);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStripMainGui;
            this.Name = "MainGui";
            this.Text = "SHERPA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainGui_FormClosing);
            this.Load += new System.EventHandler(this.MainGui_Load);
            this.Shown += new System.EventHandler(this.MainGui_Shown);
            this.statusStripMainGui.ResumeLayout(false);
            this.statusStripMainGui.PerformLayout();
            this.tabControlMainGui.ResumeLayout(false);
            this.tabPageTemplates.ResumeLayout(false);
            this.tableLayoutPanelTemplates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTemplateData)).EndInit();
            this.panelTemplatesBottom.ResumeLayout(false);
            this.tabPageImages.ResumeLayout(false);
            this.tableLayoutPanelData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewImageData)).EndInit();
            this.panelDataBottom.ResumeLayout(false);
            this.tabPageContours.ResumeLayout(false);
            this.tableLayoutPanelContours.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewContourData)).EndInit();
            this.tableLayoutPanelContourProgress.ResumeLayout(false);
            this.tableLayoutPanelContoursSettings.ResumeLayout(false);
            this.tableLayoutPanelContoursSettings.PerformLayout();
            this.panelShowOptions.ResumeLayout(false);
            this.panelShowOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinRankingIndexToShow)).EndInit();
            this.panelSettingsButtons.ResumeLayout(false);
            this.panelContourOptimizationTop.ResumeLayout(false);
            this.panelContourOptimizationTop.PerformLayout();
            this.panelContourOptimizationBottom.ResumeLayout(false);
            this.menuStripMainGui.ResumeLayout(false);
            this.menuStripMainGui.PerformLayout();
            this.contextMenuStripMarkContoursForExport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip statusStripMainGui;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMainGui;
        private System.Windows.Forms.TabControl tabControlMainGui;
        private System.Windows.Forms.TabPage tabPageTemplates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTemplates;
        private System.Windows.Forms.DataGridView dataGridViewTemplateData;
        private System.Windows.Forms.Panel panelTemplatesBottom;
        private System.Windows.Forms.ProgressBar progressBarTemplateData;
        private System.Windows.Forms.TabPage tabPageImages;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelData;
        private System.Windows.Forms.DataGridView dataGridViewImageData;
        private System.Windows.Forms.Panel panelDataBottom;
        private System.Windows.Forms.ProgressBar progressBarImageData;
        private System.Windows.Forms.TabPage tabPageContours;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContours;
        private System.Windows.Forms.DataGridView dataGridViewContourData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContourProgress;
        private System.Windows.Forms.ProgressBar progressBarContours;
        private System.Windows.Forms.Button buttonContourProgressCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelContoursSettings;
        private System.Windows.Forms.Label labelSmaller5;
        private System.Windows.Forms.Label labelValidationParameters;
        private System.Windows.Forms.Label labelRankingParameters;
        private System.Windows.Forms.Button buttonContoursStartAnalyze;
        private System.Windows.Forms.Label labelSmaller11;
        private System.Windows.Forms.Label labelConvexityDefectionFactor;
        private System.Windows.Forms.Label labelSmaller10;
        private System.Windows.Forms.Label labelSmaller6;
        private System.Windows.Forms.TextBox textBoxContourCDFMax;
        private System.Windows.Forms.CheckBox checkBoxUseConvexityForContourAnalysis;
        private System.Windows.Forms.Label labelPCAF;
        private System.Windows.Forms.TextBox textBoxPCAFMax;
        private System.Windows.Forms.Label labelCHMDF;
        private System.Windows.Forms.TextBox textBoxCHMDFMax;
        private System.Windows.Forms.Label labelEFDsMatch;
        private System.Windows.Forms.TextBox textBoxEFDsMatchMax;
        private System.Windows.Forms.Label labelHuMatchForEFDsTemplate;
        private System.Windows.Forms.TextBox textBoxHuMatchForEFDsTemplateMax;
        private System.Windows.Forms.Label labelWidthHeightRatio;
        private System.Windows.Forms.TextBox textBoxWidthHeightRatioMin;
        private System.Windows.Forms.Label labelSmaller8;
        private System.Windows.Forms.TextBox textBoxWidthHeightRatioMax;
        private System.Windows.Forms.Label labelStandardDeviationMin;
        private System.Windows.Forms.TextBox textBoxStandardDeviationMin;
        private System.Windows.Forms.Label labelSmaller7;
        private System.Windows.Forms.Label labelSmaller15;
        private System.Windows.Forms.TextBox textBoxSmoothedPerimeterRatioMin;
        private System.Windows.Forms.Label labelSmoothPerimeterRatio;
        private System.Windows.Forms.Label labelSmaller9;
        private System.Windows.Forms.Label labelBigger6;
        private System.Windows.Forms.Label labelBigger5;
        private System.Windows.Forms.Label labelBigger4;
        private System.Windows.Forms.TextBox textBoxContourAreaMax;
        private System.Windows.Forms.Label labelSmaller2;
        private System.Windows.Forms.Label labelContourArea;
        private System.Windows.Forms.Label labelSmaller1;
        private System.Windows.Forms.TextBox textBoxContourAreaMin;
        private System.Windows.Forms.TextBox textBoxContourPerimeterMin;
        private System.Windows.Forms.Label labelSmaller3;
        private System.Windows.Forms.Label labelContoursPerimeter;
        private System.Windows.Forms.Label labelSmaller4;
        private System.Windows.Forms.TextBox textBoxContourPerimeterMax;
        private System.Windows.Forms.TextBox textBoxContourDistanceImageBorder;
        private System.Windows.Forms.Label labelPixels;
        private System.Windows.Forms.Label labelBigger1;
        private System.Windows.Forms.Label labelContourBorderDistance;
        private System.Windows.Forms.Label labelInnerArea;
        private System.Windows.Forms.Label labelBigger3;
        private System.Windows.Forms.TextBox textBoxExamineInnerArea;
        private System.Windows.Forms.Label labelInnerAreaPercent;
        private System.Windows.Forms.Label labelSmaller16;
        private System.Windows.Forms.Panel panelShowOptions;
        private System.Windows.Forms.Label labeMinQualityIndicatorsToShow;
        private System.Windows.Forms.CheckBox checkBoxShowHeuristicDescriptors;
        private System.Windows.Forms.NumericUpDown numericUpDownMinRankingIndexToShow;
        private System.Windows.Forms.Label labelSmaller12;
        private System.Windows.Forms.TextBox textBoxSmoothedPerimeterSigma;
        private System.Windows.Forms.Label labelSigma;
        private System.Windows.Forms.Panel panelSettingsButtons;
        private System.Windows.Forms.Button buttonContourSaveSettings;
        private System.Windows.Forms.Button buttonContourRestoreSettings;
        private System.Windows.Forms.Button buttonSelectSegmentationMethods;
        private System.Windows.Forms.CheckBox checkBoxForceConvexityForAnalysis;
        private System.Windows.Forms.Label labelCompactnessMatch;
        private System.Windows.Forms.TextBox textBoxCompactnessMatchMin;
        private System.Windows.Forms.Label labelCDFMatch;
        private System.Windows.Forms.TextBox textBoxCDFMatchMin;
        private System.Windows.Forms.Label labelPCAFMatch;
        private System.Windows.Forms.TextBox textBoxPCAFMatchMin;
        private System.Windows.Forms.Label labelFormfactor;
        private System.Windows.Forms.TextBox textBoxFormfactorMin;
        private System.Windows.Forms.Label labelContourOptimizatin;
        private System.Windows.Forms.Panel panelContourOptimizationTop;
        private System.Windows.Forms.CheckBox checkBoxApplyContourOptimization;
        private System.Windows.Forms.Panel panelContourOptimizationBottom;
        private System.Windows.Forms.Button buttonConfigureContourOptimization;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuStrip menuStripMainGui;
        private System.Windows.Forms.ToolStripMenuItem templatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTemplateFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTemplateFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadTemplateFolderSubfoldersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageFolderSubfoldersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageFolderFilteredFilenamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageFolderSubfoldersFilteredFilenamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem configureImageTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem objectsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectSegmentationSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contoursSettingsUseOtsuThresholdingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contoursSettingsUseHistogramEqualizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contoursSettingsUseRATSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contoursSettingsUseCannyEdgeDetectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem contoursSettingsUseAdaptiveThresholdingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureContourOptimizationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem contoursAnalyzeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportSelectDataToExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportBasicMorphologicDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportContourCoordinatesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportEllipticFourierDescriptorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCoordinatesOfContourNormalizedToNoOfEFDsHarmoniesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportCroppedImagesOfContourToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exportObjectDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportTemplateDataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exportMetaferVSAIFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setMicrometerFactorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setEFDSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem configureImageTypeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectSegmentationProceduresToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem configureContourOptimizationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectFeaturesToExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem setAllSettingsToDefaultsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quickstartGuideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem guideToSuitableSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem technicalDetailsToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExportContour;
        private System.Windows.Forms.ToolTip toolTipMainGui;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMarkContoursForExport;
        private System.Windows.Forms.ToolStripMenuItem markAllContoursForExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markSelectedContoursForExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unmarkAllContoursForExportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unmarkSelectedContoursForExportToolStripMenuItem;
    }
}
