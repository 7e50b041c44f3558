/*
 * Holds configuration defaults (default address and mask, driver start-up, automatic
 * recommendation, timeout) and converts them to and from XML with XmlSerializer. DumpAsXml writes
 * the current object. RestoreFromXml first reads the Version element through IsCorrectVersion and
 * only deserializes when it equals the current version. Failures are reported through the static
 * ErrorMessage, which is shared by all instances.
 */
using System;
using System.Net;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
namespace LanteRa.DORLEBEXConfiguration
{
    
    [Obfuscation]
    public class DORLEBEXConfigurationSettings
    {

        #region Private members
        #region Variables
        /// <summary>
        /// This is the only version RestoreFromXml accepts, and new instances are stamped with it
        /// through m_Version.
        /// </summary>
        private static int m_currentVersion = 6000;
        System.Net.IPAddress m_DefaultIpAddress;
        System.Net.IPAddress m_DefaultSubnetMask;
        bool m_InitDriverAtStartUp;
        bool m_IsRecommendationAutomatic; 
        int m_TimeoutDuration;	// time in seconds
        int m_Version;

        System.Xml.XmlNode[] m_OpenElements;
        #endregion
        #endregion
        #region Construction
        public DORLEBEXConfigurationSettings()
        {
            m_DefaultIpAddress = new IPAddress(new byte[] { 192, 168, 10, 2 });
            m_DefaultSubnetMask = new IPAddress(new byte[] { 255, 255, 255, 0 });
            m_InitDriverAtStartUp = true;
            m_IsRecommendationAutomatic = true;
            m_TimeoutDuration = 60;	// Timeout Duration
            m_Version = m_currentVersion;
        }
        #endregion
        #region Properties
        [XmlIgnore]
        public IPAddress DefaultIpAddress
        {
            get { return m_DefaultIpAddress; }
            set { m_DefaultIpAddress = value; }
        }

        // IP Address converted to Bytes, for XML-Serialization
        public byte[] DefaultIpAddressBytes
        {
            // Throws if the address field is null, which makes DumpAsXml fail and return an empty
            // string.
            get { return m_DefaultIpAddress.GetAddressBytes(); }
            // IPAddress accepts 4 or 16 bytes here; any other length throws during
            // deserialization.
            set { m_DefaultIpAddress = new IPAddress(value); }
        }

        [XmlIgnore]
        public IPAddress DefaultSubnetMask
        {
            get { return m_DefaultSubnetMask; }
            set { m_DefaultSubnetMask = value; }
        }

        // DefaultSubnetMask converted to Bytes, for XML-Serialization
        public byte[] DefaultSubnetMaskBytes
        {
            get { return m_DefaultSubnetMask.GetAddressBytes(); }
            set { m_DefaultSubnetMask = new IPAddress(value); }
        }

        public bool InitDriverAtStartUp
        {
            get { return m_InitDriverAtStartUp; }
            set { m_InitDriverAtStartUp = value; }
        }

        public bool IsRecommendationAutomatic
        {
            get { return m_IsRecommendationAutomatic; }
            set { m_IsRecommendationAutomatic = value; }
        }
        public int TimeoutDuration
        {
            get { return m_TimeoutDuration; }
            set { m_TimeoutDuration = value; }
        }

        public int Version
        {
            get { return m_Version; }
            set { m_Version = value; }
        }

        /// need this one for serialisation
        public System.Xml.XmlNode[] OpenElements
        {
            get { return m_OpenElements; }
            set { m_OpenElements = value; }
        }
        #endregion

        #region Public interface
        /// <summary>
        /// Returns the serialized settings. If serialization throws, it sets ErrorMessage and
        /// returns an empty string; resetting Length discards any partial output already written.
        /// </summary>
        public string DumpAsXml()
        {
            StringBuilder Result = new StringBuilder();
            try
            {
                // serialize settings
                StringWriter sw = new StringWriter(Result);
                XmlSerializer xs = new XmlSerializer(typeof(DORLEBEXConfigurationSettings));
                xs.Serialize(sw, this);
                sw.Close();
            }
            catch (Exception ex)
            {
                ErrorMessage = String.Format("Error while serializing parameters: {0}", ex.Message);
                Result.Length = 0;
            }
            return Result.ToString();
        }
        
        private static string m_ErrorMessage;
        /// this last error is provided for you to query after constructing a an instance using the static RestoreFromXml
        public static string ErrorMessage
        {
            // Reading clears the message, so a second read returns an empty string until another
            // error is stored.
            get { string result = m_ErrorMessage; m_ErrorMessage = String.Empty; return result; }
            set { m_ErrorMessage = value; }
        }

        /// <summary>
        /// Returns null with ErrorMessage set on a version mismatch, older or newer alike, or on a
        /// deserialization error. Exceptions thrown while IsCorrectVersion parses the string are
        /// not caught here and reach the caller.
        /// </summary>
        public static DORLEBEXConfigurationSettings RestoreFromXml(string xmlSettingsString_)
        {
            DORLEBEXConfigurationSettings Result = null;

            int internalVersion;
            if (IsCorrectVersion(xmlSettingsString_, out internalVersion))
            {
                //try to deserialize using the XmlSerializer.
                try
                {
                    StringReader reader = new StringReader(xmlSettingsString_);
                    XmlSerializer serializer = new XmlSerializer(typeof(DORLEBEXConfigurationSettings));
                    Result = (DORLEBEXConfigurationSettings)serializer.Deserialize(reader);
                    reader.Close();
                }
                catch (System.Exception ex)
                {
                    ErrorMessage = String.Format("Error at deserializing settings: {0}", ex.Message);
                    Result = null;
                }
            }
            else
            {
                ErrorMessage = "Deserialization of older setting versions not implemented.";
                Result = null;
            }
            return Result;
        }
        #endregion
        #region Misc. helpers
        /// <summary>
        /// Example: a root whose direct child is &lt;Version&gt;6000&lt;/Version&gt; yields true
        /// and 6000; "5000" yields false and 5000; non-numeric text yields false with
        /// versionInString_ set to 0 by TryParse. Only direct children of the root are searched,
        /// and when several Version elements exist the last one decides.
        /// </summary>
        private static bool IsCorrectVersion(string xmlSettings_, out int versionInString_)
        {
            bool Result = false;
            string Version = string.Empty;

            versionInString_ = -1;
            //Load xml into memory
            XmlDocument Doc = new System.Xml.XmlDocument();
            // Keeps LoadXml from resolving external DTDs or entities that the string refers to.
            Doc.XmlResolver = null;
            Doc.LoadXml(xmlSettings_);
            //Retrieve file header
            XmlNodeList Nodes = Doc.DocumentElement.ChildNodes;
            foreach (XmlNode node in Nodes)
            {
                if (node.Name == "Version")
                {
                    Version = node.FirstChild.Value;
                    if (int.TryParse(Version, out versionInString_))
                    {
                        Result = (versionInString_ == m_currentVersion);
                    }
                }
            }
            return Result;
        }
        #endregion
    }

} // end of namespace
