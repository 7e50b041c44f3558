/*
 * Describes one camera: model, serial and MAC address are fixed when it is built, while its IP
 * address, subnet mask, the assigned and open flags and its user ID stay settable.
 */
using System.Net;

namespace LanteRa.DORLEBEXConfiguration
{
  internal class CameraDescription
  {
    private string m_Model;
    private string m_Serial;
    private bool m_IsIPAssigned;
    private IPAddress m_Address;
    private IPAddress m_SubnetMask;
    private byte[] m_MacAddress;
    private bool m_IsOpen;
    private string m_UserID;

    /// <summary>
    /// UserID starts as an empty string, not null, but IpAddress and SubnetMask stay null and
    /// IsOpen false until set.
    /// </summary>
    public CameraDescription(string model_, string serial_, byte[] macAddress_)
    {
      m_UserID      = string.Empty;
      m_IsIPAssigned = false;
      m_Model        = model_;
      m_Serial       = serial_;
      m_MacAddress   = macAddress_;
    }

    public string Model
    {
      get { return m_Model; }
    }

    public string Serial
    {
      get { return m_Serial; }
    }

    public bool IsIPAssigned
    {
      get { return m_IsIPAssigned; }
      set { m_IsIPAssigned = value; }
    }

    public IPAddress IpAddress
    {
      get { return m_Address; }
      set { m_Address = value; }
    }

    public IPAddress SubnetMask
    {
      get { return m_SubnetMask; }
      set { m_SubnetMask = value; }
    }

    /// <summary>
    /// Returns the stored array reference itself, so changes made through it alter this
    /// description.
    /// </summary>
    public byte[] MacAddress
    {
      get { return m_MacAddress; }
    }

    public bool IsOpen
    {
      get { return m_IsOpen; }
      set { m_IsOpen = value; }
    }

    public string UserID
    {
      get { return m_UserID; }
      set { m_UserID = value; }
    }
  }
}
