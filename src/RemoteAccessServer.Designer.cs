namespace MeldeVex
{
    partial class RemoteAccessServer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRemoteAccess = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxRemoteConnectionStatus = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.textBoxPublicIPAddress = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.textBoxServerPassword = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.textBoxServerIPAddress = new System.Windows.Forms.TextBox();
            this.ledRemoteConnection = new Iocomp.Instrumentation.Standard.Led();
            this.buttonDisableServer = new System.Windows.Forms.Button();
            this.groupBoxRemoteAccess.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRemoteAccess
            // 
            this.groupBoxRemoteAccess.Controls.Add(this.label1);
            this.groupBoxRemoteAccess.Controls.Add(this.textBoxRemoteConnectionStatus);
            this.groupBoxRemoteAccess.Controls.Add(this.label47);
            this.groupBoxRemoteAccess.Controls.Add(this.textBoxPublicIPAddress);
            this.groupBoxRemoteAccess.Controls.Add(this.label50);
            this.groupBoxRemoteAccess.Controls.Add(this.textBoxServerPort);
            this.groupBoxRemoteAccess.Controls.Add(this.label44);
            this.groupBoxRemoteAccess.Controls.Add(this.textBoxServerPassword);
            this.groupBoxRemoteAccess.Controls.Add(this.label49);
            this.groupBoxRemoteAccess.Controls.Add(this.textBoxServerIPAddress);
            this.groupBoxRemoteAccess.Controls.Add(this.ledRemoteConnection);
            this.groupBoxRemoteAccess.Controls.Add(this.buttonDisableServer);
            this.groupBoxRemoteAccess.Location = new System.Drawing.Point(12, 12);
            this.groupBoxRemoteAccess.Name = "groupBoxRemoteAccess";
            this.groupBoxRemoteAccess.Size = new System.Drawing.Size(245, 382);
            this.groupBoxRemoteAccess.TabIndex = 179;
            this.groupBoxRemoteAccess.TabStop = false;
            this.groupBoxRemoteAccess.Text = "Remote Access Server";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(55, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Remote Connection Status";
            // 
            // textBoxRemoteConnectionStatus
            // 
            this.textBoxRemoteConnectionStatus.Location = new System.Drawing.Point(23, 239);
            this.textBoxRemoteConnectionStatus.Multiline = true;
            this.textBoxRemoteConnectionStatus.Name = "textBoxRemoteConnectionStatus";
            this.textBoxRemoteConnectionStatus.Size = new System.Drawing.Size(192, 54);
            this.textBoxRemoteConnectionStatus.TabIndex = 11;
            this.textBoxRemoteConnectionStatus.Text = "Not Connected";
            this.textBoxRemoteConnectionStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(77, 38);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(90, 13);
            this.label47.TabIndex = 9;
            this.label47.Text = "Public IP Address";
            // 
            // textBoxPublicIPAddress
            // 
            this.textBoxPublicIPAddress.Location = new System.Drawing.Point(72, 55);
            this.textBoxPublicIPAddress.Name = "textBoxPublicIPAddress";
            this.textBoxPublicIPAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxPublicIPAddress.TabIndex = 8;
            this.textBoxPublicIPAddress.Text = "0.0.0.0";
            this.textBoxPublicIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(109, 121);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(26, 13);
            this.label50.TabIndex = 5;
            this.label50.Text = "Port";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Location = new System.Drawing.Point(72, 139);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerPort.TabIndex = 4;
            this.textBoxServerPort.Text = "51515";
            this.textBoxServerPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(96, 166);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(53, 13);
            this.label44.TabIndex = 2;
            this.label44.Text = "Password";
            // 
            // textBoxServerPassword
            // 
            this.textBoxServerPassword.Location = new System.Drawing.Point(72, 184);
            this.textBoxServerPassword.Name = "textBoxServerPassword";
            this.textBoxServerPassword.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerPassword.TabIndex = 1;
            this.textBoxServerPassword.Text = "PASSWORD";
            this.textBoxServerPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(76, 81);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(92, 13);
            this.label49.TabIndex = 6;
            this.label49.Text = "Server IP Address";
            // 
            // textBoxServerIPAddress
            // 
            this.textBoxServerIPAddress.Location = new System.Drawing.Point(72, 98);
            this.textBoxServerIPAddress.Name = "textBoxServerIPAddress";
            this.textBoxServerIPAddress.Size = new System.Drawing.Size(100, 20);
            this.textBoxServerIPAddress.TabIndex = 5;
            this.textBoxServerIPAddress.Text = "0.0.0.0";
            this.textBoxServerIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // ledRemoteConnection
            // 
            this.ledRemoteConnection.LoadingBegin();
            this.ledRemoteConnection.Location = new System.Drawing.Point(110, 297);
            this.ledRemoteConnection.Name = "ledRemoteConnection";
            this.ledRemoteConnection.Size = new System.Drawing.Size(25, 25);
            this.ledRemoteConnection.LoadingEnd();
            // 
            // buttonDisableServer
            // 
            this.buttonDisableServer.Location = new System.Drawing.Point(85, 327);
            this.buttonDisableServer.Name = "buttonDisableServer";
            this.buttonDisableServer.Size = new System.Drawing.Size(75, 45);
            this.buttonDisableServer.TabIndex = 0;
            this.buttonDisableServer.Text = "Disable Server";
            this.buttonDisableServer.UseVisualStyleBackColor = true;
            this.buttonDisableServer.Click += new System.EventHandler(this.buttonDisableServer_Click);
            // 
            // RemoteAccessServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 406);
            this.Controls.Add(this.groupBoxRemoteAccess);
            this.Name = "RemoteAccessServer";
            this.Text = "RemoteAccessServer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RemoteAccessServer_FormClosing);
            this.groupBoxRemoteAccess.ResumeLayout(false);
            this.groupBoxRemoteAccess.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxRemoteAccess;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.TextBox textBoxPublicIPAddress;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox textBoxServerPassword;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox textBoxServerIPAddress;
        private Iocomp.Instrumentation.Standard.Led ledRemoteConnection;
        private System.Windows.Forms.Button buttonDisableServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxRemoteConnectionStatus;
    }
}
