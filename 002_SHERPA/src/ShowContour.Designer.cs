namespace SHERPA
{
    partial class ShowContour
    {
        #region Windows-Formular-designergenerierter Code

        /// <summary>
        /// Variable für den Designer erforderlich.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung -
        /// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBoxShowContour = new System.Windows.Forms.CheckBox();
            
            this.checkBoxShowConvexHull = new System.Windows.Forms.CheckBox();
            this.checkBoxShowImage = new System.Windows.Forms.CheckBox();
            this.checkBoxShowEnclosingRect = new System.Windows.Forms.CheckBox();
            this.imageBoxShowTemplate = new Emgu.CV.UI.ImageBox();
            this.buttonNextContour = new System.Windows.Forms.Button();
            this.buttonPreviousContour = new System.Windows.Forms.Button();
            this.buttonMarkAndPreviousContour = new System.Windows.Forms.Button();
            this.buttonMarkAndNextContour = new System.Windows.Forms.Button();
            this.buttonReworkContour = new System.Windows.Forms.Button();
            this.buttonShowTemplateEFDs = new System.Windows.Forms.Button();
            this.checkBoxShowNormContourPoints = new System.Windows.Forms.CheckBox();
            this.labelShow = new System.Windows.Forms.Label();
            this.checkBoxShowCostae = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerShowHorizontal)).BeginInit();
            this.splitContainerShowHorizontal.Panel1.SuspendLayout();
            this.splitContainerShowHorizontal.Panel2.SuspendLayout();
            this.splitContainerShowHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShowTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBoxShow
            // 
            this.imageBoxShow.Size = new System.Drawing.Size(720, 403);
            this.imageBoxShow.WaitOnLoad = true;
            this.imageBoxShow.MouseEnter += new System.EventHandler(this.imageBoxShow_MouseEnter);
            // 
            // splitContainerShowHorizontal
            // 
            // 
            // splitContainerShowHorizontal.Panel2
            // 
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowCostae);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.labelShow);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonMarkAndPreviousContour);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonPreviousContour);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonMarkAndNextContour);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonReworkContour);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonNextContour);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.buttonShowTemplateEFDs);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowNormContourPoints);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowEnclosingRect);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowImage);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowConvexHull);
            this.splitContainerShowHorizontal.Panel2.Controls.Add(this.checkBoxShowContour);
            this.splitContainerShowHorizontal.Panel2.MouseEnter += new System.EventHandler(this.splitContainerShowHorizontal_Panel2_MouseEnter);
            this.splitContainerShowHorizontal.Panel2.MouseLeave += new System.EventHandler(this.splitContainerShowHorizontal_Panel2_MouseLeave);
            this.splitContainerShowHorizontal.Size = new System.Drawing.Size(720, 504);
            this.splitContainerShowHorizontal.SplitterDistance = 403;
            // 
            // checkBoxShowContour
            // 
            this.checkBoxShowContour.AutoSize = true;
            this.checkBoxShowContour.ForeColor = System.Drawing.Color.Red;
            this.checkBoxShowContour.Location = new System.Drawing.Point(124, 5);
            this.checkBoxShowContour.Name = "checkBoxShowContour";
            this.checkBoxShowContour.Size = new System.Drawing.Size(63, 17);
            this.checkBoxShowContour.TabIndex = 2;
            this.checkBoxShowContour.Text = "Contour";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowContour, "Show the contour");
            this.checkBoxShowContour.UseVisualStyleBackColor = false;
            this.checkBoxShowContour.CheckedChanged += new System.EventHandler(this.checkBoxShowContour_CheckedChanged);
            // 
            // checkBoxShowConvexHull
            // 
            this.checkBoxShowConvexHull.AutoSize = true;
            this.checkBoxShowConvexHull.ForeColor = System.Drawing.Color.Blue;
            this.checkBoxShowConvexHull.Location = new System.Drawing.Point(329, 5);
            this.checkBoxShowConvexHull.Name = "checkBoxShowConvexHull";
            this.checkBoxShowConvexHull.Size = new System.Drawing.Size(83, 17);
            this.checkBoxShowConvexHull.TabIndex = 4;
            this.checkBoxShowConvexHull.Text = "Convex Hull";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowConvexHull, "Show the convex hull of the contour");
            this.checkBoxShowConvexHull.UseVisualStyleBackColor = true;
            this.checkBoxShowConvexHull.CheckedChanged += new System.EventHandler(this.checkBoxShowConvexHull_CheckedChanged);
            // 
            // checkBoxShowImage
            // 
            this.checkBoxShowImage.AutoSize = true;
            this.checkBoxShowImage.Location = new System.Drawing.Point(60, 5);
            this.checkBoxShowImage.Name = "checkBoxShowImage";
            this.checkBoxShowImage.Size = new System.Drawing.Size(55, 17);
            this.checkBoxShowImage.TabIndex = 1;
            this.checkBoxShowImage.Text = "Image";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowImage, "Show original image data. Pressing the \'SPACE\' key will show only the image data " +
                    "without any overlays.");
            this.checkBoxShowImage.UseVisualStyleBackColor = true;
            this.checkBoxShowImage.CheckedChanged += new System.EventHandler(this.checkBoxShowImage_CheckedChanged);
            // 
            // checkBoxShowEnclosingRect
            // 
            this.checkBoxShowEnclosingRect.AutoSize = true;
            this.checkBoxShowEnclosingRect.ForeColor = System.Drawing.Color.Green;
            this.checkBoxShowEnclosingRect.Location = new System.Drawing.Point(421, 5);
            this.checkBoxShowEnclosingRect.Name = "checkBoxShowEnclosingRect";
            this.checkBoxShowEnclosingRect.Size = new System.Drawing.Size(98, 17);
            this.checkBoxShowEnclosingRect.TabIndex = 5;
            this.checkBoxShowEnclosingRect.Text = "Enclosing Rect";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowEnclosingRect, "Show smallest enclosing rectangle of the contour");
            this.checkBoxShowEnclosingRect.UseVisualStyleBackColor = true;
            this.checkBoxShowEnclosingRect.CheckedChanged += new System.EventHandler(this.checkBoxShowMinRect_CheckedChanged);
            // 
            // imageBoxShowTemplate
            // 
            this.imageBoxShowTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxShowTemplate.Location = new System.Drawing.Point(0, 0);
            this.imageBoxShowTemplate.Name = "imageBoxShowTemplate";
            this.imageBoxShowTemplate.Size = new System.Drawing.Size(376, 478);
            this.imageBoxShowTemplate.TabIndex = 2;
            this.imageBoxShowTemplate.TabStop = false;
            // 
            // buttonNextContour
            // 
            this.buttonNextContour.Location = new System.Drawing.Point(443, 22);
            this.buttonNextContour.Name = "buttonNextContour";
            this.buttonNextContour.Size = new System.Drawing.Size(140, 48);
            this.buttonNextContour.TabIndex = 9;
            this.buttonNextContour.Text = "Next Contour";
            this.toolTipShowBase.SetToolTip(this.buttonNextContour, "Switch to next contour, press \"Shift\"-Key simultaneously to mark contour for expo" +
                    "rt. \r\nYou can also use the mouse wheel while hovering over the buttons to scroll" +
                    " through the results list.");
            this.buttonNextContour.UseVisualStyleBackColor = true;
            this.buttonNextContour.Click += new System.EventHandler(this.buttonNextContour_Click);
            // 
            // buttonPreviousContour
            // 
            this.buttonPreviousContour.Location = new System.Drawing.Point(5, 22);
            this.buttonPreviousContour.Name = "buttonPreviousContour";
            this.buttonPreviousContour.Size = new System.Drawing.Size(140, 48);
            this.buttonPreviousContour.TabIndex = 6;
            this.buttonPreviousContour.Text = "Previous Contour";
            this.toolTipShowBase.SetToolTip(this.buttonPreviousContour, "Switch to previous contour, press \"Shift\"-Key simultaneously to mark contour for" +
                    " export. \r\nYou can also use the mouse wheel while hovering over the buttons to s" +
                    "croll through the results list.");
            this.buttonPreviousContour.UseVisualStyleBackColor = true;
            this.buttonPreviousContour.Click += new System.EventHandler(this.buttonPreviousContour_Click);
            // 
            // buttonMarkAndPreviousContour
            // 
            this.buttonMarkAndPreviousContour.Location = new System.Drawing.Point(151, 22);
            this.buttonMarkAndPreviousContour.Name = "buttonMarkAndPreviousContour";
            this.buttonMarkAndPreviousContour.Size = new System.Drawing.Size(140, 48);
            this.buttonMarkAndPreviousContour.TabIndex = 7;
            this.buttonMarkAndPreviousContour.Text = "Mark for Export, then Show Previous Contour";
            this.toolTipShowBase.SetToolTip(this.buttonMarkAndPreviousContour, "Markt this contour for export, then show the previous contour");
            this.buttonMarkAndPreviousContour.UseVisualStyleBackColor = true;
            this.buttonMarkAndPreviousContour.Click += new System.EventHandler(this.buttonMarkAndPreviousContour_Click);
            // 
            // buttonMarkAndNextContour
            // 
            this.buttonMarkAndNextContour.Location = new System.Drawing.Point(297, 22);
            this.buttonMarkAndNextContour.Name = "buttonMarkAndNextContour";
            this.buttonMarkAndNextContour.Size = new System.Drawing.Size(140, 48);
            this.buttonMarkAndNextContour.TabIndex = 8;
            this.buttonMarkAndNextContour.Text = "Mark for Export, then Show Next Contour";
            this.toolTipShowBase.SetToolTip(this.buttonMarkAndNextContour, "Markt this contour for export, then show the next contour");
            this.buttonMarkAndNextContour.UseVisualStyleBackColor = true;
            this.buttonMarkAndNextContour.Click += new System.EventHandler(this.buttonMarkAndNextContour_Click);
            // 
            // buttonReworkContour
            // 
            this.buttonReworkContour.Location = new System.Drawing.Point(297, 73);
            this.buttonReworkContour.Name = "buttonReworkContour";
            this.buttonReworkContour.Size = new System.Drawing.Size(287, 23);
            this.buttonReworkContour.TabIndex = 11;
            this.buttonReworkContour.Text = "Rework Contour";
            this.toolTipShowBase.SetToolTip(this.buttonReworkContour, "Open window for editing the contour");
            this.buttonReworkContour.UseVisualStyleBackColor = true;
            this.buttonReworkContour.Click += new System.EventHandler(this.buttonReworkContour_Click);
            // 
            // buttonShowTemplateEFDs
            // 
            this.buttonShowTemplateEFDs.Location = new System.Drawing.Point(5, 73);
            this.buttonShowTemplateEFDs.Name = "buttonShowTemplateEFDs";
            this.buttonShowTemplateEFDs.Size = new System.Drawing.Size(286, 23);
            this.buttonShowTemplateEFDs.TabIndex = 10;
            this.buttonShowTemplateEFDs.Text = "Show Best Matching Template";
            this.toolTipShowBase.SetToolTip(this.buttonShowTemplateEFDs, "Show best matching template");
            this.buttonShowTemplateEFDs.UseVisualStyleBackColor = true;
            this.buttonShowTemplateEFDs.Click += new System.EventHandler(this.buttonShowTemplateEFDs_Click);
            // 
            // checkBoxShowNormContourPoints
            // 
            this.checkBoxShowNormContourPoints.AutoSize = true;
            this.checkBoxShowNormContourPoints.ForeColor = System.Drawing.Color.Red;
            this.checkBoxShowNormContourPoints.Location = new System.Drawing.Point(196, 5);
            this.checkBoxShowNormContourPoints.Name = "checkBoxShowNormContourPoints";
            this.checkBoxShowNormContourPoints.Size = new System.Drawing.Size(124, 17);
            this.checkBoxShowNormContourPoints.TabIndex = 3;
            this.checkBoxShowNormContourPoints.Text = "EFDs Contour Points";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowNormContourPoints, "Show contour points used for elliptic Fourier analysis");
            this.checkBoxShowNormContourPoints.UseVisualStyleBackColor = true;
            this.checkBoxShowNormContourPoints.CheckedChanged += new System.EventHandler(this.checkBoxShowMinRect_CheckedChanged);
            // 
            // labelShow
            // 
            this.labelShow.AutoSize = true;
            this.labelShow.Location = new System.Drawing.Point(6, 6);
            this.labelShow.Name = "labelShow";
            this.labelShow.Size = new System.Drawing.Size(37, 13);
            this.labelShow.TabIndex = 12;
            this.labelShow.Text = "Show:";
            // 
            // checkBoxShowCostae
            // 
            this.checkBoxShowCostae.AutoSize = true;
            this.checkBoxShowCostae.ForeColor = System.Drawing.Color.DarkRed;
            this.checkBoxShowCostae.Location = new System.Drawing.Point(529, 5);
            this.checkBoxShowCostae.Name = "checkBoxShowCostae";
            this.checkBoxShowCostae.Size = new System.Drawing.Size(59, 17);
            this.checkBoxShowCostae.TabIndex = 13;
            this.checkBoxShowCostae.Text = "Costae";
            this.toolTipShowBase.SetToolTip(this.checkBoxShowCostae, "Show smallest enclosing rectangle of the contour");
            this.checkBoxShowCostae.UseVisualStyleBackColor = true;
            this.checkBoxShowCostae.CheckedChanged += new System.EventHandler(this.checkBoxShowCostae_CheckedChanged);
            // 
            // ShowContour
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 526);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ShowContour";
            this.Text = "showContour";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowContour_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.ShowContour_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ShowContour_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ShowContour_KeyUp);
            this.Resize += new System.EventHandler(this.ShowContour_Resize);
            this.Controls.SetChildIndex(this.splitContainerShowHorizontal, 0);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).EndInit();
            this.splitContainerShowHorizontal.Panel1.ResumeLayout(false);
            this.splitContainerShowHorizontal.Panel2.ResumeLayout(false);
            this.splitContainerShowHorizontal.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerShowHorizontal)).EndInit();
            this.splitContainerShowHorizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShowTemplate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckBox checkBoxShowContour;
        private System.Windows.Forms.CheckBox checkBoxShowConvexHull;
        private System.Windows.Forms.CheckBox checkBoxShowImage;
        private System.Windows.Forms.CheckBox checkBoxShowEnclosingRect;
        private Emgu.CV.UI.ImageBox imageBoxShowTemplate;
        private System.Windows.Forms.Button buttonPreviousContour;
        private System.Windows.Forms.Button buttonNextContour;
        private System.Windows.Forms.Button buttonMarkAndPreviousContour;
        private System.Windows.Forms.Button buttonMarkAndNextContour;
        private System.Windows.Forms.Button buttonReworkContour;
        private System.Windows.Forms.Button buttonShowTemplateEFDs;
        private System.Windows.Forms.CheckBox checkBoxShowNormContourPoints;
        private System.Windows.Forms.CheckBox checkBoxShowCostae;
        private System.Windows.Forms.Label labelShow;

        #endregion
    }
}
