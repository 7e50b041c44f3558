/*
 * Lets the user edit a CameraDescriptionProxy in a fixed-size dialog. Setting CameraDescription
 * loads the proxy into the checkbox, the two IP controls, the user ID box and a property grid.
 * Each control's change handler writes its value back into the proxy and then calls
 * UpdateControlState, which enables or disables the controls and the OK button. All handlers share
 * m_ignoreNotification, which is raised whenever code itself sets control values, so the change
 * events that follow neither write back nor recurse. CameraDescription must be set before the user
 * edits anything, because the handlers use m_CameraDescription without a null check.
 */
using System;
using System.Windows.Forms;

namespace LanteRa.DORLEBEXConfiguration
{
  internal partial class DorleBexCameraConfigurationDialog : Form
  {
    private CameraDescriptionProxy m_CameraDescription;
    /// <summary>
    /// While true, every change handler returns without touching the proxy.
    /// </summary>
    private bool m_ignoreNotification;

    public DorleBexCameraConfigurationDialog()
    {
      InitializeComponent();
      m_ignoreNotification = true;
      // Setting the minimum and maximum to the designer size stops the dialog from being resized.
      this.MinimumSize = this.Size;
      this.MaximumSize = this.Size;
      m_ignoreNotification = false;
    }

    private void chkPersistentIP_CheckedChanged(object sender, EventArgs e)
    {
      if (!m_ignoreNotification)
      {
        m_ignoreNotification = true;
        m_CameraDescription.IsIPAssigned = chkPersistentIP.Checked;
        // Fills in the recommended address and mask only when persistent IP has just been turned
        // on, recommendations are enabled, and neither value has been set yet.
        if (m_CameraDescription.IsIPAssigned &&
          m_CameraDescription.UseRecommendation &&
          (m_CameraDescription.IpAddress == null) &&
          (m_CameraDescription.SubnetMask == null))
        {
          m_CameraDescription.IpAddress = IPTools.CloneIP(m_CameraDescription.RecommendedIpAddress);
          m_CameraDescription.SubnetMask = IPTools.CloneIP(m_CameraDescription.RecommendedSubnetMask);
          ctrlIPAddress.Address = m_CameraDescription.IpAddress;
          ctrlSubnetMask.Address = m_CameraDescription.SubnetMask;
        }
        UpdateControlState();
        m_ignoreNotification = false;
      }
    }

    private void ctrlIPAddress_IPAddressChanged(object sender, EventArgs e)
    {
      if (!m_ignoreNotification)
      {
        m_ignoreNotification = true;
        m_CameraDescription.IpAddress = ctrlIPAddress.Address;
        UpdateControlState();
        m_ignoreNotification = false;
      }
    }

    private void ctrlSubnetMask_IPAddressChanged(object sender, EventArgs e)
    {
      if (!m_ignoreNotification)
      {
        m_ignoreNotification = true;
        m_CameraDescription.SubnetMask = ctrlSubnetMask.Address;
        UpdateControlState();
        m_ignoreNotification = false;
      }
    }

    private void ctrlSubnetMask_Enter(object sender, EventArgs e)
    {
      if (!m_ignoreNotification)
      {
        m_ignoreNotification = true;
        // When focus enters the mask field with a valid address but no valid mask, the recommended
        // mask is filled in, if one exists.
        if (IPTools.IsIPAddressValid(m_CameraDescription.IpAddress) &&
          (!IPTools.IsIPAddressValid(m_CameraDescription.SubnetMask)) &&
          (m_CameraDescription.RecommendedSubnetMask != null))
        {
          m_CameraDescription.SubnetMask = IPTools.CloneIP(m_CameraDescription.RecommendedSubnetMask);
          ctrlSubnetMask.Address = m_CameraDescription.SubnetMask;
          UpdateControlState();
        }
        m_ignoreNotification = false;
      }
    }

    private void txtUserID_TextChanged(object sender, EventArgs e)
    {
      if (!m_ignoreNotification)
      {
        m_ignoreNotification = true;
        // Text longer than 15 characters is rejected: the box beeps and restores the last accepted
        // UserID. For example, typing a 16th character with the caret at 16 restores the
        // 15-character text and puts the caret at 15, its end.
        if (15 < txtUserID.Text.Length)
        {
          int selectionStart;

          selectionStart = txtUserID.SelectionStart;
          System.Console.Beep();
          txtUserID.Text = m_CameraDescription.UserID;
          if (selectionStart <= txtUserID.Text.Length)
          {
            txtUserID.SelectionStart = selectionStart;
          }
          else
          {
            txtUserID.SelectionStart = txtUserID.Text.Length;
          }
        }
        else
        {
          m_CameraDescription.UserID = txtUserID.Text;
        }
        UpdateControlState();
        m_ignoreNotification = false;
      }
    }

    public CameraDescriptionProxy CameraDescription
    {
      get
      {
        return m_CameraDescription;
      }
      set
      {
        // Raised so that filling the controls below does not run the handlers and write the same
        // values back.
        m_ignoreNotification = true;
        m_CameraDescription = value;
        pgrdCameraState.SelectedObject = new CameraStateProxy(m_CameraDescription);
        chkPersistentIP.Checked = m_CameraDescription.IsIPAssigned;
        ctrlIPAddress.Address = m_CameraDescription.IpAddress;
        ctrlSubnetMask.Address = m_CameraDescription.SubnetMask;
        txtUserID.Text = m_CameraDescription.UserID;
        UpdateControlState();
        m_ignoreNotification = false;
      }
    }

    private void UpdateControlState()
    {
      ctrlIPAddress.Enabled = m_CameraDescription.IsIPAssigned;
      ctrlSubnetMask.Enabled = m_CameraDescription.IsIPAssigned;
      // The name can be edited only while the camera is open or one of its IP settings has
      // changed.
      txtUserID.Enabled = m_CameraDescription.IsOpen ||
        m_CameraDescription.IsIsIPAssignedChanged || m_CameraDescription.IsIPAddressChanged;
      {
        bool isValid;

        isValid = true;
        // OK is enabled only when a persistent IP has both an address and a mask, UserID is at
        // most 15 characters, and a changed UserID is not empty.
        if (m_CameraDescription.IsIPAssigned)
        {
          isValid = (m_CameraDescription.IpAddress != null) && (m_CameraDescription.SubnetMask != null);
        }
        isValid &= (16 > m_CameraDescription.UserID.Length);
        isValid &= (!m_CameraDescription.IsUserIDChanged) || (0 < m_CameraDescription.UserID.Length);
        btnOK.Enabled = isValid;
      }
    }
  }
}
