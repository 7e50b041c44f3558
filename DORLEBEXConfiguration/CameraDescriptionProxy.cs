namespace LanteRa.DORLEBEXConfiguration
{
    using System;
    using System.Net;

    /// <summary>
    /// The values of the camera configuration dialog, kept apart from the camera description until
    /// UpdateSourceObject.
    /// </summary>
    internal class CameraDescriptionProxy
    {
        private CameraDescription m_sourceObject = null; // The source description of the camera
        private String m_Model;  // The Silicom's description
        private String m_Serial; // Device's serial number
        private bool m_IsIPAssigned; // Is the camera assigned by a static IP address
        private IPAddress m_IpAddress;  // The IP address of the camera.
        private IPAddress m_SubnetMask; // The subnet mask of the camera.
        private byte[] m_MacAddress;  // Camera's MAC Address
        private bool m_IsOpen; // Is the camera already openned by another application.
        private bool m_UseRecommendation; // Use recommendation IP Settings, since the adapter is on a different sub-net.
        private IPAddress m_RecommendedIpAddress; // Recommend IP address to be used. Correspond to the adapter's subnet.
        private IPAddress m_RecommendedSubnetMask; // Recommend subnet mask to be used. Correspond to the adapter's subnet.
        private String m_UserID = null; // Camera defined by user identification string

        /// <summary>
        /// Create a proxy from the existing CameraDescription
        /// </summary>
        public CameraDescriptionProxy(CameraDescription sourceObject_, bool useRecommendation_,
                                      IPAddress recommendedIPAddress_, IPAddress recommendedSubnetMask_)
        {
            // The constructor reads the source directly, so a null sourceObject_ throws; the null
            // checks in the Is...Changed properties are never reached through this constructor.
            m_sourceObject = sourceObject_;
            m_IsOpen = m_sourceObject.IsOpen;
            m_IsIPAssigned = m_sourceObject.IsIPAssigned;
            // The MAC bytes are copied into a new array, so edits through MacAddress never reach
            // the source record; the copy length comes from the source, so a null source MAC
            // throws here.
            m_MacAddress = new byte[m_sourceObject.MacAddress.Length];
            Array.Copy(m_sourceObject.MacAddress, m_MacAddress, m_MacAddress.Length);
            m_Model = m_sourceObject.Model;
            m_Serial = m_sourceObject.Serial;
            // IPTools.CloneIP gives the proxy its own address objects; the editable values and the
            // source are then compared by their bytes in IsIPAddressChanged and
            // IsSubnetMaskChanged.
            m_IpAddress = IPTools.CloneIP(m_sourceObject.IpAddress);
            m_SubnetMask = IPTools.CloneIP(m_sourceObject.SubnetMask);
            m_UseRecommendation = useRecommendation_;
            // The recommended values are cloned and only exposed for reading; UpdateSourceObject
            // never writes them back, so applying a recommendation means copying it into IpAddress
            // and SubnetMask first.
            m_RecommendedIpAddress = IPTools.CloneIP(recommendedIPAddress_);
            m_RecommendedSubnetMask = IPTools.CloneIP(recommendedSubnetMask_);
            m_UserID = m_sourceObject.UserID;
        }

        /// <summary>
        /// The Silicom's description.
        /// </summary>
        public String Model
        {
            get
            {
                return (m_Model);
            }
        }

        /// <summary>
        /// Device's serial number
        /// </summary>
        public String Serial
        {
            get
            {
                return (m_Serial);
            }
        }

        /// <summary>
        /// Is the camera assigned by a static IP address
        /// </summary>
        public bool IsIPAssigned
        {
            get
            {
                return (m_IsIPAssigned);
            }
            set
            {
                m_IsIPAssigned = value;
            }
        }

        /// <summary>
        /// The IP address of the camera.
        /// </summary>
        public IPAddress IpAddress
        {
            get
            {
                return (m_IpAddress);
            }
            set
            {
                m_IpAddress = value;
            }
        }

        /// <summary>
        /// The subnet mask of the camera.
        /// </summary>
        public IPAddress SubnetMask
        {
            get
            {
                return (m_SubnetMask);
            }
            set
            {
                m_SubnetMask = value;
            }
        }

        /// <summary>
        /// Camera's MAC Address
        /// </summary>
        public byte[] MacAddress
        {
            get
            {
                return m_MacAddress;
            }
        }

        /// <summary>
        /// Is the camera already openned by another application.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return (m_IsOpen);
            }
        }

        /// <summary>
        /// Use recommendation IP Settings, since the adapter is on a different sub-net.
        /// </summary>
        public bool UseRecommendation
        {
            get
            {
                return (m_UseRecommendation);
            }
        }

        /// <summary>
        /// Recommend IP address to be used.
        /// Correspond to the adapter's subnet.
        /// </summary>
        public IPAddress RecommendedIpAddress
        {
            get
            {
                return (m_RecommendedIpAddress);
            }
        }
        
        /// <summary>
        /// Recommend subnet mask to be used.
        /// Correspond to the adapter's subnet.
        /// </summary>
        public IPAddress RecommendedSubnetMask
        {
            get
            {
                return (m_RecommendedSubnetMask);
            }
        }

        /// <summary>
        /// Camera defined by user identification string
        /// </summary>
        public String UserID
        {
            get
            {
                return m_UserID;
            }
            set
            {
                m_UserID = value;
            }
        }

        /// <summary>
        /// Is the value of IsIPAssigned changed comparing to the value stored in the camera.
        /// </summary>
        public bool IsIsIPAssignedChanged
        {
            get
            {
                if (m_sourceObject == null)
                {
                    return (false);
                }
                // Compares against the live source value, so once UpdateSourceObject has run this
                // reports false until the next edit.
                return (m_IsIPAssigned != m_sourceObject.IsIPAssigned);               
            }
        }
        /// <summary>
        /// Is the value of IpAddress changed comparing to the value stored in the camera.
        /// </summary>
        public bool IsIPAddressChanged
        {
            get
            {
                // A null on either side counts as unchanged, so clearing IpAddress to null is
                // never reported as a change.
                if ((m_IpAddress == null) ||
                    (m_sourceObject == null) ||
                    (m_sourceObject.IpAddress == null))
                {
                    return (false);
                }
                // Compared by address bytes rather than by reference, since both sides hold
                // separate clones; any nonzero result from IPCompare counts as a change.
                return (0 != IPTools.IPCompare(m_IpAddress.GetAddressBytes(), m_sourceObject.IpAddress.GetAddressBytes()));               
            }
        }

        /// <summary>
        /// Is the value of SubnetMask changed comparing to the value stored in the camera.
        /// </summary>
        public bool IsSubnetMaskChanged
        {
            get
            {
                // The same rule as the IP address: a null mask on either side reads as unchanged.
                if ((m_SubnetMask == null) ||
                    (m_sourceObject == null) ||
                    (m_sourceObject.SubnetMask == null))
                {
                    return (false);
                }
                return (0 != IPTools.IPCompare(m_SubnetMask.GetAddressBytes(), m_sourceObject.SubnetMask.GetAddressBytes()));
            }
        }

        /// <summary>
        /// Is the value of UserID changed comparing to the value stored in the camera
        /// </summary>
        public bool IsUserIDChanged
        {
            get
            {
                // Clearing UserID to null reads as unchanged, and a null source UserID hides any
                // new value.
                if ((m_UserID == null) ||
                     (m_sourceObject == null) ||
                     (m_sourceObject.UserID == null))
                {
                    return (false);
                }
                // String.Compare here is case-sensitive and culture-aware, so a change in letter
                // case alone counts as a change.
                return (0 != String.Compare(m_UserID, m_sourceObject.UserID));
            }
        }

        /// <summary>
        /// Update the source object with the changes.
        /// </summary>
        public void UpdateSourceObject()
        {
            // Only the four editable values are written back; Model, Serial, MacAddress and IsOpen
            // stay as they were read. The proxy keeps its own objects, so later edits to the proxy
            // do not leak into the source.
            m_sourceObject.IsIPAssigned = m_IsIPAssigned;
            m_sourceObject.IpAddress = IPTools.CloneIP(m_IpAddress);
            m_sourceObject.SubnetMask = IPTools.CloneIP(m_SubnetMask);
            // UserID is assigned directly, so a null here clears the source's user ID even though
            // IsUserIDChanged reported no change.
            m_sourceObject.UserID = m_UserID;
        }
    }
}
