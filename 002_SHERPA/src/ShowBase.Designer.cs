namespace SHERPA
{
    partial class ShowBase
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShowBase));
            this.imageBoxShow = new Emgu.CV.UI.ImageBox();
            this.contextMenuStripShow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.originalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainerShowHorizontal = new System.Windows.Forms.SplitContainer();
            this.statusStripShow = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelShow = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTipShowBase = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).BeginInit();
            this.contextMenuStripShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerShowHorizontal)).BeginInit();
            this.splitContainerShowHorizontal.Panel1.SuspendLayout();
            this.splitContainerShowHorizontal.SuspendLayout();
            this.statusStripShow.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageBoxShow
            // 
            this.imageBoxShow.ContextMenuStrip = this.contextMenuStripShow;
            this.imageBoxShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxShow.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.imageBoxShow.Location = new System.Drawing.Point(0, 0);
            this.imageBoxShow.Margin = new System.Windows.Forms.Padding(0);
            this.imageBoxShow.Name = "imageBoxShow";
            this.imageBoxShow.Size = new System.Drawing.Size(888, 500);
            this.imageBoxShow.TabIndex = 2;
            this.imageBoxShow.TabStop = false;
            this.imageBoxShow.Resize += new System.EventHandler(this.imageBoxShow_Resize);
            // 
            // contextMenuStripShow
            // 
            this.contextMenuStripShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.originalSizeToolStripMenuItem,
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.saveImageToolStripMenuItem});
            this.contextMenuStripShow.Name = "contextMenuStripShow";
            this.contextMenuStripShow.Size = new System.Drawing.Size(140, 92);
            // 
            // originalSizeToolStripMenuItem
            // 
            this.originalSizeToolStripMenuItem.Name = "originalSizeToolStripMenuItem";
            this.originalSizeToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.originalSizeToolStripMenuItem.Text = "Original Size";
            this.originalSizeToolStripMenuItem.Click += new System.EventHandler(this.originalSizeToolStripMenuItem_Click);
            // 
            // zoomInToolStripMenuItem
            // 
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.zoomInToolStripMenuItem.Text = "Zoom in";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            // 
            // zoomOutToolStripMenuItem
            // 
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.zoomOutToolStripMenuItem.Text = "Zoom out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            // 
            // saveImageToolStripMenuItem
            // 
            this.saveImageToolStripMenuItem.Name = "saveImageToolStripMenuItem";
            this.saveImageToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.saveImageToolStripMenuItem.Text = "Save Image";
            this.saveImageToolStripMenuItem.Click += new System.EventHandler(this.saveImageToolStripMenuItem_Click);
            // 
            // splitContainerShowHorizontal
            // 
            this.splitContainerShowHorizontal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerShowHorizontal.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerShowHorizontal.IsSplitterFixed = true;
            this.splitContainerShowHorizontal.Location = new System.Drawing.Point(0, 0);
            this.splitContainerShowHorizontal.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerShowHorizontal.Name = "splitContainerShowHorizontal";
            this.splitContainerShowHorizontal.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerShowHorizontal.Panel1
            // 
            this.splitContainerShowHorizontal.Panel1.Controls.Add(this.imageBoxShow);
            this.splitContainerShowHorizontal.Size = new System.Drawing.Size(888, 526);
            this.splitContainerShowHorizontal.SplitterDistance = 500;
            this.splitContainerShowHorizontal.SplitterWidth = 1;
            this.splitContainerShowHorizontal.TabIndex = 1;
            // 
            // statusStripShow
            // 
            this.statusStripShow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelShow});
            this.statusStripShow.Location = new System.Drawing.Point(0, 504);
            this.statusStripShow.Name = "statusStripShow";
            this.statusStripShow.Size = new System.Drawing.Size(888, 22);
            this.statusStripShow.TabIndex = 2;
            this.statusStripShow.Text = "statusStrip1";
            // 
            // toolStripStatusLabelShow
            // 
            this.toolStripStatusLabelShow.Name = "toolStripStatusLabelShow";
            this.toolStripStatusLabelShow.Size = new System.Drawing.Size(118, 17);
            this.toolStripStatusLabelShow.Text = "toolStripStatusLabel1";
            // 
            // ShowBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(888, 526);
            this.Controls.Add(this.statusStripShow);
            this.Controls.Add(this.splitContainerShowHorizontal);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ShowBase";
            this.Text = "ShowBase";
            this.Load += new System.EventHandler(this.ShowBase_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ShowBase_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).EndInit();
            this.contextMenuStripShow.ResumeLayout(false);
            this.splitContainerShowHorizontal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerShowHorizontal)).EndInit();
            this.splitContainerShowHorizontal.ResumeLayout(false);
            this.statusStripShow.ResumeLayout(false);
            this.statusStripShow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
