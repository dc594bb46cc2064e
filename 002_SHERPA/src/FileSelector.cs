/*
 * Wraps a file-open dialog and a folder-browser dialog behind one call, ShowDialog, which picks
 * the dialog from SelectionMode and leaves the chosen paths, sorted, in FileNames. In the folder
 * modes the list is built by scanning the chosen folder, optionally including subfolders, and
 * filtering it by wildcard or extension. DataType selects which Config path slot (FilenameImages,
 * FilenameTemplates or FilenameAnything) is written, both by the InitialDirectory setter and after
 * a confirmed dialog. DataType must therefore be set before InitialDirectory. Both dialog objects
 * and the remembered directory persist between calls on the same instance.
 */
namespace SHERPA
{
    public class FileSelector
    {
        /// <summary>
        /// Description|pattern pairs separated by '|', in the form OpenFileDialog.Filter expects;
        /// three choices, with the graphic formats first as the default.
        /// </summary>
        private const string _defaultFileFilter = "Graphic files (*.tif; *.tiff; *.jpg; *.png; *.bmp)|*.tif;*.tiff;*.jpg;*.png;*.bmp|Tiff files (*.tif; *.tiff)|*.tif;*.tiff|All files (*.*)|*.*";
        /// <summary>
        /// Dot-prefixed lowercase extensions separated by ';'. They are compared against the
        /// lowercased Path.GetExtension of each scanned file, so the leading dot is required.
        /// </summary>
        private const string _defaultFolderFilter = ".tif;.tiff;.jpg;.png;.bmp";
        /// <summary>
        /// Created once per instance and reused, so a second ShowDialog call sees the settings left
        /// by the first.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog _openFileDialog = new System.Windows.Forms.OpenFileDialog();
        private System.Windows.Forms.FolderBrowserDialog _folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
        private SelectionModes _selectionMode;
        private DataTypes _dataType;
        private string _fileFilter = "";
        private string _folderFilter;
        /// <summary>
        /// Starts as an empty array; each completed ShowDialog replaces it, with an empty array
        /// after a cancel.
        /// </summary>
        private string[] _fileNames = new string[0];
        private string _initialDirectory = "";
        private string _title = "";

        /// <summary>
        /// "*.*" places no restriction on names in GetFiles. It is also the only value for which
        /// ShowDialog applies the extension list.
        /// </summary>
        private string _filenameWildcardFilterForFolders = "*.*";

        public enum DataTypes
        {
            template,
            data,
            anything
        }

        public enum SelectionModes
        {
            file, files, folder, subfolders
        }

        /// <summary>
        /// Every other constructor chains here, so these defaults hold unless overridden: single
        /// file, graphic filters, DataTypes.anything.
        /// </summary>
        public FileSelector()
        {
            this.SelectionMode = SelectionModes.file;
            this.FileFilter = _defaultFileFilter;
            this.FolderFilter = _defaultFolderFilter;
            this.DataType = DataTypes.anything;
        }

        public FileSelector(SelectionModes selectionMode)
            : this()
        {
            this.SelectionMode = selectionMode;
        }

        public FileSelector(DataTypes dataType)
            : this()
        {
            this.DataType = dataType;
        }

        public FileSelector(SelectionModes selectionMode, DataTypes dataType)
            : this(selectionMode)
        {
            this.DataType = dataType;
        }

        /// <summary>
        /// DataType is still anything here, so the setter writes Config.FilenameAnything.
        /// </summary>
        public FileSelector(string initialDirectory)
            : this()
        {
            this.InitialDirectory = initialDirectory;
        }

        public FileSelector(string initialDirectory, DataTypes dataType)
            : this()
        {
            // DataType is set first, so the InitialDirectory setter writes the slot for dataType.
            this.DataType = dataType;
            this.InitialDirectory = initialDirectory;
        }

        /// <summary>
        /// Chaining through this(selectionMode) leaves DataType as anything, so
        /// Config.FilenameAnything receives the directory.
        /// </summary>
        public FileSelector(string initialDirectory, SelectionModes selectionMode)
            : this(selectionMode)
        {
            this.InitialDirectory = initialDirectory;
        }

        public FileSelector(string initialDirectory, SelectionModes selectionMode, DataTypes dataType)
            : this(selectionMode)
        {
            // DataType is set first, so the InitialDirectory setter writes the slot for dataType.
            this.DataType = dataType;
            this.InitialDirectory = initialDirectory;
        }

        public SelectionModes SelectionMode
        {
            get
            {
                return _selectionMode;
            }
            set
            {
                // A value outside the enum's range, such as (SelectionModes)7, is ignored and the
                // previous mode is kept.
                if (value >= SelectionModes.file && value <= SelectionModes.subfolders)
                {
                    _selectionMode = value;
                }
            }
        }

        public DataTypes DataType
        {
            get
            {
                return _dataType;
            }
            set
            {
                // An out-of-range value is ignored, as in SelectionMode.
                if (value >= DataTypes.template && value <= DataTypes.anything)
                {
                    _dataType = value;
                }
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy, so changing its elements changes what the
        /// selector holds.
        /// </summary>
        public string[] FileNames
        {
            get
            {
                return _fileNames;
            }
        }

        public string FileFilter
        {
            get
            {
                return _fileFilter;
            }
            set
            {
                _fileFilter = value;
            }
        }

        public string FolderFilter
        {
            get
            {
                return _folderFilter;
            }
            set
            {
                _folderFilter = value;
            }
        }

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                _title = value;
            }
        }

        public string FilenameWildcardFilterForFolders
        {
            get
            {
                return _filenameWildcardFilterForFolders;
            }
            set
            {
                // An empty value falls back to "*.*". A pattern without an extension gets ".*"
                // appended, so "scan" becomes "scan.*" and "scan_*" becomes "scan_*.*", while
                // "*.tif" stays as given.
                if (value == "")
                {
                    _filenameWildcardFilterForFolders = "*.*";
                }
                else
                {
                    _filenameWildcardFilterForFolders = value;

                    if (System.IO.Path.GetExtension(_filenameWildcardFilterForFolders) == "")
                        _filenameWildcardFilterForFolders += ".*";
                }
            }
        }

        /// <summary>
        /// The getter returns only the field and never reads Config; Config is written only as a
        /// side effect of setting it.
        /// </summary>
        public string InitialDirectory
        {
            get
            {
                return _initialDirectory;
            }
            set
            {
                _initialDirectory = value;

                // The switch reads DataType at the moment of assignment, so setting DataType later
                // does not move the value to another slot.
                switch (DataType)
                {
                    case DataTypes.data:
                        Config.FilenameImages = _initialDirectory;
                        break;
                    case DataTypes.template:
                        Config.FilenameTemplates = _initialDirectory;
                        break;
                    case DataTypes.anything:
                        Config.FilenameAnything = _initialDirectory;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true only when the user confirms a dialog; FileNames and the remembered
        /// directory are updated to match.
        /// </summary>
        public bool ShowDialog()
        {
            if (_selectionMode == SelectionModes.file || _selectionMode == SelectionModes.files)
            {
                _openFileDialog.Title = _title;

                if (_initialDirectory != "")
                {
                    // A path that no longer exists is dropped from the field itself, so the getter
                    // returns "" afterwards and the dialog opens at its own default.
                    if (!System.IO.File.Exists(_initialDirectory) && !System.IO.Directory.Exists(_initialDirectory))
                    {
                        _initialDirectory = "";
                    }

                    if (_initialDirectory != "")
                    {
                        // The attributes tell a directory from a file: a directory is used as is,
                        // while for "C:\img\a.tif" the dialog opens in "C:\img".
                        System.IO.FileAttributes attr = System.IO.File.GetAttributes(_initialDirectory);

                        if ((attr & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                        {
                            _openFileDialog.InitialDirectory = _initialDirectory;
                        }
                        else
                        {
                            _openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(_initialDirectory);
                        }
                    }
                }

                if (_selectionMode == SelectionModes.file)
                {
                    _openFileDialog.Multiselect = false;
                }
                else
                {
                    _openFileDialog.Multiselect = true;
                }

                // The dialog rejects names that do not exist, so every returned name referred to
                // an existing file when it was chosen.
                _openFileDialog.CheckFileExists = true;
                _openFileDialog.CheckPathExists = true;
                _openFileDialog.Filter = _fileFilter;

                if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The field is updated directly, bypassing the setter, so Config is written
                    // only by the switch below.
                    _initialDirectory = System.IO.Path.GetDirectoryName(_openFileDialog.FileName);

                    _fileNames = _openFileDialog.FileNames;
                    // Sorting with the default comparer discards the click order. _fileNames[0]
                    // below is therefore the first name in sorted order, not necessarily the
                    // dialog's FileName.
                    System.Array.Sort(_fileNames);

                    switch (DataType)
                    {
                        case DataTypes.data:
                            Config.FilenameImages = _fileNames[0];
                            break;
                        case DataTypes.template:
                            Config.FilenameTemplates = _fileNames[0];
                            break;
                        case DataTypes.anything:
                            Config.FilenameAnything = _fileNames[0];
                            break;
                    }

                    return true;
                }
                else
                {
                    _fileNames = new string[0];
                    return false;
                }
            }
            else if (_selectionMode == SelectionModes.folder || _selectionMode == SelectionModes.subfolders)
            {
                // An existing directory is preselected. Any other non-empty path, such as a file
                // path, falls back to its parent directory, whether or not that parent exists.
                if (System.IO.Directory.Exists(_initialDirectory))
                {
                    _folderBrowserDialog.SelectedPath = _initialDirectory;
                }
                else
                {
                    if (_initialDirectory != "")
                        _folderBrowserDialog.SelectedPath = System.IO.Path.GetDirectoryName(_initialDirectory);
                }

                _folderBrowserDialog.Description = _title;

                if (_folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _initialDirectory = _folderBrowserDialog.SelectedPath;
                    System.IO.SearchOption searchOption = System.IO.SearchOption.TopDirectoryOnly;

                    if (_selectionMode == SelectionModes.subfolders)
                        searchOption = System.IO.SearchOption.AllDirectories;

                    // With the default filter this yields ".tif", ".tiff", ".jpg", ".png" and
                    // ".bmp".
                    string[] filter = _folderFilter.ToLower().Split(';');

                    System.Collections.Generic.List<string> fileList = new System.Collections.Generic.List<string>();

                    // For subfolders, AllDirectories makes GetFiles include every nested folder
                    // below the selected one.
                    foreach (string file in System.IO.Directory.GetFiles(_folderBrowserDialog.SelectedPath, _filenameWildcardFilterForFolders, searchOption))
                    {
                        // A custom wildcard keeps every match, so "scan.*" also keeps "scan.txt".
                        // With "*.*", only listed extensions pass: "a.TIF" is kept because its
                        // extension is lowercased, and "a.txt" is dropped.
                        if (_filenameWildcardFilterForFolders != "*.*" || System.Linq.Enumerable.Contains(filter, System.IO.Path.GetExtension(file).ToLower()))
                        {
                            fileList.Add(file);
                        }
                    }

                    _fileNames = fileList.ToArray();
                    System.Array.Sort(_fileNames);

                    // Unlike the file branch, Config receives the selected folder rather than a
                    // file name.
                    switch (DataType)
                    {
                        case DataTypes.data:
                            Config.FilenameImages = _folderBrowserDialog.SelectedPath;
                            break;
                        case DataTypes.template:
                            Config.FilenameTemplates = _folderBrowserDialog.SelectedPath;
                            break;
                        case DataTypes.anything:
                            Config.FilenameAnything = _folderBrowserDialog.SelectedPath;
                            break;
                    }

                    return true;
                }
                else
                {
                    // A cancelled browse clears earlier results, so FileNames never shows a stale
                    // selection after false is returned.
                    _fileNames = new string[0];
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

}
