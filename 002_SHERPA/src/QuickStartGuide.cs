using System.Drawing;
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
        public QuickStartGuide()
        {
            RichTextBox richTextBoxGuide = new RichTextBox();
            richTextBoxGuide.Dock = DockStyle.Fill;
            richTextBoxGuide.ReadOnly = true;
            richTextBoxGuide.LoadFile(Path.Combine("Documentation", Config.filenameQuickStartGuide), RichTextBoxStreamType.RichText);
            CheckBox checkBoxShowAtStart = new CheckBox();
            checkBoxShowAtStart.Name = "checkBoxShowAtStart";
            checkBoxShowAtStart.Text = "Show Quickstart Guide at start";
            checkBoxShowAtStart.Dock = DockStyle.Bottom;
            checkBoxShowAtStart.Padding = new Padding(5, 0, 0, 0);
            checkBoxShowAtStart.Checked = Config.ShowQuickStartGuide;
            // the setting is written with the config file when the main window closes
            checkBoxShowAtStart.CheckedChanged += (sender, e) => Config.ShowQuickStartGuide = checkBoxShowAtStart.Checked;
            Controls.Add(richTextBoxGuide);
            Controls.Add(checkBoxShowAtStart);
            ClientSize = new Size(600, 500);
            Text = "Quickstart Guide";
        }
    }
}
