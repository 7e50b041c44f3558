using System.Linq;
using System.Net;
using System.Windows.Forms;
using LanteRa.DORLEBEXConfiguration;
using Xunit;

namespace DORLEBEXConfiguration.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>Application > Settings through the main window's command.</summary>
        private static DialogResult EditSettings(DORLEBEXConfigurationSettings settings, string button)
        {
            DialogResult result = DialogResult.None;
            using (var window = new LanteRa.DORLEBEXConfiguration.DORLEBEXConfiguration())
            {
                window.Settings = settings;
                Modal.Run(() => Modal.Call(window, "mniSettings_Click", null, System.EventArgs.Empty), dialog =>
                {
                    Modal.Field<CheckBox>(dialog, "chkInitDriver").Checked = false;
                    Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress").Address = IPAddress.Parse("10.0.0.9");
                    Modal.Field<IPAddressUserControl>(dialog, "ctrlSubnetMask").Address = IPAddress.Parse("255.0.0.0");
                    Modal.Field<NumericUpDown>(dialog, "numTimeoutDuration").Value = 120;
                    Modal.Field<Button>(dialog, button).PerformClick();
                    result = dialog.DialogResult;
                });
            }
            return result;
        }

        [Fact]
        public void OkUpdatesTheSettings()
        {
            DORLEBEXConfigurationSettings settings = new DORLEBEXConfigurationSettings();

            Assert.Equal(DialogResult.OK, EditSettings(settings, "btnOk"));
            Assert.False(settings.InitDriverAtStartUp);
            Assert.Equal("10.0.0.9", settings.DefaultIpAddress.ToString());
            Assert.Equal("255.0.0.0", settings.DefaultSubnetMask.ToString());
            Assert.Equal(120, settings.TimeoutDuration);
        }

        [Fact]
        public void CancelLeavesTheSettings()
        {
            DORLEBEXConfigurationSettings settings = new DORLEBEXConfigurationSettings();

            Assert.Equal(DialogResult.Cancel, EditSettings(settings, "btnCancel"));
            Assert.True(settings.InitDriverAtStartUp);
            Assert.Equal("192.168.10.2", settings.DefaultIpAddress.ToString());
            Assert.Equal(60, settings.TimeoutDuration);
        }

        [Fact]
        public void OkNeedsATimeoutInRangeAndDefaultAddressesForTheRecommendation()
        {
            using (DORLEBEXConfigurationSettingsDialog dialog = new DORLEBEXConfigurationSettingsDialog())
            {
                dialog.Settings = new DORLEBEXConfigurationSettingsProxy(new DORLEBEXConfigurationSettings());
                Button ok = Modal.Field<Button>(dialog, "btnOk");
                // The text as typed: the edit box inside the NumericUpDown.
                TextBox timeout = Modal.Field<NumericUpDown>(dialog, "numTimeoutDuration").Controls.OfType<TextBox>().Single();
                IPAddressUserControl address = Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress");
                CheckBox automatic = Modal.Field<CheckBox>(dialog, "chkAutomaticRecom");
                Assert.True(ok.Enabled);

                timeout.Text = "9";
                Assert.False(ok.Enabled);
                timeout.Text = "1000";
                Assert.False(ok.Enabled);
                timeout.Text = "ten";
                Assert.False(ok.Enabled);
                timeout.Text = "999";
                Assert.True(ok.Enabled);

                address.Address = null;
                Assert.False(ok.Enabled);
                automatic.Checked = false;
                Assert.True(ok.Enabled);
            }
        }
    }
}
