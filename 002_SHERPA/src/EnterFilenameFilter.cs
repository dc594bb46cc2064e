/*
 * Dialog that asks for a filename wildcard pattern and only accepts one that Directory.GetFiles
 * can run. The text box mirrors the FilenameFilter property; OK stores the typed text and closes
 * with DialogResult.OK, while Cancel keeps the previous value.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SHERPA
{
    public partial class EnterFilenameFilter : Form
    {
        private string _filenameFilter = "";

        public EnterFilenameFilter()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter also copies the value into the text box.
        /// </summary>
        public EnterFilenameFilter(string filenameFilter) : this()
        {
            this.FilenameFilter = filenameFilter;
        }

        public string FilenameFilter
        {
            get { return _filenameFilter; }
            set
            {
                _filenameFilter = value;
                this.textBoxFilenameFilter.Text = _filenameFilter;
            }
        }

        /// <summary>
        /// Runs the pattern against the temporary folder and discards the file list; any exception
        /// counts as an invalid pattern.
        /// </summary>
        private bool testForValidFilenameFilter(string filenameFilter)
        {
            try
            {
                string tempPath = Path.GetTempPath();
                string[] files = Directory.GetFiles(tempPath, filenameFilter, SearchOption.TopDirectoryOnly);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (!testForValidFilenameFilter(this.textBoxFilenameFilter.Text))
            {
                MessageBox.Show("Entered text is not a valid filename filter!");
            }
            else
            {
                // The property is only updated after the check passes.
                _filenameFilter = this.textBoxFilenameFilter.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void textBoxFilenameFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter behaves like OK; other keys go through the shared filename character check.
            if (e.KeyChar == '\r')
                this.buttonOK.PerformClick();
            else
                DataHandling.checkTextboxInputForFilename(sender, e);
        }

		private void EnterFilenameFilter_Load(object sender, EventArgs e)
		{
			this.textBoxFilenameFilter.Focus();
		}
	}
}
