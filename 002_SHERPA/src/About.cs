using System.Drawing;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Help ▸ About: program name, version and what the program does.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Label labelAbout = new Label();
            labelAbout.Dock = DockStyle.Fill;
            labelAbout.Padding = new Padding(10);
            labelAbout.Text = Application.ProductName + " " + GetType().Assembly.GetName().Version
                + "\n\nSegments microscope images, finds the contours of objects, describes them with elliptic Fourier descriptors,"
                + " ranks them against template shapes and exports the results.";
            Button buttonOK = new Button();
            buttonOK.Text = "OK";
            buttonOK.Dock = DockStyle.Bottom;
            buttonOK.DialogResult = DialogResult.OK;
            Controls.Add(labelAbout);
            Controls.Add(buttonOK);
            AcceptButton = buttonOK;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 160);
            Text = "About " + Application.ProductName;
        }
    }
}
