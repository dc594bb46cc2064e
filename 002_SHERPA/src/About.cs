using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Help ▸ About: program name, version and what the program does.
    /// </summary>
    public class About : Form
    {
        private Label labelAbout;
        private Button buttonOK;

        public About()
        {
            InitializeComponent();
            labelAbout.Text = Application.ProductName + " " + GetType().Assembly.GetName().Version
                + "\n\nSegments microscope images, finds the contours of objects, describes them with elliptic Fourier descriptors,"
                + " ranks them against template shapes and exports the results.";
            Text = "About " + Application.ProductName;
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelAbout = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelAbout
            // 
            this.labelAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelAbout.Location = new System.Drawing.Point(0, 0);
            this.labelAbout.Name = "labelAbout";
            this.labelAbout.Padding = new System.Windows.Forms.Padding(10);
            this.labelAbout.Size = new System.Drawing.Size(360, 137);
            this.labelAbout.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonOK.Location = new System.Drawing.Point(0, 137);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(360, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            // 
            // About
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.labelAbout);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }

        #endregion
    }
}
