/*
 * Turns a camera description into text properties, computed once in the constructor, for display
 * by editors that honour ComponentModel attributes. The properties are grouped under fixed camera
 * information and current state, and every one is marked read-only.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace LanteRa.DORLEBEXConfiguration
{
    [Obfuscation]
    internal class CameraStateProxy
    {
        private string m_Model;
        private string m_Serial;
        private string m_MACAddress;
        private string m_PersistentIP;
        private string m_IPAddress;
        private string m_SubnetMask;
        private string m_UserID;

        public CameraStateProxy(CameraDescriptionProxy cameraDescription_)
        {
            m_Model      = cameraDescription_.Model;
            m_Serial     = cameraDescription_.Serial;
            // The MAC bytes become colon-separated hex pairs. Example: bytes
            // 0x0A,0x1B,0x2C,0x3D,0x4E,0x5F become 0A-1B-2C-3D-4E-5F from BitConverter, then
            // 0A:1B:2C:3D:4E:5F after the replace.
            m_MACAddress = BitConverter.ToString(cameraDescription_.MacAddress).Replace('-', ':');
            // When no persistent IP is assigned, the address and mask are shown empty, so any
            // stored values stay hidden.
            if (cameraDescription_.IsIPAssigned)
            {
                m_PersistentIP = Properties.Resources.ENABLED;
                m_IPAddress    = cameraDescription_.IpAddress.ToString();
                m_SubnetMask   = cameraDescription_.SubnetMask.ToString();
            }
            else
            {
                m_PersistentIP = Properties.Resources.DISABLED;
                m_IPAddress    = string.Empty;
                m_SubnetMask   = string.Empty;
            }
            m_UserID       = cameraDescription_.UserID;
        }

        /// <summary>
        /// ReadOnly(true) blocks editing in the display only. The public setter still lets code
        /// replace the text.
        /// </summary>
        [ReadOnly(true)]
        [Category("Camera information")]
        [DisplayName("Model")]
        public string Model
        {
            get {return m_Model;}
            set {m_Model = value;}
        }

        [ReadOnly(true)]
        [Category("Camera information")]
        [DisplayName("Serial number")]
        public string Serial
        {
            get {return m_Serial;}
            set {m_Serial = value;}
        }

        [ReadOnly(true)]
        [Category("Camera information")]
        [DisplayName("MAC address")]
        public string MACAddress
        {
            get { return m_MACAddress; }
            set { m_MACAddress = value; }
        }

        [ReadOnly(true)]
        [Category("Current state")]
        [DisplayName("Persistent IP address")]
        public string PersistentIP
        {
            get { return m_PersistentIP; }
            set { m_PersistentIP = value; }
        }

        [ReadOnly(true)]
        [Category("Current state")]
        [DisplayName("IP Address")]
        public string IPAddress
        {
            get { return m_IPAddress; }
            set { m_IPAddress = value; }
        }

        [ReadOnly(true)]
        [Category("Current state")]
        [DisplayName("Subnet mask")]
        public string SubnetMask
        {
            get { return m_SubnetMask; }
            set { m_SubnetMask = value; }
        }
        
        [ReadOnly(true)]
        [Category("Current state")]
        [DisplayName("Name")]
        public string UserID
        {
            get { return m_UserID; }
            set { m_UserID = value; }
        }
    }
}
