/*
 * A small fixed-size dialog for editing how many pixels equal 100 µm. On load it shows the current
 * Config.PixelsFor100Micrometers in Config.Culture. OK parses the box with the same culture,
 * writes the value back to Config and closes with DialogResult.OK. Cancel closes and leaves Config
 * unchanged.
 */
namespace SHERPA
{
    public partial class EnterMicrometerFactor : System.Windows.Forms.Form {
        public EnterMicrometerFactor() {
            this.InitializeComponent();
        }

        /// <summary>
        /// The F2 format rounds the shown value to two decimals, so 12.3456 appears as 12.35 with
        /// Config.Culture's separator. Pressing OK without editing then stores the rounded 12.35.
        /// </summary>
        private void EnterMicrometerFactor_Load (object sender, System.EventArgs e) {this.textBox100MicroMeters.Text = Config.PixelsFor100Micrometers.ToString("F2", Config.Culture);
        }

        /// <summary>
        /// Enter ('\r') is routed to the OK button so the value can be confirmed from the keyboard;
        /// every other key goes to DataHandling.checkTextboxInputForFloat.
        /// </summary>
        private void textBox100MicroMeters_KeyPress (object sender, System.Windows.Forms.KeyPressEventArgs e) {if (e.KeyChar == '\r') buttonOK.PerformClick();
            else DataHandling.checkTextboxInputForFloat(sender, e);
        }

        /// <summary>
        /// Text that is no number, such as an empty box, is reported and the dialog stays open.
        /// </summary>
        private void buttonOK_Click (object sender, System.EventArgs e) {try {Config.PixelsFor100Micrometers = System.Convert.ToDouble(this.textBox100MicroMeters.Text, Config.Culture);
            }
            catch {System.Windows.Forms.MessageBox.Show("Parameter out of Range detected!");
                // Returning here skips setting DialogResult, so the form stays open. Config keeps
                // its old value because the assignment inside the try never completed.
                return;
            }
            // DialogResult is set before Close so the caller of ShowDialog can tell a confirmed
            // value from a cancel.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void buttonCancel_Click (object sender, System.EventArgs e) {this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
    }

    partial class EnterMicrometerFactor {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.textBox100MicroMeters = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label100micrometer = new System.Windows.Forms.Label();
            this.labelPixel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox100MicroMeters
            // 
            this.textBox100MicroMeters.Location = new System.Drawing.Point(65, 10);
            this.textBox100MicroMeters.Name = "textBox100MicroMeters";
            this.textBox100MicroMeters.Size = new System.Drawing.Size(74, 20);
            this.textBox100MicroMeters.TabIndex = 0;
            this.textBox100MicroMeters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox100MicroMeters_KeyPress);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(16, 36);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(97, 36);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label100micrometer
            // 
            this.label100micrometer.AutoSize = true;
            this.label100micrometer.Location = new System.Drawing.Point(13, 13);
            this.label100micrometer.Name = "label100micrometer";
            this.label100micrometer.Size = new System.Drawing.Size(54, 13);
            this.label100micrometer.TabIndex = 3;
            this.label100micrometer.Text = "100 µm = ";
            // 
            // labelPixel
            // 
            this.labelPixel.AutoSize = true;
            this.labelPixel.Location = new System.Drawing.Point(143, 13);
            this.labelPixel.Name = "labelPixel";
            this.labelPixel.Size = new System.Drawing.Size(29, 13);
            this.labelPixel.TabIndex = 3;
            this.labelPixel.Text = "Pixel";
            // 
            // EnterMicrometerFactor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(191, 66);
            this.Controls.Add(this.labelPixel);
            this.Controls.Add(this.label100micrometer);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBox100MicroMeters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EnterMicrometerFactor";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Micrometer Factor";
            this.Load += new System.EventHandler(this.EnterMicrometerFactor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox100MicroMeters;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label100micrometer;
        private System.Windows.Forms.Label labelPixel;
    }
}
