/*
 * Shows an Emgu CV BGR image in a window where the image box fills the form and allows panning and
 * zooming. The constructor only stores the image. It is handed to the box when the form's Load
 * event fires, so it appears once the form is first shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Emgu.CV;
using Emgu.CV.Structure;
using Emgu.CV.UI;


namespace SHERPA
{
       public class showAnyImage : Form
    {
        
        private Emgu.CV.Image<Bgr, byte> _image;

        public showAnyImage()
        {
            InitializeComponent();
        }

        public showAnyImage(Emgu.CV.Image<Bgr, byte> image):this()
        {
            _image = image;
        }

        private void showAnyImage_Load(object sender, EventArgs e)
        {
            // Load is wired in InitializeComponent. If the parameterless constructor was used,
            // _image is still null here.
            imageBoxShow.Image = _image;
        }
        #region Designer
        
        private System.ComponentModel.IContainer components = null;
        protected ImageBox imageBoxShow;

 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageBoxShow = new Emgu.CV.UI.ImageBox();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).BeginInit();
            this.SuspendLayout();
            // 
            // imageBoxShow
            // 
            this.imageBoxShow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageBoxShow.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.PanAndZoom;
            this.imageBoxShow.Location = new System.Drawing.Point(0, 0);
            this.imageBoxShow.Margin = new System.Windows.Forms.Padding(0);
            this.imageBoxShow.Name = "imageBoxShow";
            this.imageBoxShow.Size = new System.Drawing.Size(284, 262);
            this.imageBoxShow.TabIndex = 3;
            this.imageBoxShow.TabStop = false;
            // 
            // showAnyImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.imageBoxShow);
            this.Name = "showAnyImage";
            this.Text = "showAnyImage";
            this.Load += new System.EventHandler(this.showAnyImage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
        
    }
}
