namespace Bing4Free
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.ListView WallpaperThumbnailListView;
        public System.Windows.Forms.TabControl settingsTab;
        private System.Windows.Forms.TabPage settings;
        private System.Windows.Forms.TabPage AdvancedSettingsTab;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripStatusLabel StatusLabel;
        private System.Windows.Forms.Button SaveFolderButton;
        private System.Windows.Forms.LinkLabel SaveFolderLinkLabel;
        private System.Windows.Forms.Label SaveFolderLabel;
        private System.Windows.Forms.ComboBox SwitchIntervalComboBox;
        private System.Windows.Forms.Label SwitchIntervalLabel;
        private System.Windows.Forms.ComboBox UpdateIntervalComboBox;
        private System.Windows.Forms.Label UpdateIntervalLabel;
        private System.Windows.Forms.ComboBox LatestImageComboBox;
        private System.Windows.Forms.LinkLabel UpdateNowLinkLabel;
        private System.Windows.Forms.Label LatestImageLabel;
        private System.Windows.Forms.ComboBox DesktopBackgroundStyleComboBox;
        private System.Windows.Forms.Label DesktopBackgroundStyleLabel;
        private System.Windows.Forms.CheckBox AutoStartupCheckBox;
        private System.Windows.Forms.ImageList WallpaperThumbnailImageList;
        private System.Windows.Forms.ContextMenuStrip WallpaperThumbnailContextMenu;
        private System.Windows.Forms.ToolStripMenuItem setAsDesktopWallpaperToolStripMenuItem;
        private System.Windows.Forms.Timer UpdateTimer;
        private System.Windows.Forms.Timer SwitchTimer;
        public System.Windows.Forms.NotifyIcon NotifyIcon;
        public System.Windows.Forms.CheckBox UseProxyCheckBox;
        private System.Windows.Forms.Panel ProxyServerPanel;
        private System.Windows.Forms.Label ProxyServerLabel;
        private System.Windows.Forms.NumericUpDown PortNumericUpDown;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.TextBox ProxyServerTextBox;
        private System.Windows.Forms.Label UsernameLabel;
        private System.Windows.Forms.TextBox UsernameTextBox;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.LinkLabel SaveProxyLinkLabel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.WallpaperThumbnailListView = new System.Windows.Forms.ListView();
            this.settingsTab = new System.Windows.Forms.TabControl();
            this.settings = new System.Windows.Forms.TabPage();
            this.AutoStartupCheckBox = new System.Windows.Forms.CheckBox();
            this.DesktopBackgroundStyleComboBox = new System.Windows.Forms.ComboBox();
            this.DesktopBackgroundStyleLabel = new System.Windows.Forms.Label();
            this.LatestImageComboBox = new System.Windows.Forms.ComboBox();
            this.UpdateNowLinkLabel = new System.Windows.Forms.LinkLabel();
            this.LatestImageLabel = new System.Windows.Forms.Label();
            this.SwitchIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.SwitchIntervalLabel = new System.Windows.Forms.Label();
            this.UpdateIntervalComboBox = new System.Windows.Forms.ComboBox();
            this.UpdateIntervalLabel = new System.Windows.Forms.Label();
            this.SaveFolderButton = new System.Windows.Forms.Button();
            this.SaveFolderLinkLabel = new System.Windows.Forms.LinkLabel();
            this.SaveFolderLabel = new System.Windows.Forms.Label();
            this.AdvancedSettingsTab = new System.Windows.Forms.TabPage();
            this.SaveProxyLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ProxyServerPanel = new System.Windows.Forms.Panel();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UsernameTextBox = new System.Windows.Forms.TextBox();
            this.UsernameLabel = new System.Windows.Forms.Label();
            this.PortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PortLabel = new System.Windows.Forms.Label();
            this.ProxyServerTextBox = new System.Windows.Forms.TextBox();
            this.ProxyServerLabel = new System.Windows.Forms.Label();
            this.UseProxyCheckBox = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.WallpaperThumbnailImageList = new System.Windows.Forms.ImageList(this.components);
            this.WallpaperThumbnailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setAsDesktopWallpaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.SwitchTimer = new System.Windows.Forms.Timer(this.components);
            this.NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.settingsTab.SuspendLayout();
            this.settings.SuspendLayout();
            this.AdvancedSettingsTab.SuspendLayout();
            this.ProxyServerPanel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.WallpaperThumbnailContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // WallpaperThumbnailListView
            // 
            this.WallpaperThumbnailListView.Location = new System.Drawing.Point(10, 10);
            this.WallpaperThumbnailListView.Name = "WallpaperThumbnailListView";
            this.WallpaperThumbnailListView.ShowItemToolTips = true;
            this.WallpaperThumbnailListView.Size = new System.Drawing.Size(520, 164);
            this.WallpaperThumbnailListView.TabIndex = 0;
            this.WallpaperThumbnailListView.UseCompatibleStateImageBehavior = false;
            // 
            // settingsTab
            // 
            this.settingsTab.Controls.Add(this.settings);
            this.settingsTab.Controls.Add(this.AdvancedSettingsTab);
            this.settingsTab.Location = new System.Drawing.Point(10, 190);
            this.settingsTab.Name = "settingsTab";
            this.settingsTab.SelectedIndex = 0;
            this.settingsTab.Size = new System.Drawing.Size(522, 167);
            this.settingsTab.TabIndex = 1;
            // 
            // settings
            // 
            this.settings.Controls.Add(this.AutoStartupCheckBox);
            this.settings.Controls.Add(this.DesktopBackgroundStyleComboBox);
            this.settings.Controls.Add(this.DesktopBackgroundStyleLabel);
            this.settings.Controls.Add(this.LatestImageComboBox);
            this.settings.Controls.Add(this.UpdateNowLinkLabel);
            this.settings.Controls.Add(this.LatestImageLabel);
            this.settings.Controls.Add(this.SwitchIntervalComboBox);
            this.settings.Controls.Add(this.SwitchIntervalLabel);
            this.settings.Controls.Add(this.UpdateIntervalComboBox);
            this.settings.Controls.Add(this.UpdateIntervalLabel);
            this.settings.Controls.Add(this.SaveFolderButton);
            this.settings.Controls.Add(this.SaveFolderLinkLabel);
            this.settings.Controls.Add(this.SaveFolderLabel);
            this.settings.Location = new System.Drawing.Point(4, 22);
            this.settings.Name = "settings";
            this.settings.Padding = new System.Windows.Forms.Padding(3);
            this.settings.Size = new System.Drawing.Size(514, 141);
            this.settings.TabIndex = 0;
            this.settings.Text = "Settings";
            this.settings.UseVisualStyleBackColor = true;
            // 
            // AutoStartupCheckBox
            // 
            this.AutoStartupCheckBox.AutoSize = true;
            this.AutoStartupCheckBox.Location = new System.Drawing.Point(6, 114);
            this.AutoStartupCheckBox.Name = "AutoStartupCheckBox";
            this.AutoStartupCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.AutoStartupCheckBox.Size = new System.Drawing.Size(118, 17);
            this.AutoStartupCheckBox.TabIndex = 12;
            this.AutoStartupCheckBox.Text = "Automatic startup";
            this.AutoStartupCheckBox.UseVisualStyleBackColor = true;
            // 
            // DesktopBackgroundStyleComboBox
            // 
            this.DesktopBackgroundStyleComboBox.FormattingEnabled = true;
            this.DesktopBackgroundStyleComboBox.Location = new System.Drawing.Point(160, 85);
            this.DesktopBackgroundStyleComboBox.Name = "DesktopBackgroundStyleComboBox";
            this.DesktopBackgroundStyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.DesktopBackgroundStyleComboBox.TabIndex = 11;
            // 
            // DesktopBackgroundStyleLabel
            // 
            this.DesktopBackgroundStyleLabel.AutoSize = true;
            this.DesktopBackgroundStyleLabel.Location = new System.Drawing.Point(2, 88);
            this.DesktopBackgroundStyleLabel.Name = "DesktopBackgroundStyleLabel";
            this.DesktopBackgroundStyleLabel.Size = new System.Drawing.Size(145, 13);
            this.DesktopBackgroundStyleLabel.TabIndex = 10;
            this.DesktopBackgroundStyleLabel.Text = "Desktop background style:";
            // 
            // LatestImageComboBox
            // 
            this.LatestImageComboBox.FormattingEnabled = true;
            this.LatestImageComboBox.Location = new System.Drawing.Point(387, 59);
            this.LatestImageComboBox.Name = "LatestImageComboBox";
            this.LatestImageComboBox.Size = new System.Drawing.Size(121, 21);
            this.LatestImageComboBox.TabIndex = 9;
            // 
            // UpdateNowLinkLabel
            // 
            this.UpdateNowLinkLabel.AutoSize = true;
            this.UpdateNowLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.UpdateNowLinkLabel.Location = new System.Drawing.Point(287, 36);
            this.UpdateNowLinkLabel.Name = "UpdateNowLinkLabel";
            this.UpdateNowLinkLabel.Size = new System.Drawing.Size(65, 20);
            this.UpdateNowLinkLabel.TabIndex = 5;
            this.UpdateNowLinkLabel.TabStop = true;
            this.UpdateNowLinkLabel.Text = "Update now";
            this.UpdateNowLinkLabel.UseCompatibleTextRendering = true;
            // 
            // LatestImageLabel
            // 
            this.LatestImageLabel.AutoSize = true;
            this.LatestImageLabel.Location = new System.Drawing.Point(287, 62);
            this.LatestImageLabel.Name = "LatestImageLabel";
            this.LatestImageLabel.Size = new System.Drawing.Size(84, 13);
            this.LatestImageLabel.TabIndex = 8;
            this.LatestImageLabel.Text = "with the latest:";
            // 
            // SwitchIntervalComboBox
            // 
            this.SwitchIntervalComboBox.FormattingEnabled = true;
            this.SwitchIntervalComboBox.Location = new System.Drawing.Point(160, 59);
            this.SwitchIntervalComboBox.Name = "SwitchIntervalComboBox";
            this.SwitchIntervalComboBox.Size = new System.Drawing.Size(121, 21);
            this.SwitchIntervalComboBox.TabIndex = 7;
            // 
            // SwitchIntervalLabel
            // 
            this.SwitchIntervalLabel.AutoSize = true;
            this.SwitchIntervalLabel.Location = new System.Drawing.Point(2, 62);
            this.SwitchIntervalLabel.Name = "SwitchIntervalLabel";
            this.SwitchIntervalLabel.Size = new System.Drawing.Size(127, 13);
            this.SwitchIntervalLabel.TabIndex = 6;
            this.SwitchIntervalLabel.Text = "Switch wallpaper every:";
            // 
            // UpdateIntervalComboBox
            // 
            this.UpdateIntervalComboBox.FormattingEnabled = true;
            this.UpdateIntervalComboBox.Location = new System.Drawing.Point(160, 33);
            this.UpdateIntervalComboBox.Name = "UpdateIntervalComboBox";
            this.UpdateIntervalComboBox.Size = new System.Drawing.Size(121, 21);
            this.UpdateIntervalComboBox.TabIndex = 4;
            // 
            // UpdateIntervalLabel
            // 
            this.UpdateIntervalLabel.AutoSize = true;
            this.UpdateIntervalLabel.Location = new System.Drawing.Point(2, 36);
            this.UpdateIntervalLabel.Name = "UpdateIntervalLabel";
            this.UpdateIntervalLabel.Size = new System.Drawing.Size(152, 13);
            this.UpdateIntervalLabel.TabIndex = 3;
            this.UpdateIntervalLabel.Text = "Search new wallpaper every:";
            // 
            // SaveFolderButton
            // 
            this.SaveFolderButton.Location = new System.Drawing.Point(433, 5);
            this.SaveFolderButton.Name = "SaveFolderButton";
            this.SaveFolderButton.Size = new System.Drawing.Size(75, 23);
            this.SaveFolderButton.TabIndex = 2;
            this.SaveFolderButton.Text = "Change";
            this.SaveFolderButton.UseVisualStyleBackColor = true;
            // 
            // SaveFolderLinkLabel
            // 
            this.SaveFolderLinkLabel.AutoEllipsis = true;
            this.SaveFolderLinkLabel.LinkArea = new System.Windows.Forms.LinkArea(0, 267);
            this.SaveFolderLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SaveFolderLinkLabel.Location = new System.Drawing.Point(160, 10);
            this.SaveFolderLinkLabel.Name = "SaveFolderLinkLabel";
            this.SaveFolderLinkLabel.Size = new System.Drawing.Size(267, 20);
            this.SaveFolderLinkLabel.TabIndex = 1;
            this.SaveFolderLinkLabel.TabStop = true;
            this.SaveFolderLinkLabel.Text = "linkLabel1";
            this.SaveFolderLinkLabel.UseCompatibleTextRendering = true;
            // 
            // SaveFolderLabel
            // 
            this.SaveFolderLabel.AutoSize = true;
            this.SaveFolderLabel.Location = new System.Drawing.Point(2, 10);
            this.SaveFolderLabel.Name = "SaveFolderLabel";
            this.SaveFolderLabel.Size = new System.Drawing.Size(135, 13);
            this.SaveFolderLabel.TabIndex = 0;
            this.SaveFolderLabel.Text = "Save wallpaper to folder:";
            // 
            // AdvancedSettingsTab
            // 
            this.AdvancedSettingsTab.Controls.Add(this.SaveProxyLinkLabel);
            this.AdvancedSettingsTab.Controls.Add(this.ProxyServerPanel);
            this.AdvancedSettingsTab.Controls.Add(this.UseProxyCheckBox);
            this.AdvancedSettingsTab.Location = new System.Drawing.Point(4, 22);
            this.AdvancedSettingsTab.Name = "AdvancedSettingsTab";
            this.AdvancedSettingsTab.Padding = new System.Windows.Forms.Padding(3);
            this.AdvancedSettingsTab.Size = new System.Drawing.Size(514, 141);
            this.AdvancedSettingsTab.TabIndex = 1;
            this.AdvancedSettingsTab.Text = "Advanced Settings";
            this.AdvancedSettingsTab.UseVisualStyleBackColor = true;
            // 
            // SaveProxyLinkLabel
            // 
            this.SaveProxyLinkLabel.AutoSize = true;
            this.SaveProxyLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.SaveProxyLinkLabel.Location = new System.Drawing.Point(213, 11);
            this.SaveProxyLinkLabel.Name = "SaveProxyLinkLabel";
            this.SaveProxyLinkLabel.Size = new System.Drawing.Size(27, 20);
            this.SaveProxyLinkLabel.TabIndex = 2;
            this.SaveProxyLinkLabel.TabStop = true;
            this.SaveProxyLinkLabel.Text = "Save";
            this.SaveProxyLinkLabel.UseCompatibleTextRendering = true;
            // 
            // ProxyServerPanel
            // 
            this.ProxyServerPanel.Controls.Add(this.PasswordTextBox);
            this.ProxyServerPanel.Controls.Add(this.PasswordLabel);
            this.ProxyServerPanel.Controls.Add(this.UsernameTextBox);
            this.ProxyServerPanel.Controls.Add(this.UsernameLabel);
            this.ProxyServerPanel.Controls.Add(this.PortNumericUpDown);
            this.ProxyServerPanel.Controls.Add(this.PortLabel);
            this.ProxyServerPanel.Controls.Add(this.ProxyServerTextBox);
            this.ProxyServerPanel.Controls.Add(this.ProxyServerLabel);
            this.ProxyServerPanel.Location = new System.Drawing.Point(0, 28);
            this.ProxyServerPanel.Name = "ProxyServerPanel";
            this.ProxyServerPanel.Size = new System.Drawing.Size(260, 105);
            this.ProxyServerPanel.TabIndex = 1;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new System.Drawing.Point(143, 78);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.Size = new System.Drawing.Size(100, 22);
            this.PasswordTextBox.TabIndex = 7;
            this.PasswordTextBox.UseSystemPasswordChar = true;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(140, 62);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(59, 13);
            this.PasswordLabel.TabIndex = 6;
            this.PasswordLabel.Text = "Password:";
            // 
            // UsernameTextBox
            // 
            this.UsernameTextBox.Location = new System.Drawing.Point(6, 78);
            this.UsernameTextBox.Name = "UsernameTextBox";
            this.UsernameTextBox.Size = new System.Drawing.Size(100, 22);
            this.UsernameTextBox.TabIndex = 5;
            // 
            // UsernameLabel
            // 
            this.UsernameLabel.AutoSize = true;
            this.UsernameLabel.Location = new System.Drawing.Point(3, 62);
            this.UsernameLabel.Name = "UsernameLabel";
            this.UsernameLabel.Size = new System.Drawing.Size(61, 13);
            this.UsernameLabel.TabIndex = 4;
            this.UsernameLabel.Text = "Username:";
            // 
            // PortNumericUpDown
            // 
            this.PortNumericUpDown.Location = new System.Drawing.Point(143, 27);
            this.PortNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.PortNumericUpDown.Name = "PortNumericUpDown";
            this.PortNumericUpDown.Size = new System.Drawing.Size(100, 22);
            this.PortNumericUpDown.TabIndex = 3;
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Location = new System.Drawing.Point(140, 10);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.Size = new System.Drawing.Size(31, 13);
            this.PortLabel.TabIndex = 2;
            this.PortLabel.Text = "Port:";
            // 
            // ProxyServerTextBox
            // 
            this.ProxyServerTextBox.Location = new System.Drawing.Point(6, 26);
            this.ProxyServerTextBox.Name = "ProxyServerTextBox";
            this.ProxyServerTextBox.Size = new System.Drawing.Size(100, 22);
            this.ProxyServerTextBox.TabIndex = 1;
            // 
            // ProxyServerLabel
            // 
            this.ProxyServerLabel.AutoSize = true;
            this.ProxyServerLabel.Location = new System.Drawing.Point(3, 10);
            this.ProxyServerLabel.Name = "ProxyServerLabel";
            this.ProxyServerLabel.Size = new System.Drawing.Size(70, 13);
            this.ProxyServerLabel.TabIndex = 0;
            this.ProxyServerLabel.Text = "Proxy server:";
            // 
            // UseProxyCheckBox
            // 
            this.UseProxyCheckBox.AutoSize = true;
            this.UseProxyCheckBox.Location = new System.Drawing.Point(6, 10);
            this.UseProxyCheckBox.Name = "UseProxyCheckBox";
            this.UseProxyCheckBox.Size = new System.Drawing.Size(76, 17);
            this.UseProxyCheckBox.TabIndex = 0;
            this.UseProxyCheckBox.Text = "Use proxy";
            this.UseProxyCheckBox.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 368);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(540, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusBar";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // WallpaperThumbnailImageList
            // 
            this.WallpaperThumbnailImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.WallpaperThumbnailImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.WallpaperThumbnailImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // WallpaperThumbnailContextMenu
            // 
            this.WallpaperThumbnailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setAsDesktopWallpaperToolStripMenuItem});
            this.WallpaperThumbnailContextMenu.Name = "WallpaperThumbnailContextMenu";
            this.WallpaperThumbnailContextMenu.Size = new System.Drawing.Size(218, 26);
            // 
            // setAsDesktopWallpaperToolStripMenuItem
            // 
            this.setAsDesktopWallpaperToolStripMenuItem.Name = "setAsDesktopWallpaperToolStripMenuItem";
            this.setAsDesktopWallpaperToolStripMenuItem.Size = new System.Drawing.Size(217, 22);
            this.setAsDesktopWallpaperToolStripMenuItem.Text = "Set as desktop wallpaper";
            // 
            // NotifyIcon
            // 
            this.NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon.Icon")));
            this.NotifyIcon.Text = "Bing4Free";
            this.NotifyIcon.Visible = true;
            this.NotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NotifyIcon_MouseDoubleClick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 390);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.settingsTab);
            this.Controls.Add(this.WallpaperThumbnailListView);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bing4Free";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.settingsTab.ResumeLayout(false);
            this.settings.ResumeLayout(false);
            this.settings.PerformLayout();
            this.AdvancedSettingsTab.ResumeLayout(false);
            this.AdvancedSettingsTab.PerformLayout();
            this.ProxyServerPanel.ResumeLayout(false);
            this.ProxyServerPanel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.WallpaperThumbnailContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
