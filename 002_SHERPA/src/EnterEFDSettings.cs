/*
 * Dialog that shows the current number of harmonics for elliptic Fourier analysis, lets the user
 * edit it, and writes it back to Config only when OK succeeds. On load the text box is filled from
 * Config.NumberOfFrequenciesForEFD. Pressing Enter in the box triggers OK, and other keys go to
 * DataHandling.checkTextboxInputForInt. OK parses the text with Config.Culture and closes with
 * DialogResult.OK, while Cancel closes with DialogResult.Cancel and leaves the setting unchanged.
 */
using System;
using System.Windows.Forms;

namespace SHERPA
{

    /// <summary>
    /// A window that opens in the event that the number 
    /// of harmonics to use for elliptical Fourier analysis is changed.
    /// </summary>
    public class EnterEFDSettings : Form
    {
        #region Class variables
        /// <summary>
        /// GUI variables
        /// </summary>
        private Label labelNumberOfEFDs;
        private Label labelAttention;
        private TextBox textBoxEFDs;
        private Button buttonOK;
        private Button buttonCancel;
        private ToolTip toolTipEFDSettings;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor. Initializes the GUI
        /// </summary>
        public EnterEFDSettings()
        {
            InitializeComponent();
        }

        #endregion /Class variables


        // EVENT HANDLERS
        #region Event Handlers

        private void EnterEFDSettings_Load(object sender, EventArgs e)
        {
            // The "D" format writes the integer with no group separators, so 30 becomes "30". That
            // keeps the text parseable by the same culture in buttonOK_Click.
            textBoxEFDs.Text = Config.NumberOfFrequenciesForEFD.ToString("D", Config.Culture);
        }

        private void textBoxEFDs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // PerformClick runs buttonOK_Click, so Enter goes through the same validation as a
                // click on OK.
                buttonOK.PerformClick();
            } else
            {
                DataHandling.checkTextboxInputForInt(sender, e);
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // A caller that checks the result sees Cancel, and Config is not touched.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Empty or non-integer text, an out-of-range value or fewer than one harmonic is
            // reported; the setting is not written and the dialog stays open.
            int numberOfFrequencies;
            if (!int.TryParse(textBoxEFDs.Text, System.Globalization.NumberStyles.Integer, Config.Culture, out numberOfFrequencies) || numberOfFrequencies < 1)
            {
                MessageBox.Show("Parameter out of Range detected!");
                return;
            }
            Config.NumberOfFrequenciesForEFD = numberOfFrequencies;

            // This is set only after the value is stored, so an OK result means Config already
            // holds the new value.
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion /Event Handlers

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the tooltip created in InitializeComponent, so disposing it
                // releases the tooltip as well.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelNumberOfEFDs = new System.Windows.Forms.Label();
            this.labelAttention = new System.Windows.Forms.Label();
            this.textBoxEFDs = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.toolTipEFDSettings = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // labelNumberOfEFDs
            // 
            this.labelNumberOfEFDs.AutoSize = true;
            this.labelNumberOfEFDs.Location = new System.Drawing.Point(13, 13);
            this.labelNumberOfEFDs.Name = "labelNumberOfEFDs";
            this.labelNumberOfEFDs.Size = new System.Drawing.Size(232, 13);
            this.labelNumberOfEFDs.TabIndex = 0;
            this.labelNumberOfEFDs.Text = "Number of harmonics for elliptic Fourier analysis:";
            // 
            // labelAttention
            // 
            this.labelAttention.AutoSize = true;
            this.labelAttention.Location = new System.Drawing.Point(13, 45);
            this.labelAttention.Name = "labelAttention";
            this.labelAttention.Size = new System.Drawing.Size(291, 13);
            this.labelAttention.TabIndex = 1;
            this.labelAttention.Text = "Attention: Contours must have at least twice as much points!";
            // 
            // textBoxEFDs
            // 
            this.textBoxEFDs.Location = new System.Drawing.Point(258, 10);
            this.textBoxEFDs.Name = "textBoxEFDs";
            this.textBoxEFDs.Size = new System.Drawing.Size(41, 20);
            this.textBoxEFDs.TabIndex = 2;
            this.toolTipEFDSettings.SetToolTip(this.textBoxEFDs, "A value of 30 is recommended");
            this.textBoxEFDs.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEFDs_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(16, 89);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(225, 89);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // EnterEFDSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 125);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxEFDs);
            this.Controls.Add(this.labelAttention);
            this.Controls.Add(this.labelNumberOfEFDs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EnterEFDSettings";
            this.Text = "Number of harmonics for elliptic Fourier analysis";
            this.Load += new System.EventHandler(this.EnterEFDSettings_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        #endregion /Windows Form Designer generated code
        }
    }
}
