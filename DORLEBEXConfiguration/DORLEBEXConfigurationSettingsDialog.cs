/*
 * Shows a settings form that copies a settings proxy into its controls and writes each control
 * change straight back into that proxy. After each change, the handler calls UpdateState, which
 * enables or disables the address fields and the OK button based on the current values. The
 * Settings property must be assigned before the user can change anything, because every handler
 * reads m_Settings. The OK and Cancel buttons only carry a DialogResult and have no handlers of
 * their own.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace LanteRa.DORLEBEXConfiguration {
	/// <summary>
	/// Diese Klasse repräsentiert den Einstellungsdialog.
	/// </summary>
	class DORLEBEXConfigurationSettingsDialog : Form {
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxStartUp = new System.Windows.Forms.GroupBox();
			this.chkInitDriver = new System.Windows.Forms.CheckBox();
			this.bgxAutomaticRecom = new System.Windows.Forms.GroupBox();
			this.lblSubnetMask = new System.Windows.Forms.Label();
			this.lblIpAddress = new System.Windows.Forms.Label();
			this.chkAutomaticRecom = new System.Windows.Forms.CheckBox();
			this.gbxNewTimeout = new System.Windows.Forms.GroupBox();
			this.numTimeoutDuration = new System.Windows.Forms.NumericUpDown();
			this.lblTimeout = new System.Windows.Forms.Label();
			this.ctrlSubnetMask = new LanteRa.DORLEBEXConfiguration.IPAddressUserControl();
			this.ctrlIPAddress = new LanteRa.DORLEBEXConfiguration.IPAddressUserControl();
			this.gbxStartUp.SuspendLayout();
			this.bgxAutomaticRecom.SuspendLayout();
			this.gbxNewTimeout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTimeoutDuration)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(88, 265);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(100, 22);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(194, 265);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 22);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// gbxStartUp
			// 
			this.gbxStartUp.Controls.Add(this.chkInitDriver);
			this.gbxStartUp.Location = new System.Drawing.Point(12, 12);
			this.gbxStartUp.Name = "gbxStartUp";
			this.gbxStartUp.Size = new System.Drawing.Size(282, 50);
			this.gbxStartUp.TabIndex = 7;
			this.gbxStartUp.TabStop = false;
			this.gbxStartUp.Text = "Start-up behaviour";
			// 
			// chkInitDriver
			// 
			this.chkInitDriver.AutoSize = true;
			this.chkInitDriver.Location = new System.Drawing.Point(10, 19);
			this.chkInitDriver.Name = "chkInitDriver";
			this.chkInitDriver.Size = new System.Drawing.Size(142, 17);
			this.chkInitDriver.TabIndex = 0;
			this.chkInitDriver.Text = "Initialize driver at start-up";
			this.chkInitDriver.UseVisualStyleBackColor = true;
			this.chkInitDriver.CheckedChanged += new System.EventHandler(this.chkInitDriver_CheckedChanged);
			// 
			// bgxAutomaticRecom
			// 
			this.bgxAutomaticRecom.Controls.Add(this.lblSubnetMask);
			this.bgxAutomaticRecom.Controls.Add(this.lblIpAddress);
			this.bgxAutomaticRecom.Controls.Add(this.ctrlSubnetMask);
			this.bgxAutomaticRecom.Controls.Add(this.ctrlIPAddress);
			this.bgxAutomaticRecom.Controls.Add(this.chkAutomaticRecom);
			this.bgxAutomaticRecom.Location = new System.Drawing.Point(12, 68);
			this.bgxAutomaticRecom.Name = "bgxAutomaticRecom";
			this.bgxAutomaticRecom.Size = new System.Drawing.Size(282, 106);
			this.bgxAutomaticRecom.TabIndex = 8;
			this.bgxAutomaticRecom.TabStop = false;
			this.bgxAutomaticRecom.Text = "Automatic Recommendation";
			// 
			// lblSubnetMask
			// 
			this.lblSubnetMask.AutoSize = true;
			this.lblSubnetMask.Location = new System.Drawing.Point(26, 74);
			this.lblSubnetMask.Name = "lblSubnetMask";
			this.lblSubnetMask.Size = new System.Drawing.Size(107, 13);
			this.lblSubnetMask.TabIndex = 7;
			this.lblSubnetMask.Text = "Default subnet mask:";
			// 
			// lblIpAddress
			// 
			this.lblIpAddress.AutoSize = true;
			this.lblIpAddress.Location = new System.Drawing.Point(26, 47);
			this.lblIpAddress.Name = "lblIpAddress";
			this.lblIpAddress.Size = new System.Drawing.Size(97, 13);
			this.lblIpAddress.TabIndex = 6;
			this.lblIpAddress.Text = "Default IP address:";
			// 
			// chkAutomaticRecom
			// 
			this.chkAutomaticRecom.AutoSize = true;
			this.chkAutomaticRecom.Location = new System.Drawing.Point(10, 19);
			this.chkAutomaticRecom.Name = "chkAutomaticRecom";
			this.chkAutomaticRecom.Size = new System.Drawing.Size(260, 17);
			this.chkAutomaticRecom.TabIndex = 0;
			this.chkAutomaticRecom.Text = "Create when checking \'Use persistent IP address\'";
			this.chkAutomaticRecom.UseVisualStyleBackColor = true;
			this.chkAutomaticRecom.CheckedChanged += new System.EventHandler(this.chkAutomaticRecom_CheckedChanged);
			// 
			// gbxNewTimeout
			// 
			this.gbxNewTimeout.Controls.Add(this.numTimeoutDuration);
			this.gbxNewTimeout.Controls.Add(this.lblTimeout);
			this.gbxNewTimeout.Location = new System.Drawing.Point(12, 180);
			this.gbxNewTimeout.Name = "gbxNewTimeout";
			this.gbxNewTimeout.Size = new System.Drawing.Size(282, 54);
			this.gbxNewTimeout.TabIndex = 9;
			this.gbxNewTimeout.TabStop = false;
			this.gbxNewTimeout.Text = "Search new camera timeout";
			// 
			// numTimeoutDuration
			// 
			this.numTimeoutDuration.CausesValidation = false;
			this.numTimeoutDuration.Location = new System.Drawing.Point(136, 23);
			this.numTimeoutDuration.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.numTimeoutDuration.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numTimeoutDuration.Name = "numTimeoutDuration";
			this.numTimeoutDuration.Size = new System.Drawing.Size(55, 20);
			this.numTimeoutDuration.TabIndex = 1;
			this.numTimeoutDuration.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.numTimeoutDuration.ValueChanged += new System.EventHandler(this.numTimeoutDuration_ValueChanged);
			// 
			// lblTimeout
			// 
			this.lblTimeout.AutoSize = true;
			this.lblTimeout.Location = new System.Drawing.Point(7, 25);
			this.lblTimeout.Name = "lblTimeout";
			this.lblTimeout.Size = new System.Drawing.Size(103, 13);
			this.lblTimeout.TabIndex = 0;
			this.lblTimeout.Text = "Timeout duration [s]:";
			// 
			// ctrlSubnetMask
			// 
			this.ctrlSubnetMask.Address = null;
			this.ctrlSubnetMask.BackColor = System.Drawing.SystemColors.Window;
			this.ctrlSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctrlSubnetMask.Location = new System.Drawing.Point(136, 73);
			this.ctrlSubnetMask.MaximumSize = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.MinimumSize = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.Name = "ctrlSubnetMask";
			this.ctrlSubnetMask.Size = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.TabIndex = 5;
			this.ctrlSubnetMask.IPAddressChanged += new System.EventHandler(this.ctrlSubnetMask_IPAddressChanged);
			// 
			// ctrlIPAddress
			// 
			this.ctrlIPAddress.Address = null;
			this.ctrlIPAddress.BackColor = System.Drawing.SystemColors.Window;
			this.ctrlIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctrlIPAddress.Location = new System.Drawing.Point(136, 43);
			this.ctrlIPAddress.MaximumSize = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.MinimumSize = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.Name = "ctrlIPAddress";
			this.ctrlIPAddress.Size = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.TabIndex = 4;
			this.ctrlIPAddress.IPAddressChanged += new System.EventHandler(this.ctrlIPAddress_IPAddressChanged);
			// 
			// DORLEBEXConfigurationSettingsDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(306, 299);
			this.Controls.Add(this.gbxNewTimeout);
			this.Controls.Add(this.bgxAutomaticRecom);
			this.Controls.Add(this.gbxStartUp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DORLEBEXConfigurationSettingsDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Settings";
			this.gbxStartUp.ResumeLayout(false);
			this.gbxStartUp.PerformLayout();
			this.bgxAutomaticRecom.ResumeLayout(false);
			this.bgxAutomaticRecom.PerformLayout();
			this.gbxNewTimeout.ResumeLayout(false);
			this.gbxNewTimeout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTimeoutDuration)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbxStartUp;
		private System.Windows.Forms.CheckBox chkInitDriver;
		private System.Windows.Forms.GroupBox bgxAutomaticRecom;
		private System.Windows.Forms.CheckBox chkAutomaticRecom;
		private System.Windows.Forms.GroupBox gbxNewTimeout;
		private System.Windows.Forms.Label lblSubnetMask;
		private System.Windows.Forms.Label lblIpAddress;
		private IPAddressUserControl ctrlSubnetMask;
		private IPAddressUserControl ctrlIPAddress;
		private NumericUpDown numTimeoutDuration;
		private Label lblTimeout;
		/// <summary>
		/// Holds the proxy given through Settings; each change handler writes its edited value into
		/// it.
		/// </summary>
		private DORLEBEXConfigurationSettingsProxy m_Settings;

		/// <summary>
		/// Event-Handler für ctrlSubnetMask.IPAddressChanged.
		/// </summary>
		private void ctrlSubnetMask_IPAddressChanged(object sender, EventArgs e) {
			m_Settings.DefaultSubnetMask = ctrlSubnetMask.Address;
			UpdateState();
		}

		/// <summary>
		/// Event-Handler für ctrlIPAddress.IPAddressChanged.
		/// </summary>
		private void ctrlIPAddress_IPAddressChanged(object sender, EventArgs e) {
			m_Settings.DefaultIpAddress = ctrlIPAddress.Address;
			UpdateState();
		}

		/// <summary>
		/// Event-Handler für chkInitDriver.CheckedChanged.
		/// </summary>
		private void chkInitDriver_CheckedChanged(object sender, EventArgs e) {
			m_Settings.InitDriverAtStartUp = chkInitDriver.Checked;
			UpdateState();
		}

		/// <summary>
		/// Event-Handler für chkAutomaticRecom.CheckedChanged.
		/// </summary>
		private void chkAutomaticRecom_CheckedChanged(object sender, EventArgs e) {
			m_Settings.IsRecommendationAutomatic = chkAutomaticRecom.Checked;
			UpdateState();
		}

		/// <summary>
		/// Event-Handler für numTimeoutDuration.ValueChanged.
		/// </summary>
		private void numTimeoutDuration_ValueChanged(object sender, EventArgs e) {
			// Value is limited to 10..999 with no decimal places, so rounding only converts the
			// decimal, e.g. 30m becomes 30.
			m_Settings.TimeoutDuration = (int)Math.Round(numTimeoutDuration.Value);
			UpdateState();
		}

		/// <summary>
		/// Event-Handler für numTimeoutDuration.TextChanged.
		/// </summary>
		private void numTimeoutDuration_TextChanged(object sender, EventArgs e) {
			UpdateState();
		}

		///<summary>
		///<para>Der Standard-Konstruktor.</para>
		///</summary>
		public DORLEBEXConfigurationSettingsDialog() {
			InitializeComponent();
			// Pinning both limits to the designer size keeps the dialog from being resized.
			MaximumSize = Size;
			MinimumSize = Size;
			// Wired here, after InitializeComponent, so UpdateState also runs on each keystroke,
			// before the typed text is committed as Value.
			numTimeoutDuration.TextChanged += new EventHandler(numTimeoutDuration_TextChanged);
		}

		/// <summary>
		/// Übergabe der Einstellungen aus DORLEBEXConfiguration.
		/// </summary>
		public DORLEBEXConfigurationSettingsProxy Settings {
			get { return m_Settings; }
			set {
				m_Settings = value;
				ctrlIPAddress.Address = m_Settings.DefaultIpAddress;
				ctrlSubnetMask.Address = m_Settings.DefaultSubnetMask;
				chkInitDriver.Checked = m_Settings.InitDriverAtStartUp;
				chkAutomaticRecom.Checked = m_Settings.IsRecommendationAutomatic;
				// TimeoutDuration must lie within 10..999, otherwise NumericUpDown throws
				// ArgumentOutOfRangeException.
				numTimeoutDuration.Value = m_Settings.TimeoutDuration;
			}
		}

		/// <summary>
		/// <para>Der Zustand der einzelnen Controls wird überprüft und dementsprechend aktualisiert.</para>
		/// </summary>
		private void UpdateState() {

			// Gültigkeit der Recommendation-Einstellungen überprüfen
			bool bRecommendationValid = true;

			// The address fields matter only for automatic recommendation; when it is off they are
			// disabled and never block OK.
			if (m_Settings.IsRecommendationAutomatic) {
				ctrlIPAddress.Enabled = true;
				ctrlSubnetMask.Enabled = true;
				// A null Address in either field keeps OK disabled while automatic recommendation
				// is on.
				bRecommendationValid = (ctrlIPAddress.Address != null) && (ctrlSubnetMask.Address != null);
			} else {
				ctrlIPAddress.Enabled = false;
				ctrlSubnetMask.Enabled = false;
			}

			// Textbox für den Timeout nochmal manuell prüfen
			int iVal;
			// The text is checked instead of Value because Value lags behind typed input; for
			// example "5" parses but fails Minimum 10, and "abc" fails to parse, so both disable
			// OK.
			bool bTimeoutBoxValid = Int32.TryParse(numTimeoutDuration.Text, out iVal);
			bTimeoutBoxValid &= (numTimeoutDuration.Minimum <= iVal);
			bTimeoutBoxValid &= (numTimeoutDuration.Maximum >= iVal);

			// fasse die Einzelergebnisse zu einem Gesamtergebnis zusammen und aktualisiere die zugehörigen Controls
			btnOk.Enabled = bRecommendationValid && bTimeoutBoxValid;
		}
	}
}
