/*
 * Drives the main window of a wallpaper tool: it loads settings, fills the option lists and starts
 * two timers, one that starts downloads and one that rotates the desktop background. Thumbnails of
 * the newest .jpg files in the picture folder are read on a worker thread under thumbnailLock into
 * WallpaperImageListCollection and a fresh ImageList, then bound on the UI thread with matching
 * indexes. The context menu and SwitchTimer_Tick both pick paths from that collection, set the
 * background and record LastImageShown in the settings. Interval, count, style and folder changes
 * are saved through Bing4FreeSettings as soon as they are made, while proxy values are saved only
 * by the Save link.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Bing4Free
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Static handle to the form, assigned in the constructor right after InitializeComponent;
        /// constructing another MainForm would replace it.
        /// </summary>
        public static MainForm Instance;

        /// <summary>
        /// Wallpaper entries in the order their thumbnails were added, newest file first, so entry
        /// i belongs to image i and list item i. Null until LoadThumbnail first runs, and replaced
        /// as a whole by each load.
        /// </summary>
        private List<WallpaperImageList> WallpaperImageListCollection;

        private Thread downloadThread;

        /// <summary>
        /// Held for the whole body of LoadThumbnail, including its Invoke and its two second wait.
        /// </summary>
        private readonly object thumbnailLock = new object();

        private int proxyPort = 0;

        /// <summary>
        /// Public access to isBeginDownload for code outside the form; the form itself reads and
        /// writes the field directly.
        /// </summary>
        public bool IsBeginDownload
        {
            get
            {
                return this.isBeginDownload;
            }

            set
            {
                this.isBeginDownload = value;
            }
        }

        /// <summary>
        /// The proxy properties read the controls live, so they reflect edits not yet stored with
        /// the Save link; the stored copy lives in Bing4FreeSettings.
        /// </summary>
        public bool ProxyEnabled
        {
            get
            {
                return this.UseProxyCheckBox.Checked;
            }
        }

        public string ProxyServer
        {
            get
            {
                return this.ProxyServerTextBox.Text.Trim();
            }
        }

        public int ProxyPort
        {
            get
            {
                // Value is a decimal with no decimal places here, so its text parses as a whole
                // number: 8080m gives "8080" and then 8080. The designer limits the control to 0
                // through 65535.
                return int.Parse(this.PortNumericUpDown.Value.ToString());
            }
        }

        public string Username
        {
            get
            {
                return this.UsernameTextBox.Text.Trim();
            }
        }

        public string Password
        {
            get
            {
                // Trimming also strips leading or trailing spaces that are part of the password
                // itself.
                return this.PasswordTextBox.Text.Trim();
            }
        }

        /// <summary>
        /// Set true by downloadWallpaper; while true, closing is cancelled, UpdateTimer_Tick starts
        /// nothing and LoadThumbnail skips its empty-folder offer.
        /// </summary>
        private bool isBeginDownload = false;

        private bool proxyEnabled = false;

        private string proxyServer = string.Empty;

        private string username = string.Empty;

        private string password = string.Empty;

        /// <summary>
        /// Order matters here: settings are loaded before any control reads them, and each combo
        /// box gets its data source and initial selection before its SelectedIndexChanged handler
        /// is attached, so filling the form neither saves settings again nor reloads thumbnails.
        /// </summary>
        public MainForm(string[] args)
        {
            this.InitializeComponent();

            //First load
            // load start minimized
            foreach (string arg in args)
            {
                // Matches case-insensitively, so "Minimize" or "MINIMIZE" also work; this is the
                // flag AutoStartupCheckBox_CheckedChanged appends to the startup command.
                if (arg.ToLower() == "minimize")
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }

            // initialise
            MainForm.Instance = this;
            // Must run before the reads of Bing4FreeSettings.settings below.
            Bing4FreeSettings.Load();

            // Thumbnails panel
            this.WallpaperThumbnailListView.Enabled = false;
            // The list stays disabled until a thumbnail load binds its items or finds the folder
            // empty.
            this.WallpaperThumbnailListView.MouseClick += this.WallpaperThumbnailListView_MouseClick;

            // SaveFolderLink
            this.SaveFolderLinkLabel.Text = Bing4FreeSettings.settings.PicturesFolder;
            this.SaveFolderLinkLabel.LinkClicked += this.SaveFolderLinkLabel_LinkClicked;

            // SaveFolderButton
            this.SaveFolderButton.Click += this.SaveFolderButton_Click;

            // UpdateIntervalComboBox
            List<ListItem> timerItems = new List<ListItem>();
            // Values are milliseconds as text, fed straight to Timer.Interval, and "0" turns the
            // timer off. The order must match GetSelectedTimerIndex, for example "3600000" is item
            // 5.
            timerItems.Add(new ListItem("Disabled", "0"));
            timerItems.Add(new ListItem("1 minute", "60000"));
            timerItems.Add(new ListItem("5 minutes", "300000"));
            timerItems.Add(new ListItem("10 minutes", "600000"));
            timerItems.Add(new ListItem("30 minutes", "1800000"));
            timerItems.Add(new ListItem("1 hour", "3600000"));
            timerItems.Add(new ListItem("6 hours", "21600000"));
            timerItems.Add(new ListItem("12 hours", "43200000"));
            this.UpdateIntervalComboBox.DataSource = timerItems;
            this.UpdateIntervalComboBox.DisplayMember = "Text";
            this.UpdateIntervalComboBox.ValueMember = "Value";
            // A saved value not in the list falls back to index 3, the 10 minute entry.
            this.UpdateIntervalComboBox.SelectedIndex = this.GetSelectedTimerIndex(Bing4FreeSettings.settings.UpdateInterval);
            this.UpdateIntervalComboBox.SelectedIndexChanged += this.UpdateIntervalComboBox_SelectedIndexChanged;

            // SwitchIntervalComboBox
            List<ListItem> switchTimerItems = new List<ListItem>();
            // Same list and index mapping as the update interval; both combo boxes share
            // GetSelectedTimerIndex.
            switchTimerItems.Add(new ListItem("Disabled", "0"));
            switchTimerItems.Add(new ListItem("1 minute", "60000"));
            switchTimerItems.Add(new ListItem("5 minutes", "300000"));
            switchTimerItems.Add(new ListItem("10 minutes", "600000"));
            switchTimerItems.Add(new ListItem("30 minutes", "1800000"));
            switchTimerItems.Add(new ListItem("1 hour", "3600000"));
            switchTimerItems.Add(new ListItem("6 hours", "21600000"));
            switchTimerItems.Add(new ListItem("12 hours", "43200000"));
            this.SwitchIntervalComboBox.DataSource = switchTimerItems;
            this.SwitchIntervalComboBox.DisplayMember = "Text";
            this.SwitchIntervalComboBox.ValueMember = "Value";
            this.SwitchIntervalComboBox.SelectedIndex = this.GetSelectedTimerIndex(Bing4FreeSettings.settings.SwitchInterval);
            this.SwitchIntervalComboBox.SelectedIndexChanged += this.SwitchIntervalComboBox_SelectedIndexChanged;

            // LatestImageComboBox
            List<ListItem> latestImageItems = new List<ListItem>();
            // The value is the number of newest files LoadThumbnail shows; an unknown saved value
            // selects 25.
            latestImageItems.Add(new ListItem("10 pictures", "10"));
            latestImageItems.Add(new ListItem("25 pictures", "25"));
            latestImageItems.Add(new ListItem("50 pictures", "50"));
            this.LatestImageComboBox.DataSource = latestImageItems;
            this.LatestImageComboBox.DisplayMember = "Text";
            this.LatestImageComboBox.ValueMember = "Value";
            this.LatestImageComboBox.SelectedIndex = this.GetSelectedMaxItemIndex(Bing4FreeSettings.settings.MaxItem);
            this.LatestImageComboBox.SelectedIndexChanged += this.LatestImageComboBox_SelectedIndexChanged;

            // UpdateNowLinkLabel
            this.UpdateNowLinkLabel.LinkClicked += this.UpdateNowLinkLabel_LinkClicked;

            // DesktopBackgroundStyleComboBox
            List<ListItem> styleItems = new List<ListItem>();
            // Values "0" to "2" are what gets saved as WallpaperStyle, while GetWallpaperStyle
            // later matches the display text obtained through ListItem.ToString.
            styleItems.Add(new ListItem("Stretched", "0"));
            styleItems.Add(new ListItem("Centered", "1"));
            styleItems.Add(new ListItem("Tiled", "2"));
            this.DesktopBackgroundStyleComboBox.DataSource = styleItems;
            this.DesktopBackgroundStyleComboBox.DisplayMember = "Text";
            this.DesktopBackgroundStyleComboBox.ValueMember = "Value";
            this.DesktopBackgroundStyleComboBox.SelectedIndex = this.GetSelectedStyleIndex(Bing4FreeSettings.settings.WallpaperStyle);
            this.DesktopBackgroundStyleComboBox.SelectedIndexChanged += this.DesktopBackgroundStyleComboBox_SelectedIndexChanged;

            // AutoStartupCheckBox
            this.AutoStartupCheckBox.Checked = WindowsAPI.IsAutoStartup();
            // The checkbox mirrors the system startup entry rather than a saved setting, and the
            // handler is attached afterwards so the initial check neither adds nor removes the
            // entry.
            this.AutoStartupCheckBox.CheckedChanged += this.AutoStartupCheckBox_CheckedChanged;

            // WallpaperThumbnailContextMenu
            this.WallpaperThumbnailContextMenu.Click += this.WallpaperThumbnailContextMenu_Click;

            // Check updates
            this.UpdateTimer.Tick += this.UpdateTimer_Tick;
            // "0" leaves the timer disabled instead of assigning a zero Interval. A saved
            // "1800000" enables it with a 30 minute interval.
            if (Bing4FreeSettings.settings.UpdateInterval != "0")
            {
                if (!this.UpdateTimer.Enabled) this.UpdateTimer.Enabled = true;
                this.UpdateTimer.Interval = int.Parse(Bing4FreeSettings.settings.UpdateInterval);
            }
            else
            {
                this.UpdateTimer.Enabled = false;
            }

            // Start switch wallpaper loop
            this.SwitchTimer.Tick += this.SwitchTimer_Tick;
            // Same pattern as UpdateTimer; a saved "60000" rotates the wallpaper every minute.
            if (Bing4FreeSettings.settings.SwitchInterval != "0")
            {
                if (!this.SwitchTimer.Enabled) this.SwitchTimer.Enabled = true;
                this.SwitchTimer.Interval = int.Parse(Bing4FreeSettings.settings.SwitchInterval);
            }
            else
            {
                this.SwitchTimer.Enabled = false;
            }

            this.UseProxyCheckBox.Checked = Bing4FreeSettings.settings.ProxyEnabled;
            this.ProxyServerTextBox.Text = Bing4FreeSettings.settings.ProxyServer;
            // The saved port must lie within the designer range 0 to 65535, otherwise the
            // NumericUpDown Value setter throws.
            this.PortNumericUpDown.Value = Bing4FreeSettings.settings.Port;
            this.UsernameTextBox.Text = Bing4FreeSettings.settings.Username;
            this.PasswordTextBox.Text = Bing4FreeSettings.settings.Password;
            // The proxy fields are editable only while the box is ticked;
            // UseProxyCheckBox_CheckedChanged keeps this in step afterwards.
            if (Bing4FreeSettings.settings.ProxyEnabled)
            {
                this.ProxyServerPanel.Enabled = true;
            }
            else
            {
                this.ProxyServerPanel.Enabled = false;
            }

            // Attached after the initial Checked assignment, for the same reason as the combo
            // boxes.
            this.UseProxyCheckBox.CheckedChanged += this.UseProxyCheckBox_CheckedChanged;
            this.SaveProxyLinkLabel.LinkClicked += this.SaveProxyLinkLabel_LinkClicked;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Thumbnails load on a worker thread so the form can appear before every file is read.
            // It starts once the form has its window handle, which its BeginInvoke calls need. The
            // list stays disabled until bindThumbnail enables it on the UI thread.
            new Thread(this.LoadThumbnail).Start();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window from the taskbar; a double-click on the tray icon brings
            // it back.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While a download runs, the close request is cancelled with no prompt.
            if (this.isBeginDownload)
            {
                e.Cancel = true;
            }
            else
            {
                DialogResult result = MessageBox.Show("Do you really want to exit?", "Question - Bing4Free", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    // Removes the tray icon before the form closes.
                    this.NotifyIcon.Dispose();
                }
            }
        }
        
        //Load thumbnail
        public void LoadThumbnail()
        {
            // One load at a time: a load started while another runs waits until that one has
            // bound its thumbnails, so that two never fill the shared image list and collection.
            lock (this.thumbnailLock)
            {
                //Exist directory
                DirectoryInfo folderName = new DirectoryInfo(Bing4FreeSettings.settings.PicturesFolder);

                //If folder is not exist, create folder
                if (folderName.Exists == false)
                {
                    // Create also builds any missing parent folders.
                    folderName.Create();
                }

                //List last 'wallpapers in folder
                string[] listFileName = Directory.GetFiles(Bing4FreeSettings.settings.PicturesFolder, "*.jpg");
                if (listFileName.Length > 0)
                {
                    ArrayList capitalLetters = new ArrayList();
                    // Used only as a membership test for the name formatting below; only the
                    // letters A to Z count as capitals.
                    capitalLetters.AddRange("A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,V,W,X,Y,Z".Split(','));

                    //If have wallpaper
                    //Number of wallpaper same setting
                    int totalPicture = int.Parse(Bing4FreeSettings.settings.MaxItem);
                    // Shows at most MaxItem files: MaxItem "25" with 40 files gives 25, with 10
                    // files gives 10.
                    totalPicture = (totalPicture < listFileName.Length) ? totalPicture : listFileName.Length;

                    // The first number is the upper bound; skipped files can make the bound list
                    // shorter.
                    StatusLabel.Text = "Loading " + totalPicture + " of " + listFileName.Length + " wallpaper(s) ...";

                    //Initialize ImageList collection
                    this.WallpaperImageListCollection = new List<WallpaperImageList>();

                    //Asign image to imagelist
                    this.WallpaperThumbnailImageList = new ImageList();
                    // A fresh list on each load, sized for 80 by 43 pixel thumbnails;
                    // bindThumbnail attaches it to the list view in place of the earlier one.
                    this.WallpaperThumbnailImageList.ImageSize = new Size(80, 43);
                    this.WallpaperThumbnailImageList.ColorDepth = ColorDepth.Depth16Bit;

                    //Order by LastWriteTime - newest to latest
                    Array.Sort(listFileName, new FileComparer(FileComparer.CompareBy.LastWriteTime));
                    // The sort puts the oldest first, so reversing leaves the newest at index 0;
                    // the loop then takes the newest totalPicture files, and SwitchTimer_Tick
                    // starts from index 0.
                    Array.Reverse(listFileName);

                    for (int i = 0; i < totalPicture; i++)
                    {
                        // Only FullName and Name are read from it, and both work for a file path.
                        folderName = new DirectoryInfo(listFileName[i]);
                        FileInfo selectedFile = new FileInfo(folderName.FullName);

                        // Skips a file removed after the folder was listed; such a file, like one
                        // that fails to decode, leaves fewer entries than totalPicture.
                        if (selectedFile.Exists == true)
                        {
                            //Get image
                            using (FileStream stream = new FileStream(folderName.FullName, FileMode.Open, FileAccess.Read))
                            {
                                try
                                {
                                    // The full image is added and the ImageList scales it to the
                                    // size set above.
                                    this.WallpaperThumbnailImageList.Images.Add(Image.FromStream(stream));
                                }
                                catch (Exception)
                                {
                                    // A file that cannot be decoded as an image is skipped for the
                                    // collection too, so that it stays in step with the thumbnails.
                                    continue;
                                }
                            }

                            //Get ListView Item name
                            //Insert a space before each capital letter
                            string wallpaperName = string.Empty;
                            // Takes the text before the first dot, so a name with further dots
                            // keeps only its first part.
                            string name = folderName.Name.Split('.')[0];
                            // Each capital after the first character gets a space before it:
                            // "MountFuji.jpg" becomes "Mount Fuji" and "ABC" becomes "A B C".
                            for (int j = 0; j < name.Length; j++)
                            {
                                wallpaperName += capitalLetters.Contains(name[j].ToString()) ? (j > 0 ? " " + name[j] : name[j].ToString()) : name[j].ToString();
                            }

                            //Get tooltip
                            string tooltip = selectedFile.Name + Environment.NewLine +
                                selectedFile.LastWriteTime.ToString("yyyy-MM-dd") + Environment.NewLine +
                                (selectedFile.Length / 1024).ToString() + " KB";

                            //Add to collections
                            this.WallpaperImageListCollection.Add(new WallpaperImageList
                            {
                                Name = wallpaperName,
                                Path = folderName.FullName,
                                Tooltip = tooltip
                            });
                        }
                    }

                    // Invoke blocks this worker until bindThumbnail has run on the UI thread, so
                    // the list view never sees a half-filled collection.
                    this.WallpaperThumbnailListView.Invoke(new bindThumbnailDelegate(this.bindThumbnail));
                }
                else
                {
                    // Empty folder: the list is enabled with no items and the switch rotation has
                    // none either. After a 2 second wait, the download offer appears only if no
                    // download has started meanwhile.
                    this.WallpaperImageListCollection = new List<WallpaperImageList>();
                    WallpaperThumbnailListView.Enabled = true;

                    //2 seconds
                    Thread.Sleep(2000);
                    if (!this.isBeginDownload)
                    {
                        this.BeginInvoke(new dialogUpdateNowDelegate(this.dialogUpdateNow));
                    }
                }
            }
        }

        //Show dialogUpdateNow in mainthread
        private delegate void dialogUpdateNowDelegate();

        /// <summary>
        /// Runs on the UI thread through BeginInvoke; Yes starts the same download as the Update
        /// now link.
        /// </summary>
        private void dialogUpdateNow()
        {
            DialogResult result = MessageBox.Show("You do not have any wallpaper. Do you want to download now?", "Question - Bing4Free", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                this.downloadWallpaper();
            }
        }

        //Bind iamge to listview
        //Use ImageList
        private delegate void bindThumbnailDelegate();

        /// <summary>
        /// Runs on the UI thread. The item index i is used both as the image index and as the
        /// position in WallpaperImageListCollection. Items of an earlier load are replaced.
        /// </summary>
        private void bindThumbnail()
        {
            //Bind data
            this.WallpaperThumbnailListView.Items.Clear();
            this.WallpaperThumbnailListView.LargeImageList = this.WallpaperThumbnailImageList;
            // The loop counts images, and the collection holds exactly one entry per added image,
            // so both lists are indexed in step.
            for (int i = 0; i < this.WallpaperThumbnailImageList.Images.Count; i++)
            {
                this.WallpaperThumbnailListView.Items.Add(this.WallpaperImageListCollection[i].Name, i);
                this.WallpaperThumbnailListView.Items[i].ToolTipText = this.WallpaperImageListCollection[i].Tooltip;
            }

            this.WallpaperThumbnailListView.Enabled = true;
            // Clears the "Loading ..." text written by LoadThumbnail.
            StatusLabel.Text = string.Empty;
        }

        //WallpaperThumbnailListView event
        private void WallpaperThumbnailListView_MouseClick(object sender, MouseEventArgs e)
        {
            // The menu opens only on a right-click with exactly one item selected, which the Click
            // handler relies on when it reads SelectedItems[0].
            if (e.Button == MouseButtons.Right && this.WallpaperThumbnailListView.SelectedItems.Count == 1)
            {
                this.WallpaperThumbnailContextMenu.Show(Control.MousePosition);
            }
        }

        //WallpaperThumbnailContextMenu event
        private void WallpaperThumbnailContextMenu_Click(object sender, EventArgs e)
        {
            //Set selected wallpaper
            string path = this.WallpaperImageListCollection[this.WallpaperThumbnailListView.SelectedItems[0].ImageIndex].Path;
            // ImageIndex doubles as the collection index, as bindThumbnail sets it up. The style
            // comes from the display text, so "Tiled" gives DesktopBackgroundStyle.Tiled.
            WindowsAPI.SetDesktopBackground(new Bitmap(path), this.GetWallpaperStyle(this.DesktopBackgroundStyleComboBox.SelectedItem.ToString()));
            // Recording the path lets SwitchTimer_Tick continue the rotation from this wallpaper.
            Bing4FreeSettings.settings.LastImageShown = path;
            Bing4FreeSettings.settings.Save();
        }

        //SaveFolder Link event
        private void SaveFolderLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The label text holds the folder path, so it is checked and opened as is.
            DirectoryInfo folderName = new DirectoryInfo(this.SaveFolderLinkLabel.Text);
            if (folderName.Exists == true)
            {
                // Starting a folder path opens it in the shell's file browser.
                Process.Start(this.SaveFolderLinkLabel.Text);
            }
            else
            {
                DialogResult result = MessageBox.Show("Path not found. Do you want to create now?", "Error - Bing4Free", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                if (result == DialogResult.Yes)
                {
                    // Only creates the folder; it is not opened and thumbnails are not reloaded.
                    folderName.Create();
                }
            }
        }

        //SaveFolder Button event
        private void SaveFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            // The dialog opens at the current folder.
            folderBrowserDialog.SelectedPath = Bing4FreeSettings.settings.PicturesFolder;

            DialogResult result = folderBrowserDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                //Update setting
                Bing4FreeSettings.settings.PicturesFolder = folderBrowserDialog.SelectedPath;
                // Saved before the reload because LoadThumbnail reads the folder from the
                // settings, not from the label.
                Bing4FreeSettings.settings.Save();
                //Update screen
                this.SaveFolderLinkLabel.Text = folderBrowserDialog.SelectedPath;

                //Refresh thumbnail
                this.WallpaperThumbnailListView.Enabled = false;
                // The old items are cleared at once, so that none shows while the new folder loads.
                this.WallpaperThumbnailListView.Items.Clear();
                // LoadThumbnail takes thumbnailLock, so this load waits if an earlier one is still
                // running.
                new Thread(this.LoadThumbnail).Start();
            }
        }

        //UpdateIntervalComboBox
        private void UpdateIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the millisecond string of the chosen ListItem, for example "300000"
            // for 5 minutes.
            int interval = int.Parse(this.UpdateIntervalComboBox.SelectedValue.ToString());
            Bing4FreeSettings.settings.UpdateInterval = this.UpdateIntervalComboBox.SelectedValue.ToString();
            Bing4FreeSettings.settings.Save();

            // Zero disables the timer, as in the constructor.
            if (interval != 0)
            {
                if (!UpdateTimer.Enabled) UpdateTimer.Enabled = true;
                UpdateTimer.Interval = interval;
            }
            else
            {
                UpdateTimer.Enabled = false;
            }

            settingsTab.Focus();
        }

        //SwitchIntervalComboBox
        private void SwitchIntervalComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            int interval = int.Parse(this.SwitchIntervalComboBox.SelectedValue.ToString());
            // interval.ToString() gives the same text as the selected value, so the saved form
            // matches a GetSelectedTimerIndex case.
            Bing4FreeSettings.settings.SwitchInterval = interval.ToString();
            Bing4FreeSettings.settings.Save();

            if (interval != 0)
            {
                if (!SwitchTimer.Enabled) SwitchTimer.Enabled = true;
                SwitchTimer.Interval = interval;
            }
            else
            {
                SwitchTimer.Enabled = false;
            }

            settingsTab.Focus();
        }

        //LatestImageComboBox
        private void LatestImageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved before reloading because LoadThumbnail reads MaxItem from the settings.
            Bing4FreeSettings.settings.MaxItem = this.LatestImageComboBox.SelectedValue.ToString();
            Bing4FreeSettings.settings.Save();
            settingsTab.Focus();

            //Refresh thumbnail
            this.WallpaperThumbnailListView.Enabled = false;
            this.WallpaperThumbnailListView.Items.Clear();
            new Thread(this.LoadThumbnail).Start();
        }

        //DesktopBackgroundStyleComboBox
        private void DesktopBackgroundStyleComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores "0", "1" or "2"; GetSelectedStyleIndex accepts these as well as the display
            // names.
            Bing4FreeSettings.settings.WallpaperStyle = this.DesktopBackgroundStyleComboBox.SelectedValue.ToString();
            Bing4FreeSettings.settings.Save();
            settingsTab.Focus();
        }

        //AutoStartupCheckBox
        private void AutoStartupCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (AutoStartupCheckBox.Checked)
            {
                // The command line is the entry assembly path followed by " minimize", which the
                // constructor matches to start minimized.
                WindowsAPI.AddStartupItem("Bing4Free", Assembly.GetEntryAssembly().Location + " minimize");
            }
            else
            {
                // Uses the same entry name as AddStartupItem.
                WindowsAPI.RemoveStartupItem("Bing4Free");
            }
        }

        //Select index in combobox
        private int GetSelectedTimerIndex(string selectedValue)
        {
            // Unknown or empty values fall back to 3, the 10 minute entry; the cases follow the
            // order of the lists built in the constructor.
            int index = 3;
            switch (selectedValue)
            {
                case "0":
                    index = 0;
                    break;
                case "60000":
                    index = 1;
                    break;
                case "300000":
                    index = 2;
                    break;
                case "600000":
                    index = 3;
                    break;
                case "1800000":
                    index = 4;
                    break;
                case "3600000":
                    index = 5;
                    break;
                case "21600000":
                    index = 6;
                    break;
                case "43200000":
                    index = 7;
                    break;
            }

            return index;
        }

        private int GetSelectedMaxItemIndex(string selectedValue)
        {
            // Default 1 selects "25 pictures" when the saved count is not 10, 25 or 50.
            int index = 1;
            switch (selectedValue)
            {
                case "10":
                    index = 0;
                    break;
                case "25":
                    index = 1;
                    break;
                case "50":
                    index = 2;
                    break;
            }

            return index;
        }

        private int GetSelectedStyleIndex(string selectedValue)
        {
            // Accepts both the saved numeric values and display names, so "1" and "Centered" both
            // give 1; anything else selects Stretched.
            int index = 0;
            switch (selectedValue)
            {
                case "0":
                case "Stretched":
                    index = 0;
                    break;
                case "1":
                case "Centered":
                    index = 1;
                    break;
                case "2":
                case "Tiled":
                    index = 2;
                    break;
            }

            return index;
        }

        public DesktopBackgroundStyle GetWallpaperStyle(string wallpaperStyle)
        {
            // Matches display texts only; a numeric string such as "1" falls to this Stretched
            // default, so callers pass SelectedItem.ToString() rather than SelectedValue.
            DesktopBackgroundStyle backgroundStyle = DesktopBackgroundStyle.Stretched;
            switch (wallpaperStyle)
            {
                case "Stretched":
                    backgroundStyle = DesktopBackgroundStyle.Stretched;
                    break;
                case "Centered":
                    backgroundStyle = DesktopBackgroundStyle.Centered;
                    break;
                case "Tiled":
                    backgroundStyle = DesktopBackgroundStyle.Tiled;
                    break;
            }

            return backgroundStyle;
        }

        //Download wallpaper
        private void downloadWallpaper()
        {
            // Set before the thread starts, so a timer tick or close request arriving meanwhile
            // already sees a running download.
            this.isBeginDownload = true;
            this.WallpaperThumbnailListView.Enabled = false;
            // Disabling the whole tab also disables Update now. Nothing in this form turns
            // settingsTab back on or clears isBeginDownload; only the public IsBeginDownload
            // setter can clear it.
            this.settingsTab.Enabled = false;
            StatusLabel.Text = "Searching for new wallpaper ...";

            // The downloader runs on its own thread and this method returns without waiting for
            // it.
            this.downloadThread = new Thread(Bing4FreeDownloader.DownloadWallpaper);
            this.downloadThread.Start();
        }

        //UpdateNowLinkLabel
        private void UpdateNowLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.downloadWallpaper();
        }

        //Loop to check isBeginDownload
        //If not start download thread, Update
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            // A tick during a running download starts nothing.
            if (!this.isBeginDownload)
            {
                // Disabling and then re-enabling restarts the countdown, so the next tick comes a
                // full interval after this one; any exception from starting the download is
                // swallowed so the timer keeps running.
                UpdateTimer.Enabled = false;
                try
                {
                    this.downloadWallpaper();
                }
                catch (Exception)
                {
                }
            }

            // Re-enabled in every case, including when a download was already running.
            UpdateTimer.Enabled = true;
        }

        //Switch wallpaper mechanism
        private void SwitchTimer_Tick(object sender, EventArgs e)
        {
            string path = string.Empty;

            // The list is null until the first thumbnail load ends, and empty when the loaded
            // folder had none; ticks do nothing in either case.
            if (this.WallpaperImageListCollection != null && this.WallpaperImageListCollection.Count > 0)
            {
                // With no recorded wallpaper the rotation starts at entry 0, the newest.
                if (Bing4FreeSettings.settings.LastImageShown == null || Bing4FreeSettings.settings.LastImageShown.Length == 0)
                {
                    path = this.WallpaperImageListCollection[0].Path;
                }
                else
                {
                    bool exist = false;
                    int index = 0;
                    // The search stops before the last entry: with 3 entries, a match at 0 or 1
                    // moves to 1 or 2, while a recorded path equal to entry 2, or not in the list,
                    // leaves exist false and wraps to 0.
                    for (; index < this.WallpaperImageListCollection.Count - 1; index++)
                    {
                        if (Bing4FreeSettings.settings.LastImageShown == this.WallpaperImageListCollection[index].Path)
                        {
                            exist = true;
                            break;
                        }
                    }

                    if (exist)
                    {
                        index++;
                    }
                    else
                    {
                        index = 0;
                    }

                    // The search ends at Count - 2 at most, so after the increment index is at
                    // most Count - 1 and always in range.
                    path = this.WallpaperImageListCollection[index].Path;
                }

                //Set next wallpaper
                WindowsAPI.SetDesktopBackground(new Bitmap(path), this.GetWallpaperStyle(this.DesktopBackgroundStyleComboBox.SelectedItem.ToString()));
                // Saving the path lets the rotation resume from this wallpaper after a restart.
                Bing4FreeSettings.settings.LastImageShown = path;
                Bing4FreeSettings.settings.Save();
            }
        }

        private void SaveProxyLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only this link writes proxy values to the settings; ticking the box or editing the
            // fields changes just what the form properties return.
            Bing4FreeSettings.settings.ProxyEnabled = UseProxyCheckBox.Checked;
            Bing4FreeSettings.settings.ProxyServer = ProxyServerTextBox.Text.Trim();
            // Same decimal-to-int conversion as ProxyPort.
            Bing4FreeSettings.settings.Port = int.Parse(PortNumericUpDown.Value.ToString());
            Bing4FreeSettings.settings.Username = UsernameTextBox.Text.Trim();
            Bing4FreeSettings.settings.Password = PasswordTextBox.Text.Trim();
            Bing4FreeSettings.settings.Save();
        }

        private void UseProxyCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (UseProxyCheckBox.Checked)
            {
                this.ProxyServerPanel.Enabled = true;
            }
            else
            {
                this.ProxyServerPanel.Enabled = false;
            }
        }

        //NotifyIcon
        private void NotifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Restores a window hidden by MainForm_Resize: Show first, then Normal.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Show();
                this.WindowState = FormWindowState.Normal;
            }
            else if (this.WindowState == FormWindowState.Normal)
            {
                //Set focus
                IntPtr hwnd = WindowsAPI.FindWindow(null, "Bing4Free");
                // FindWindow looks up a top-level window titled "Bing4Free", the form's own Text,
                // and that window is brought to the front.
                WindowsAPI.SetForegroundWindow(hwnd);
            }
        }

        /// <summary>
        /// Item type for the combo boxes: DisplayMember "Text" is what is shown and ValueMember
        /// "Value" is what SelectedValue returns.
        /// </summary>
        private class ListItem
        {
            private string _Text;
            private string _Value;

            public ListItem(string text, string value)
            {
                _Text = text;
                _Value = value;
            }

            public string Text
            {
                get { return _Text; }
            }

            public string Value
            {
                get { return _Value; }
            }

            /// <summary>
            /// Returns Text, so SelectedItem.ToString() yields the display name that
            /// GetWallpaperStyle matches.
            /// </summary>
            public override string ToString()
            {
                return Text;
            }
        }

        /// <summary>
        /// One shown wallpaper: display name, full file path and tooltip text, kept at the same
        /// index as its thumbnail.
        /// </summary>
        private class WallpaperImageList
        {
            public string Name { get; set; }

            public string Path { get; set; }

            public string Tooltip { get; set; }
        }

        /// <summary>
        /// Non-generic comparer for Array.Sort over path strings; every comparison builds FileInfo
        /// objects and reads file metadata from disk.
        /// </summary>
        private class FileComparer : IComparer
        {
            public enum CompareBy
            {
                Name, LastWriteTime, CreationTime, LastAccessTime, FileSize
            }

            /// <summary>
            /// Ordering used when built with the parameterless constructor.
            /// </summary>
            private CompareBy _CompareBy = CompareBy.Name;

            public FileComparer()
                : base()
            {

            }

            public FileComparer(CompareBy compareBy)
                : base()
            {
                this._CompareBy = compareBy;
            }

            int IComparer.Compare(object x, object y)
            {
                int result = 0;
                // x.ToString() turns each array element back into its path.
                FileInfo file1 = new FileInfo(x.ToString());
                FileInfo file2 = new FileInfo(y.ToString());
                switch (this._CompareBy)
                {
                    case CompareBy.LastWriteTime:
                        // Ascending by time: the file written earlier sorts first, which
                        // LoadThumbnail then reverses.
                        result = DateTime.Compare(file1.LastWriteTime, file2.LastWriteTime);
                        break;
                    case CompareBy.CreationTime:
                        result = DateTime.Compare(file1.CreationTime, file2.CreationTime);
                        break;
                    case CompareBy.LastAccessTime:
                        result = DateTime.Compare(file1.LastAccessTime, file2.LastAccessTime);
                        break;
                    case CompareBy.FileSize:
                        // Positive when the first file is larger; the byte difference is narrowed
                        // to int.
                        result = Convert.ToInt32(file1.Length - file2.Length);
                        break;
                    case CompareBy.Name:
                    default:
                        // Compares file names only, without directories, ignoring case under the
                        // current culture.
                        result = new CaseInsensitiveComparer().Compare(file1.Name, file2.Name);
                        break;
                }

                return result;
            }

        }
    }
}
