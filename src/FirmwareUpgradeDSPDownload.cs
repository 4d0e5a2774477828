/*
 * Lets the user pick a DSP firmware .bin file and passes it to an IFormAdministrator owner for
 * flashing, while the owner writes progress back through the public update methods. The
 * constructor asks the owner whether a device is attached. Browse fills the read-only file name
 * box and enables the upgrade button. Upgrade calls the owner synchronously on the UI thread and
 * sets the started and completed flags, which the Close handler checks before it closes the
 * window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32.SafeHandles;


namespace MeldeVex
{
    public class FirmwareUpgradeDSPDownload : System.Windows.Forms.Form
    {

        private readonly IFormAdministrator FrmMy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.TextBox filenameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelDeviceStatus;
        private System.Windows.Forms.TextBox statusBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Button btnUpgrade;
        private System.Windows.Forms.Button btnClose;

        /// <summary>
        /// Public so the owner can read it; the Close button sets it on every click.
        /// </summary>
        public bool abort=false;
        private bool UpgradeStarted = false;
        private bool UpgradeCompleted = false;
        private System.Windows.Forms.OpenFileDialog openFileDialogBrowse;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The device label is set only here, so it keeps its designer text when no device is found
        /// at this moment.
        /// </summary>
        public FirmwareUpgradeDSPDownload(IFormAdministrator FrmMy)
        {
            this.FrmMy = FrmMy;

            //
            // Required for Windows Form Designer support
            //

            InitializeComponent();
            if (FrmMy.DSPDeviceDetected())
                labelDeviceStatus.Text = "Device attached";
            abort = false;

        }
    
        /// <summary>
        /// Leaves FrmMy unset, so the Close and Upgrade handlers, which call it, need the other
        /// constructor.
        /// </summary>
        public FirmwareUpgradeDSPDownload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets abort every time, so a click while the upgrade runs stops it. The window closes
        /// only before an upgrade starts, telling the owner to drop it, or once the upgrade has
        /// ended.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            abort = true;
            if(!UpgradeStarted)
            {
                FrmMy.FirmwareUpgradeAbortDSP();
                Close();
            }
            else if (UpgradeCompleted)
                    Close();

        }
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {

            openFileDialogBrowse.InitialDirectory = "c:\\";
            // A wildcard placed in FileName acts as the dialog's initial filter on the file list.
            openFileDialogBrowse.FileName = "ARX900_DSPFW_*.bin";
            if (openFileDialogBrowse.ShowDialog() == DialogResult.OK)
            {
                filenameTextBox.Text = openFileDialogBrowse.FileName;
                btnUpgrade.Enabled = true;
            }
        }


        private void btnUpgrade_Click(object sender, System.EventArgs e)
        {
            btnUpgrade.Enabled = false;
            statusBox.Text = "Starting";
            // The upgrade button is enabled only after a file is chosen, so an empty name is a
            // fallback here.
            if (!filenameTextBox.Text.Equals(""))
            {
                UpgradeStarted = true;
                // Blocks until the owner returns, so no Close click is handled before
                // UpgradeCompleted is set, whatever the outcome.
                FrmMy.FirmwareUpgradeDSP(filenameTextBox.Text);
                UpgradeCompleted = true;  // If application shut down before complete, indicates failure
            }
            else
                statusBox.Text = "No file specified\r\n";
        }

        public void UpdateTextBoxNL(string text)
        {
            // The newline goes before the text, so each message starts on its own line and the box
            // does not end with a blank line.
            statusBox.AppendText("\r\n" + text);
        }

        public void UpdateTextBox(string text)
        {
            statusBox.Text = text;
        }

        public void UpdateProgressBar(float value)
        {
            // The cast truncates, so 42.9 shows as 42. A value outside the bar's range, 0 to 100
            // by default, throws.
            progressBar.Value = (int)value;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmwareUpgradeDSPDownload));
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.filenameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelDeviceStatus = new System.Windows.Forms.Label();
            this.statusBox = new System.Windows.Forms.TextBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.btnUpgrade = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialogBrowse = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(17, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(412, 105);
            this.label1.TabIndex = 12;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.groupBox1.Controls.Add(this.btnBrowse);
            this.groupBox1.Controls.Add(this.filenameTextBox);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(17, 135);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(253, 129);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Select MeldeVex firmware file";
            // 
            // btnBrowse
            // 
            this.btnBrowse.AutoSize = true;
            this.btnBrowse.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnBrowse.Location = new System.Drawing.Point(76, 40);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(101, 23);
            this.btnBrowse.TabIndex = 4;
            this.btnBrowse.Text = "Find Firmware File";
            this.btnBrowse.UseVisualStyleBackColor = false;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // filenameTextBox
            // 
            this.filenameTextBox.Location = new System.Drawing.Point(6, 84);
            this.filenameTextBox.Name = "filenameTextBox";
            this.filenameTextBox.ReadOnly = true;
            this.filenameTextBox.Size = new System.Drawing.Size(241, 20);
            this.filenameTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(263, 362);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(224, 60);
            this.label2.TabIndex = 19;
            this.label2.Text = "If you cancel the upgrade process \r\nbefore it has been completed, you must \r\nremo" +
    "ve and re-apply power to the unit\r\nafter closing this window.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // labelDeviceStatus
            // 
            this.labelDeviceStatus.AutoSize = true;
            this.labelDeviceStatus.ForeColor = System.Drawing.Color.White;
            this.labelDeviceStatus.Location = new System.Drawing.Point(314, 231);
            this.labelDeviceStatus.Name = "labelDeviceStatus";
            this.labelDeviceStatus.Size = new System.Drawing.Size(138, 13);
            this.labelDeviceStatus.TabIndex = 18;
            this.labelDeviceStatus.Text = "Waiting for MeldeVex Device";
            // 
            // statusBox
            // 
            this.statusBox.BackColor = System.Drawing.SystemColors.Window;
            this.statusBox.Location = new System.Drawing.Point(18, 325);
            this.statusBox.Multiline = true;
            this.statusBox.Name = "statusBox";
            this.statusBox.ReadOnly = true;
            this.statusBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.statusBox.Size = new System.Drawing.Size(241, 96);
            this.statusBox.TabIndex = 17;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Gainsboro;
            this.progressBar.Location = new System.Drawing.Point(18, 293);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(447, 23);
            this.progressBar.Step = 5;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 16;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpgrade.Enabled = false;
            this.btnUpgrade.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUpgrade.Location = new System.Drawing.Point(309, 169);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(151, 55);
            this.btnUpgrade.TabIndex = 15;
            this.btnUpgrade.Text = "Start Upgrade Process";
            this.btnUpgrade.UseVisualStyleBackColor = false;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(328, 325);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 30);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialogBrowse
            // 
            this.openFileDialogBrowse.FileName = "openFileDialog1";
            // 
            // FirmwareUpgradeDSPDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(494, 447);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.labelDeviceStatus);
            this.Controls.Add(this.statusBox);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FirmwareUpgradeDSPDownload";
            this.Text = "DSP Firmware Upgrade";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
