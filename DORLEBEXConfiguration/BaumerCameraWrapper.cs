namespace LanteRa.DORLEBEXConfiguration
{
    /// <summary>
    /// One camera as BaumerCameraAccess found it: the BGAPI camera object (null once a closed
    /// camera has been released), its identity and whether it could be opened.
    /// </summary>
    internal class BaumerCameraWrapper
    {
        private BGAPI.Camera m_BGApiCamera;
        private byte[] m_MacAddress;
        private string m_Serial;
        private string m_Model;
        private bool m_IsOpen;

        public BGAPI.Camera BGApiCamera
        {
            get { return m_BGApiCamera; }
            set { m_BGApiCamera = value; }
        }

        public byte[] MacAddress
        {
            get { return m_MacAddress; }
            set { m_MacAddress = value; }
        }

        public string Serial
        {
            get { return m_Serial; }
            set { m_Serial = value; }
        }

        public string Model
        {
            get { return m_Model; }
            set { m_Model = value; }
        }

        public bool IsOpen
        {
            get { return m_IsOpen; }
            set { m_IsOpen = value; }
        }
    }
}
