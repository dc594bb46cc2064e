using System.Drawing;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Sets Config.ImageType; OK stores the chosen type, Cancel keeps the current one.
    /// </summary>
    public class enterImageType : Form
    {
        private RadioButton radioButtonBrightfield = new RadioButton();
        private RadioButton radioButtonBrightfieldWithBorder = new RadioButton();
        private RadioButton radioButtonDarkfield = new RadioButton();

        public enterImageType()
        {
            radioButtonBrightfield.Text = "Brightfield";
            radioButtonBrightfieldWithBorder.Text = "Brightfield with border";
            radioButtonDarkfield.Text = "Darkfield";
            radioButtonBrightfield.Checked = Config.ImageType == Config.ImageTypes.Brightfield;
            radioButtonBrightfieldWithBorder.Checked = Config.ImageType == Config.ImageTypes.BrightfieldWithBorder;
            radioButtonDarkfield.Checked = Config.ImageType == Config.ImageTypes.Darkfield;
            int y = 12;
            foreach (RadioButton radioButton in new RadioButton[] { radioButtonBrightfield, radioButtonBrightfieldWithBorder, radioButtonDarkfield })
            {
                radioButton.Location = new Point(12, y);
                radioButton.Size = new Size(200, 24);
                Controls.Add(radioButton);
                y += 28;
            }
            Button buttonOK = new Button();
            buttonOK.Name = "buttonOK";
            buttonOK.Text = "OK";
            buttonOK.Location = new Point(12, y + 8);
            buttonOK.Click += new System.EventHandler(buttonOK_Click);
            Button buttonCancel = new Button();
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(100, y + 8);
            buttonCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(224, y + 44);
            Text = "Configure Image Type";
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            if (radioButtonDarkfield.Checked)
                Config.ImageType = Config.ImageTypes.Darkfield;
            else if (radioButtonBrightfieldWithBorder.Checked)
                Config.ImageType = Config.ImageTypes.BrightfieldWithBorder;
            else
                Config.ImageType = Config.ImageTypes.Brightfield;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
