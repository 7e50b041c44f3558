/*
 * Shows the cameras the driver reports and lets the user scan for newly attached cameras, rescan,
 * and edit one camera's IP configuration through dialogs. Each menu, toolbar, list and
 * context-menu handler checks and sets m_ignoreNotification around its work, so events raised
 * while it runs (by DoEvents, modal dialogs or its own list changes) do nothing. Camera handlers
 * also need m_isCorrectInitialized, which start-up sets from the path, installation and version
 * checks. Camera work follows one order: release or fetch the driver, Init it, rebuild the list
 * with UpdateListView, then call UpdateButtons. Closing the form releases the driver and writes
 * the settings to XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace LanteRa.DORLEBEXConfiguration
{
    #region Class DORLEBEXConfiguration

    internal partial class DORLEBEXConfiguration : Form
    {
        #region Declarations

        /// <summary>
        /// Holds the designer-created context menu and image list, so Dispose frees them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ListView lvwConnectedCameras;
        private GroupBox gbxConnectedCameras;
        private ColumnHeader clmType;
        private ColumnHeader clmSerial;
        private ColumnHeader clmFixIP;
        private ColumnHeader clmSubnetMask;
        private ColumnHeader clmIPAddress;
        private MenuStrip mnuMain;
        private ToolStripMenuItem mniApplication;
        private ToolStripMenuItem mniClose;
        private ToolStripMenuItem mniCamera;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel slblStatus;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem mniAbout;
        private ToolStripMenuItem mniHelp;
        private ToolStrip toolStrip1;
        private ToolStripButton tsbtnRescan;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mniSettings;
        private ImageList imlDeviceState;
        private ToolStripMenuItem mniEdit;
        private ToolStripButton tsbtnNew;
        private ToolStripButton tsbtnEdit;
        private ToolStripMenuItem mniRescan;
        private ToolStripMenuItem mniNew;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Null until the first fetch from BaumerCameraAccess.DriverInstance; FormClosing releases
        /// it and sets it back to null.
        /// </summary>
        private BaumerCameraAccess m_Driver;
        /// <summary>
        /// Replaced on each successful UpdateListView; its indices match the list's row indices,
        /// which EditCamera and GetRecommendation rely on.
        /// </summary>
        private CameraDescriptionCollection m_colDescriptions;
        /// <summary>
        /// Reentrancy guard: while true, guarded handlers return without acting, and each handler
        /// that sets it clears it on the way out.
        /// </summary>
        private bool m_ignoreNotification;
        /// <summary>
        /// Ends in a directory separator, so m_settingsFileName is appended directly to form the
        /// settings path.
        /// </summary>
        private string m_settingsDirectory;
        private string m_settingsFileName;
        private string m_applicationDirectory;
        private ContextMenuStrip cmnuCameraOptions;
        private ToolStripMenuItem mnuEdit;
        /// <summary>
        /// Written by the list's MouseDown and consumed by the context menu's Opening handler.
        /// </summary>
        private bool m_isRightClickedAboveItem;
        /// <summary>
        /// False after a failed start-up check or a null driver instance; UpdateButtons then
        /// disables the menus and buttons, and the camera handlers refuse to run.
        /// </summary>
        private bool m_isCorrectInitialized;
        /// <summary>
        /// Stays null when ReadVersion fails, and the About box then leaves out the version line.
        /// </summary>
        private Version m_version;
        private ColumnHeader clmUserID;

        #endregion

        #region Construction/destruction

        /// <summary>
        /// Builds the controls first and then runs the start-up checks; the driver is not touched
        /// until the Shown event.
        /// </summary>
        public DORLEBEXConfiguration()
        {
            m_ignoreNotification = false;

            InitializeComponent();

            // Must follow InitializeComponent, because it writes to the status label, list and
            // toolbar buttons created there.
            MyInitializeComponent();
        }

        /// <summary>
        /// Only the designer components are disposed here; the driver is released in FormClosing
        /// instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order set here must match the sub-item order in CreateListViewItem, and state
        /// image 0 and 1 are the OK and warning icons. The menu item, toolbar button and context
        /// entry for Edit share one handler, as do New and Rescan with their toolbar buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DORLEBEXConfiguration));
            this.lvwConnectedCameras = new System.Windows.Forms.ListView();
            this.clmSerial = new System.Windows.Forms.ColumnHeader();
            this.clmUserID = new System.Windows.Forms.ColumnHeader();
            this.clmType = new System.Windows.Forms.ColumnHeader();
            this.clmFixIP = new System.Windows.Forms.ColumnHeader();
            this.clmIPAddress = new System.Windows.Forms.ColumnHeader();
            this.clmSubnetMask = new System.Windows.Forms.ColumnHeader();
            this.cmnuCameraOptions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.imlDeviceState = new System.Windows.Forms.ImageList(this.components);
            this.gbxConnectedCameras = new System.Windows.Forms.GroupBox();
            this.mnuMain = new System.Windows.Forms.MenuStrip();
            this.mniApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mniClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mniCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mniRescan = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mniEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mniAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.slblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbtnNew = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRescan = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnEdit = new System.Windows.Forms.ToolStripButton();
            this.cmnuCameraOptions.SuspendLayout();
            this.gbxConnectedCameras.SuspendLayout();
            this.mnuMain.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvwConnectedCameras
            // 
            this.lvwConnectedCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvwConnectedCameras.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmSerial,
            this.clmUserID,
            this.clmType,
            this.clmFixIP,
            this.clmIPAddress,
            this.clmSubnetMask});
            this.lvwConnectedCameras.ContextMenuStrip = this.cmnuCameraOptions;
            this.lvwConnectedCameras.FullRowSelect = true;
            this.lvwConnectedCameras.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwConnectedCameras.HideSelection = false;
            this.lvwConnectedCameras.Location = new System.Drawing.Point(10, 19);
            this.lvwConnectedCameras.MultiSelect = false;
            this.lvwConnectedCameras.Name = "lvwConnectedCameras";
            this.lvwConnectedCameras.Size = new System.Drawing.Size(550, 219);
            this.lvwConnectedCameras.StateImageList = this.imlDeviceState;
            this.lvwConnectedCameras.TabIndex = 0;
            this.lvwConnectedCameras.UseCompatibleStateImageBehavior = false;
            this.lvwConnectedCameras.View = System.Windows.Forms.View.Details;
            this.lvwConnectedCameras.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwConnectedCameras_MouseDoubleClick);
            this.lvwConnectedCameras.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwConnectedCameras_MouseDown);
            this.lvwConnectedCameras.SelectedIndexChanged += new System.EventHandler(this.lvwConnectedCameras_SelectedIndexChanged);
            // 
            // clmSerial
            // 
            this.clmSerial.Text = "Serial number";
            this.clmSerial.Width = 95;
            // 
            // clmUserID
            // 
            this.clmUserID.Text = "Name";
            this.clmUserID.Width = 100;
            // 
            // clmType
            // 
            this.clmType.Text = "Model";
            this.clmType.Width = 75;
            // 
            // clmFixIP
            // 
            this.clmFixIP.Text = "Persistent IP";
            this.clmFixIP.Width = 75;
            // 
            // clmIPAddress
            // 
            this.clmIPAddress.Text = "IP Address";
            this.clmIPAddress.Width = 100;
            // 
            // clmSubnetMask
            // 
            this.clmSubnetMask.Text = "Subnet mask";
            this.clmSubnetMask.Width = 100;
            // 
            // cmnuCameraOptions
            // 
            this.cmnuCameraOptions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEdit});
            this.cmnuCameraOptions.Name = "cmnuCameraOptions";
            this.cmnuCameraOptions.Size = new System.Drawing.Size(170, 26);
            this.cmnuCameraOptions.Opening += new System.ComponentModel.CancelEventHandler(this.cmnuCameraOptions_Opening);
            // 
            // mnuEdit
            // 
            this.mnuEdit.Image = global::LanteRa.DORLEBEXConfiguration.Properties.Resources.IpConfigEditEnabled16;
            this.mnuEdit.Name = "mnuEdit";
            this.mnuEdit.Size = new System.Drawing.Size(169, 22);
            this.mnuEdit.Text = "Edit configuration";
            this.mnuEdit.Click += new System.EventHandler(this.mniEdit_Click);
            // 
            // imlDeviceState
            // 
            this.imlDeviceState.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlDeviceState.ImageStream")));
            this.imlDeviceState.TransparentColor = System.Drawing.Color.Transparent;
            this.imlDeviceState.Images.SetKeyName(0, "EventResultOkEnabled16.png");
            this.imlDeviceState.Images.SetKeyName(1, "EventWarningEnabled16.png");
            // 
            // gbxConnectedCameras
            // 
            this.gbxConnectedCameras.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxConnectedCameras.Controls.Add(this.lvwConnectedCameras);
            this.gbxConnectedCameras.Location = new System.Drawing.Point(12, 57);
            this.gbxConnectedCameras.Name = "gbxConnectedCameras";
            this.gbxConnectedCameras.Size = new System.Drawing.Size(570, 249);
            this.gbxConnectedCameras.TabIndex = 1;
            this.gbxConnectedCameras.TabStop = false;
            this.gbxConnectedCameras.Text = "Connected Cameras";
            // 
            // mnuMain
            // 
            this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniApplication,
            this.mniCamera,
            this.toolStripMenuItem1});
            this.mnuMain.Location = new System.Drawing.Point(0, 0);
            this.mnuMain.Name = "mnuMain";
            this.mnuMain.Size = new System.Drawing.Size(594, 24);
            this.mnuMain.TabIndex = 6;
            this.mnuMain.Text = "menuStrip1";
            // 
            // mniApplication
            // 
            this.mniApplication.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mniApplication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniSettings,
            this.mniClose});
            this.mniApplication.Name = "mniApplication";
            this.mniApplication.Size = new System.Drawing.Size(71, 20);
            this.mniApplication.Text = "&Application";
            // 
            // mniSettings
            // 
            this.mniSettings.Name = "mniSettings";
            this.mniSettings.Size = new System.Drawing.Size(124, 22);
            this.mniSettings.Text = "&Settings";
            this.mniSettings.Click += new System.EventHandler(this.mniSettings_Click);
            // 
            // mniClose
            // 
            this.mniClose.Name = "mniClose";
            this.mniClose.Size = new System.Drawing.Size(124, 22);
            this.mniClose.Text = "E&xit";
            this.mniClose.Click += new System.EventHandler(this.mniClose_Click);
            // 
            // mniCamera
            // 
            this.mniCamera.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mniCamera.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniNew,
            this.mniRescan,
            this.toolStripSeparator1,
            this.mniEdit});
            this.mniCamera.Name = "mniCamera";
            this.mniCamera.Size = new System.Drawing.Size(56, 20);
            this.mniCamera.Text = "&Camera";
            // 
            // mniNew
            // 
            this.mniNew.Name = "mniNew";
            this.mniNew.Size = new System.Drawing.Size(207, 22);
            this.mniNew.Text = "&New camera attached";
            this.mniNew.Click += new System.EventHandler(this.mniNew_Click);
            // 
            // mniRescan
            // 
            this.mniRescan.Name = "mniRescan";
            this.mniRescan.Size = new System.Drawing.Size(207, 22);
            this.mniRescan.Text = "&Rescan for cameras";
            this.mniRescan.Click += new System.EventHandler(this.mniRescan_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // mniEdit
            // 
            this.mniEdit.Name = "mniEdit";
            this.mniEdit.Size = new System.Drawing.Size(207, 22);
            this.mniEdit.Text = "&Edit camera configuration";
            this.mniEdit.Click += new System.EventHandler(this.mniEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniAbout,
            this.mniHelp});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(24, 20);
            this.toolStripMenuItem1.Text = "&?";
            // 
            // mniAbout
            // 
            this.mniAbout.Name = "mniAbout";
            this.mniAbout.Size = new System.Drawing.Size(114, 22);
            this.mniAbout.Text = "&About";
            this.mniAbout.Click += new System.EventHandler(this.mniAbout_Click);
            // 
            // mniHelp
            // 
            this.mniHelp.Name = "mniHelp";
            this.mniHelp.Size = new System.Drawing.Size(114, 22);
            this.mniHelp.Text = "&Help";
            this.mniHelp.Click += new System.EventHandler(this.mniHelp_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 320);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(594, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // slblStatus
            // 
            this.slblStatus.Name = "slblStatus";
            this.slblStatus.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnNew,
            this.tsbtnRescan,
            this.toolStripSeparator3,
            this.tsbtnEdit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(594, 25);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbtnNew
            // 
            this.tsbtnNew.AutoToolTip = false;
            this.tsbtnNew.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnNew.Image")));
            this.tsbtnNew.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tsbtnNew.Name = "tsbtnNew";
            this.tsbtnNew.Size = new System.Drawing.Size(86, 22);
            this.tsbtnNew.Text = "New camera";
            this.tsbtnNew.Click += new System.EventHandler(this.mniNew_Click);
            // 
            // tsbtnRescan
            // 
            this.tsbtnRescan.AutoToolTip = false;
            this.tsbtnRescan.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRescan.Name = "tsbtnRescan";
            this.tsbtnRescan.Size = new System.Drawing.Size(46, 22);
            this.tsbtnRescan.Text = "Rescan";
            this.tsbtnRescan.Click += new System.EventHandler(this.mniRescan_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbtnEdit
            // 
            this.tsbtnEdit.AutoToolTip = false;
            this.tsbtnEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnEdit.Image")));
            this.tsbtnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnEdit.Name = "tsbtnEdit";
            this.tsbtnEdit.Size = new System.Drawing.Size(83, 22);
            this.tsbtnEdit.Text = "Edit camera";
            this.tsbtnEdit.Click += new System.EventHandler(this.mniEdit_Click);
            // 
            // DORLEBEXConfiguration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 342);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbxConnectedCameras);
            this.Controls.Add(this.mnuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuMain;
            this.MinimumSize = new System.Drawing.Size(400, 280);
            this.Name = "DORLEBEXConfiguration";
            this.Text = "RENLETEC IP-Configuration tool";
            this.Shown += new System.EventHandler(this.DORLEBEXConfiguration_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DORLEBEXConfiguration_FormClosing);
            this.cmnuCameraOptions.ResumeLayout(false);
            this.gbxConnectedCameras.ResumeLayout(false);
            this.mnuMain.ResumeLayout(false);
            this.mnuMain.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs once the form is first shown, so the window is visible while the driver starts. The
        /// flag is set before DoEvents so that clicks handled during DoEvents are ignored by every
        /// guarded handler.
        /// </summary>
        private void DORLEBEXConfiguration_Shown(object sender, EventArgs e)
        {
            m_ignoreNotification = true;

            // Lets the form finish painting before driver initialisation blocks the UI thread.
            Application.DoEvents();

            // Created after DoEvents, so the wait cursor is not shown while the form paints.
            HourglassCursor cursor = new HourglassCursor();

            // The && short-circuit keeps m_Settings from being read when start-up failed.
            if (m_isCorrectInitialized && m_Settings.InitDriverAtStartUp) {
                // The driver is fetched here only when none exists yet; a null instance clears
                // m_isCorrectInitialized, and the later UpdateButtons then disables the camera
                // controls.
                if (m_Driver == null) {
                    m_Driver = BaumerCameraAccess.DriverInstance;
                    m_isCorrectInitialized = (null != m_Driver);
                }
                if (m_isCorrectInitialized) {
                    if (m_Driver.Init()) {
                        // Fills the list and selects its first row; the SelectedIndexChanged this
                        // raises is ignored under the guard, so UpdateButtons below does its work.
                        UpdateListView();
                    }
                    else {
                        slblStatus.Text = m_Driver.ErrorMessage;
                        // Only an error text containing "-36" gets the locked-camera message box;
                        // any other failure shows only in the status bar.
                        if (slblStatus.Text.Contains("-36")) {
                            MessageBox.Show("At least one camera is currently locked by another programme.\r\nPlease close LanteRa and any other programm accessing a RENLETEC camera.",
                                "Camera locked",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }

            // The hourglass is dropped before UpdateButtons, so the buttons are refreshed with the
            // normal cursor and whatever list state Init produced.
            cursor.Dispose();

            UpdateButtons();

            // Cleared only at the end, so no handler runs during driver start-up.
            m_ignoreNotification = false;
        }

        private void DORLEBEXConfiguration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The driver is released before the settings file is written. Settings are written
            // even when no driver was ever created, and the result of Release is ignored.
            if (null != m_Driver) {
                m_Driver.Release();
                m_Driver = null;
            }

            // Runs on every close path, including the frame's close button, which bypasses
            // mniClose_Click.
            DORLEBEXConfigurationSettingsFileMgr.DumpSettingsAsXml(m_settingsDirectory, m_settingsFileName, m_Settings);
        }

        #endregion

        #region Menu events

        /// <summary>
        /// The settings dialog edits a proxy, and the real settings change only on OK. The file is
        /// written when the form closes, not here.
        /// </summary>
        private void mniSettings_Click(object sender, EventArgs e)
        {
            if (m_ignoreNotification) {
                return;
            }

            m_ignoreNotification = true;

            slblStatus.Text = string.Empty;

            // The proxy lets the dialog edit values without touching m_Settings until
            // UpdateSourceObject is called.
            DORLEBEXConfigurationSettingsProxy proxy = new DORLEBEXConfigurationSettingsProxy(m_Settings);

            DORLEBEXConfigurationSettingsDialog dialog = new DORLEBEXConfigurationSettingsDialog();
            dialog.Settings = proxy;

            DialogResult result = dialog.ShowDialog();
            // The result is captured before disposal, so disposing here does not affect the check
            // that follows.
            dialog.Dispose();

            if (result == DialogResult.OK) {
                // Changes take effect in memory only; the XML file is rewritten when the form
                // closes.
                proxy.UpdateSourceObject();
            }

            UpdateButtons();

            m_ignoreNotification = false;
        }

        private void mniClose_Click(object sender, EventArgs e)
        {
            if (m_ignoreNotification) {
                return;
            }

            m_ignoreNotification = true;

            // This text shows only as long as the form stays open; if closing goes ahead, the form
            // is gone.
            slblStatus.Text = "Releasing cameras; please wait";

            // Close raises FormClosing synchronously, which releases the driver and writes the
            // settings.
            Close();

            m_ignoreNotification = false;
        }


        private void mniNew_Click(object sender, EventArgs e)
        {
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;

                HourglassCursor cursor = new HourglassCursor();

                slblStatus.Text = string.Empty;
                // Rows are cleared and repainted at once, because the work that follows blocks the
                // UI thread and stale rows would stay visible.
                lvwConnectedCameras.Items.Clear();
                lvwConnectedCameras.Update();
                // count all yet connected cameras
                int alreadyConnected = 0;
                // Counts cameras from the previous scan and passes the count to the scan dialog.
                // It must be taken before Release and Init replace m_colDescriptions.
                if (null != m_colDescriptions) {
                    // Only entries whose IsOpen is false are counted. For example, three
                    // descriptions with one open camera give a count of 2.
                    foreach (CameraDescription item in m_colDescriptions) {
                        if (!item.IsOpen) {
                            alreadyConnected++;
                        }
                    }
                }

                bool isOk = true;
                // An existing driver is released so the scan dialog can use it. Without one, the
                // shared instance is fetched, and nothing needs releasing.
                if (null != m_Driver) {
                    if (!m_Driver.Release()) {
                        slblStatus.Text = m_Driver.ErrorMessage;
                        isOk = false;
                    }
                }
                else {
                    m_Driver = BaumerCameraAccess.DriverInstance;
                    m_isCorrectInitialized = (null != m_Driver);
                    // A null instance also clears m_isCorrectInitialized, so the UpdateButtons
                    // call below disables the camera controls.
                    isOk = (null != m_Driver);
                }

                if (isOk) {
                    DorleBexScanNewCameraDialog scanNewCameraDialog = new DorleBexScanNewCameraDialog();
                    scanNewCameraDialog.Driver = m_Driver;
                    scanNewCameraDialog.CurrentlyConnectedCameras = alreadyConnected;
                    // The timeout comes from the settings, which the Settings dialog can change.
                    scanNewCameraDialog.TimeOutDuration = m_Settings.TimeoutDuration;
                    scanNewCameraDialog.ApplicationDirectory = m_applicationDirectory;
                    // The hourglass is removed while the modal scan dialog is open and a new one
                    // is created afterwards, so the wait cursor does not sit over the dialog.
                    cursor.Dispose();
                    scanNewCameraDialog.ShowDialog();
                    // Repaint dialog, because it may be dirty otherwise
                    this.Update();

                    cursor = new HourglassCursor();

                    // No case sets isOk to false. After a timeout, abort or error the driver is
                    // still re-initialised and the list rebuilt, and the status text set here
                    // stays because UpdateListView does not clear it.
                    switch (scanNewCameraDialog.InternalResult)
                    {
                        case NewSearchResult.OK:
                            isOk = true;
                            break;

                        case NewSearchResult.Timeout:
                            slblStatus.Text = "Timeout. No new camera found.";
                            break;

                        case NewSearchResult.Abort:
                            slblStatus.Text = "Search for new cameras aborted by user.";
                            break;

                        case NewSearchResult.Error:
                            slblStatus.Text = "Internal error while searching for new cameras.";
                            break;
                    }
                    // The result was read above, so the dialog can be disposed here.
                    scanNewCameraDialog.Dispose();
                }


                if (isOk) {
                    // Re-initialising after the scan makes the driver pick up the cameras it now
                    // sees before the list is rebuilt.
                    if (!m_Driver.Init()) {
                        slblStatus.Text = m_Driver.ErrorMessage;
                        isOk = false;
                    }
                }

                if (isOk) {
                    UpdateListView();
                }

                // Removed before UpdateButtons, matching the order in the Shown handler.
                cursor.Dispose();

                UpdateButtons();

                m_ignoreNotification = false;
            }
        }

        private void mniRescan_Click(object sender, EventArgs e)
        {
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;
                HourglassCursor cursor = new HourglassCursor();

                slblStatus.Text = string.Empty;
                lvwConnectedCameras.Items.Clear();
                lvwConnectedCameras.Update();

                // Same release, init and refill sequence as mniNew_Click, but without the scan
                // dialog.
                bool isOk = true;
                if (null != m_Driver) {
                    if (!m_Driver.Release()) {
                        slblStatus.Text = m_Driver.ErrorMessage;
                        isOk = false;
                    }
                }
                else {
                    // The driver is fetched the same lazy way as in mniNew_Click; a null instance
                    // disables the camera controls through UpdateButtons.
                    m_Driver = BaumerCameraAccess.DriverInstance;
                    m_isCorrectInitialized = (null != m_Driver);
                    isOk = (null != m_Driver);
                }

                if (isOk) {
                    if (!m_Driver.Init()) {
                        slblStatus.Text = m_Driver.ErrorMessage;
                        isOk = false;
                    }
                }

                if (isOk) {
                    UpdateListView();
                }

                cursor.Dispose();

                UpdateButtons();

                m_ignoreNotification = false;
            }
        }

        private void mniEdit_Click(object sender, EventArgs e)
        {
            // All edit entry points (menu, toolbar, context menu) share this handler. EditCamera
            // does nothing unless exactly one row is selected.
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;

                slblStatus.Text = string.Empty;

                // When no driver was ever fetched, m_colDescriptions is still null; in that state
                // UpdateListView has added no rows, so EditCamera finds no selection and does
                // nothing.
                EditCamera();

                // Needed because UpdateListView inside EditCamera resets the selection while the
                // guard hides SelectedIndexChanged.
                UpdateButtons();

                m_ignoreNotification = false;
            }
        }

        private void mniHelp_Click(object sender, EventArgs e)
        {
            if (m_ignoreNotification) {
                return;
            }

            m_ignoreNotification = true;

            slblStatus.Text = string.Empty;

            try {
                // Generate the path of the file you are trying to open
                string helpFile = Path.GetDirectoryName(
                    Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar +
                    "Documentation of the DORLEBEX-Configuration tool.pdf";

                // Use the ProcessStartInfo class to customize the properties of the new process.
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(helpFile);
                startInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                // Shell execution opens the PDF with its registered viewer. A missing file or
                // viewer throws, and the exception text goes to the status bar.
                startInfo.UseShellExecute = true;

                System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception ex) {
                // Failures stay in the status bar only; no message box is shown.
                slblStatus.Text = "Error opening help file: " + ex.Message;
            }

            UpdateButtons();

            m_ignoreNotification = false;
        }

        private void mniAbout_Click(object sender, EventArgs e)
        {
            if (m_ignoreNotification) {
                return;
            }

            m_ignoreNotification = true;

            slblStatus.Text = string.Empty;

            string title = "About DORLEBEX-Configuration Tool";
            StringBuilder builder = new StringBuilder();
            builder.AppendLine("Tool for configuration of IP settings");
            builder.AppendLine("for LanteRa cameras of RENLETEC series.");
            builder.AppendLine(string.Empty);
            // The version line is left out when ReadVersion could not read it.
            if (null != m_version) {
                builder.AppendLine("Version " + m_version.ToString());
                builder.AppendLine(string.Empty);
            }
            builder.AppendLine("© 1994-2011 LanteRa GmbH, D-00000 Sampletown, Germany");

            MessageBox.Show(builder.ToString(), title);

            UpdateButtons();

            m_ignoreNotification = false;
        }

        #endregion

        #region Other events

        /// <summary>
        /// Its only job is keeping the edit controls' enabled state in step with the selection;
        /// selections made under the guard are skipped, which is why callers refresh the buttons
        /// themselves.
        /// </summary>
        private void lvwConnectedCameras_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;

                slblStatus.Text = string.Empty;

                UpdateButtons();

                m_ignoreNotification = false;
            }
        }

        private void lvwConnectedCameras_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;

                slblStatus.Text = string.Empty;

                if (m_isCorrectInitialized) {
                    // Double-click opens the same edit path as the Edit menu; it acts only when
                    // exactly one row is selected.
                    EditCamera();
                }

                UpdateButtons();

                m_ignoreNotification = false;
            }
        }

        private void lvwConnectedCameras_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_isCorrectInitialized && !m_ignoreNotification) {
                m_ignoreNotification = true;

                // Remembers whether the last click on the list was a right-click, so
                // cmnuCameraOptions_Opening can tell where the menu is opening.
                m_isRightClickedAboveItem = (e.Button == MouseButtons.Right);

                m_ignoreNotification = false;
            }
        }

        /// <summary>
        /// The check on m_isCorrectInitialized is made inside, so after a failed start-up the menu
        /// is cancelled rather than skipped.
        /// </summary>
        private void cmnuCameraOptions_Opening(object sender, CancelEventArgs e)
        {
            if (!m_ignoreNotification) {
                m_ignoreNotification = true;

                // Opening depends on the list's MouseDown having run for the same right-click (the
                // menu opens before a MouseClick would arrive). A menu opened any other way, such
                // as by the keyboard menu key, is cancelled.
                if (!m_isRightClickedAboveItem || !m_isCorrectInitialized) {
                    e.Cancel = true;
                }

                // Reset so that each right-click allows only one opening.
                m_isRightClickedAboveItem = false;

                // Cleared after the flag reset, so the next Opening needs a fresh right-click
                // MouseDown.
                m_ignoreNotification = false;
            }
        }

        #endregion
    }

    #endregion
}
