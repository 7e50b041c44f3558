using System;
using System.IO;
using System.Net;
using LanteRa.DORLEBEXConfiguration;
using Xunit;

namespace DORLEBEXConfiguration.Tests
{
    public class SettingsTests : IDisposable
    {
        private readonly string m_directory = Path.Combine(Path.GetTempPath(), "dorlebex-settings-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public void Dispose()
        {
            if (Directory.Exists(m_directory))
            {
                Directory.Delete(m_directory, true);
            }
        }

        [Fact]
        public void SettingsWrittenOnCloseAreRestoredAtNextStart()
        {
            DORLEBEXConfigurationSettings settings = new DORLEBEXConfigurationSettings();
            settings.DefaultIpAddress = IPAddress.Parse("10.1.2.3");
            settings.DefaultSubnetMask = IPAddress.Parse("255.255.0.0");
            settings.InitDriverAtStartUp = false;
            settings.IsRecommendationAutomatic = false;
            settings.TimeoutDuration = 120;

            DORLEBEXConfigurationSettingsFileMgr.DumpSettingsAsXml(m_directory, "Configuration.xml", settings);
            DORLEBEXConfigurationSettings restored = DORLEBEXConfigurationSettingsFileMgr.RestoreSettingsFromXml(m_directory + "Configuration.xml");

            Assert.NotNull(restored);
            Assert.Equal("10.1.2.3", restored.DefaultIpAddress.ToString());
            Assert.Equal("255.255.0.0", restored.DefaultSubnetMask.ToString());
            Assert.False(restored.InitDriverAtStartUp);
            Assert.False(restored.IsRecommendationAutomatic);
            Assert.Equal(120, restored.TimeoutDuration);
        }

        [Fact]
        public void MissingFileOrOtherVersionRestoresNull()
        {
            Assert.Null(DORLEBEXConfigurationSettingsFileMgr.RestoreSettingsFromXml(m_directory + "Configuration.xml"));

            DORLEBEXConfigurationSettings settings = new DORLEBEXConfigurationSettings();
            settings.Version = 5000;
            DORLEBEXConfigurationSettingsFileMgr.DumpSettingsAsXml(m_directory, "Configuration.xml", settings);
            Assert.Null(DORLEBEXConfigurationSettingsFileMgr.RestoreSettingsFromXml(m_directory + "Configuration.xml"));

            File.WriteAllText(m_directory + "Configuration.xml", "not xml");
            Assert.Null(DORLEBEXConfigurationSettingsFileMgr.RestoreSettingsFromXml(m_directory + "Configuration.xml"));
        }
    }
}
