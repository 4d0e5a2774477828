/*
 * A Windows Forms user control that shows one node's link status: a plot with two antenna traces
 * and a packet-error trace, two signal-strength gauges, an audio level bar and two red LEDs.
 * Callers push readings in through the setters and Plot methods. Every trace point uses the public
 * counter as its X value, and nothing in this class changes it. Clicking the name label works only
 * with an instance built by the constructor that takes an IFormAdministrator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Instrumentation.Plotting;
using Iocomp.Instrumentation.Standard;
using Label = System.Windows.Forms.Label;

namespace MeldeVex
{
    public class DynGB : UserControl
    {
        private readonly IFormAdministrator FrmMy;
        /// <summary>
        /// X coordinate shared by all three traces; the caller must advance it between samples.
        /// </summary>
        public int counter;
        private Label labelPacketLoss;
        private Led ledDroppedPacket;
        private Label labelAudio;
        private LedBar ledBarAudio;
        private GaugeLinear gaugeLinearSummaryNodeRSSI2;
        private Plot plot1;
        private Led ledAudioClip;
        private GroupBox groupBoxNode;
        private Label labelNodeName;
        private GaugeLinear gaugeLinearSummaryNodeRSSI1;
        private int nodeNumber;
        private IContainer components = null;

        public DynGB()
        {
            this.InitializeComponent();
        }

        public DynGB(IFormAdministrator FrmMy)
        {
            this.FrmMy = FrmMy;
            this.InitializeComponent();
        }


        public int NodeNumber
        {
            get { return nodeNumber; }
            set { nodeNumber = value; }
        }

 
        public string GBText
        {
            set
            {
                this.groupBoxNode.Text = value;

            }
        }

        public string NodeName
        {
            get
            {
                return this.labelNodeName.Text;
            }
            set
            {
                this.labelNodeName.Text=value;

            }
        }

        public int NodeRSSI1
        {
            set
            {
                // The gauge scale runs from -95 (Min) to 0 (Min plus Span 95).
                this.gaugeLinearSummaryNodeRSSI1.Value.AsInteger = value;
            }
        }

        public int NodeRSSI2
        {
            set
            {
                this.gaugeLinearSummaryNodeRSSI2.Value.AsInteger = value;

            }
        }

        public void PlotAnt1(int value)
        {

            // Trace indexes follow the order channels are added in InitializeComponent: 0 is Ant1,
            // 1 is Ant2, 2 is PER.
            this.plot1.Channels.TraceXY[0].AddXY(counter, value);

        }

        public void PlotAnt2(int value)
        {

            this.plot1.Channels.TraceXY[1].AddXY(counter, value);

        }

        public void PlotPER(double value)
        {

            // Zero or negative values add no point, so that trace shows gaps.
            if (value > 0)
            {

                // Maps a fraction onto the -100-based Y axis, e.g. 0.25 gives -75 and 1.0 gives 0.
                value = -100 + (100 * value);
                this.plot1.Channels.TraceXY[2].AddXY(counter, value);
            }
        }

        public int AudioLedBar
        {
            set
            {
                // Color sections run green up to 75, yellow from 75 to 90, and a default color
                // from 90 to 100.
                this.ledBarAudio.Value.AsInteger = value;
            }
        }

        private void labelNodeName_Click(object sender, EventArgs e)
        {
            // Asks the administrator to open the relay monitor window for this control's node
            // number.
            this.FrmMy.CreateRelayMonitorWindow(this.NodeNumber);

        }

        public void SetTextColor(Color color)
        {
            this.groupBoxNode.ForeColor = color;
        }

        public void SetBackgroundColor(Color color)
        {
            this.groupBoxNode.BackColor = color;
        }


        public bool AudioClipLed
        {
            set
            {
                this.ledAudioClip.Value = value;
            }
        }
        public void LedDroppedPacket(bool value)
        {
            // The blinker is switched on and off together with the LED state.
            if (value)
            {
                this.ledDroppedPacket.Value = true;
                this.ledDroppedPacket.BlinkerEnabled = true;
            }
            else
            {
                this.ledDroppedPacket.Value = false;
                this.ledDroppedPacket.BlinkerEnabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Iocomp.Classes.ColorSection colorSection1 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection2 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection3 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection4 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection5 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection6 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.PointerGaugeLinear pointerGaugeLinear1 = new Iocomp.Classes.PointerGaugeLinear();
            Iocomp.Classes.PlotChannelTraceXY plotChannelTraceXY1 = new Iocomp.Classes.PlotChannelTraceXY();
            Iocomp.Classes.PlotChannelTraceXY plotChannelTraceXY2 = new Iocomp.Classes.PlotChannelTraceXY();
            Iocomp.Classes.PlotChannelTraceXY plotChannelTraceXY3 = new Iocomp.Classes.PlotChannelTraceXY();
            Iocomp.Classes.PlotDataCursorXY plotDataCursorXY1 = new Iocomp.Classes.PlotDataCursorXY();
            Iocomp.Classes.PlotDataView plotDataView1 = new Iocomp.Classes.PlotDataView();
            Iocomp.Classes.PlotLimitBandY plotLimitBandY1 = new Iocomp.Classes.PlotLimitBandY();
            Iocomp.Classes.PlotXAxis plotXAxis1 = new Iocomp.Classes.PlotXAxis();
            Iocomp.Classes.PlotYAxis plotYAxis1 = new Iocomp.Classes.PlotYAxis();
            Iocomp.Classes.ColorSection colorSection7 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection8 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.ColorSection colorSection9 = new Iocomp.Classes.ColorSection();
            Iocomp.Classes.PointerGaugeLinear pointerGaugeLinear2 = new Iocomp.Classes.PointerGaugeLinear();
            this.labelPacketLoss = new System.Windows.Forms.Label();
            this.labelAudio = new System.Windows.Forms.Label();
            this.groupBoxNode = new System.Windows.Forms.GroupBox();
            this.ledDroppedPacket = new Iocomp.Instrumentation.Standard.Led();
            this.ledBarAudio = new Iocomp.Instrumentation.Standard.LedBar();
            this.gaugeLinearSummaryNodeRSSI2 = new Iocomp.Instrumentation.Standard.GaugeLinear();
            this.plot1 = new Iocomp.Instrumentation.Plotting.Plot();
            this.ledAudioClip = new Iocomp.Instrumentation.Standard.Led();
            this.labelNodeName = new System.Windows.Forms.Label();
            this.gaugeLinearSummaryNodeRSSI1 = new Iocomp.Instrumentation.Standard.GaugeLinear();
            this.groupBoxNode.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPacketLoss
            // 
            this.labelPacketLoss.AutoSize = true;
            this.labelPacketLoss.Font = new System.Drawing.Font("Arial", 6.75F);
            this.labelPacketLoss.Location = new System.Drawing.Point(50, 297);
            this.labelPacketLoss.Name = "labelPacketLoss";
            this.labelPacketLoss.Size = new System.Drawing.Size(40, 24);
            this.labelPacketLoss.TabIndex = 161;
            this.labelPacketLoss.Text = "Dropped\r\nPackets";
            this.labelPacketLoss.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAudio
            // 
            this.labelAudio.AutoSize = true;
            this.labelAudio.Font = new System.Drawing.Font("Arial", 6.75F);
            this.labelAudio.Location = new System.Drawing.Point(142, 307);
            this.labelAudio.Name = "labelAudio";
            this.labelAudio.Size = new System.Drawing.Size(28, 12);
            this.labelAudio.TabIndex = 158;
            this.labelAudio.Text = "Audio";
            // 
            // groupBoxNode
            // 
            this.groupBoxNode.BackColor = System.Drawing.Color.White;
            this.groupBoxNode.Controls.Add(this.labelPacketLoss);
            this.groupBoxNode.Controls.Add(this.ledDroppedPacket);
            this.groupBoxNode.Controls.Add(this.labelAudio);
            this.groupBoxNode.Controls.Add(this.ledBarAudio);
            this.groupBoxNode.Controls.Add(this.gaugeLinearSummaryNodeRSSI2);
            this.groupBoxNode.Controls.Add(this.plot1);
            this.groupBoxNode.Controls.Add(this.ledAudioClip);
            this.groupBoxNode.Controls.Add(this.labelNodeName);
            this.groupBoxNode.Controls.Add(this.gaugeLinearSummaryNodeRSSI1);
            this.groupBoxNode.ForeColor = System.Drawing.Color.Black;
            this.groupBoxNode.Location = new System.Drawing.Point(0, 0);
            this.groupBoxNode.Name = "groupBoxNode";
            this.groupBoxNode.Size = new System.Drawing.Size(185, 325);
            this.groupBoxNode.TabIndex = 9;
            this.groupBoxNode.TabStop = false;
            this.groupBoxNode.Text = "Node";
            // 
            // ledDroppedPacket
            // 
            this.ledDroppedPacket.LoadingBegin();
            this.ledDroppedPacket.AutoSize = false;
            this.ledDroppedPacket.Indicator.ColorActive = System.Drawing.Color.Red;
            this.ledDroppedPacket.Location = new System.Drawing.Point(61, 278);
            this.ledDroppedPacket.Name = "ledDroppedPacket";
            this.ledDroppedPacket.Size = new System.Drawing.Size(20, 20);
            this.ledDroppedPacket.LoadingEnd();
            // 
            // ledBarAudio
            // 
            this.ledBarAudio.LoadingBegin();
            colorSection1.Color = System.Drawing.Color.Lime;
            colorSection1.Stop = 75D;
            colorSection2.Color = System.Drawing.Color.Yellow;
            colorSection2.Start = 75D;
            colorSection2.Stop = 90D;
            colorSection3.Start = 90D;
            colorSection3.Stop = 100D;
            this.ledBarAudio.ColorSections.Add(colorSection1);
            this.ledBarAudio.ColorSections.Add(colorSection2);
            this.ledBarAudio.ColorSections.Add(colorSection3);
            this.ledBarAudio.Location = new System.Drawing.Point(147, 178);
            this.ledBarAudio.Name = "ledBarAudio";
            this.ledBarAudio.Segments.CountDesired = 61;
            this.ledBarAudio.Segments.Width = 14;
            this.ledBarAudio.Size = new System.Drawing.Size(18, 125);
            this.ledBarAudio.LoadingEnd();
            // 
            // gaugeLinearSummaryNodeRSSI2
            // 
            this.gaugeLinearSummaryNodeRSSI2.LoadingBegin();
            colorSection4.Start = -100D;
            colorSection4.Stop = -82D;
            colorSection5.Color = System.Drawing.Color.Yellow;
            colorSection5.Start = -82D;
            colorSection5.Stop = -65D;
            colorSection6.Color = System.Drawing.Color.Lime;
            colorSection6.Start = -65D;
            colorSection6.Stop = 5D;
            this.gaugeLinearSummaryNodeRSSI2.ColorSections.Add(colorSection4);
            this.gaugeLinearSummaryNodeRSSI2.ColorSections.Add(colorSection5);
            this.gaugeLinearSummaryNodeRSSI2.ColorSections.Add(colorSection6);
            this.gaugeLinearSummaryNodeRSSI2.Font = new System.Drawing.Font("Arial", 6.75F);
            this.gaugeLinearSummaryNodeRSSI2.Location = new System.Drawing.Point(87, 150);
            this.gaugeLinearSummaryNodeRSSI2.Name = "gaugeLinearSummaryNodeRSSI2";
            pointerGaugeLinear1.Margin = 2;
            pointerGaugeLinear1.Size = 7;
            this.gaugeLinearSummaryNodeRSSI2.Pointers.Add(pointerGaugeLinear1);
            this.gaugeLinearSummaryNodeRSSI2.ScaleDisplay.TextFormatting.Precision = 0;
            this.gaugeLinearSummaryNodeRSSI2.ScaleRange.LimitMaxUpperValue = 5D;
            this.gaugeLinearSummaryNodeRSSI2.ScaleRange.LimitMinLowerValue = -95D;
            this.gaugeLinearSummaryNodeRSSI2.ScaleRange.Min = -95D;
            this.gaugeLinearSummaryNodeRSSI2.ScaleRange.Span = 95D;
            this.gaugeLinearSummaryNodeRSSI2.Size = new System.Drawing.Size(36, 166);
            this.gaugeLinearSummaryNodeRSSI2.LoadingEnd();
            // 
            // plot1
            // 
            this.plot1.LoadingBegin();
            this.plot1.Background.SolidColor = System.Drawing.Color.MidnightBlue;
            this.plot1.Background.Style = Iocomp.Types.PlotBrushStyle.Solid;
            this.plot1.Background.Visible = true;
            this.plot1.Border.Color = System.Drawing.Color.Transparent;
            this.plot1.Border.Margin = 0;
            this.plot1.Border.Style = Iocomp.Types.BorderStyleControl.Edge;
            plotChannelTraceXY1.CanFocus = false;
            plotChannelTraceXY1.Color = System.Drawing.Color.Red;
            plotChannelTraceXY1.ContextMenuEnabled = false;
            plotChannelTraceXY1.Markers.Visible = false;
            plotChannelTraceXY1.Name = "Channel 1";
            plotChannelTraceXY1.TitleText = "Ant1";
            plotChannelTraceXY1.Trace.Thickness = 2D;
            plotChannelTraceXY1.Trace.Visible = true;
            plotChannelTraceXY1.UserCanEdit = false;
            plotChannelTraceXY2.Color = System.Drawing.Color.Gold;
            plotChannelTraceXY2.Markers.Visible = false;
            plotChannelTraceXY2.Name = "Channel 2";
            plotChannelTraceXY2.TitleText = "Ant2";
            plotChannelTraceXY2.Trace.Thickness = 2D;
            plotChannelTraceXY2.Trace.Visible = true;
            plotChannelTraceXY3.CanFocus = false;
            plotChannelTraceXY3.Color = System.Drawing.Color.FromArgb(255, 255, 255);
            plotChannelTraceXY3.ContextMenuEnabled = false;
            plotChannelTraceXY3.Markers.Visible = false;
            plotChannelTraceXY3.Name = "Channel 3";
            plotChannelTraceXY3.SendXAxisTrackingData = false;
            plotChannelTraceXY3.SendYAxisTrackingData = false;
            plotChannelTraceXY3.TitleText = "PER";
            plotChannelTraceXY3.Trace.Thickness = 2D;
            plotChannelTraceXY3.Trace.Visible = true;
            plotChannelTraceXY3.UserCanEdit = false;
            plotChannelTraceXY3.VisibleInLegend = false;
            this.plot1.Channels.Add(plotChannelTraceXY1);
            this.plot1.Channels.Add(plotChannelTraceXY2);
            this.plot1.Channels.Add(plotChannelTraceXY3);
            plotDataCursorXY1.CanFocus = false;
            plotDataCursorXY1.ContextMenuEnabled = false;
            plotDataCursorXY1.Hint.Fill.Pen.Color = System.Drawing.SystemColors.InfoText;
            plotDataCursorXY1.Name = "Data-Cursor 1";
            plotDataCursorXY1.TitleText = "Data-Cursor 1";
            plotDataCursorXY1.UserCanEdit = false;
            this.plot1.DataCursors.Add(plotDataCursorXY1);
            plotDataView1.AxesControlEnabled = false;
            plotDataView1.CanFocus = false;
            plotDataView1.ContextMenuEnabled = false;
            plotDataView1.DockDepthRatio = 10D;
            plotDataView1.DockMargin = 0;
            plotDataView1.FillInside.Brush.Visible = true;
            plotDataView1.FillOutside.Visible = false;
            plotDataView1.Name = "Data-View 1";
            plotDataView1.TitleText = "Data-View 1";
            plotDataView1.UserCanEdit = false;
            this.plot1.DataViews.Add(plotDataView1);
            plotLimitBandY1.CanFocus = false;
            plotLimitBandY1.ClippingStyle = Iocomp.Types.PlotClippingStyle.Precise;
            plotLimitBandY1.Color = System.Drawing.Color.MistyRose;
            plotLimitBandY1.ContextMenuEnabled = false;
            plotLimitBandY1.Fill.Brush.GradientStartColor = System.Drawing.Color.MidnightBlue;
            plotLimitBandY1.Fill.Brush.GradientStopColor = System.Drawing.Color.Red;
            plotLimitBandY1.Fill.Brush.Style = Iocomp.Types.PlotBrushStyle.HorizontalGradient;
            plotLimitBandY1.Fill.Pen.Color = System.Drawing.Color.Black;
            plotLimitBandY1.Layer = 20;
            plotLimitBandY1.Name = "Limit 1";
            plotLimitBandY1.TitleText = "Limit 1";
            plotLimitBandY1.UserCanEdit = false;
            plotLimitBandY1.YStart = -80D;
            plotLimitBandY1.YStop = -100D;
            this.plot1.Limits.Add(plotLimitBandY1);
            this.plot1.Location = new System.Drawing.Point(5, 29);
            this.plot1.Name = "plot1";
            this.plot1.Size = new System.Drawing.Size(175, 119);
            this.plot1.TabIndex = 152;
            plotXAxis1.CanFocus = false;
            plotXAxis1.ContextMenuEnabled = false;
            plotXAxis1.ControlKeyToggleEnabled = false;
            plotXAxis1.DockOrder = 0;
            plotXAxis1.GridLines.ShowOnTop = true;
            plotXAxis1.MasterUISlave = false;
            plotXAxis1.Name = "X-Axis 1";
            plotXAxis1.ScaleDisplay.Margin = 0;
            plotXAxis1.ScaleDisplay.Visible = false;
            plotXAxis1.ScaleRange.Span = 25D;
            plotXAxis1.Title.MarginSpacing = 0D;
            plotXAxis1.Title.Text = "Elapsed Time";
            plotXAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0D;
            plotXAxis1.Title.TextLayout.AlignmentVertical.Margin = 0D;
            plotXAxis1.UserCanEdit = false;
            this.plot1.XAxes.Add(plotXAxis1);
            plotYAxis1.CanFocus = false;
            plotYAxis1.ContextMenuEnabled = false;
            plotYAxis1.ControlKeyToggleEnabled = false;
            plotYAxis1.DockOrder = 0;
            plotYAxis1.Enabled = false;
            plotYAxis1.GridLines.ShowOnTop = true;
            plotYAxis1.MasterUISlave = false;
            plotYAxis1.Name = "Y-Axis 1";
            plotYAxis1.ScaleDisplay.Margin = 2;
            plotYAxis1.ScaleDisplay.TextFormatting.Precision = 0;
            plotYAxis1.ScaleDisplay.Visible = false;
            plotYAxis1.ScaleRange.Min = -100D;
            plotYAxis1.Title.Font = new System.Drawing.Font("Arial", 6F);
            plotYAxis1.Title.MarginSpacing = 0D;
            plotYAxis1.Title.Text = "";
            plotYAxis1.Title.TextLayout.AlignmentHorizontal.Margin = 0D;
            plotYAxis1.Title.TextLayout.AlignmentVertical.Margin = 0D;
            plotYAxis1.Tracking.Enabled = false;
            plotYAxis1.UserCanEdit = false;
            this.plot1.YAxes.Add(plotYAxis1);
            this.plot1.LoadingEnd();
            // 
            // ledAudioClip
            // 
            this.ledAudioClip.LoadingBegin();
            this.ledAudioClip.Indicator.ColorActive = System.Drawing.Color.Red;
            this.ledAudioClip.Location = new System.Drawing.Point(146, 153);
            this.ledAudioClip.Name = "ledAudioClip";
            this.ledAudioClip.Size = new System.Drawing.Size(20, 20);
            this.ledAudioClip.LoadingEnd();
            // 
            // labelNodeName
            // 
            this.labelNodeName.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.labelNodeName.Location = new System.Drawing.Point(20, 11);
            this.labelNodeName.Name = "labelNodeName";
            this.labelNodeName.Size = new System.Drawing.Size(150, 14);
            this.labelNodeName.TabIndex = 4;
            this.labelNodeName.Text = "Idle";
            this.labelNodeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNodeName.Click += new System.EventHandler(this.labelNodeName_Click);
            // 
            // gaugeLinearSummaryNodeRSSI1
            // 
            this.gaugeLinearSummaryNodeRSSI1.LoadingBegin();
            colorSection7.Start = -100D;
            colorSection7.Stop = -82D;
            colorSection8.Color = System.Drawing.Color.Yellow;
            colorSection8.Start = -82D;
            colorSection8.Stop = -65D;
            colorSection9.Color = System.Drawing.Color.Lime;
            colorSection9.Start = -65D;
            colorSection9.Stop = 5D;
            this.gaugeLinearSummaryNodeRSSI1.ColorSections.Add(colorSection7);
            this.gaugeLinearSummaryNodeRSSI1.ColorSections.Add(colorSection8);
            this.gaugeLinearSummaryNodeRSSI1.ColorSections.Add(colorSection9);
            this.gaugeLinearSummaryNodeRSSI1.Font = new System.Drawing.Font("Arial", 6.75F);
            this.gaugeLinearSummaryNodeRSSI1.Location = new System.Drawing.Point(22, 150);
            this.gaugeLinearSummaryNodeRSSI1.Name = "gaugeLinearSummaryNodeRSSI1";
            pointerGaugeLinear2.Margin = 2;
            pointerGaugeLinear2.Size = 7;
            this.gaugeLinearSummaryNodeRSSI1.Pointers.Add(pointerGaugeLinear2);
            this.gaugeLinearSummaryNodeRSSI1.ScaleDisplay.TextFormatting.Precision = 0;
            this.gaugeLinearSummaryNodeRSSI1.ScaleRange.LimitMaxUpperValue = 5D;
            this.gaugeLinearSummaryNodeRSSI1.ScaleRange.LimitMinLowerValue = -95D;
            this.gaugeLinearSummaryNodeRSSI1.ScaleRange.Min = -95D;
            this.gaugeLinearSummaryNodeRSSI1.ScaleRange.Span = 95D;
            this.gaugeLinearSummaryNodeRSSI1.Size = new System.Drawing.Size(36, 166);
            this.gaugeLinearSummaryNodeRSSI1.LoadingEnd();
            // 
            // DynGB
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBoxNode);
            this.Name = "DynGB";
            this.Size = new System.Drawing.Size(185, 335);
            this.groupBoxNode.ResumeLayout(false);
            this.groupBoxNode.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
