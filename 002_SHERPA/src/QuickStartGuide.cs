using System;
using System.IO;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Shows the quick start guide, Config.filenameQuickStartGuide in the Documentation folder beside
    /// the Help menu's PDFs (relative to the working directory, as those).
    /// Its check box is the place where showing the guide at start is switched off.
    /// </summary>
    public class QuickStartGuide : Form
    {
        private RichTextBox richTextBoxGuide;
        private CheckBox checkBoxShowAtStart;

        public QuickStartGuide()
        {
            InitializeComponent();
            richTextBoxGuide.LoadFile(Path.Combine("Documentation", Config.filenameQuickStartGuide), RichTextBoxStreamType.RichText);
            checkBoxShowAtStart.Checked = Config.ShowQuickStartGuide;
        }

        #region Event Handlers

        private void checkBoxShowAtStart_CheckedChanged(object sender, EventArgs e)
        {
            // the setting is written with the config file when the main window closes
            Config.ShowQuickStartGuide = checkBoxShowAtStart.Checked;
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.richTextBoxGuide = new System.Windows.Forms.RichTextBox();
            this.checkBoxShowAtStart = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // richTextBoxGuide
            // 
            this.richTextBoxGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxGuide.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxGuide.Name = "richTextBoxGuide";
            this.richTextBoxGuide.ReadOnly = true;
            this.richTextBoxGuide.Size = new System.Drawing.Size(600, 476);
            this.richTextBoxGuide.TabIndex = 0;
            // 
            // checkBoxShowAtStart
            // 
            this.checkBoxShowAtStart.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.checkBoxShowAtStart.Location = new System.Drawing.Point(0, 476);
            this.checkBoxShowAtStart.Name = "checkBoxShowAtStart";
            this.checkBoxShowAtStart.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.checkBoxShowAtStart.Size = new System.Drawing.Size(600, 24);
            this.checkBoxShowAtStart.TabIndex = 1;
            this.checkBoxShowAtStart.Text = "Show Quickstart Guide at start";
            this.checkBoxShowAtStart.CheckedChanged += new System.EventHandler(this.checkBoxShowAtStart_CheckedChanged);
            // 
            // QuickStartGuide
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.richTextBoxGuide);
            this.Controls.Add(this.checkBoxShowAtStart);
            this.Name = "QuickStartGuide";
            this.Text = "Quickstart Guide";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
