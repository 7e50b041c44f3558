using System;
using System.IO;

namespace LanteRa.DORLEBEXConfiguration
{
    /// <summary>
    /// Reads and writes the settings file. DORLEBEXConfigurationSettings does the XML itself; this
    /// class only moves it to and from disk.
    /// </summary>
    internal static class DORLEBEXConfigurationSettingsFileMgr
    {
        /// <summary>
        /// Returns null when the file does not exist, cannot be read or parsed, or holds another
        /// settings version; the caller then uses the defaults.
        /// </summary>
        public static DORLEBEXConfigurationSettings RestoreSettingsFromXml(string path_)
        {
            try
            {
                if (!File.Exists(path_))
                {
                    return null;
                }
                return DORLEBEXConfigurationSettings.RestoreFromXml(File.ReadAllText(path_));
            }
            catch (Exception ex)
            {
                DORLEBEXConfigurationSettings.ErrorMessage = "Error reading settings: " + ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Creates the directory where needed. Returns false when the file could not be written.
        /// </summary>
        public static bool DumpSettingsAsXml(string directory_, string fileName_, DORLEBEXConfigurationSettings settings_)
        {
            try
            {
                Directory.CreateDirectory(directory_);
                File.WriteAllText(Path.Combine(directory_, fileName_), settings_.DumpAsXml());
                return true;
            }
            catch (Exception ex)
            {
                DORLEBEXConfigurationSettings.ErrorMessage = "Error writing settings: " + ex.Message;
                return false;
            }
        }
    }
}
