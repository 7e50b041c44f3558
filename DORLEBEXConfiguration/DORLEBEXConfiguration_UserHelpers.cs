/*
 * Part of a Windows Forms window that lists the cameras reported by a driver and lets the user
 * change one camera's IP settings. Initialization builds the application and settings paths,
 * restores settings from an XML file or falls back to defaults, checks that required files beside
 * the executable exist with minimum versions, and reads the assembly version; the combined result
 * gates the menus and toolbar buttons. UpdateListView reloads m_colDescriptions from m_Driver and
 * rebuilds the rows, so row indices match collection indices. EditCamera relies on that match to
 * open a dialog on a proxy for the selected camera, apply the edits through the driver and reload
 * the list, with errors shown in slblStatus.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace LanteRa.DORLEBEXConfiguration
{
    #region Class DORLEBEXConfiguration

    internal partial class DORLEBEXConfiguration : Form
    {
        #region Declarations

        /// <summary>
        /// Assigned in MyInitializeComponent only when the paths were built, and replaced by a
        /// default instance when restoring from XML returns null; the Settings property can replace
        /// it from outside.
        /// </summary>
        private DORLEBEXConfigurationSettings m_Settings;

        #endregion

        #region Interface

        public DORLEBEXConfigurationSettings Settings
        {
            get { return m_Settings; }
            set { m_Settings = value; }
        }

        #endregion

        #region Implementation

        /// <summary>
        /// CreatePathes must run first because both the settings restore and IsInstallationOk read
        /// the directory fields it sets. The compound &amp;= always evaluates ReadVersion, even
        /// after an earlier failure, so its status text may replace an earlier message.
        /// </summary>
        private void MyInitializeComponent()
        {
            m_isRightClickedAboveItem = false;

            ResetControls();

            tsbtnNew.Image = Properties.Resources.IpConfigNewEnabled16;
            tsbtnRescan.Image = Properties.Resources.IpConfigRescanEnabled16;
            tsbtnEdit.Image = Properties.Resources.IpConfigEditEnabled16;

            m_isCorrectInitialized = CreatePathes();
            if (m_isCorrectInitialized) {
                m_Settings = DORLEBEXConfigurationSettingsFileMgr.RestoreSettingsFromXml(m_settingsDirectory + m_settingsFileName);
                if (null == m_Settings) {
                    m_Settings = new DORLEBEXConfigurationSettings();
                }
                m_isCorrectInitialized = IsInstallationOk();
            }

            m_isCorrectInitialized &= ReadVersion();
        }

        /// <summary>
        /// Update forces the cleared list to repaint at once instead of waiting for the next paint
        /// message.
        /// </summary>
        private void ResetControls()
        {
            slblStatus.Text = string.Empty;
            lvwConnectedCameras.Items.Clear();
            lvwConnectedCameras.Update();
        }

        /// <summary>
        /// Enabled and disabled images are assigned explicitly for every state. Edit additionally
        /// requires exactly one selected row, since EditCamera works only on a single selection.
        /// </summary>
        private void UpdateButtons()
        {
            mniApplication.Enabled = m_isCorrectInitialized;
            mniCamera.Enabled = m_isCorrectInitialized;

            tsbtnNew.Enabled = m_isCorrectInitialized;
            tsbtnRescan.Enabled = m_isCorrectInitialized;

            if (m_isCorrectInitialized) {
                tsbtnNew.Image = Properties.Resources.IpConfigNewEnabled16;
                mniNew.Image = Properties.Resources.IpConfigNewEnabled16;
                tsbtnRescan.Image = Properties.Resources.IpConfigRescanEnabled16;
                mniRescan.Image = Properties.Resources.IpConfigRescanEnabled16;
            }
            else {
                tsbtnNew.Image = Properties.Resources.IpConfigNewDisabled16;
                mniNew.Image = Properties.Resources.IpConfigNewDisabled16;
                tsbtnRescan.Image = Properties.Resources.IpConfigRescanDisabled16;
                mniRescan.Image = Properties.Resources.IpConfigRescanDisabled16;
            }

            if (1 == lvwConnectedCameras.SelectedIndices.Count && m_isCorrectInitialized) {
                tsbtnEdit.Enabled = true;
                mniEdit.Enabled = true;

                tsbtnEdit.Image = Properties.Resources.IpConfigEditEnabled16;
                mniEdit.Image = Properties.Resources.IpConfigEditEnabled16;
            }
            else {
                tsbtnEdit.Enabled = false;
                mniEdit.Enabled = false;

                tsbtnEdit.Image = Properties.Resources.IpConfigEditDisabled16;
                mniEdit.Image = Properties.Resources.IpConfigEditDisabled16;
            }
        }

        /// <summary>
        /// Yields three cases: automatic off gives a null address and the default mask; automatic
        /// on with a successful calculation gives the calculated address and mask; automatic on
        /// with a failed calculation reports false, a null address and the default mask again.
        /// </summary>
        private void GetRecommendation(
            int selectedIndex_,
            out bool useRecommendation_,
            out IPAddress recommendedIPAddress_,
            out IPAddress recommendedSubnetMask_)
        {
            useRecommendation_ = m_Settings.IsRecommendationAutomatic;
            recommendedIPAddress_ = IPTools.CloneIP(m_Settings.DefaultIpAddress);
            recommendedSubnetMask_ = IPTools.CloneIP(m_Settings.DefaultSubnetMask);

            if (useRecommendation_) {
                // automatic calculation
                useRecommendation_ = m_colDescriptions.CalculateRecommendation(
                    selectedIndex_,
                    ref recommendedIPAddress_,
                    ref recommendedSubnetMask_);
                
                if (!useRecommendation_) {
                    // default is required now
                    recommendedIPAddress_ = null;
                    // The mask is read from the settings again because the ref call may already
                    // have changed it before reporting failure.
                    recommendedSubnetMask_ = IPTools.CloneIP(m_Settings.DefaultSubnetMask);
                }
            }
            else {
                recommendedIPAddress_ = null;
            }
        }

        /// <summary>
        /// The order of the added sub-items defines the column order: serial, user ID, model, IP
        /// state, address, mask. State image 0 marks an open camera and 1 a closed one, and a
        /// closed camera shows NONE instead of its user ID.
        /// </summary>
        private ListViewItem CreateListViewItem(CameraDescription cameraDescription_)
        {
            ListViewItem item = new ListViewItem(cameraDescription_.Serial);
            if (cameraDescription_.IsOpen) {
                item.StateImageIndex = 0;
                item.SubItems.Add(cameraDescription_.UserID);
            }
            else {
                item.StateImageIndex = 1;
                item.SubItems.Add(Properties.Resources.NONE);
            }
            item.SubItems.Add(cameraDescription_.Model);
            if (cameraDescription_.IsIPAssigned) {
                item.SubItems.Add(Properties.Resources.ENABLED);
                item.SubItems.Add(cameraDescription_.IpAddress.ToString());
                item.SubItems.Add(cameraDescription_.SubnetMask.ToString());
            }
            else {
                item.SubItems.Add(Properties.Resources.DISABLED);
                item.SubItems.Add(Properties.Resources.NONE);
                item.SubItems.Add(Properties.Resources.NONE);
            }

            item.Selected = false;

            return item;
        }

        /// <summary>
        /// A non-empty serial is matched with a case-sensitive string.Compare; a null or empty
        /// serial falls back to selecting whichever camera is open, for example "" selects the
        /// first open camera checked.
        /// </summary>
        private bool IsThisItemToSelect(CameraDescription cameraDescription_, string selectSerial_)
        {
            bool isThis;

            if (null != selectSerial_ && 0 < selectSerial_.Length) {
                isThis = (0 == string.Compare(cameraDescription_.Serial, selectSerial_));
            }
            else {
                isThis = cameraDescription_.IsOpen;
            }

            return isThis;
        }


        /// <summary>
        /// Nothing happens when m_Driver is null. On a failed read the old rows stay, while
        /// m_colDescriptions holds whatever the out parameter returned.
        /// </summary>
        private void UpdateListView()
        {
            if (null != m_Driver) {
                if (m_Driver.GetCameraDescriptions(out m_colDescriptions)) {
                    // Only the rows are cleared: a status text set before the list is read again
                    // (a failed apply, a search's timeout or abort) stays visible.
                    lvwConnectedCameras.Items.Clear();

                    for (int i = 0; i < m_colDescriptions.Count; i++) {
                        ListViewItem item = CreateListViewItem(m_colDescriptions[i]);
                        lvwConnectedCameras.Items.Add(item);
                    }

                    // Selecting the first row after a refill gives EditCamera a single selection
                    // to work on.
                    if (0 < lvwConnectedCameras.Items.Count) {
                        lvwConnectedCameras.SelectedIndices.Add(0);
                    }
                }
                else {
                    slblStatus.Text = m_Driver.ErrorMessage;
                }
            }
        }

        /// <summary>
        /// The description is looked up by the selected row index, which is valid only while the
        /// rows were built from the current m_colDescriptions.
        /// </summary>
        private void EditCamera()
        {
            if (1 == lvwConnectedCameras.SelectedIndices.Count) {
                int index = lvwConnectedCameras.SelectedIndices[0];
                CameraDescription description = m_colDescriptions[index];
                bool useRecommendation;
                IPAddress recommendedIPAddress;
                IPAddress recommendedSubnetMask;

                GetRecommendation(index,
                    out useRecommendation,
                    out recommendedIPAddress,
                    out recommendedSubnetMask);

                CameraDescriptionProxy proxy = new CameraDescriptionProxy(description, useRecommendation, recommendedIPAddress, recommendedSubnetMask);

                DorleBexCameraConfigurationDialog dialog = new DorleBexCameraConfigurationDialog();
                dialog.CameraDescription = proxy;

                DialogResult result = dialog.ShowDialog();
                // The result is already captured, so disposing the dialog here does not affect the
                // check below; on Cancel the description is left untouched.
                dialog.Dispose();

                if (result == DialogResult.OK) {
                    // Repaint dialog, because it may be dirty otherwise
                    this.Update();

                    HourglassCursor cursor = new HourglassCursor();

                    // Edits are copied from the proxy into the description before the driver
                    // applies it, so the driver sees the new values.
                    proxy.UpdateSourceObject();
                    if (!m_Driver.ApplyCameraConfiguration(description, index)) {
                        slblStatus.Text = m_Driver.ErrorMessage;
                    }

                    // The list is reloaded even after a failed apply so the rows show the camera's
                    // actual state; the hourglass is disposed only after this refresh.
                    UpdateListView();

                    cursor.Dispose();
                }
            }
        }

        /// <summary>
        /// Both directories end with a separator because file names are later appended by plain
        /// concatenation, e.g. a program folder of C:\App becomes C:\App\ and then
        /// C:\App\bgapi.dll.
        /// </summary>
        private bool CreatePathes()
        {
            bool isOk = true;

            try {
                m_applicationDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
                m_settingsDirectory =
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                    Path.DirectorySeparatorChar +
                    "DORLEBEX-Configuration" +
                    Path.DirectorySeparatorChar;
                m_settingsFileName = "Configuration.xml";
            }
            catch (Exception ex) {
                slblStatus.Text = "Error getting directory names: " + ex.Message;
                isOk = false;
            }

            return isOk;
        }

        private bool ReadVersion()
        {
            bool isOk = true;

            try {
                m_version = Assembly.GetExecutingAssembly().GetName().Version;
            }
            catch (Exception ex) {
                slblStatus.Text = "Error getting assembly version: " + ex.Message;
                isOk = false;
            }

            return isOk;
        }

        private bool IsInstallationOk()
        {
            // The && chain stops at the first failing check, so slblStatus holds exactly that
            // file's message.
            bool isOk =
                CheckDll("bonetwrap.dll", new Version(1, 2, 4, 0))
                && CheckDll("img_proc.dll", new Version(1, 5, 0, 0))
                && CheckDll("bgapi.dll", new Version(1, 5, 0, 0))
                && CheckDll("sys_gige.dll", new Version(1, 5, 0, 9))
                && CheckFile("BO_GigEFilterDrv.dll")
                && CheckFile("bsysgige.xml");

            if (!isOk) {
                // The box repeats the status text set by the check that failed.
                MessageBox.Show(slblStatus.Text, "File missing", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return isOk;
        }

        private bool CheckFile(string name_)
        {
            bool isOk = false;

            try
            {
                // The file is looked up only in the application directory, not on the search path.
                isOk = File.Exists(m_applicationDirectory + name_);
                if (!isOk) {
                    slblStatus.Text = "File \"" + name_ + "\" is missing. Please check your installation.";
                }
            }
            catch (Exception ex) {
                slblStatus.Text = "Error checking existence of \"" + name_ + "\": " + ex.Message;
                isOk = false;
            }

            return isOk;
        }

        private bool CheckDll(string name_, Version version_)
        {
            bool isOk = CheckFile(name_);

            if (isOk) {
                try {
                    FileVersionInfo info = FileVersionInfo.GetVersionInfo(m_applicationDirectory + name_);
                    // CheckFile already set the status on a missing file, so only version and read
                    // errors are written here.
                    isOk = (0 <= VersionCompare(info, version_));
                    if (!isOk) {
                        slblStatus.Text = "Invalid version of \"" + name_ +
                            "\" of " + info.FileVersion +
                            ". Where " + version_.ToString() + " is required.";
                    }
                }
                catch (Exception ex) {
                    slblStatus.Text = "Error reading version information of \"" + name_ +
                        "\": " + ex.Message;
                    isOk = false;
                }
            }

            return isOk;
        }

        /// <summary>
        /// Returns the difference of the first differing part, so only the sign is meaningful. The
        /// required versions are built with four parts, so Build and Revision are defined for the
        /// comparison.
        /// </summary>
        private int VersionCompare(FileVersionInfo lhd_, Version rhd_)
        {
            // major
            if (lhd_.FileMajorPart != rhd_.Major) {
                return (lhd_.FileMajorPart - rhd_.Major);
            }
            // minor
            if (lhd_.FileMinorPart != rhd_.Minor) {
                return (lhd_.FileMinorPart - rhd_.Minor);
            }
            // build
            if (lhd_.FileBuildPart != rhd_.Build) {
                return (lhd_.FileBuildPart - rhd_.Build);
            }
            // private
            if (lhd_.FilePrivatePart != rhd_.Revision) {
                return (lhd_.FilePrivatePart - rhd_.Revision);
            }

            return 0;
        }

        #endregion
    }

    #endregion
}
