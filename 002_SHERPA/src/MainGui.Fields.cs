using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace SHERPA
{
    public partial class MainGui : Form
    {
        // data lists of the three tabs, null while nothing is loaded
        private List<TemplateDataItem> templateDataList;
        private List<imageDataItem> imageDataList;
        private List<ContourDataItem> contourDataList;

        private ConfigFileNameList configFileNameList = ConfigFileNameList.Instance;
        // the selectors are kept, so filter and selection mode persist between loads
        private FileSelector fileselectorImageData = new FileSelector(FileSelector.DataTypes.data);
        private FileSelector fileselectorTemplateData = new FileSelector(FileSelector.DataTypes.template);
        private CancellationTokenSource cts = new CancellationTokenSource();
        private ITaskbarList3 tbl;

        // sort state of the contour grid
        private DataGridViewColumn oldDataGridViewContourDataSortingColumn;
        private ListSortDirection dataGridViewContourDataSortingDirection;
        // rows selected when the right button went down, before Mono's grid selects the clicked row
        private DataGridViewRow[] contourRowsSelectedAtRightClick = new DataGridViewRow[0];

        // names of the grid columns holding text instead of numbers, set in MainGui_Load
        private string[] dataGridViewTemplateDataColumsWithTextData;
        private string[] dataGridViewImageDataColumsWithTextData;
        private string[] dataGridViewContourDataColumsWithTextData;

        // export file names
        private string fileNameForContourExport;
        private string fileNameForTemplateExport;
        private string fileNameForContourExportToVSAIFile;
        private string configFileNameBeforeExport;

        public MainGui()
        {
            InitializeComponent();
            // taskbar button progress (Windows 7 and later)
            tbl = (ITaskbarList3)new TaskbarList();
            tbl.HrInit();
        }
    }
}
