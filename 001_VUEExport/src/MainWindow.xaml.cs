/*
 * Runs a WPF window that lists design files from a chosen source folder, lets the user tick some
 * of them, and converts each ticked file into a .vue file in a destination folder through native
 * exports; it also manages per-element display colors kept in the current user's registry. The
 * constructor restores window geometry, folder paths, recent-folder stacks, column widths and sort
 * order from the registry, and SetRegistryData writes them back on close. UpdateListItems rebuilds
 * FilesList and the HasPVEliteFiles and HasTankFiles flags, and those flags decide which rows
 * UpdateColorsList builds. Every color handler then addresses rows by position, with ElementNames
 * rows first and TANKInputNames rows after them. UserMessages is the shared status collection that
 * SetStatus, EnableExportBtn, the export handler and Apply_SingleColor add to and prune, and the
 * shared rk field is reopened and closed around each registry access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.IO;
using Microsoft.Win32;
using System.Windows.Media.Converters;
using System.Runtime.InteropServices;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;
using Pelrenor.UX.WPF.Toolkit;
using System.Collections;

namespace VUEExport
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : UxtWindow
    {
        #region DLL Inports
        /// <summary>
        /// Native converter. The export handler treats a return of 0 as a failed file and stores
        /// whatever is returned on the row as its export status. Both strings are marshalled as
        /// ANSI BSTRs.
        /// </summary>
        [DllImport("VUEWrite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int32 ExportWrite([MarshalAs(UnmanagedType.AnsiBStr)] string pvFile, [MarshalAs(UnmanagedType.AnsiBStr)] string vuefile); 
		/// <summary>
		/// The export handler calls ExportWrite only when this returns 1 for the database file
		/// about to be read.
		/// </summary>
		[DllImport("VUEWrite.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int32 ECheckForFileVersion([MarshalAs(UnmanagedType.AnsiBStr)] string pvFile);
		/// <summary>
		/// Called on .pv and .tk files before export. The handler then exports the same name with
		/// db appended and ignores this return value.
		/// </summary>
		[DllImport("PVZip.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern Int32 CompressJob([MarshalAs(UnmanagedType.AnsiBStr)] string FileName);
        #endregion
        #region Properties and Global variables
        /// <summary>
        /// Shared registry handle. Each method opens it with CreateSubKey, which also creates a
        /// missing key, and closes it before reopening, so only one key is held at a time.
        /// </summary>
        RegistryKey rk;
        /// <summary>
        /// Recent source folders, with the most recent on top. The constructor loads them from
        /// File0..File9, and SetRegistryData saves them back in the same order, at most ten.
        /// </summary>
        Stack<String> SourcePlaces = new Stack<string>();
        /// <summary>
        /// Recent destination folders, loaded, saved and updated the same way as SourcePlaces.
        /// </summary>
        Stack<String> DestinationPlaces = new Stack<string>();
        /// <summary>
        /// Scratch array for UpdateList. Each call replaces it, so its initial fifteen slots are
        /// never read.
        /// </summary>
        string[] stringArray = new string[15];
        /// <summary>
        /// Rows of the file list, replaced by each UpdateListItems call. It is the list's
        /// ItemsSource, so Sort sorts the same default view the list shows.
        /// </summary>
        private List<MyFileItem> FilesList;
        /// <summary>
        /// Rows of the color list, rebuilt by UpdateColorsList. The color handlers reach these rows
        /// through ColorlistView by position, not by name.
        /// </summary>
        private List<ColorItem> DetailsColorList;
        /// <summary>
        /// Root of this window's own settings. The Settings, RecentSource, RecentDestination and
        /// ElementColors subkeys are appended to it.
        /// </summary>
        string strRegString = "Software\\Pelrenor CAS\\PVElite\\2017\\VUEExport\\";
        /// <summary>
        /// Read only by PVElite_Colors, as the source of integer color values named by
        /// PVElementNames.
        /// </summary>
        string strPVRegString = "Software\\Pelrenor CAS\\PVElite\\2017\\Options\\";
        /// <summary>
        /// Read only by PVElite_Colors, as the source of integer color values named by
        /// TKInputNames.
        /// </summary>
        string strTKRegString = "Software\\Pelrenor CAS\\TANK\\2016\\Options\\";
        /// <summary>
        /// Registry value names and row labels for the first color group. Index i here, in
        /// ElementColors and in PVElementNames refers to the same element, and all three arrays
        /// hold 24 entries.
        /// </summary>
        string[] ElementNames = new string[] {"Cylinders","Elliptical Head","Torispherical Head","Hemi Head","Conical","Welded Flat","Flange",
            "Skirt","Appendix 9 Jacket","Bar Stiffener","Clip","Expansion Joint","Floating Head","Tubesheet","Radial Nozzle","Hillside Nozzle",
        "Insulation","Lugs","Structural Legs","Pipe Legs","Platforms","Saddles","Structural Rings","Basering"};
        /// <summary>
        /// Default colors, one per ElementNames entry by position. They are used when no override
        /// is stored and by ResetAll_Click.
        /// </summary>
        System.Windows.Media.Color[] ElementColors = new System.Windows.Media.Color[]{ System.Windows.Media.Color.FromRgb(255,51,0) ,System.Windows.Media.Color.FromRgb(0,102,0),
            System.Windows.Media.Color.FromRgb(51,153,102),System.Windows.Media.Color.FromRgb(0,153,153),System.Windows.Media.Color.FromRgb(51,153,255),
            System.Windows.Media.Color.FromRgb(153,204,255), System.Windows.Media.Color.FromRgb(102,0,255), System.Windows.Media.Color.FromRgb(102,204,255),
            System.Windows.Media.Color.FromRgb(139,69,19),System.Windows.Media.Color.FromRgb(0,255,0),System.Windows.Media.Color.FromRgb(255,211,155),
            System.Windows.Media.Color.FromRgb(34,115,249), System.Windows.Media.Color.FromRgb(193,255,193), System.Windows.Media.Color.FromRgb(205,127,50),
            System.Windows.Media.Color.FromRgb(0,255,0), System.Windows.Media.Color.FromRgb(128,0,0),System.Windows.Media.Color.FromRgb(255,0,255),
            System.Windows.Media.Color.FromRgb(231,148,141), System.Windows.Media.Color.FromRgb(128,0,0),System.Windows.Media.Color.FromRgb(0,255,0),
            System.Windows.Media.Color.FromRgb(0,255,255), System.Windows.Media.Color.FromRgb(128,0,0),System.Windows.Media.Color.FromRgb(128,0,0),
            System.Windows.Media.Color.FromRgb(195,195,195),};
        /// <summary>
        /// Value names that PVElite_Colors reads from the other settings key. Position i feeds the
        /// row for ElementNames[i].
        /// </summary>
        string[] PVElementNames = new string[] {"Cylinder Color","Ellipse Color","Torisphere Color","Sphere Color","Cone Color","Welded Flat Color",
            "Body Flange Color","Skirt Color","Appendix9Jacket Color","Bar Ring Color","Clip Color",
            "Expansion Joint Color","FloatingHead Color","Tubesheet Color","Nozzle Color","Hillside Nozzle Color",
            "Insulation Color","Lug Color","Leg Color","Pipe Leg Color","Platform Color","Saddle Color",
            "Base Ring Color","Base Ring Color"};
        /// <summary>
        /// Registry value names and row labels for the second color group. TKInputNames and
        /// TankInputColors line up with it by position, four entries each.
        /// </summary>
        string[] TANKInputNames = new string[] {"Shell Plate","Roof","Nozzles","Insulation"};
        /// <summary>
        /// Value names that PVElite_Colors reads from the tank settings key, aligned with
        /// TANKInputNames.
        /// </summary>
        string[] TKInputNames = new string[] { "Shell Course Color", "Roof Color", "Nozzle Color", "Insulation Color" };
        /// <summary>
        /// Default colors for the TANKInputNames rows, by position.
        /// </summary>
        System.Windows.Media.Color[] TankInputColors = new System.Windows.Media.Color[]{System.Windows.Media.Color.FromRgb(192,192,192),
           System.Windows.Media.Color.FromRgb(34,115,249),System.Windows.Media.Color.FromRgb(0,102,255),
        System.Windows.Media.Color.FromRgb(255,0,255)};
        /// <summary>
        /// Sort property last applied by Sort. It stays null until the first sort finds a view, and
        /// while it is null, a call to Sort with this field does nothing.
        /// </summary>
        private string _lastHeaderClicked = null;
        /// <summary>
        /// Direction last applied. A second click on the same header flips it.
        /// </summary>
        private ListSortDirection _lastDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Set by UpdateListItems when the source folder holds .pv or .pvdb files. It decides
        /// whether the color list and the color handlers include the ElementNames rows.
        /// </summary>
        public bool HasPVEliteFiles { get; set; }
        /// <summary>
        /// Set when .tk, .tkdb or .tki files are found. It governs the TANKInputNames rows the same
        /// way.
        /// </summary>
        public bool HasTankFiles { get; set; }
        /// <summary>
        /// Default view of FilesList, fetched again by each Sort call.
        /// </summary>
        private ICollectionView myDataView;
        private ObservableCollection<UxtMessage> UxtMessages;
        /// <summary>
        /// Status messages shown by the window, reached through DataContext = this. The constructor
        /// creates the collection before anything posts to it.
        /// </summary>
        public ObservableCollection<UxtMessage> UserMessages
        {
            get { return UxtMessages; }
            set { UxtMessages = value; }
        }
        /// <summary>
        /// Command behind each Recent Source menu entry. Its string parameter is the folder path.
        /// </summary>
        public System.Windows.Input.ICommand UpdateSource { get; private set; }
        /// <summary>
        /// Command behind each Recent Destination menu entry, with the folder path as its
        /// parameter.
        /// </summary>
        public System.Windows.Input.ICommand UpdateDestination { get; private set; }
        /// <summary>
        /// Bound to the Exit menu entry, which saves settings and then closes the window.
        /// </summary>
        public System.Windows.Input.ICommand ExitApplication { get; private set; }
        #endregion

        public MainWindow()
        {   
           // Order matters in this constructor. UserMessages must exist before UpdateListItems,
           // which ends in EnableExportBtn and SetStatus. The three commands must be assigned
           // before BuildHomeMenu wires them into the menu entries.
           InitializeComponent();
           // Initialize Position from Registry
            UserPreferences prefs = new UserPreferences();
            // Restores the geometry that SetRegistryData saved through the same UserPreferences
            // type.
            this.Height = prefs._windowHeight;
            this.Width = prefs._windowWidth;
            this.Top = prefs._windowTop;
            this.Left = prefs._windowLeft;
            this.WindowState = prefs._windowState;

            UserMessages = new ObservableCollection<Pelrenor.UX.WPF.Toolkit.UxtMessage>();
            this.DataContext = this;

            // Initialize Source folder path
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            // Only a stored empty string skips this step. Any other result is put in the box, and
            // the file list is built from it at once.
            string text = (string)rk.GetValue("SourceFolderPath");
            if (text != "")
            {
                SourceFolderPath.Text = text;
                UpdateListItems();
            }
            rk.Close();
            // Initialize Destination folder path
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            text = (string)rk.GetValue("DestinationFolderPath");
            if (text != "")
            {
                DestinationFolderPath.Text = text;
            }
            rk.Close();
            // Initialize Recent Source Folder paths read from Registry
            String strKey = strRegString + "RecentSource";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            // Values are read from File9 down to File0, so File0, the most recent, is pushed last
            // and ends on top; missing values are skipped. With File0 = B and File1 = A stored,
            // the stack reads B, A from the top.
            for (int i = 9; i >= 0; i--)
            {
                String sItemString1 = (String)rk.GetValue("File" + i.ToString());
                if (sItemString1 != null)
                {
                    SourcePlaces.Push(sItemString1);
                }
            }
            rk.Close();
            // Initialize Recent Destination Folder paths read from Registry
            strKey = strRegString + "RecentDestination";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            // Same loading order as the recent source list.
            for (int i = 9; i >= 0; i--)
            {
                String sItemString1 = (String)rk.GetValue("File" + i.ToString());
                if (sItemString1 != null)
                {
                    DestinationPlaces.Push(sItemString1);
                }
            }
            strKey = strRegString +"Settings";
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            // When source and destination are locked together, the destination box is forced to
            // the source path, even if a different path was stored.
            if (Convert.ToBoolean(rk.GetValue("FolderChecked")))
            {
                // Initialize Check Box properties from Registry
                DestSourceChck.IsChecked = Convert.ToBoolean(rk.GetValue("FolderChecked"));
                if (SourceFolderPath.Text != DestinationFolderPath.Text)
                {
                    DestinationFolderPath.Text = SourceFolderPath.Text;
                }
            }

            // Widths saved by SetRegistryData under these names restore GridView columns 1 to 5.
            // The column numbers match GetColumnNumber: Status 1, Type 2, File Name 3, Size 4,
            // Modified 5.
            if (rk.GetValue("StatusWidth") != null)
            {
                (listView.View as GridView).Columns[1].Width = Convert.ToDouble(rk.GetValue("StatusWidth"));
            }
            if (rk.GetValue("Type") != null)
            {
                (listView.View as GridView).Columns[2].Width = Convert.ToDouble(rk.GetValue("Type"));
            }
            if (rk.GetValue("FileNameWidth") != null)
            {
                (listView.View as GridView).Columns[3].Width = Convert.ToDouble(rk.GetValue("FileNameWidth"));
            }
            if (rk.GetValue("SizeWidth") != null)
            {
                (listView.View as GridView).Columns[4].Width = Convert.ToDouble(rk.GetValue("SizeWidth"));
            }
            if (rk.GetValue("ModifiedWidth") != null)
            {
                (listView.View as GridView).Columns[5].Width = Convert.ToDouble(rk.GetValue("ModifiedWidth"));
            }
            // Without a stored header, the list sorts by FileName.
            string headerdata = (string)rk.GetValue("Header");
            if (headerdata == null)
            {
                headerdata = "FileName";
            }
            // SetRegistryData stores the direction as text, so only the exact text Ascending gives
            // an ascending sort. A missing or different value sorts descending.
            string Directiondata = (string)rk.GetValue("Direction");
            if (Directiondata == "Ascending")
            {
                this.Sort(headerdata, ListSortDirection.Ascending);
            }
            else
            {
                this.Sort(headerdata, ListSortDirection.Descending);
            }
            rk.Close();
            // Each menu entry passes its folder path as the command parameter, so choosing one
            // runs the same code as picking a recent folder by hand.
            UpdateSource = new RelayCommand<string>((SourceName) => RecentSourceList_SelectionChanged(SourceName));
            UpdateDestination = new RelayCommand<string>((DestnName) => RecentDestinationList_SelectionChanged(DestnName));
            ExitApplication = new Pelrenor.UX.WPF.Toolkit.RelayCommand(() => Exit_Click());
            BuildHomeMenu();
        }
        /// <summary>
        /// UI Events Browse Source Folder Path
        /// </summary>
        private void Button_Click_BrowseSource(object sender, RoutedEventArgs e)
        {
            // On OK, the folder being left is pushed onto the recent list before the box changes.
            // The recent menu therefore holds earlier choices rather than the new one.
            System.Windows.Forms.FolderBrowserDialog fbdSource = new System.Windows.Forms.FolderBrowserDialog();

            fbdSource.Description = "Browse for Source Folder";
            fbdSource.RootFolder = Environment.SpecialFolder.MyComputer;
            System.Windows.Forms.DialogResult result = fbdSource.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // Update the Recent Source list
                UpdateList(SourceFolderPath.Text, SourcePlaces);
                string ItemText = fbdSource.SelectedPath;
                // Saved at once under Settings, where startup reads the source path.
                rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
                rk.SetValue("SourceFolderPath", ItemText);
                rk.Close();
                SourceFolderPath.Text = ItemText;
                // Update Destination folder path same as source folder path
                if (DestSourceChck.IsChecked == true)
                {
                    // Keeps a locked destination in step with the new source.
                    DestinationFolderPath.Text = ItemText;
                }
                // Update the ListView with vessel files
                UpdateListItems();
                // The color list is rebuilt because the new folder may change HasPVEliteFiles and
                // HasTankFiles.
                UpdateColorsList();

                
            }
        }
        /// <summary>
        /// List the vessel files in Source folder
        /// </summary>
        private void UpdateListItems()
        {
            // With no folder set, or a folder that does not exist, the method returns early, so
            // FilesList and both flags keep their old values.
            if (SourceFolderPath.Text == "")
                return;
            if (!Directory.Exists(SourceFolderPath.Text))
                return;
            // Rows are gathered in five passes: .pv, .pvdb, .tk, .tkdb and .tki. Each pass adds
            // files in the order Directory.GetFiles returns them, and Sort reorders them at the
            // end.
            string[] fileList = Directory.GetFiles(SourceFolderPath.Text, "*.pv");
            if (fileList.Length != 0)
                this.HasPVEliteFiles = true;
            else
                this.HasPVEliteFiles = false;
            FilesList = new List<MyFileItem>();
            string cFile;
            MyFileItem pvFl;
            for (int i = 1; i <= fileList.Length; i++)
            {
                // Create an object of FileInfo class
                FileInfo fileInfo = new FileInfo(fileList[i-1]);
                cFile = Path.GetFileName(fileList[i-1]);
                // Length / 1024 is long division done before the float conversion, so sizes are
                // whole kilobytes rounded down. For example, 1500 bytes gives 1 and 900 bytes
                // gives 0.
                float iFileSize = (fileInfo.Length / 1024);
                // Add File details to Files List
                pvFl = new MyFileItem();
                pvFl.FileName = cFile;
                pvFl.FileSize = iFileSize.ToString();
                pvFl.IsChecked = false;
                pvFl.Modified = fileInfo.LastWriteTime.ToString();
                // IsPVElite 0 marks the first group (.pv and .pvdb) and 1 marks the tank group
                // (.tk, .tkdb and .tki). The view groups rows by this value.
                pvFl.IsPVElite = 0;
                FilesList.Add(pvFl);
            }
            fileList = Directory.GetFiles(SourceFolderPath.Text, "*.pvdb");
            // The .pvdb pass can only turn HasPVEliteFiles on, never off, so either extension is
            // enough to set it.
            if (!this.HasPVEliteFiles)
            {
                if (fileList.Length != 0)
                    this.HasPVEliteFiles = true;
            }
            for (int i = 1; i <= fileList.Length; i++)
            {
                // Create an object of FileInfo class
                FileInfo fileInfo = new FileInfo(fileList[i - 1]);
                cFile = Path.GetFileName(fileList[i - 1]);
                float iFileSize = (fileInfo.Length / 1024);
                // Add File details to Files List
                pvFl = new MyFileItem();
                pvFl.FileName = cFile;
                pvFl.FileSize = iFileSize.ToString();
                pvFl.IsChecked = false;
                pvFl.Modified = fileInfo.LastWriteTime.ToString();
                pvFl.IsPVElite = 0;
                FilesList.Add(pvFl);
            }
            fileList = Directory.GetFiles(SourceFolderPath.Text, "*.tk");
            // The tank flag is reset here from .tk files alone. The .tkdb and .tki passes can then
            // only set it.
            if (fileList.Length != 0)
                this.HasTankFiles = true;
            else
                this.HasTankFiles = false;
            for (int i = 1; i <= fileList.Length; i++)
            {
                // Create an object of FileInfo class
                FileInfo fileInfo = new FileInfo(fileList[i - 1]);
                cFile = Path.GetFileName(fileList[i - 1]);
                float iFileSize = (fileInfo.Length / 1024);
                // Add File details to Files List
                pvFl = new MyFileItem();
                pvFl.FileName = cFile;
                pvFl.FileSize = iFileSize.ToString();
                pvFl.IsChecked = false;
                pvFl.Modified = fileInfo.LastWriteTime.ToString();
                pvFl.IsPVElite = 1;
                FilesList.Add(pvFl);
            }
            fileList = Directory.GetFiles(SourceFolderPath.Text, "*.tkdb");
            if (!this.HasTankFiles)
            {
                if (fileList.Length != 0)
                    this.HasTankFiles = true;
            }
            for (int i = 1; i <= fileList.Length; i++)
            {
                // Create an object of FileInfo class
                FileInfo fileInfo = new FileInfo(fileList[i - 1]);
                cFile = Path.GetFileName(fileList[i - 1]);
                float iFileSize = (fileInfo.Length / 1024);
                // Add File details to Files List
                pvFl = new MyFileItem();
                pvFl.FileName = cFile;
                pvFl.FileSize = iFileSize.ToString();
                pvFl.IsChecked = false;
                pvFl.Modified = fileInfo.LastWriteTime.ToString();
                pvFl.IsPVElite = 1;
                FilesList.Add(pvFl);
            }

            fileList = Directory.GetFiles(SourceFolderPath.Text, "*.tki");
            if (!this.HasTankFiles)
            {
                if (fileList.Length != 0)
                    this.HasTankFiles = true;
            }
            for (int i = 1; i <= fileList.Length; i++)
            {
                // Create an object of FileInfo class
                FileInfo fileInfo = new FileInfo(fileList[i - 1]);
                cFile = Path.GetFileName(fileList[i - 1]);
                float iFileSize = (fileInfo.Length / 1024);
                // Add File details to Files List
                pvFl = new MyFileItem();
                pvFl.FileName = cFile;
                pvFl.FileSize = iFileSize.ToString();
                pvFl.IsChecked = false;
                pvFl.Modified = fileInfo.LastWriteTime.ToString();
                pvFl.IsPVElite = 1;
                FilesList.Add(pvFl);
            }
            // The list and its grouping are installed fresh on each call. Because the rows are new
            // objects, earlier ticks and export results are not carried over.
            listView.ItemsSource = FilesList;
            listView.SelectedItems.Clear();
            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(listView.ItemsSource);
            PropertyGroupDescription groupDescription = new PropertyGroupDescription("IsPVElite");
            view.GroupDescriptions.Add(groupDescription);

            // UnCheckAll also re-evaluates the Export button. The last sort is then reapplied to
            // the new view, which is skipped while no sort has been applied yet.
            UnCheckAll();
            this.Sort(_lastHeaderClicked, _lastDirection);
        }
        /// <summary>
        /// UI Events Browse Destination Folder Path
        /// </summary>
        private void Button_Click_BrowseDestination(object sender, RoutedEventArgs e)
        {
            // Mirrors the source browse: the previous destination goes onto the recent list, and
            // the new path is saved under Settings at once.
            System.Windows.Forms.FolderBrowserDialog fbdDestination = new System.Windows.Forms.FolderBrowserDialog();

            fbdDestination.Description = "Browse for Destination Folder";
            fbdDestination.RootFolder = Environment.SpecialFolder.MyComputer;
            System.Windows.Forms.DialogResult result = fbdDestination.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                // UPdate the Recent Destination List
                UpdateList(DestinationFolderPath.Text, DestinationPlaces);
                string ItemText = fbdDestination.SelectedPath;
                rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
                rk.SetValue("DestinationFolderPath", ItemText);
                rk.Close();
                DestinationFolderPath.Text = ItemText;
            }

        }
        /// <summary>
        /// UI Events Select All Files
        /// </summary>
        private void RibbonButton_Click_SelectAll(object sender, RoutedEventArgs e)
        {
            
            // Ticks every listed row. SetStatus(2) replaces its Warning rather than adding
            // another, so calling it once per row still leaves a single prompt.
            foreach (var item in listView.Items)
            {
                (item as MyFileItem).IsChecked = true;
                this.SetStatus(2);
            }
            
        }
        private void SetStatus(int i)
        {
            // Posts one fixed status text chosen by code: 1 export complete, 2 prompt to export, 3
            // destination locked, 4 export failure, and 5 or any other code asks for a selection.
            // Only the Warning type (code 2) removes earlier Warnings first, so that prompt never
            // repeats; every other code appends.
            string strMsg;
            UxtMessageType sType;
            switch (i)
            {
                case 1:
                    strMsg = "File Export Complete.";
                    sType = UxtMessageType.Informational;
                    break;
                case 2:
                    strMsg = "Click on the Export button to export the selected files.";
                    sType = UxtMessageType.Warning;
                    break;
                case 3:
                    strMsg = "Please uncheck the Destination Folder same as Source Folder check box and then select path from Recent Destination menu";
                    sType = UxtMessageType.Error;
                    break;
                case 4:
                    strMsg = "Unable to export one or more files.";
                    sType = UxtMessageType.AvoidAction;
                    break;
                case 5:
                    strMsg = "Select any of the files to enable the Export button";
                    sType = UxtMessageType.InstructionalError;
                    break;
                default:
                    strMsg = "Select the files to enable the Export button";
                    sType = UxtMessageType.InstructionalError;
                    break;
            }
            if (sType == UxtMessageType.Warning)
            {
                // The query is lazy, so Count and ElementAt rerun it against the current
                // collection. Walking from the last match down removes each match in turn without
                // skipping any.
                var UserInstructMsg = from UserMessages in this.UserMessages.OfType<UxtMessage>()
                            where UserMessages.Type == UxtMessageType.Warning
                            select UserMessages;
                for (int x = UserInstructMsg.Count() - 1; x >= 0; x--)
                {
                    this.UserMessages.Remove(UserInstructMsg.ElementAt(x));
                }
            }
            this.UserMessages.Add(new Pelrenor.UX.WPF.Toolkit.UxtMessage
            {
                Content = strMsg,
                Type = sType
            });
        }
        /// <summary>
        /// UI Events Unselect/Deselect All Files
        /// </summary>
        private void RibbonButton_Click_UnSelectAll(object sender, RoutedEventArgs e)
        {
            this.UnCheckAll();
        }
  
        private void RecentSourceList_SelectionChanged(String Source)
        {
            // Update the Recent Source list
            UpdateList(SourceFolderPath.Text, SourcePlaces);
            // Reached from a Recent Source menu entry through UpdateSource. The current source is
            // recorded as recent before the switch, and then the file list, a locked destination
            // and the color list follow the new folder.
            SourceFolderPath.Text = Source;
            UpdateListItems();
            // Update Destination folder path same as source folder path if Check Box is turned on
            if (DestSourceChck.IsChecked == true)
            {
                DestinationFolderPath.Text = Source;
            }
            UpdateColorsList();
        }
        private void RecentDestinationList_SelectionChanged(String Destn)
        {
            // Update destination folder path same as source folder path
            if (DestSourceChck.IsChecked == true)
            {
                this.SetStatus(3);
            }
            else
            {
                UpdateList(DestinationFolderPath.Text, DestinationPlaces);
                DestinationFolderPath.Text = Destn;
            }
        }
       
        /// <summary>
        /// Save form properties on Close 
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Settings are saved before the base handler runs, whichever path closed the window.
            this.SetRegistryData();
            base.OnClosing(e);
        }
        /// <summary>
        /// Save data to registry on close
        /// </summary>
        private void SetRegistryData()
        {
            // A Stack enumerates from top to bottom, so the most recent folder is written as
            // File0. At most ten entries are written, matching the ten values the constructor
            // reads back.
            int iLoc = 0;
            string strKey = strRegString + "RecentSource";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            foreach (string str in SourcePlaces)
            {
                rk.SetValue("File" + iLoc.ToString(), str.ToString());
                iLoc++;
                if (iLoc >= 10)
                {
                    break;
                }
            }
            iLoc = 0;
            strKey = strRegString + "RecentDestination";
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            foreach (string str in DestinationPlaces)
            {
                rk.SetValue("File" + iLoc.ToString(), str.ToString());
                iLoc++;
                if (iLoc >= 10)
                {
                    break;
                }
            }
            rk.Close();
            // Save checkbox details to registry
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            // Each Settings value is written separately. The constructor and UpdateColorsList read
            // them back under the same names.
            rk.SetValue("SourceFolderPath", SourceFolderPath.Text);
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            rk.SetValue("DestinationFolderPath", DestinationFolderPath.Text);
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            // The checkbox value is stored as text, which Convert.ToBoolean parses at startup.
            rk.SetValue("FolderChecked", DestSourceChck.IsChecked);
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strRegString + "Settings");
            // The brush is stored in its text form, which UpdateColorsList turns back into a color
            // with ColorConverter.
            rk.SetValue("SingleColor", SingleColorFill.Fill);
            if (_lastHeaderClicked != null)
            {
                rk.SetValue("Header", _lastHeaderClicked);
            }
            // The enum is stored as its name, which the constructor compares with Ascending.
            rk.SetValue("Direction", _lastDirection);
            // The current rendered widths are stored so the constructor can restore columns 1 to
            // 5.
            rk.SetValue("StatusWidth", ExportStatus.ActualWidth);
            rk.SetValue("Type", ProductTag.ActualWidth);
            rk.SetValue("FileNameWidth", FileName.ActualWidth);
            rk.SetValue("SizeWidth", nFileSize.ActualWidth);
            rk.SetValue("ModifiedWidth",LastModified.ActualWidth);
            rk.Close();
            // Window geometry is saved through UserPreferences.Save rather than through this key.
            UserPreferences prefs = new UserPreferences();
            // Save window position to registry
            prefs._windowHeight = this.Height;
            prefs._windowWidth = this.Width;
            prefs._windowTop = this.Top;
            prefs._windowLeft = this.Left;
            prefs._windowState = this.WindowState;
            prefs.Save();
        }
        /// <summary>
        /// UI Events Click of close
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.VUEExport.Close();
        }
        /// <summary>
        /// UI Events Click of export
        /// </summary>
        private void RibbonButton_Click_Export(object sender, RoutedEventArgs e)
        {
            string pv_filename, vue_filename;
            // exportStatus holds the result for the file being handled; after the loop it holds
            // the result of the last ticked file. exportFailed records whether any ticked file
            // ended with 0.
            Int32 exportStatus=0;
            bool exportFailed = false;
            // An empty destination falls back to the source folder and turns the lock on, and
            // SetRegistryData later saves that lock.
            if (DestinationFolderPath.Text == "")
            {
                MessageBox.Show("VUE Files will be exported to Source Folder Location");
                DestSourceChck.IsChecked = true;
                DestinationFolderPath.Text = SourceFolderPath.Text;
            }
            // Creates a missing destination folder before any file is written to it.
            if (!Directory.Exists(DestinationFolderPath.Text))
                Directory.CreateDirectory(DestinationFolderPath.Text);
            this.Cursor = Cursors.Wait;
            // Clears Error messages from earlier runs so only this run's errors show, using the
            // same reverse removal as SetStatus.
            var UserInstructMsg = from UserMessages in this.UserMessages.OfType<UxtMessage>()
                                  where UserMessages.Type == UxtMessageType.Error
                                  select UserMessages;
            for (int x = UserInstructMsg.Count() - 1; x >= 0; x--)
            {
                this.UserMessages.Remove(UserInstructMsg.ElementAt(x));
            }
            foreach (var item in listView.Items)
            {
                if ((item as MyFileItem).IsChecked)
                {
                    // Source & Destination File setting with extension
                    string Path_PV = SourceFolderPath.Text + "\\";
                    Path_PV = Path_PV + (item as MyFileItem).FileName;
                    // A listed file that has disappeared since the list was built counts as failed
                    // and gets an error message.
                    if (!File.Exists(Path_PV))
                    {
                        exportStatus = 0;
                        this.UserMessages.Add(new Pelrenor.UX.WPF.Toolkit.UxtMessage
                        {
                            Content = "File not found in PV Elite File Folder location.",
                            Type = UxtMessageType.Error
                        });
                    }
                    else
                    {
                        vue_filename = DestinationFolderPath.Text + "\\";
                        vue_filename = vue_filename + (item as MyFileItem).FileName;
                        // ChangeExtension swaps only the last extension. With destination D and
                        // file a.pvdb the output is D\a.vue, and a.tk also gives D\a.vue.
                        vue_filename = Path.ChangeExtension(vue_filename, ".vue");
                        pv_filename = SourceFolderPath.Text + "\\";
                        pv_filename = pv_filename + (item as MyFileItem).FileName;
                        string strPVExtn = System.IO.Path.GetExtension(pv_filename);
                        string strPV_Ext = pv_filename;
                        // For .pv and .tk files, CompressJob runs first and the export reads the
                        // same name plus db, so a.pv becomes a.pvdb. The .pvdb, .tkdb and .tki
                        // files are read as they are.
                        if ((strPVExtn == ".pv") || (strPVExtn == ".tk"))
                        {
                            CompressJob(pv_filename);
                            strPV_Ext = pv_filename + "db";
                        }
                        // Only a version check result of 1 lets the file be written. Any other
                        // result adds an error naming the file and counts the file as failed.
                        if (ECheckForFileVersion(strPV_Ext) == 1)
                        {
                            exportStatus = ExportWrite(strPV_Ext, vue_filename);
                        }
                        else
                        {
                            this.UserMessages.Add(new Pelrenor.UX.WPF.Toolkit.UxtMessage
                            {
                                Content = "Please save " + (item as MyFileItem).FileName +" in PVElite 2016 or later and reattempt the export.",
                                Type = UxtMessageType.Error
                            });
                            exportStatus = 0;
                        }
                    }
                    ((MyFileItem)item).IsFileExported = exportStatus;
                    // The result is also stored on the row, so the Status column shows a per-file
                    // result.
                    if (exportStatus == 0) exportFailed = true;
                }
                
            }
            // With no file ticked, the loop does nothing and exportStatus stays 0, so neither of
            // the messages below is posted.
            this.Cursor = Cursors.Arrow;
            // A failure of any checked file is reported; completion only when all were exported.
            if (exportFailed)
            {
                this.SetStatus(4);
            }
            else if (exportStatus != 0)
            {
                this.SetStatus(1);
            }
        }
        private void VUEExport_HelpClicked(object sender, EventArgs e)
        {
            this. DisplayHelp();
        }

        private void DisplayHelp()
        {
            // Starts the help viewer from a Help folder beside the running assembly. Nothing
            // happens if the viewer is absent.
            RegistryKey rk;
            String strReg = "Software\\Pelrenor CAS\\PVElite\\2019";
            rk = Registry.CurrentUser.CreateSubKey(strReg);
            string HlpPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Keeps the path up to and including the last backslash, so C:\App\VUEExport.exe
            // becomes C:\App\.
            int i = HlpPath.LastIndexOf("\\");
            HlpPath = HlpPath.Substring(0, i + 1);
            string strInit = HlpPath + "Help\\Help.exe";
            string strCmndLn = "";
            string strHelpPath = "";
            // The HelpLanguage value picks the content folder. A missing or unlisted value uses
            // the default folder.
            if ((string)rk.GetValue("HelpLanguage") == "1041")
            {
                //Japanese
                strHelpPath = HlpPath + "Help\\PV\\1041";
            }
            else if ((string)rk.GetValue("HelpLanguage") == "2052")
            {
                //Chinese
                strHelpPath = HlpPath + "Help\\PV\\2052";
            }
            else
            {
                //All other languages
                strHelpPath = HlpPath + "Help\\PV\\1033";
            }
            rk.Close();
            // The content folder is quoted so that a path with spaces stays one argument.
            strCmndLn = "/content \"" + strHelpPath + "\"" + " /topic 680977";
            if (File.Exists(strInit))
            {
                Process.Start(strInit, strCmndLn);
            }
        }
        /// <summary>
        /// UI Events Click to get list of color details
        /// </summary>
        private void RibbonButton_Click_Colors(object sender, RoutedEventArgs e)
        {
            UpdateColorsList();
        }
        /// <summary>
        /// Update the list with colors of PVElite or TANK Element
        /// </summary>
        private void UpdateColorsList()
        {
            // Rows for ElementNames are added first, then rows for TANKInputNames, each group only
            // when its flag is set. With both flags set, the tank rows sit at positions 24 to 27;
            // with tank files only, they are 0 to 3. ResetAll_Click, PVElite_Colors, S3D_Colors
            // and Apply_SingleColor rely on this layout.
            DetailsColorList = new List<ColorItem>();
            string strKey = strRegString + "ElementColors";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            System.Windows.Media.Color color;
            ColorItem pvColor;
            if (HasPVEliteFiles)
            {
                for (int i = 0; i < ElementNames.Count(); i++)
                {
                    // A stored override, written as color text by the color handlers under the
                    // row's name, wins over the default at the same index.
                    if (rk.GetValue(ElementNames[i]) != null)
                    {
                        color = (System.Windows.Media.Color)ColorConverter.ConvertFromString((string)rk.GetValue(ElementNames[i]));
                    }
                    else
                    {
                        color = ElementColors[i];
                    }
                    pvColor = new ColorItem();
                    pvColor.Name = ElementNames[i];
                    // Shown as R,G,B, so the default (255,51,0) reads 255,51,0.
                    pvColor.Color = color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString();
                    pvColor.ColorFill = new SolidColorBrush(color);
                    pvColor.Grouping = "PV Elite";
                    DetailsColorList.Add(pvColor);
                }
            }
            if (HasTankFiles)
            {
                for (int i = 0; i < TANKInputNames.Count(); i++)
                {
                    if (rk.GetValue(TANKInputNames[i]) != null)
                    {
                        color = (System.Windows.Media.Color)ColorConverter.ConvertFromString((string)rk.GetValue(TANKInputNames[i]));
                    }
                    else
                    {
                        color = TankInputColors[i];
                    }
                    pvColor = new ColorItem();
                    pvColor.Name = TANKInputNames[i];
                    pvColor.Color = color.R.ToString() + "," + color.G.ToString() + "," + color.B.ToString();
                    pvColor.ColorFill = new SolidColorBrush(color);
                    pvColor.Grouping = "TANK";
                    DetailsColorList.Add(pvColor);
                }
            }
            ColorlistView.ItemsSource = DetailsColorList;
            strKey = strRegString + "Settings";
            rk.Close();
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            // The single-color swatch is restored from Settings, falling back to the same
            // (122,168,245) that S3D_Colors uses.
            if (rk.GetValue("SingleColor") != null)
            {
                SingleColorFill.Fill = new SolidColorBrush((System.Windows.Media.Color)ColorConverter.ConvertFromString((string)rk.GetValue("SingleColor")));
            }
            else
            {
                System.Windows.Media.Color strColor1 = System.Windows.Media.Color.FromRgb(122, 168, 245);
                SingleColorFill.Fill = new SolidColorBrush(strColor1);
            }
            // Groups the rows by Grouping. A fresh list is set on each call, so its view gets
            // exactly one grouping.
            CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(ColorlistView.ItemsSource);
            PropertyGroupDescription groupDescription = new PropertyGroupDescription("Grouping");
            view.GroupDescriptions.Add(groupDescription);
            rk.Close();
        }
        /// <summary>
        /// UI Events Click on Color Browse
        /// </summary>
        private void Browse_ColorDialog(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is its row, and selecting that row makes
            // SelectedItem the row to edit.
            object item = ((Button)sender).DataContext;
            int index = ColorlistView.Items.IndexOf(item);
            ColorlistView.SelectedIndex = index;
            ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
            ColorEditor clrPicker = new ColorEditor();
            System.Windows.Media.Color clr;
            // Cancelling the picker keeps the row's current color, which is then written back
            // unchanged.
            if (clrPicker.ShowDialog() == true)
            {
                clr = clrPicker.GetSelectedColor();
            }
            else if (pvColor != null)
            {
                clr = System.Windows.Media.Color.FromRgb(pvColor.ColorFill.Color.R, pvColor.ColorFill.Color.G, pvColor.ColorFill.Color.B);
            }
            else
            {

                if (HasPVEliteFiles && HasTankFiles)
                {
                    if (index >= ElementColors.Count())
                    {
                        clr = TankInputColors[index - ElementColors.Count()];
                    }
                    else
                        clr = ElementColors[index];
                }
                else if (HasPVEliteFiles)
                {

                    clr = ElementColors[index];
                }
                else if (HasTankFiles)
                {

                    clr = TankInputColors[index];
                }
                else
                    return;
            }
            // The chosen color updates the row, refreshes the list and is saved under the row's
            // Name, the value name UpdateColorsList reads.
            if (pvColor != null)
            {
                pvColor.Color = clr.R.ToString() + "," + clr.G.ToString() + "," + clr.B.ToString();
                pvColor.ColorFill = new SolidColorBrush(clr);
                ColorlistView.Items.Refresh();
                string strKey = strRegString + "ElementColors";
                rk = Registry.CurrentUser.CreateSubKey(strKey);
                rk.SetValue(pvColor.Name, clr);
                rk.Close();
            }

        }
        /// <summary>
        /// UI Events Click of Reset All Colors
        /// </summary>
        private void ResetAll_Click(object sender, RoutedEventArgs e)
        {
            // Restores defaults by row position. The index runs on from the first group into the
            // second, so with both groups listed, tank defaults land on rows 24 to 27; with tank
            // files only, they land on rows 0 to 3.
            string strKey = strRegString + "ElementColors";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            int index = 0 ;
            if (HasPVEliteFiles)
            {
                for (index = 0; index < ElementNames.Count(); index++)
                {
                    ColorlistView.SelectedIndex = index;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        pvColor.Color = ElementColors[index].R.ToString() + "," + ElementColors[index].G.ToString() + "," + ElementColors[index].B.ToString();
                        pvColor.ColorFill = new SolidColorBrush(ElementColors[index]);
                        // Each reset is also saved, so the defaults survive the next rebuild of
                        // the color list.
                        rk.SetValue(pvColor.Name, ElementColors[index]);
                    }
                }
            }
            if (HasTankFiles)
            {
                for (int i = 0; i < TANKInputNames.Count(); i++)
                {
                    ColorlistView.SelectedIndex = index++;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        pvColor.Color = TankInputColors[i].R.ToString() + "," + TankInputColors[i].G.ToString() + "," + TankInputColors[i].B.ToString();
                        pvColor.ColorFill = new SolidColorBrush(TankInputColors[i]);
                        rk.SetValue(pvColor.Name, TankInputColors[i]);
                    }
                }
            }
            rk.Close();
            ColorlistView.Items.Refresh();
        }

        private void Exit_Click()
        {
            // Invoked through the ExitApplication command from the home menu.
            this.SetRegistryData();
            this.Close();
        }

        /// <summary>
        /// Event on selecting Item in the File List
        /// </summary>
        private void listView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selecting a row toggles its tick by matching the selected file name across the
            // listed rows, then re-evaluates the Export button.
            if (listView.SelectedItem == null)
                return;
            string strSelected = (listView.SelectedItem as MyFileItem).FileName;
            foreach (var item in listView.Items)
            {
                if (((MyFileItem)item).FileName.Equals(strSelected))
                {
                    if (((MyFileItem)item).IsChecked)
                        ((MyFileItem)item).IsChecked = false;
                    else
                        ((MyFileItem)item).IsChecked = true;
                }
            }
            this.EnableExportBtn();
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Re-evaluates the Export button after a tick changes.
            this.EnableExportBtn();
        }
        /// <summary>
        /// Enable Export button if atleast one file is selected
        /// </summary>
        private void EnableExportBtn()
        {
            // The button starts disabled and is enabled on the first ticked row, which also posts
            // the export prompt. With nothing ticked, the selection hint is posted only if no
            // InstructionalError is already showing, so hints do not pile up.
            ExportBtn.IsEnabled = false;
            foreach (var item in listView.Items)
            {
                if (((MyFileItem)item).IsChecked)
                {
                    ExportBtn.IsEnabled = true;
                    this.SetStatus(2);
                    break;
                }

            }
            if (!ExportBtn.IsEnabled)
            {
                var UserInstructMsg = from UserMessages in this.UserMessages.OfType<UxtMessage>()
                                      where UserMessages.Type == UxtMessageType.InstructionalError
                                      select UserMessages;
                if (UserInstructMsg.Count() <= 0)
                {
                    this.SetStatus(5);
                }

            }
        }
        /// <summary>
        /// Update The Recent Files list
        /// </summary>
        private void UpdateList(string folderName, Stack<String> List)
        {
            // Copy the items in the List to stringArray
            stringArray = List.ToArray();
            // Check for the existence of item in the List
            if (stringArray.Contains(folderName))
            {
                // Removes this item from the List
                stringArray = stringArray.Where(val => val != folderName).ToArray();
            }
            // Pushes folderName onto the stack as the newest entry, dropping any older copy of it
            // and any blank older entry while keeping the rest in order. For example, stack B, A
            // (B on top) with folderName A gives A, B; with C it gives C, B, A. folderName itself
            // is pushed even when blank.
            List.Clear();
            // Add itmes in the SourceList to Source Places Stack List, oldest first, so their order is kept
            for (int iLoc = stringArray.Count() - 1; iLoc >= 0; iLoc--)
            {
                // Entries are pushed from the end of the array back to its start, because ToArray
                // lists the top of the stack first.
                if (stringArray[iLoc].Trim() != "")
                {
                    List.Push(stringArray[iLoc]);
                }
            }
            // Add the Current file path to this list
            List.Push(folderName);
            // The home menu is rebuilt so its recent entries match both stacks.
            BuildHomeMenu();
        }

        private void DestSourceChck_Checked(object sender, RoutedEventArgs e)
        {
            // Handles both states by reading IsChecked. Locking disables destination browsing,
            // records the old destination as recent and copies the source path; unlocking only
            // re-enables browsing.
            if ((sender as CheckBox).IsChecked == true)
            {
                BrowseDestn.IsEnabled = false;
                UpdateList(DestinationFolderPath.Text, DestinationPlaces);
                DestinationFolderPath.Text = SourceFolderPath.Text; 
            }
            else
            {
                BrowseDestn.IsEnabled = true;
            }
        }

        private void Done_Click(object sender, RoutedEventArgs e)
        {
            // Saves settings and closes, like the Exit menu entry.
            this.SetRegistryData();
            this.Close();
        }
        private void BuildHomeMenu()
        {
            // Builds a new menu on each call: a separator, a Recent Source submenu, a Recent
            // Destination submenu and Exit. It then replaces uxc.HomeMenuItems as a whole.
            Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItems MyMenuItems = new UxtHomeMenuItems();
            MyMenuItems.Clear();
            // Add seperator to Menus
            Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem SourceItems = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
            SourceItems.IsSeparator = true;
            MyMenuItems.Add(SourceItems);
            // Add Recent Source drop down to Menu
            SourceItems = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
            SourceItems.Text = "Recent Source";
            SourceItems.XamlImageTemplate = this.TryFindResource("Com_Open") as ControlTemplate;
            // Entries follow stack order, most recent first, and each one passes its path to
            // UpdateSource.
            foreach (string str in SourcePlaces)
            {
                Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem item = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
                item.Text = str;
                item.CommandParameter = str;
                item.GroupName = "Recent Source";
                item.Command = UpdateSource;
                item.XamlImageTemplate = this.TryFindResource("Com_Open") as ControlTemplate;
                SourceItems.Items.Add(item);
            }
            MyMenuItems.Add(SourceItems);
            // Add Recent Destination drop down to Menu
            SourceItems = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
            SourceItems.Text = "Recent Destination";
            SourceItems.XamlImageTemplate = this.TryFindResource("Com_Open") as ControlTemplate;
            foreach (string Destn in DestinationPlaces)
            {
                Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem item = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
                item.Text = Destn;
                item.CommandParameter = Destn;
                item.GroupName = "Recent Destination";
                item.Command = UpdateDestination;
                item.XamlImageTemplate = this.TryFindResource("Com_Open") as ControlTemplate;
                SourceItems.Items.Add(item);
            }
            MyMenuItems.Add(SourceItems);
            // Add Exit to the Menu
            SourceItems = new Pelrenor.UX.WPF.Toolkit.UxtHomeMenuItem();
            SourceItems.Text = "Exit";
            SourceItems.Command = ExitApplication;
            SourceItems.XamlImageTemplate = this.TryFindResource("Com_Exit")  as ControlTemplate;
            MyMenuItems.Add(SourceItems);
            // Finally Load all the menu
            uxc.HomeMenuItems = MyMenuItems;
        }
        private void GridViewColumnHeaderClickedHandler(object sender, RoutedEventArgs e)
        {
            // Clicks not on a column header are ignored. A header other than the last sorted one
            // sorts ascending, and the same header again flips the direction, so clicking File
            // Name twice gives ascending and then descending.
            var headerClicked = e.OriginalSource as GridViewColumnHeader;
            if (headerClicked != null)
            {
                // Figure out if clicked header is new or old
                ListSortDirection direction;
                // The header's text form is matched by substring in GetColumnName.
                string sortBy = GetColumnName(headerClicked.ToString());

                if (sortBy != _lastHeaderClicked)
                {
                    // New heaser clicked - default to Ascending
                    direction = ListSortDirection.Ascending;
                }
                else
                {
                    // Existing header clicked -reverse direction
                    if (_lastDirection == ListSortDirection.Ascending)
                    {
                        direction = ListSortDirection.Descending;
                    }
                    else
                    {
                        direction = ListSortDirection.Ascending; ;
                    }
                }
                this.Sort(sortBy,direction);
            }
        }
        private void Sort(string sortBy, ListSortDirection direction)
        {
            // Without a property name nothing changes, including the saved sort state.
            if (sortBy == null)
                return;
            // Removes the arrow from the previous column. With no previous sort, GetColumnNumber
            // gives 0, so column 0's header template is cleared instead.
            int icol=GetColumnNumber(_lastHeaderClicked);
            (listView.View as GridView).Columns[icol].HeaderTemplate = null;
            icol = GetColumnNumber(sortBy);
            // Column 0 never gets an arrow, since GetColumnNumber returns 0 for any name it does
            // not know.
            if (icol != 0)
            {
                if (direction == ListSortDirection.Ascending)
                {
                    (listView.View as GridView).Columns[icol].HeaderTemplate = (Resources["ArrowUp"] as DataTemplate);
                }
                else
                {
                    (listView.View as GridView).Columns[icol].HeaderTemplate = (Resources["ArrowDown"] as DataTemplate);
                }
            }

            // FilesList is the list's ItemsSource, so its default view is the one on screen. The
            // sort state is recorded only when a view is found.
            myDataView = CollectionViewSource.GetDefaultView(FilesList);

            if (myDataView != null)
            {
                myDataView.SortDescriptions.Clear();
                // Only one sort key is active at a time.
                myDataView.SortDescriptions.Add(new SortDescription(sortBy, direction));
                myDataView.Refresh();
                _lastDirection = direction;
                _lastHeaderClicked = sortBy;
            }
        }   
        private void UnCheckAll()
        {
            // Clears every tick, then updates the Export button and the hint.
            foreach (var item in listView.Items)
            {
                ((MyFileItem)item).IsChecked = false;
            }
            EnableExportBtn();
        }
        private void OnButtonKeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens help, and F5 reloads the file and color lists, like Refresh_Click.
            if (e.Key == Key.F1)
            {
                this.DisplayHelp();
            }
            if (e.Key == Key.F5)
            {
                this.UpdateListItems();
                this.UpdateColorsList();
            }
            
        }
        private string GetColumnName(string fullheader)
        {
           // Maps header text to a sort property by substring, tested in this order; text that
           // matches none falls back to FileName. The returned name serves both as the
           // SortDescription property and as the key for GetColumnNumber.
           string sortBy="FileName" ;
            if (fullheader.Contains("File Name"))
            {
                sortBy = "FileName";
            }
            else if (fullheader.Contains("Size (Kb)"))
            {
                sortBy = "nFileSize";
            }
            else if (fullheader.Contains("Modified"))
            {
                sortBy = "LastModified";
            }
            else if (fullheader.Contains("Status"))
            {
                sortBy = "IsFileExported";
            }
            else if (fullheader.Contains("Type"))
            {
                sortBy = "IsPVElite";
            }
            return sortBy;
        }

        private void Refresh_Click(object sender, RoutedEventArgs e)
        {
            this.UpdateListItems();
            this.UpdateColorsList();
        }

        private int GetColumnNumber(string sortBy)
        {
            // Returns the GridView column index for a sort property, matching the width layout the
            // constructor restores, and 0 for null or any unknown name.
            int itmp=0 ;
            if (sortBy == "FileName")
            {
                itmp = 3;
            }
            else if (sortBy == "nFileSize")
            {
                itmp = 4;
            }
            else if (sortBy == "LastModified")
            {
                itmp = 5;
            }
            else if (sortBy == "IsFileExported")
            {
                itmp = 1;
            }
            else if (sortBy == "IsPVElite")
            {
                itmp = 2;
            }
            return itmp;
        }
        private void PVElite_Colors(object sender, RoutedEventArgs e)
        {
            // Copies colors from two other settings keys into the list by position. ElementNames
            // rows read PVElementNames values, then tank rows, starting at 24 when the first group
            // is listed, read TKInputNames values. Rows without a stored value keep their current
            // color.
            RegistryKey rkPV = Registry.CurrentUser.CreateSubKey(strPVRegString);
            string strKey = strRegString + "ElementColors";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            System.Drawing.Color cfgcolor;
            System.Windows.Media.Color color;
            int index;
            if (HasPVEliteFiles)
            {
                for (int i = 0; i < ElementNames.Count(); i++)
                {
                    ColorlistView.SelectedIndex = i;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        if (rkPV.GetValue(PVElementNames[i]) != null)
                        {
                            // The stored value is an integer with the color in its low bytes, so
                            // 16724736 (0xFF3300) gives R 255, G 51, B 0. FromRgb then sets full
                            // opacity.
                            cfgcolor = System.Drawing.Color.FromArgb(Convert.ToInt32(rkPV.GetValue(PVElementNames[i])));
                            pvColor.Color = cfgcolor.R.ToString() + "," + cfgcolor.G.ToString() + "," + cfgcolor.B.ToString();
                            color = System.Windows.Media.Color.FromRgb(cfgcolor.R, cfgcolor.G, cfgcolor.B);
                            pvColor.ColorFill = new SolidColorBrush(color);
                            // The copied color is also saved as this window's own override for
                            // that row.
                            rk.SetValue(pvColor.Name, color);
                        }
                    }
                }
            }
            rkPV.Close();
            rkPV = Registry.CurrentUser.CreateSubKey(strTKRegString);
            index = HasPVEliteFiles ? ElementNames.Count() : 0;
            if (HasTankFiles)
            {
                for (int i = 0; i < TKInputNames.Count(); i++)
                {
                    ColorlistView.SelectedIndex = index++;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        if (rkPV.GetValue(TKInputNames[i]) != null)
                        {
                            cfgcolor = System.Drawing.Color.FromArgb(Convert.ToInt32(rkPV.GetValue(TKInputNames[i])));
                            pvColor.Color = cfgcolor.R.ToString() + "," + cfgcolor.G.ToString() + "," + cfgcolor.B.ToString();
                            color = System.Windows.Media.Color.FromRgb(cfgcolor.R, cfgcolor.G, cfgcolor.B);
                            pvColor.ColorFill = new SolidColorBrush(color);
                            rk.SetValue(pvColor.Name, color);
                        }
                    }
                }
            }
            rkPV.Close();
            rk.Close();
            ColorlistView.Items.Refresh();
        }

        private void S3D_Colors(object sender, RoutedEventArgs e)
        {
            // Paints every listed row with the fixed (122,168,245) and saves it for each row,
            // using the same row positions as ResetAll_Click.
            System.Windows.Media.Color color = System.Windows.Media.Color.FromRgb(122, 168, 245);
            string rgb = "122,168,245";
            string strKey = strRegString + "ElementColors";
            rk = Registry.CurrentUser.CreateSubKey(strKey);
            int index;
            if (HasPVEliteFiles)
            {
                for (int i = 0; i < ElementNames.Count(); i++)
                {
                    ColorlistView.SelectedIndex = i;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        pvColor.Color = rgb;
                        pvColor.ColorFill = new SolidColorBrush(color);
                        rk.SetValue(pvColor.Name, color);
                    }
                }
            }
            index = HasPVEliteFiles ? ElementNames.Count() : 0;
            if (HasTankFiles)
            {
                for (int i = 0; i < TKInputNames.Count(); i++)
                {
                    ColorlistView.SelectedIndex = index++;
                    ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                    if (pvColor != null)
                    {
                        pvColor.Color = rgb;
                        pvColor.ColorFill = new SolidColorBrush(color);
                        rk.SetValue(pvColor.Name, color);
                    }
                }
            }
            ColorlistView.Items.Refresh();
            rk.Close();

        }

        private void Browse_SingleColorDialog(object sender, RoutedEventArgs e)
        {
            // Only changes the swatch. Apply_SingleColor copies it to the rows, and
            // SetRegistryData saves it on close.
            ColorEditor clrPicker = new ColorEditor();
            System.Windows.Media.Color clr;
            if (clrPicker.ShowDialog() == true)
            {
                clr = clrPicker.GetSelectedColor();
                SingleColorFill.Fill = new SolidColorBrush(clr);
            }
        }

        private void Apply_SingleColor(object sender, RoutedEventArgs e)
        {
            // The message text is the key for this method's own error, so the error is posted at
            // most once and is removed once a color is applied.
            string strMsg = "Selected color was not applied to vessel";
            var UserInstructMsg = from UserMessages in this.UserMessages.OfType<UxtMessage>()
                                  where UserMessages.Content.ToString() == strMsg
                                  select UserMessages;
            if (SingleColorFill.Fill == null)
            {
                if (UserInstructMsg.Count() <= 0)
                {
                    this.UserMessages.Add(new Pelrenor.UX.WPF.Toolkit.UxtMessage
                    {
                        Content = strMsg,
                        Type = UxtMessageType.Error
                    });
                }
            }
            else
            {
                
                for (int x = UserInstructMsg.Count() - 1; x >= 0; x--)
                {
                    this.UserMessages.Remove(UserInstructMsg.ElementAt(x));
                }
                // Rebuilds the color from the swatch's R, G and B, so the applied color is opaque
                // whatever the swatch's alpha.
                System.Windows.Media.Color clr = System.Windows.Media.Color.FromRgb(((System.Windows.Media.Color)SingleColorFill.Fill.GetValue(SolidColorBrush.ColorProperty)).R, ((System.Windows.Media.Color)SingleColorFill.Fill.GetValue(SolidColorBrush.ColorProperty)).G, ((System.Windows.Media.Color)SingleColorFill.Fill.GetValue(SolidColorBrush.ColorProperty)).B);
                string rgb = clr.R.ToString() + "," + clr.G.ToString() + "," + clr.B.ToString();
                // Writes the color to every listed row and its saved override, addressing tank
                // rows from 24 when the first group is listed, as ResetAll_Click does.
                string strKey = strRegString + "ElementColors";
                rk = Registry.CurrentUser.CreateSubKey(strKey);
                int index;
                if (HasPVEliteFiles)
                {
                    for (int i = 0; i < ElementNames.Count(); i++)
                    {
                        ColorlistView.SelectedIndex = i;
                        ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                        if (pvColor != null)
                        {
                            pvColor.Color = rgb;
                            pvColor.ColorFill = new SolidColorBrush(clr);
                            rk.SetValue(pvColor.Name, clr);
                        }
                    }
                }
                index = HasPVEliteFiles ? ElementNames.Count() : 0;
                if (HasTankFiles)
                {
                    for (int i = 0; i < TKInputNames.Count(); i++)
                    {
                        ColorlistView.SelectedIndex = index++;
                        ColorItem pvColor = (ColorItem)ColorlistView.SelectedItem;
                        if (pvColor != null)
                        {
                            pvColor.Color = rgb;
                            pvColor.ColorFill = new SolidColorBrush(clr);
                            rk.SetValue(pvColor.Name, clr);
                        }
                    }
                }
                ColorlistView.Items.Refresh();
                rk.Close();
            }
        }
    }

}
