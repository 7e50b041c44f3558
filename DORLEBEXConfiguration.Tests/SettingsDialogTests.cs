using System.Linq;
using System.Net;
using System.Windows.Forms;
using LanteRa.DORLEBEXConfiguration;
using Xunit;

namespace DORLEBEXConfiguration.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>Application > Settings as the main form runs it.</summary>
        private static DialogResult EditSettings(DORLEBEXConfigurationSettings settings, string button)
        {
            DORLEBEXConfigurationSettingsProxy proxy = new DORLEBEXConfigurationSettingsProxy(settings);
            DialogResult result = DialogResult.None;
            using (DORLEBEXConfigurationSettingsDialog dialog = new DORLEBEXConfigurationSettingsDialog())
            {
                dialog.Settings = proxy;
                Modal.Run(() => result = dialog.ShowDialog(), form =>
                {
                    Modal.Field<CheckBox>(dialog, "chkInitDriver").Checked = false;
                    Modal.Field<IPAddressUserControl>(dialog, "ctrlIPAddress").Address = IPAddress.Parse("10.0.0.9");
                    Modal.Field<IPAddressUserControl>(dialog, "ctrlSubnetMask").Address = IPAddress.Parse("255.0.0.0");
                    Modal.Field<NumericUpDown>(dialog, "numTimeoutDuration").Value = 120;
                    Modal.Field<Button>(dialog, button).PerformClick();
                });
            }
            if (result == DialogResult.OK)
            {
                proxy.UpdateSourceObject();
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
