using System;
using System.Net;
using System.Windows.Forms;
using LanteRa.DORLEBEXConfiguration;
using Xunit;

namespace DORLEBEXConfiguration.Tests
{
    /// <summary>
    /// Edit camera configuration through the main window's Edit command: recommendation, the
    /// dialog on a proxy, then the apply, whose error shows in the status bar.
    /// </summary>
    [Collection("Camera stand-in")]
    public class EditCameraTests : IDisposable
    {
        private readonly StubNetwork m_network = new StubNetwork(StubNetwork.Adapter, StubNetwork.OpenCamera, StubNetwork.OpenCameraWithoutIp, StubNetwork.UnreachableCamera);
        private readonly BaumerCameraAccess m_driver = BaumerCameraAccess.DriverInstance;
        private CameraDescriptionCollection m_cameras;

        public EditCameraTests()
        {
            Assert.True(m_driver.Init(), m_driver.ErrorMessage);
            Assert.True(m_driver.GetCameraDescriptions(out m_cameras), m_driver.ErrorMessage);
        }

        public void Dispose()
        {
            m_driver.Release();
            m_network.Dispose();
        }

        /// <summary>
        /// Runs the main window's Edit command on a camera, with edit changing the dialog before OK,
        /// and returns the status bar's text once the window has read the list again.
        /// </summary>
        private string Edit(int index, Action<DorleBexCameraConfigurationDialog> edit)
        {
            using (var window = MainWindow.Open(m_driver, new DORLEBEXConfigurationSettings()))
            {
                ListView list = Modal.Field<ListView>(window, "lvwConnectedCameras");
                // The list keeps a selection only once its window exists.
                Assert.NotEqual(IntPtr.Zero, list.Handle);
                list.Items[index].Selected = true;

                Assert.Single(Modal.Run(() => Modal.Call(window, "mniEdit_Click", null, EventArgs.Empty), Answer(edit)));

                Assert.Equal(3, list.Items.Count);
                return Modal.Field<ToolStripStatusLabel>(window, "slblStatus").Text;
            }
        }

        /// <summary>Lets edit change the dialog once it is shown, then presses OK.</summary>
        private static Action<Form> Answer(Action<DorleBexCameraConfigurationDialog> edit)
        {
            return form =>
            {
                edit((DorleBexCameraConfigurationDialog)form);
                Modal.Field<Button>(form, "btnOK").PerformClick();
            };
        }

        private CameraDescription Reread(string serial)
        {
            Assert.True(m_driver.GetCameraDescriptions(out m_cameras), m_driver.ErrorMessage);
            foreach (CameraDescription camera in m_cameras)
            {
                if (camera.Serial == serial)
                {
                    return camera;
                }
            }
            throw new InvalidOperationException("camera " + serial + " not listed");
        }

        [Fact]
        public void NewAddressAndNameReachAnOpenCamera()
        {
            string status = Edit(0, dialog =>
            {
                Modal.Field<TextBox>(dialog, "txtUserID").Text = "Press 4";
                Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress").Address = IPAddress.Parse("192.168.10.60");
            });

            Assert.Equal(string.Empty, status);
            Assert.EndsWith(" 1 192.168.10.60 255.255.255.0 0 Press 4", m_network.Camera("0001"));
            CameraDescription camera = Reread("0001");
            Assert.Equal("192.168.10.60", camera.IpAddress.ToString());
            Assert.Equal("Press 4", camera.UserID);
        }

        [Fact]
        public void PersistentAddressForcesAnUnreachableCameraOpen()
        {
            string status = Edit(2, dialog =>
            {
                // Checking the box fills in the recommended address: the next free one in the
                // subnet of camera 0001.
                Modal.Field<CheckBox>(dialog, "chkPersistentIP").Checked = true;
                Assert.Equal("192.168.10.21", Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress").Address.ToString());
                Modal.Field<TextBox>(dialog, "txtUserID").Text = "Spare";
            });

            Assert.Equal(string.Empty, status);
            Assert.Equal("camera VLG-20M 0003 00:06:BE:00:00:03 192.168.10.21 255.255.255.0 1 192.168.10.21 255.255.255.0 0 Spare", m_network.Camera("0003"));
            CameraDescription camera = Reread("0003");
            Assert.True(camera.IsOpen);
            Assert.True(camera.IsIPAssigned);
            Assert.Equal("Spare", camera.UserID);
        }

        [Fact]
        public void AddressOutsideTheAdapterSubnetIsRefusedInTheStatusBar()
        {
            string status = Edit(2, dialog =>
            {
                Modal.Field<CheckBox>(dialog, "chkPersistentIP").Checked = true;
                Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress").Address = IPAddress.Parse("10.0.0.5");
                Modal.Field<IPAddressUserControl>(dialog, "ctrlSubnetMask").Address = IPAddress.Parse("255.0.0.0");
            });

            Assert.Equal("Assigned IP address of 10.0.0.5 and subnet mask of 255.0.0.0 is not compatible with the configuration of the host.", status);
            Assert.False(Reread("0003").IsOpen);
        }

        [Fact]
        public void DialogRefusesLongAndClearedNames()
        {
            CameraDescriptionProxy proxy = new CameraDescriptionProxy(m_cameras[0], false, null, null);
            using (DorleBexCameraConfigurationDialog dialog = new DorleBexCameraConfigurationDialog())
            {
                dialog.CameraDescription = proxy;
                TextBox name = Modal.Field<TextBox>(dialog, "txtUserID");
                Button ok = Modal.Field<Button>(dialog, "btnOK");

                name.Text = "0123456789ABCDEF";
                Assert.Equal("Line camera", name.Text);
                Assert.Equal("Line camera", proxy.UserID);
                Assert.True(ok.Enabled);

                name.Text = string.Empty;
                Assert.False(ok.Enabled);

                name.Text = "Line 2";
                Assert.True(ok.Enabled);
            }
        }
    }
}
