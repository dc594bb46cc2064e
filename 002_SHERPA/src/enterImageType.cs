using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Sets Config.ImageType; OK stores the chosen type, Cancel keeps the current one.
    /// </summary>
    public class enterImageType : Form
    {
        private RadioButton radioButtonBrightfield;
        private RadioButton radioButtonBrightfieldWithBorder;
        private RadioButton radioButtonDarkfield;
        private Button buttonOK;
        private Button buttonCancel;

        public enterImageType()
        {
            InitializeComponent();
            radioButtonBrightfield.Checked = Config.ImageType == Config.ImageTypes.Brightfield;
            radioButtonBrightfieldWithBorder.Checked = Config.ImageType == Config.ImageTypes.BrightfieldWithBorder;
            radioButtonDarkfield.Checked = Config.ImageType == Config.ImageTypes.Darkfield;
        }

        #region Event Handlers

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

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.radioButtonBrightfield = new System.Windows.Forms.RadioButton();
            this.radioButtonBrightfieldWithBorder = new System.Windows.Forms.RadioButton();
            this.radioButtonDarkfield = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // radioButtonBrightfield
            // 
            this.radioButtonBrightfield.Location = new System.Drawing.Point(12, 12);
            this.radioButtonBrightfield.Name = "radioButtonBrightfield";
            this.radioButtonBrightfield.Size = new System.Drawing.Size(200, 24);
            this.radioButtonBrightfield.TabIndex = 0;
            this.radioButtonBrightfield.Text = "Brightfield";
            // 
            // radioButtonBrightfieldWithBorder
            // 
            this.radioButtonBrightfieldWithBorder.Location = new System.Drawing.Point(12, 40);
            this.radioButtonBrightfieldWithBorder.Name = "radioButtonBrightfieldWithBorder";
            this.radioButtonBrightfieldWithBorder.Size = new System.Drawing.Size(200, 24);
            this.radioButtonBrightfieldWithBorder.TabIndex = 1;
            this.radioButtonBrightfieldWithBorder.Text = "Brightfield with border";
            // 
            // radioButtonDarkfield
            // 
            this.radioButtonDarkfield.Location = new System.Drawing.Point(12, 68);
            this.radioButtonDarkfield.Name = "radioButtonDarkfield";
            this.radioButtonDarkfield.Size = new System.Drawing.Size(200, 24);
            this.radioButtonDarkfield.TabIndex = 2;
            this.radioButtonDarkfield.Text = "Darkfield";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(12, 104);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(100, 104);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // enterImageType
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 140);
            this.Controls.Add(this.radioButtonBrightfield);
            this.Controls.Add(this.radioButtonBrightfieldWithBorder);
            this.Controls.Add(this.radioButtonDarkfield);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "enterImageType";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configure Image Type";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
