namespace LanteRa.DORLEBEXConfiguration
{
    internal partial class DorleBexScanNewCameraDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblText = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblWait = new System.Windows.Forms.Label();
            this.picAnimation = new System.Windows.Forms.PictureBox();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).BeginInit();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(135, 9);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(0, 13);
            this.lblText.TabIndex = 0;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(116, 23);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(210, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Searching for new, unconfigured cameras. ";
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Location = new System.Drawing.Point(116, 52);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(73, 13);
            this.lblWait.TabIndex = 3;
            this.lblWait.Text = "Please wait ...";
            // 
            // picAnimation
            // 
            this.picAnimation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picAnimation.Image = global::LanteRa.DORLEBEXConfiguration.Properties.Resources.IpConfigNewAnimation;
            this.picAnimation.Location = new System.Drawing.Point(12, 12);
            this.picAnimation.Name = "picAnimation";
            this.picAnimation.Size = new System.Drawing.Size(80, 80);
            this.picAnimation.TabIndex = 4;
            this.picAnimation.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(236, 92);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 22);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Abort ...";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DorleBexScanNewCameraDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 126);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.picAnimation);
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DorleBexScanNewCameraDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Searching ...";
            this.Shown += new System.EventHandler(this.DorleBexScanNewCameraDialog_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DorleBexScanNewCameraDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picAnimation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblWait;
        private System.Windows.Forms.PictureBox picAnimation;
        private System.Windows.Forms.Button btnCancel;
    }
}
