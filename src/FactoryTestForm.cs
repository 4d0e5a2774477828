using System;
using System.Windows.Forms;

namespace MeldeVex
{
    /// <summary>
    /// Factory test panel. Every action goes through FrmMy, and the displays show values read back
    /// from it rather than values kept here.
    /// </summary>
    public class FactoryTestForm : Form
    {
        public FactoryTestForm(IFormAdministrator FrmMy)
        {
            // Assigned before InitializeComponent because the event handlers call FrmMy.
            this.FrmMy = FrmMy;
            InitializeComponent();
            // Start-up must come after the controls exist and before UpdateDisplay, so the first
            // readback shows the started state.
            FrmMy.FT_StartUp();
            UpdateDisplay();
        }

        private void UpdateDisplay()
        {
            sevenSegmentIntegerTXchan.Value.AsInteger = FrmMy.FT_GetTxCh();
            sevenSegmentIntegerPApow.Value.AsInteger = FrmMy.FT_GetTXPower();
            int Ant = FrmMy.FT_GetAnt();
            // Zero lights Ant 1. Any other value lights Ant 2.
            if (Ant == 0)
            {
                ledAnt1.Value = true;
                ledAnt2.Value = false;
            }
            else
            {
                ledAnt1.Value = false;
                ledAnt2.Value = true;
            }
            // Overwrites the designer default of "30" with the gain read back.
            textBoxFEMGain.Text = Convert.ToString(FrmMy.FT_GetFEMGain());
            // This can only turn the LED on. Turning it off is left to DSPLoopback_LED.
            if (FrmMy.FT_GetDSPLoopbackEnabled())
                ledDSPLoopback.Value = true;
        }

        /// <summary>
        /// Public so the LED can be driven from outside. A state of 0 turns it off, 1 turns it on,
        /// and any other value leaves it unchanged.
        /// </summary>
        public void DSPLoopback_LED(int state)
        {
            if (state == 0)
                ledDSPLoopback.Value = false; //Off
            else if (state == 1)
                ledDSPLoopback.Value = true; //On

        }
        /// <summary>
        /// The LED is not changed here. It follows only UpdateDisplay or DSPLoopback_LED.
        /// </summary>
        private void buttonDSPLoopback_Click(object sender, EventArgs e)
        {
            FrmMy.FT_ToggleDSPLoopback();
        }

        /// <summary>
        /// ledMCLKOut is not updated by this toggle.
        /// </summary>
        private void buttonMCLKOut_Click(object sender, EventArgs e)
        {
            FrmMy.FT_ToggleMCLKOut();
        }

        /// <summary>
        /// CheckedChanged also fires when this button is unchecked, and Checked is not tested, so
        /// switching modes calls both handlers.
        /// </summary>
        private void radioButtonAutoChanSel_CheckedChanged(object sender, EventArgs e)
        {
            FrmMy.FT_SetChannelSelectMode(1);
        }

        private void radioButtonManualChanSel_CheckedChanged(object sender, EventArgs e)
        {
            FrmMy.FT_SetChannelSelectMode(0);
        }

        private void buttonTXchUP_Click(object sender, EventArgs e)
        {

            FrmMy.FT_SetTXCHUp();
            // Read back rather than counted locally, so any limit applied by FrmMy shows on the
            // display.
            sevenSegmentIntegerTXchan.Value.AsInteger = FrmMy.FT_GetTxCh();
            ledModCW.Value = false;   //Just to turn them off visually.
            // Only the CW and packet LEDs are cleared. ledFHSS keeps its state.
            ledModPackets.Value = false;

        }

        private void buttonTXchDN_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetTXCHDn();
            sevenSegmentIntegerTXchan.Value.AsInteger = FrmMy.FT_GetTxCh();
            ledModCW.Value = false;   //Just to turn them off visually.
            ledModPackets.Value = false;
        }

        private void buttonPApowUP_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetTXPowerUP();
            sevenSegmentIntegerPApow.Value.AsInteger = FrmMy.FT_GetTXPower();

        }

        private void buttonPApowDN_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetTXPowerDN();
            sevenSegmentIntegerPApow.Value.AsInteger = FrmMy.FT_GetTXPower();
        }

        private void buttonModCW_Click(object sender, EventArgs e)
        {
            // The three modulation LEDs are set together so that at most one is lit. TX OFF clears
            // all of them.
            FrmMy.FT_SetModCW();
            ledModPackets.Value = false;
            ledModCW.Value = true;
            ledFHSS.Value = false;
        }

        private void buttonModPackets_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetModPackets();
            ledModPackets.Value = true;
            ledModCW.Value = false;
            ledFHSS.Value = false;
        }

        private void buttonFHSS_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetModFHSS();
            ledModPackets.Value = false;
            ledModCW.Value = false;
            ledFHSS.Value = true;
        }
        private void buttonTX_OFF_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetModOff();
            ledModPackets.Value = false;
            ledModCW.Value = false;
            ledFHSS.Value = false;
        }

        private void buttonAnt1_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetAnt1();
            // Full readback, so the antenna LEDs show what FT_GetAnt reports, not the button that
            // was pressed.
            UpdateDisplay();
        }

        private void buttonAnt2_Click(object sender, EventArgs e)
        {
            FrmMy.FT_SetAnt2();
            UpdateDisplay();
        }

        private void textBoxFEMGain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Moving focus raises Validating, which is what applies the gain when Enter is
                // pressed.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void textBoxFEMGain_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Byte FEMGainDB;
            // Only whole numbers from 0 to 255 parse. For example "30" gives 30, while "300",
            // "-1", empty or non-numeric text fails and keeps focus in the box.
            if (!Byte.TryParse(textBoxFEMGain.Text, out FEMGainDB))
            {
                e.Cancel = true;
                return;
            }
            FrmMy.FT_SetFEMGain(FEMGainDB);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxRadioTest = new System.Windows.Forms.GroupBox();
            this.labelPercentDiff = new System.Windows.Forms.Label();
            this.labelDifference = new System.Windows.Forms.Label();
            this.labelReceived = new System.Windows.Forms.Label();
            this.labelSent = new System.Windows.Forms.Label();
            this.ledDSPLoopback = new Iocomp.Instrumentation.Standard.Led();
            this.buttonDSPLoopback = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.textBoxFEMGain = new System.Windows.Forms.TextBox();
            this.labelFEMGain = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.ledAnt2 = new Iocomp.Instrumentation.Standard.Led();
            this.ledAnt1 = new Iocomp.Instrumentation.Standard.Led();
            this.buttonAnt2 = new System.Windows.Forms.Button();
            this.buttonAnt1 = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ledFHSS = new Iocomp.Instrumentation.Standard.Led();
            this.buttonFHSS = new System.Windows.Forms.Button();
            this.ledModPackets = new Iocomp.Instrumentation.Standard.Led();
            this.label11 = new System.Windows.Forms.Label();
            this.ledModCW = new Iocomp.Instrumentation.Standard.Led();
            this.buttonTX_OFF = new System.Windows.Forms.Button();
            this.buttonModCW = new System.Windows.Forms.Button();
            this.buttonModPackets = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.sevenSegmentIntegerPApow = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.buttonPApowUP = new System.Windows.Forms.Button();
            this.buttonPApowDN = new System.Windows.Forms.Button();
            this.panel6 = new System.Windows.Forms.Panel();
            this.sevenSegmentIntegerTXchan = new Iocomp.Instrumentation.Standard.SevenSegmentInteger();
            this.buttonTXchUP = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.buttonTXchDN = new System.Windows.Forms.Button();
            this.radioButtonAutoChanSel = new System.Windows.Forms.RadioButton();
            this.radioButtonManualChanSel = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButtonStereo = new System.Windows.Forms.RadioButton();
            this.radioButtonMono = new System.Windows.Forms.RadioButton();
            this.buttonMCLKOut = new System.Windows.Forms.Button();
            this.ledMCLKOut = new Iocomp.Instrumentation.Standard.Led();
            this.groupBoxRadioTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRadioTest
            // 
            this.groupBoxRadioTest.Controls.Add(this.ledMCLKOut);
            this.groupBoxRadioTest.Controls.Add(this.buttonMCLKOut);
            this.groupBoxRadioTest.Controls.Add(this.labelPercentDiff);
            this.groupBoxRadioTest.Controls.Add(this.labelDifference);
            this.groupBoxRadioTest.Controls.Add(this.labelReceived);
            this.groupBoxRadioTest.Controls.Add(this.labelSent);
            this.groupBoxRadioTest.Controls.Add(this.ledDSPLoopback);
            this.groupBoxRadioTest.Controls.Add(this.buttonDSPLoopback);
            this.groupBoxRadioTest.Controls.Add(this.label2);
            this.groupBoxRadioTest.Controls.Add(this.pictureBox1);
            this.groupBoxRadioTest.Controls.Add(this.panel2);
            this.groupBoxRadioTest.Controls.Add(this.panel1);
            this.groupBoxRadioTest.Controls.Add(this.panel9);
            this.groupBoxRadioTest.Controls.Add(this.panel7);
            this.groupBoxRadioTest.Controls.Add(this.panel6);
            this.groupBoxRadioTest.Location = new System.Drawing.Point(12, 69);
            this.groupBoxRadioTest.Name = "groupBoxRadioTest";
            this.groupBoxRadioTest.Size = new System.Drawing.Size(505, 440);
            this.groupBoxRadioTest.TabIndex = 108;
            this.groupBoxRadioTest.TabStop = false;
            this.groupBoxRadioTest.Text = "Radio Test";
            // 
            // labelPercentDiff
            // 
            this.labelPercentDiff.AutoSize = true;
            this.labelPercentDiff.Location = new System.Drawing.Point(373, 409);
            this.labelPercentDiff.Name = "labelPercentDiff";
            this.labelPercentDiff.Size = new System.Drawing.Size(67, 13);
            this.labelPercentDiff.TabIndex = 182;
            this.labelPercentDiff.Text = "% Difference";
            // 
            // labelDifference
            // 
            this.labelDifference.AutoSize = true;
            this.labelDifference.Location = new System.Drawing.Point(373, 396);
            this.labelDifference.Name = "labelDifference";
            this.labelDifference.Size = new System.Drawing.Size(56, 13);
            this.labelDifference.TabIndex = 181;
            this.labelDifference.Text = "Difference";
            // 
            // labelReceived
            // 
            this.labelReceived.AutoSize = true;
            this.labelReceived.Location = new System.Drawing.Point(373, 383);
            this.labelReceived.Name = "labelReceived";
            this.labelReceived.Size = new System.Drawing.Size(53, 13);
            this.labelReceived.TabIndex = 180;
            this.labelReceived.Text = "Received";
            // 
            // labelSent
            // 
            this.labelSent.AutoSize = true;
            this.labelSent.Location = new System.Drawing.Point(373, 370);
            this.labelSent.Name = "labelSent";
            this.labelSent.Size = new System.Drawing.Size(29, 13);
            this.labelSent.TabIndex = 178;
            this.labelSent.Text = "Sent";
            // 
            // ledDSPLoopback
            // 
            this.ledDSPLoopback.LoadingBegin();
            this.ledDSPLoopback.Indicator.Bezel.Thickness = 1;
            this.ledDSPLoopback.Location = new System.Drawing.Point(466, 349);
            this.ledDSPLoopback.Name = "ledDSPLoopback";
            this.ledDSPLoopback.Size = new System.Drawing.Size(17, 17);
            this.ledDSPLoopback.LoadingEnd();
            // 
            // buttonDSPLoopback
            // 
            this.buttonDSPLoopback.Location = new System.Drawing.Point(360, 343);
            this.buttonDSPLoopback.Name = "buttonDSPLoopback";
            this.buttonDSPLoopback.Size = new System.Drawing.Size(100, 23);
            this.buttonDSPLoopback.TabIndex = 175;
            this.buttonDSPLoopback.Text = "DSP Loopback";
            this.buttonDSPLoopback.UseVisualStyleBackColor = true;
            this.buttonDSPLoopback.Click += new System.EventHandler(this.buttonDSPLoopback_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(295, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 28);
            this.label2.TabIndex = 174;
            this.label2.Text = "Channel Select Mode";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MeldeVex.Properties.Resources.channels;
            this.pictureBox1.Location = new System.Drawing.Point(357, 68);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(134, 223);
            this.pictureBox1.TabIndex = 173;
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.textBoxFEMGain);
            this.panel2.Controls.Add(this.labelFEMGain);
            this.panel2.Location = new System.Drawing.Point(19, 246);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(158, 96);
            this.panel2.TabIndex = 152;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(89, 49);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(19, 13);
            this.label43.TabIndex = 95;
            this.label43.Text = "db";
            // 
            // textBoxFEMGain
            // 
            this.textBoxFEMGain.Location = new System.Drawing.Point(66, 46);
            this.textBoxFEMGain.Name = "textBoxFEMGain";
            this.textBoxFEMGain.Size = new System.Drawing.Size(22, 20);
            this.textBoxFEMGain.TabIndex = 94;
            this.textBoxFEMGain.Text = "30";
            this.textBoxFEMGain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFEMGain_KeyDown);
            this.textBoxFEMGain.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxFEMGain_Validating);
            // 
            // labelFEMGain
            // 
            this.labelFEMGain.AutoSize = true;
            this.labelFEMGain.Location = new System.Drawing.Point(34, 27);
            this.labelFEMGain.Name = "labelFEMGain";
            this.labelFEMGain.Size = new System.Drawing.Size(89, 13);
            this.labelFEMGain.TabIndex = 93;
            this.labelFEMGain.Text = "FEM TX Gain Cal";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.ledAnt2);
            this.panel1.Controls.Add(this.ledAnt1);
            this.panel1.Controls.Add(this.buttonAnt2);
            this.panel1.Controls.Add(this.buttonAnt1);
            this.panel1.Location = new System.Drawing.Point(183, 233);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(158, 109);
            this.panel1.TabIndex = 171;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(45, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(64, 13);
            this.label10.TabIndex = 93;
            this.label10.Text = "TX Antenna";
            // 
            // ledAnt2
            // 
            this.ledAnt2.LoadingBegin();
            this.ledAnt2.Indicator.Bezel.Thickness = 1;
            this.ledAnt2.Location = new System.Drawing.Point(35, 65);
            this.ledAnt2.Name = "ledAnt2";
            this.ledAnt2.Size = new System.Drawing.Size(17, 17);
            this.ledAnt2.LoadingEnd();
            // 
            // ledAnt1
            // 
            this.ledAnt1.LoadingBegin();
            this.ledAnt1.Indicator.Bezel.Thickness = 1;
            this.ledAnt1.Location = new System.Drawing.Point(35, 35);
            this.ledAnt1.Name = "ledAnt1";
            this.ledAnt1.Size = new System.Drawing.Size(17, 17);
            this.ledAnt1.LoadingEnd();
            // 
            // buttonAnt2
            // 
            this.buttonAnt2.Location = new System.Drawing.Point(53, 62);
            this.buttonAnt2.Name = "buttonAnt2";
            this.buttonAnt2.Size = new System.Drawing.Size(63, 23);
            this.buttonAnt2.TabIndex = 5;
            this.buttonAnt2.Text = "Ant 2";
            this.buttonAnt2.UseVisualStyleBackColor = true;
            this.buttonAnt2.Click += new System.EventHandler(this.buttonAnt2_Click);
            // 
            // buttonAnt1
            // 
            this.buttonAnt1.Location = new System.Drawing.Point(53, 32);
            this.buttonAnt1.Name = "buttonAnt1";
            this.buttonAnt1.Size = new System.Drawing.Size(63, 23);
            this.buttonAnt1.TabIndex = 2;
            this.buttonAnt1.Text = "Ant 1";
            this.buttonAnt1.UseVisualStyleBackColor = true;
            this.buttonAnt1.Click += new System.EventHandler(this.buttonAnt1_Click);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel9.Controls.Add(this.ledFHSS);
            this.panel9.Controls.Add(this.buttonFHSS);
            this.panel9.Controls.Add(this.ledModPackets);
            this.panel9.Controls.Add(this.label11);
            this.panel9.Controls.Add(this.ledModCW);
            this.panel9.Controls.Add(this.buttonTX_OFF);
            this.panel9.Controls.Add(this.buttonModCW);
            this.panel9.Controls.Add(this.buttonModPackets);
            this.panel9.Location = new System.Drawing.Point(183, 68);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(158, 156);
            this.panel9.TabIndex = 102;
            // 
            // ledFHSS
            // 
            this.ledFHSS.LoadingBegin();
            this.ledFHSS.Indicator.Bezel.Thickness = 1;
            this.ledFHSS.Location = new System.Drawing.Point(33, 86);
            this.ledFHSS.Name = "ledFHSS";
            this.ledFHSS.Size = new System.Drawing.Size(17, 17);
            this.ledFHSS.LoadingEnd();
            // 
            // buttonFHSS
            // 
            this.buttonFHSS.AutoSize = true;
            this.buttonFHSS.Location = new System.Drawing.Point(53, 82);
            this.buttonFHSS.Name = "buttonFHSS";
            this.buttonFHSS.Size = new System.Drawing.Size(63, 24);
            this.buttonFHSS.TabIndex = 96;
            this.buttonFHSS.Text = "FHSS";
            this.buttonFHSS.UseVisualStyleBackColor = true;
            this.buttonFHSS.Click += new System.EventHandler(this.buttonFHSS_Click);
            // 
            // ledModPackets
            // 
            this.ledModPackets.LoadingBegin();
            this.ledModPackets.Indicator.Bezel.Thickness = 1;
            this.ledModPackets.Location = new System.Drawing.Point(33, 58);
            this.ledModPackets.Name = "ledModPackets";
            this.ledModPackets.Size = new System.Drawing.Size(17, 17);
            this.ledModPackets.LoadingEnd();
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(48, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(59, 13);
            this.label11.TabIndex = 92;
            this.label11.Text = "Modulation";
            // 
            // ledModCW
            // 
            this.ledModCW.LoadingBegin();
            this.ledModCW.Indicator.Bezel.Thickness = 1;
            this.ledModCW.Location = new System.Drawing.Point(33, 30);
            this.ledModCW.Name = "ledModCW";
            this.ledModCW.Size = new System.Drawing.Size(17, 17);
            this.ledModCW.LoadingEnd();
            // 
            // buttonTX_OFF
            // 
            this.buttonTX_OFF.Location = new System.Drawing.Point(53, 110);
            this.buttonTX_OFF.Name = "buttonTX_OFF";
            this.buttonTX_OFF.Size = new System.Drawing.Size(63, 23);
            this.buttonTX_OFF.TabIndex = 94;
            this.buttonTX_OFF.Text = "TX OFF";
            this.buttonTX_OFF.UseVisualStyleBackColor = true;
            this.buttonTX_OFF.Click += new System.EventHandler(this.buttonTX_OFF_Click);
            // 
            // buttonModCW
            // 
            this.buttonModCW.Location = new System.Drawing.Point(53, 27);
            this.buttonModCW.Name = "buttonModCW";
            this.buttonModCW.Size = new System.Drawing.Size(63, 23);
            this.buttonModCW.TabIndex = 88;
            this.buttonModCW.Text = "CW";
            this.buttonModCW.UseVisualStyleBackColor = true;
            this.buttonModCW.Click += new System.EventHandler(this.buttonModCW_Click);
            // 
            // buttonModPackets
            // 
            this.buttonModPackets.AutoSize = true;
            this.buttonModPackets.Location = new System.Drawing.Point(53, 54);
            this.buttonModPackets.Name = "buttonModPackets";
            this.buttonModPackets.Size = new System.Drawing.Size(63, 24);
            this.buttonModPackets.TabIndex = 89;
            this.buttonModPackets.Text = "PRBS";
            this.buttonModPackets.UseVisualStyleBackColor = true;
            this.buttonModPackets.Click += new System.EventHandler(this.buttonModPackets_Click);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel7.Controls.Add(this.label14);
            this.panel7.Controls.Add(this.sevenSegmentIntegerPApow);
            this.panel7.Controls.Add(this.buttonPApowUP);
            this.panel7.Controls.Add(this.buttonPApowDN);
            this.panel7.Location = new System.Drawing.Point(19, 158);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(158, 82);
            this.panel7.TabIndex = 100;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(50, 5);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(54, 13);
            this.label14.TabIndex = 86;
            this.label14.Text = "TX Power";
            // 
            // sevenSegmentIntegerPApow
            // 
            this.sevenSegmentIntegerPApow.LoadingBegin();
            this.sevenSegmentIntegerPApow.DigitCount = 2;
            this.sevenSegmentIntegerPApow.Location = new System.Drawing.Point(42, 33);
            this.sevenSegmentIntegerPApow.Name = "sevenSegmentIntegerPApow";
            this.sevenSegmentIntegerPApow.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerPApow.ShowSign = false;
            this.sevenSegmentIntegerPApow.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerPApow.LoadingEnd();
            // 
            // buttonPApowUP
            // 
            this.buttonPApowUP.AutoSize = true;
            this.buttonPApowUP.Location = new System.Drawing.Point(84, 26);
            this.buttonPApowUP.Name = "buttonPApowUP";
            this.buttonPApowUP.Size = new System.Drawing.Size(27, 25);
            this.buttonPApowUP.TabIndex = 83;
            this.buttonPApowUP.Text = "/\\";
            this.buttonPApowUP.UseVisualStyleBackColor = true;
            this.buttonPApowUP.Click += new System.EventHandler(this.buttonPApowUP_Click);
            // 
            // buttonPApowDN
            // 
            this.buttonPApowDN.AutoSize = true;
            this.buttonPApowDN.Location = new System.Drawing.Point(84, 49);
            this.buttonPApowDN.Name = "buttonPApowDN";
            this.buttonPApowDN.Size = new System.Drawing.Size(27, 25);
            this.buttonPApowDN.TabIndex = 84;
            this.buttonPApowDN.Text = "\\/";
            this.buttonPApowDN.UseVisualStyleBackColor = true;
            this.buttonPApowDN.Click += new System.EventHandler(this.buttonPApowDN_Click);
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.sevenSegmentIntegerTXchan);
            this.panel6.Controls.Add(this.buttonTXchUP);
            this.panel6.Controls.Add(this.label15);
            this.panel6.Controls.Add(this.buttonTXchDN);
            this.panel6.Location = new System.Drawing.Point(19, 68);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(158, 82);
            this.panel6.TabIndex = 99;
            // 
            // sevenSegmentIntegerTXchan
            // 
            this.sevenSegmentIntegerTXchan.LoadingBegin();
            this.sevenSegmentIntegerTXchan.DigitCount = 2;
            this.sevenSegmentIntegerTXchan.Location = new System.Drawing.Point(42, 28);
            this.sevenSegmentIntegerTXchan.Name = "sevenSegmentIntegerTXchan";
            this.sevenSegmentIntegerTXchan.Segment.ShowOffSegments = false;
            this.sevenSegmentIntegerTXchan.ShowSign = false;
            this.sevenSegmentIntegerTXchan.Size = new System.Drawing.Size(40, 31);
            this.sevenSegmentIntegerTXchan.LoadingEnd();
            // 
            // buttonTXchUP
            // 
            this.buttonTXchUP.Location = new System.Drawing.Point(84, 21);
            this.buttonTXchUP.Name = "buttonTXchUP";
            this.buttonTXchUP.Size = new System.Drawing.Size(25, 25);
            this.buttonTXchUP.TabIndex = 81;
            this.buttonTXchUP.Text = "/\\";
            this.buttonTXchUP.UseVisualStyleBackColor = true;
            this.buttonTXchUP.Click += new System.EventHandler(this.buttonTXchUP_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(45, 1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 13);
            this.label15.TabIndex = 85;
            this.label15.Text = "TX Channel ";
            // 
            // buttonTXchDN
            // 
            this.buttonTXchDN.Location = new System.Drawing.Point(84, 46);
            this.buttonTXchDN.Name = "buttonTXchDN";
            this.buttonTXchDN.Size = new System.Drawing.Size(25, 23);
            this.buttonTXchDN.TabIndex = 82;
            this.buttonTXchDN.Text = "\\/";
            this.buttonTXchDN.UseVisualStyleBackColor = true;
            this.buttonTXchDN.Click += new System.EventHandler(this.buttonTXchDN_Click);
            // 
            // radioButtonAutoChanSel
            // 
            this.radioButtonAutoChanSel.AutoSize = true;
            this.radioButtonAutoChanSel.Checked = true;
            this.radioButtonAutoChanSel.Location = new System.Drawing.Point(17, 21);
            this.radioButtonAutoChanSel.Name = "radioButtonAutoChanSel";
            this.radioButtonAutoChanSel.Size = new System.Drawing.Size(47, 17);
            this.radioButtonAutoChanSel.TabIndex = 148;
            this.radioButtonAutoChanSel.TabStop = true;
            this.radioButtonAutoChanSel.Text = "Auto";
            this.radioButtonAutoChanSel.UseVisualStyleBackColor = true;
            this.radioButtonAutoChanSel.CheckedChanged += new System.EventHandler(this.radioButtonAutoChanSel_CheckedChanged);
            // 
            // radioButtonManualChanSel
            // 
            this.radioButtonManualChanSel.AutoSize = true;
            this.radioButtonManualChanSel.Location = new System.Drawing.Point(82, 21);
            this.radioButtonManualChanSel.Name = "radioButtonManualChanSel";
            this.radioButtonManualChanSel.Size = new System.Drawing.Size(60, 17);
            this.radioButtonManualChanSel.TabIndex = 147;
            this.radioButtonManualChanSel.Text = "Manual";
            this.radioButtonManualChanSel.UseVisualStyleBackColor = true;
            this.radioButtonManualChanSel.CheckedChanged += new System.EventHandler(this.radioButtonManualChanSel_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(227, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 172;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonManualChanSel);
            this.groupBox1.Controls.Add(this.radioButtonAutoChanSel);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(168, 51);
            this.groupBox1.TabIndex = 173;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Channel Select Mode";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonStereo);
            this.groupBox2.Controls.Add(this.radioButtonMono);
            this.groupBox2.Location = new System.Drawing.Point(195, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(168, 51);
            this.groupBox2.TabIndex = 174;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Audio Channel";
            // 
            // radioButtonStereo
            // 
            this.radioButtonStereo.AutoSize = true;
            this.radioButtonStereo.Checked = true;
            this.radioButtonStereo.Location = new System.Drawing.Point(91, 19);
            this.radioButtonStereo.Name = "radioButtonStereo";
            this.radioButtonStereo.Size = new System.Drawing.Size(56, 17);
            this.radioButtonStereo.TabIndex = 1;
            this.radioButtonStereo.TabStop = true;
            this.radioButtonStereo.Text = "Stereo";
            this.radioButtonStereo.UseVisualStyleBackColor = true;
            // 
            // radioButtonMono
            // 
            this.radioButtonMono.AutoSize = true;
            this.radioButtonMono.Location = new System.Drawing.Point(18, 19);
            this.radioButtonMono.Name = "radioButtonMono";
            this.radioButtonMono.Size = new System.Drawing.Size(52, 17);
            this.radioButtonMono.TabIndex = 0;
            this.radioButtonMono.Text = "Mono";
            this.radioButtonMono.UseVisualStyleBackColor = true;
            // 
            // buttonMCLKOut
            // 
            this.buttonMCLKOut.Location = new System.Drawing.Point(360, 307);
            this.buttonMCLKOut.Name = "buttonMCLKOut";
            this.buttonMCLKOut.Size = new System.Drawing.Size(100, 23);
            this.buttonMCLKOut.TabIndex = 184;
            this.buttonMCLKOut.Text = "MCLK Out";
            this.buttonMCLKOut.UseVisualStyleBackColor = true;
            this.buttonMCLKOut.Click += new System.EventHandler(this.buttonMCLKOut_Click);
            // 
            // ledMCLKOut
            // 
            this.ledMCLKOut.LoadingBegin();
            this.ledMCLKOut.Indicator.Bezel.Thickness = 1;
            this.ledMCLKOut.Location = new System.Drawing.Point(466, 310);
            this.ledMCLKOut.Name = "ledMCLKOut";
            this.ledMCLKOut.Size = new System.Drawing.Size(17, 17);
            this.ledMCLKOut.LoadingEnd();
            // 
            // FactoryTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 521);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBoxRadioTest);
            this.Name = "FactoryTestForm";
            this.Text = "Factory Test";
            this.groupBoxRadioTest.ResumeLayout(false);
            this.groupBoxRadioTest.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private byte[] bytesSent = new byte[16];
        private System.ComponentModel.IContainer components = null;
        private readonly IFormAdministrator FrmMy;
        private System.Windows.Forms.GroupBox groupBoxRadioTest;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label43;
        internal System.Windows.Forms.TextBox textBoxFEMGain;
        private System.Windows.Forms.Label labelFEMGain;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
        private Iocomp.Instrumentation.Standard.Led ledAnt2;
        private Iocomp.Instrumentation.Standard.Led ledAnt1;
        private System.Windows.Forms.Button buttonAnt2;
        private System.Windows.Forms.Button buttonAnt1;
        private System.Windows.Forms.RadioButton radioButtonAutoChanSel;
        private System.Windows.Forms.RadioButton radioButtonManualChanSel;
        private System.Windows.Forms.Panel panel9;
        private Iocomp.Instrumentation.Standard.Led ledModPackets;
        private System.Windows.Forms.Label label11;
        private Iocomp.Instrumentation.Standard.Led ledModCW;
        private System.Windows.Forms.Button buttonTX_OFF;
        private System.Windows.Forms.Button buttonModCW;
        private System.Windows.Forms.Button buttonModPackets;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label14;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerPApow;
        private System.Windows.Forms.Button buttonPApowUP;
        private System.Windows.Forms.Button buttonPApowDN;
        private System.Windows.Forms.Panel panel6;
        private Iocomp.Instrumentation.Standard.SevenSegmentInteger sevenSegmentIntegerTXchan;
        private System.Windows.Forms.Button buttonTXchUP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button buttonTXchDN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButtonStereo;
        private System.Windows.Forms.RadioButton radioButtonMono;
        private Iocomp.Instrumentation.Standard.Led ledFHSS;
        private System.Windows.Forms.Button buttonFHSS;
        private System.Windows.Forms.Button buttonDSPLoopback;
        public Iocomp.Instrumentation.Standard.Led ledDSPLoopback;
        public System.Windows.Forms.Label labelSent;
        public System.Windows.Forms.Label labelReceived;
        public System.Windows.Forms.Label labelPercentDiff;
        public System.Windows.Forms.Label labelDifference;
        public Iocomp.Instrumentation.Standard.Led ledMCLKOut;
        private System.Windows.Forms.Button buttonMCLKOut;
    }
}
