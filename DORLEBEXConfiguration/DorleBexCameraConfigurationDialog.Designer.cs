namespace LanteRa.DORLEBEXConfiguration
{
	partial class DorleBexCameraConfigurationDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbxIPConfiguration = new System.Windows.Forms.GroupBox();
			this.ctrlSubnetMask = new LanteRa.DORLEBEXConfiguration.IPAddressUserControl();
			this.ctrlIPAddress = new LanteRa.DORLEBEXConfiguration.IPAddressUserControl();
			this.lblSubnetMask = new System.Windows.Forms.Label();
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.chkPersistentIP = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pgrdCameraState = new System.Windows.Forms.PropertyGrid();
			this.gbxUserID = new System.Windows.Forms.GroupBox();
			this.lblUserID = new System.Windows.Forms.Label();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.gbxIPConfiguration.SuspendLayout();
			this.gbxUserID.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxIPConfiguration
			// 
			this.gbxIPConfiguration.Controls.Add(this.ctrlSubnetMask);
			this.gbxIPConfiguration.Controls.Add(this.ctrlIPAddress);
			this.gbxIPConfiguration.Controls.Add(this.lblSubnetMask);
			this.gbxIPConfiguration.Controls.Add(this.lblIPAddress);
			this.gbxIPConfiguration.Controls.Add(this.chkPersistentIP);
			this.gbxIPConfiguration.Location = new System.Drawing.Point(12, 12);
			this.gbxIPConfiguration.Name = "gbxIPConfiguration";
			this.gbxIPConfiguration.Size = new System.Drawing.Size(242, 103);
			this.gbxIPConfiguration.TabIndex = 2;
			this.gbxIPConfiguration.TabStop = false;
			this.gbxIPConfiguration.Text = "IP Configuration";
			// 
			// ctrlSubnetMask
			// 
			this.ctrlSubnetMask.Address = null;
			this.ctrlSubnetMask.BackColor = System.Drawing.SystemColors.Window;
			this.ctrlSubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctrlSubnetMask.Location = new System.Drawing.Point(102, 74);
			this.ctrlSubnetMask.MaximumSize = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.MinimumSize = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.Name = "ctrlSubnetMask";
			this.ctrlSubnetMask.Size = new System.Drawing.Size(128, 18);
			this.ctrlSubnetMask.TabIndex = 6;
			this.ctrlSubnetMask.IPAddressChanged += new System.EventHandler(this.ctrlSubnetMask_IPAddressChanged);
			this.ctrlSubnetMask.Enter += new System.EventHandler(this.ctrlSubnetMask_Enter);
			// 
			// ctrlIPAddress
			// 
			this.ctrlIPAddress.Address = null;
			this.ctrlIPAddress.BackColor = System.Drawing.SystemColors.Window;
			this.ctrlIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ctrlIPAddress.Location = new System.Drawing.Point(102, 43);
			this.ctrlIPAddress.MaximumSize = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.MinimumSize = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.Name = "ctrlIPAddress";
			this.ctrlIPAddress.Size = new System.Drawing.Size(128, 18);
			this.ctrlIPAddress.TabIndex = 5;
			this.ctrlIPAddress.IPAddressChanged += new System.EventHandler(this.ctrlIPAddress_IPAddressChanged);
			// 
			// lblSubnetMask
			// 
			this.lblSubnetMask.AutoSize = true;
			this.lblSubnetMask.Location = new System.Drawing.Point(27, 76);
			this.lblSubnetMask.Name = "lblSubnetMask";
			this.lblSubnetMask.Size = new System.Drawing.Size(72, 13);
			this.lblSubnetMask.TabIndex = 4;
			this.lblSubnetMask.Text = "Subnet mask:";
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AutoSize = true;
			this.lblIPAddress.Location = new System.Drawing.Point(28, 45);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(60, 13);
			this.lblIPAddress.TabIndex = 3;
			this.lblIPAddress.Text = "IP address:";
			// 
			// chkPersistentIP
			// 
			this.chkPersistentIP.AutoSize = true;
			this.chkPersistentIP.Location = new System.Drawing.Point(10, 19);
			this.chkPersistentIP.Name = "chkPersistentIP";
			this.chkPersistentIP.Size = new System.Drawing.Size(146, 17);
			this.chkPersistentIP.TabIndex = 0;
			this.chkPersistentIP.Text = "Use persistent IP address";
			this.chkPersistentIP.UseVisualStyleBackColor = true;
			this.chkPersistentIP.CheckedChanged += new System.EventHandler(this.chkPersistentIP_CheckedChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(304, 191);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(90, 22);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(400, 191);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(90, 22);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// pgrdCameraState
			// 
			this.pgrdCameraState.HelpVisible = false;
			this.pgrdCameraState.Location = new System.Drawing.Point(260, 12);
			this.pgrdCameraState.Name = "pgrdCameraState";
			this.pgrdCameraState.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.pgrdCameraState.Size = new System.Drawing.Size(230, 159);
			this.pgrdCameraState.TabIndex = 5;
			this.pgrdCameraState.ToolbarVisible = false;
			// 
			// gbxUserID
			// 
			this.gbxUserID.Controls.Add(this.lblUserID);
			this.gbxUserID.Controls.Add(this.txtUserID);
			this.gbxUserID.Location = new System.Drawing.Point(12, 121);
			this.gbxUserID.Name = "gbxUserID";
			this.gbxUserID.Size = new System.Drawing.Size(241, 50);
			this.gbxUserID.TabIndex = 6;
			this.gbxUserID.TabStop = false;
			this.gbxUserID.Text = "Identification";
			// 
			// lblUserID
			// 
			this.lblUserID.AutoSize = true;
			this.lblUserID.Location = new System.Drawing.Point(7, 22);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(104, 13);
			this.lblUserID.TabIndex = 1;
			this.lblUserID.Text = "Name (1 to 15 char.)";
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(117, 19);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(113, 20);
			this.txtUserID.TabIndex = 0;
			this.txtUserID.TextChanged += new System.EventHandler(this.txtUserID_TextChanged);
			// 
			// DorleBexCameraConfigurationDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(502, 225);
			this.Controls.Add(this.gbxUserID);
			this.Controls.Add(this.pgrdCameraState);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.gbxIPConfiguration);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DorleBexCameraConfigurationDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Configure camera";
			this.gbxIPConfiguration.ResumeLayout(false);
			this.gbxIPConfiguration.PerformLayout();
			this.gbxUserID.ResumeLayout(false);
			this.gbxUserID.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox gbxIPConfiguration;
		private System.Windows.Forms.Label lblSubnetMask;
		private System.Windows.Forms.Label lblIPAddress;
		private System.Windows.Forms.CheckBox chkPersistentIP;
		private IPAddressUserControl ctrlSubnetMask;
		private IPAddressUserControl ctrlIPAddress;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.PropertyGrid pgrdCameraState;
		private System.Windows.Forms.GroupBox gbxUserID;
		private System.Windows.Forms.Label lblUserID;
		private System.Windows.Forms.TextBox txtUserID;
	}
}
