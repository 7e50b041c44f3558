/*
 * Holds a working set of five settings values for editing, read from a
 * DORLEBEXConfigurationSettings object in the constructor and written back only when
 * UpdateSourceObject is called. Setting a property changes only the proxy's own field, so dropping
 * the proxy without that call leaves the settings as they were. Both address values pass through
 * IPTools.CloneIP on the way in and on the way out.
 */
namespace LanteRa.DORLEBEXConfiguration
{
    using System.Net;

    /// <summary>
    /// The values of the settings dialog, kept apart from the settings until UpdateSourceObject.
    /// </summary>
    internal class DORLEBEXConfigurationSettingsProxy
    {
        /// <summary>
        /// Only the constructor and UpdateSourceObject use it, and it is never replaced.
        /// </summary>
        private DORLEBEXConfigurationSettings m_sourceObject; // The settings edited
        private IPAddress m_DefaultIpAddress;
        private IPAddress m_DefaultSubnetMask;
        private bool m_InitDriverAtStartUp;
        private bool m_IsRecommendationAutomatic;
        private int m_TimeoutDuration; // time in seconds

        /// <summary>
        /// sourceObject_ must not be null, as its properties are read at once; later changes to its
        /// flags or timeout do not reach the proxy.
        /// </summary>
        public DORLEBEXConfigurationSettingsProxy(DORLEBEXConfigurationSettings sourceObject_)
        {
            m_sourceObject = sourceObject_;
            m_DefaultIpAddress = IPTools.CloneIP(m_sourceObject.DefaultIpAddress);
            m_DefaultSubnetMask = IPTools.CloneIP(m_sourceObject.DefaultSubnetMask);
            m_InitDriverAtStartUp = m_sourceObject.InitDriverAtStartUp;
            m_IsRecommendationAutomatic = m_sourceObject.IsRecommendationAutomatic;
            m_TimeoutDuration = m_sourceObject.TimeoutDuration;
        }

        public IPAddress DefaultIpAddress
        {
            get { return m_DefaultIpAddress; }
            set { m_DefaultIpAddress = value; }
        }

        public IPAddress DefaultSubnetMask
        {
            get { return m_DefaultSubnetMask; }
            set { m_DefaultSubnetMask = value; }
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

        /// <summary>
        /// Writes the values back to the settings.
        /// </summary>
        public void UpdateSourceObject()
        {
            // Writes all five values back, changed or not; these assignments mirror the
            // constructor, so a new field needs adding to both.
            m_sourceObject.DefaultIpAddress = IPTools.CloneIP(m_DefaultIpAddress);
            m_sourceObject.DefaultSubnetMask = IPTools.CloneIP(m_DefaultSubnetMask);
            m_sourceObject.InitDriverAtStartUp = m_InitDriverAtStartUp;
            m_sourceObject.IsRecommendationAutomatic = m_IsRecommendationAutomatic;
            m_sourceObject.TimeoutDuration = m_TimeoutDuration;
        }
    }
}
