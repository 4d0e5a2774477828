namespace MeldeVex
{
    partial class NodeDescriptionForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NodeDescriptionForm));
            this.labelGUID = new System.Windows.Forms.Label();
            this.textBoxNodeDescription = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelNodeFound = new Iocomp.Instrumentation.Standard.Label();
            this.labelNotFound = new Iocomp.Instrumentation.Standard.Label();
            this.SuspendLayout();
            // 
            // labelGUID
            // 
            this.labelGUID.AutoSize = true;
            this.labelGUID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelGUID.Location = new System.Drawing.Point(101, 102);
            this.labelGUID.Name = "labelGUID";
            this.labelGUID.Size = new System.Drawing.Size(39, 16);
            this.labelGUID.TabIndex = 0;
            this.labelGUID.Text = "GUID";
            this.labelGUID.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBoxNodeDescription
            // 
            this.textBoxNodeDescription.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxNodeDescription.Location = new System.Drawing.Point(77, 122);
            this.textBoxNodeDescription.Name = "textBoxNodeDescription";
            this.textBoxNodeDescription.Size = new System.Drawing.Size(226, 22);
            this.textBoxNodeDescription.TabIndex = 1;
            this.textBoxNodeDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNodeDescription.TextChanged += new System.EventHandler(this.textBoxNodeDescription_TextChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(159, 150);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(63, 36);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelNodeFound
            // 
            this.labelNodeFound.LoadingBegin();
            this.labelNodeFound.AutoSize = false;
            this.labelNodeFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelNodeFound.Border.Style = Iocomp.Types.BorderStyleControl.Curved;
            this.labelNodeFound.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNodeFound.ForeColor = System.Drawing.Color.White;
            this.labelNodeFound.Location = new System.Drawing.Point(4, 0);
            this.labelNodeFound.Name = "labelNodeFound";
            this.labelNodeFound.Size = new System.Drawing.Size(372, 89);
            this.labelNodeFound.Text = "The attached device is currently registered in the configuration database. You ma" +
    "y change the description or leave it as is.      Hit OK when done.";
            this.labelNodeFound.LoadingEnd();
            // 
            // labelNotFound
            // 
            this.labelNotFound.LoadingBegin();
            this.labelNotFound.AutoSize = false;
            this.labelNotFound.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.labelNotFound.Border.Style = Iocomp.Types.BorderStyleControl.Curved;
            this.labelNotFound.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNotFound.ForeColor = System.Drawing.Color.White;
            this.labelNotFound.Location = new System.Drawing.Point(0, 0);
            this.labelNotFound.Name = "labelNotFound";
            this.labelNotFound.Size = new System.Drawing.Size(387, 90);
            this.labelNotFound.Text = "The attached device is now registered in the configuration database. Please enter" +
    " a description or a location where the node will be used. Hit OK when done.";
            this.labelNotFound.LoadingEnd();
            // 
            // NodeDescriptionForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.labelNotFound);
            this.Controls.Add(this.labelNodeFound);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxNodeDescription);
            this.Controls.Add(this.labelGUID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NodeDescriptionForm";
            this.Text = "NodeDescription";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelGUID;
        private System.Windows.Forms.TextBox textBoxNodeDescription;
        private System.Windows.Forms.Button buttonOK;
        private Iocomp.Instrumentation.Standard.Label labelNodeFound;
        private Iocomp.Instrumentation.Standard.Label labelNotFound;
    }
}
