using System.Drawing;
using System.Windows.Forms;

namespace SHERPA
{
    /// <summary>
    /// Window with a table that the caller fills through dataGridView, e.g. the EFDs of a contour.
    /// </summary>
    public class ShowTable : Form
    {
        public DataGridView dataGridView;
        private Label labelText;

        /// <summary>
        /// The title is the window caption; a non-empty text is shown above the table.
        /// </summary>
        public ShowTable(string title, string text)
        {
            dataGridView = new DataGridView();
            dataGridView.Dock = DockStyle.Fill;
            dataGridView.ReadOnly = true;
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.RowHeadersVisible = false;
            dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            labelText = new Label();
            labelText.Dock = DockStyle.Top;
            labelText.AutoSize = true;
            labelText.Padding = new Padding(3);
            labelText.Text = text;
            labelText.Visible = text != "";
            Controls.Add(dataGridView);
            Controls.Add(labelText);
            ClientSize = new Size(800, 500);
            Text = title;
        }
    }
}
