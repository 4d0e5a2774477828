// Stand-in for the commercial Iocomp instrumentation library, written for this project from the
// way MeldeVex calls it: the plot control and the objects it holds (channels, axes, limit bands,
// annotations, labels and legends), drawn plainly with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Types;

namespace Iocomp.Classes
{
    public class AnnotationText
    {
    }

    public class PlotPen : Part
    {
        private Color color;
        private bool visible = true;
        private double thickness = 1;
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public double Thickness { get { return thickness; } set { Set(ref thickness, value); } }

        internal Pen Create(Color otherwise)
        {
            return new Pen(color.IsEmpty ? otherwise : color, (float)Math.Max(1, thickness));
        }
    }

    public class PlotBrush : Part
    {
        private PlotBrushStyle style;
        private Color solid, start = Color.White, stop = Color.Black;
        private bool visible;

        internal PlotBrush(bool visible)
        {
            this.visible = visible;
        }

        public PlotBrushStyle Style { get { return style; } set { Set(ref style, value); } }
        public Color SolidColor { get { return solid; } set { Set(ref solid, value); } }
        public Color GradientStartColor { get { return start; } set { Set(ref start, value); } }
        public Color GradientStopColor { get { return stop; } set { Set(ref stop, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }

        /// <summary>The colour text on this brush is read against.</summary>
        internal Color Tone(Color otherwise)
        {
            if (style == PlotBrushStyle.Solid)
                return solid.IsEmpty ? otherwise : solid;
            return Color.FromArgb((start.R + stop.R) / 2, (start.G + stop.G) / 2, (start.B + stop.B) / 2);
        }

        internal Brush Create(RectangleF r, Color otherwise)
        {
            if (style == PlotBrushStyle.Solid || r.Width < 1 || r.Height < 1)
                return new SolidBrush(solid.IsEmpty ? otherwise : solid);
            float angle = style == PlotBrushStyle.HorizontalGradient || style == PlotBrushStyle.GradientH ? 0 : style == PlotBrushStyle.Angular ? 45 : style == PlotBrushStyle.SeaShell ? 135 : 90;
            return new LinearGradientBrush(RectangleF.Inflate(r, 0.5f, 0.5f), start, stop, angle);
        }
    }

    public class PlotFill : Part
    {
        private bool visible = true;

        public PlotFill() : this(true)
        {
        }

        internal PlotFill(bool brushVisible)
        {
            Brush = Child(new PlotBrush(brushVisible));
            Pen = Child(new PlotPen());
        }

        public PlotBrush Brush { get; private set; }
        public PlotPen Pen { get; private set; }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }

        internal void Draw(Graphics g, RectangleF r, Color otherwise)
        {
            if (!visible)
                return;
            if (Brush.Visible)
                using (Brush b = Brush.Create(r, otherwise))
                    g.FillRectangle(b, r);
            if (Pen.Visible)
                using (Pen p = Pen.Create(Color.Black))
                    g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
        }
    }

    /// <summary>Base of everything a plot holds; most settings are only kept.</summary>
    public class PlotObject : Part
    {
        private bool visible = true;
        public string Name { get; set; }
        public string TitleText { get; set; } = "";
        public bool UserCanEdit { get; set; }
        public bool CanFocus { get; set; }
        public bool ContextMenuEnabled { get; set; }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
        public bool Enabled { get; set; } = true;
        public int DockOrder { get; set; }
        public int DockMargin { get; set; }
        public double MarginOuter { get; set; }
        public int Layer { get; set; }
    }

    public class PlotDataPoint : Part
    {
        private PlotFill fill;
        internal double X, Y;
        public PlotFill Fill { get { return fill; } set { Set(ref fill, value); } }
    }

    public class PlotChannelBase : PlotObject
    {
        private const int MaxPoints = 10000;
        internal readonly List<PlotDataPoint> Points = new List<PlotDataPoint>();

        public virtual Color Color { get; set; } = Color.Red;
        public bool SendXAxisTrackingData { get; set; } = true;
        public bool SendYAxisTrackingData { get; set; } = true;
        public bool VisibleInLegend { get; set; } = true;

        public void AddXY(double x, double y)
        {
            Points.Add(Child(new PlotDataPoint { X = x, Y = y }));
            if (Points.Count > MaxPoints)
                Points.RemoveAt(0);
            Touch();
        }
    }

    public class PlotTraceLine : Part
    {
        private Color color = Color.Red;
        private double thickness = 1;
        private bool visible = true;
        public Color Color { get { return color; } set { Set(ref color, value); } }
        public double Thickness { get { return thickness; } set { Set(ref thickness, value); } }
        public bool Visible { get { return visible; } set { Set(ref visible, value); } }
    }

    public class PlotMarkers : Part
    {
        public bool Visible { get; set; }
    }

    /// <summary>A line through the points in the order they were added.</summary>
    public class PlotChannelTrace : PlotChannelBase
    {
        public PlotChannelTrace()
        {
            Trace = Child(new PlotTraceLine());
            Markers = Child(new PlotMarkers());
        }

        public PlotTraceLine Trace { get; private set; }
        public PlotMarkers Markers { get; private set; }

        /// <summary>The channel colour; it also colours the trace line.</summary>
        public override Color Color
        {
            get { return base.Color; }
            set
            {
                base.Color = value;
                Trace.Color = value;
            }
        }
    }

    public class PlotChannelTraceXY : PlotChannelTrace
    {
    }

    /// <summary>One bar per point, from Reference to the point's Y.</summary>
    public class PlotChannelBar : PlotChannelBase
    {
        public PlotChannelBar()
        {
            Fill = Child(new PlotFill());
        }

        public PlotFill Fill { get; private set; }
        public double Width { get; set; } = 1;
        public double Reference { get; set; }
        public bool DrawCustomDataPointAttributes { get; set; }

        public PlotDataPoint this[int index]
        {
            get { return Points[index]; }
        }

        /// <summary>Sets the Y of the point at index.</summary>
        public void SetY(int index, double y)
        {
            Points[index].Y = y;
            Touch();
        }
    }

    public class PlotAnnotation : PlotObject
    {
        private double x, y;
        public double X { get { return x; } set { Set(ref x, value); } }
        public double Y { get { return y; } set { Set(ref y, value); } }
        public int Height { get; set; }
    }

    public class PlotAnnotationLine : PlotAnnotation
    {
        private double x1, y1, x2, y2;

        public PlotAnnotationLine()
        {
            Pen = Child(new PlotPen());
        }

        public PlotPen Pen { get; private set; }
        public double Point1X { get { return x1; } set { Set(ref x1, value); } }
        public double Point1Y { get { return y1; } set { Set(ref y1, value); } }
        public double Point2X { get { return x2; } set { Set(ref x2, value); } }
        public double Point2Y { get { return y2; } set { Set(ref y2, value); } }
    }

    public class PlotAnnotationText : PlotAnnotation
    {
        private string text = "";
        private Font font;
        private Color fore;
        public string Text { get { return text; } set { Set(ref text, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public Color ForeColor { get { return fore; } set { Set(ref fore, value); } }
        public int Rotation { get; set; }
        public TextLayout TextLayout { get; } = new TextLayout();
    }

    public class PlotAnnotationTextBox : PlotAnnotation
    {
        private string text = "";
        private Font font;
        public string Text { get { return text; } set { Set(ref text, value); } }
        public Font Font { get { return font; } set { Set(ref font, value); } }
        public bool FixedSize { get; set; }
    }

    public class PlotLimitBandY : PlotObject
    {
        private double start, stop;

        public PlotLimitBandY()
        {
            Fill = Child(new PlotFill());
        }

        public PlotFill Fill { get; private set; }
        public Color Color { get; set; } = Color.Red;
        public PlotClippingStyle ClippingStyle { get; set; }
        public double YStart { get { return start; } set { Set(ref start, value); } }
        public double YStop { get { return stop; } set { Set(ref stop, value); } }
    }

    public class PlotAxisTitle
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public bool Visible { get; set; }
        public double MarginSpacing { get; set; }
        public TextLayout TextLayout { get; } = new TextLayout();
    }

    public class PlotGridLines
    {
        public bool ShowOnTop { get; set; }
    }

    public class PlotTracking
    {
        public bool Enabled { get; set; } = true;
        public PlotTrackingStyle Style { get; set; }
    }

    public class PlotAxis : PlotObject
    {
        public PlotAxis()
        {
            ScaleRange = Child(new ScaleRange());
        }

        public ScaleRange ScaleRange { get; private set; }
        public ScaleDisplay ScaleDisplay { get; } = new ScaleDisplay();
        public PlotAxisTitle Title { get; } = new PlotAxisTitle();
        public PlotGridLines GridLines { get; } = new PlotGridLines();
        public PlotTracking Tracking { get; } = new PlotTracking();
        public bool ControlKeyToggleEnabled { get; set; }
        public bool MasterUISlave { get; set; }
        public double DockStackingEndsMargin { get; set; }
        public bool DockForceStacking { get; set; }
    }

    public class PlotXAxis : PlotAxis
    {
    }

    public class PlotYAxis : PlotAxis
    {
    }

    public class PlotLabelBasic : PlotObject
    {
        public string Text { get; set; } = "";
        public Font Font { get; set; }
        public TextLayout TextLayout { get; } = new TextLayout();
        public int ImageIndex { get; set; } = -1;
        public bool ImageTransparent { get; set; }
        public PlotDockAutoSizeAlignment DockAutoSizeAlignment { get; set; }
    }

    public class PlotWrapping
    {
        public double Margin { get; set; }
    }

    public class PlotLegendBasic : PlotObject
    {
        public double Spacing { get; set; }
        public double TitleMargin { get; set; }
        public PlotWrapping Wrapping { get; } = new PlotWrapping();
    }

    public class PlotDataView : PlotObject
    {
        public PlotDataView()
        {
            FillInside = Child(new PlotFill(false));
            FillOutside = Child(new PlotFill(false));
        }

        public bool AxesControlEnabled { get; set; }
        public double DockDepthRatio { get; set; }
        public PlotFill FillInside { get; private set; }
        public PlotFill FillOutside { get; private set; }
    }

    public class PlotHint
    {
        public PlotFill Fill { get; } = new PlotFill();
    }

    public class PlotDataCursorXY : PlotObject
    {
        public PlotHint Hint { get; } = new PlotHint();
    }

    /// <summary>The objects of one collection that are of kind T, by their index in the whole collection.</summary>
    public class PlotKind<T> where T : PlotObject
    {
        private readonly List<PlotObject> items;

        internal PlotKind(List<PlotObject> items)
        {
            this.items = items;
        }

        public T this[int index]
        {
            get { return (T)items[index]; }
        }
    }

    public class PlotList : Part
    {
        internal readonly List<PlotObject> Items = new List<PlotObject>();

        public int Count
        {
            get { return Items.Count; }
        }

        public void Add(PlotObject item)
        {
            item.Parent = this;
            Items.Add(item);
            Touch();
        }

        internal IEnumerable<T> All<T>() where T : PlotObject
        {
            foreach (PlotObject o in Items)
                if (o is T)
                    yield return (T)o;
        }

        internal T First<T>() where T : PlotObject, new()
        {
            foreach (T o in All<T>())
                return o;
            return new T();
        }
    }

    public class PlotChannels : PlotList
    {
        public PlotChannels()
        {
            Trace = new PlotKind<PlotChannelTrace>(Items);
            TraceXY = new PlotKind<PlotChannelTraceXY>(Items);
            Bar = new PlotKind<PlotChannelBar>(Items);
        }

        public PlotKind<PlotChannelTrace> Trace { get; private set; }
        public PlotKind<PlotChannelTraceXY> TraceXY { get; private set; }
        public PlotKind<PlotChannelBar> Bar { get; private set; }
    }

    public class PlotAnnotations : PlotList
    {
        public PlotAnnotations()
        {
            Text = new PlotKind<PlotAnnotationText>(Items);
            TextBox = new PlotKind<PlotAnnotationTextBox>(Items);
            Line = new PlotKind<PlotAnnotationLine>(Items);
        }

        public PlotKind<PlotAnnotationText> Text { get; private set; }
        public PlotKind<PlotAnnotationTextBox> TextBox { get; private set; }
        public PlotKind<PlotAnnotationLine> Line { get; private set; }
    }

    public class PlotPrintAdapter
    {
        public bool ShowPrintDialog { get; set; } = true;
    }
}

namespace Iocomp.Instrumentation.Plotting
{
    /// <summary>
    /// A plot of trace and bar channels against one X and one Y axis, with limit bands,
    /// annotations, labels on top and a legend on the right. An axis whose tracking is on
    /// follows the data: the X axis scrolls to the newest point, the Y axis expands.
    /// </summary>
    public class Plot : ControlBase
    {
        public Plot()
        {
            Channels = new PlotChannels { Owner = this };
            Annotations = new PlotAnnotations { Owner = this };
            Limits = new PlotList { Owner = this };
            XAxes = new PlotList { Owner = this };
            YAxes = new PlotList { Owner = this };
            Labels = new PlotList { Owner = this };
            Legends = new PlotList { Owner = this };
            DataViews = new PlotList { Owner = this };
            DataCursors = new PlotList { Owner = this };
            Background = new PlotBrush(false) { Owner = this };
        }

        public PlotChannels Channels { get; private set; }
        public PlotAnnotations Annotations { get; private set; }
        public PlotList Limits { get; private set; }
        public PlotList XAxes { get; private set; }
        public PlotList YAxes { get; private set; }
        public PlotList Labels { get; private set; }
        public PlotList Legends { get; private set; }
        public PlotList DataViews { get; private set; }
        public PlotList DataCursors { get; private set; }
        public PlotBrush Background { get; private set; }
        public PlotPrintAdapter PrintAdapter { get; } = new PlotPrintAdapter();
        public bool ContextMenusEnabled { get; set; } = true;

        private void Track(PlotAxis axis, bool x)
        {
            if (!axis.Tracking.Enabled || axis.Tracking.Style == PlotTrackingStyle.None)
                return;
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (PlotChannelBase c in Channels.All<PlotChannelBase>())
                if (c.Visible && (x ? c.SendXAxisTrackingData : c.SendYAxisTrackingData))
                    foreach (PlotDataPoint p in c.Points)
                    {
                        double v = x ? p.X : p.Y;
                        lo = Math.Min(lo, v);
                        hi = Math.Max(hi, v);
                    }
            ScaleRange r = axis.ScaleRange;
            if (lo > hi || r.span <= 0)
                return;
            if (x && hi > r.Max)
                r.min = hi - r.span;
            else if (!x && (lo < r.min || hi > r.Max))
            {
                double max = Math.Max(hi, r.Max);
                r.min = Math.Min(lo, r.min);
                r.span = max - r.min;
            }
        }

        protected override void Draw(Graphics g, Rectangle r)
        {
            Color back = BackColor;
            if (Background.Visible)
            {
                using (Brush b = Background.Create(r, BackColor))
                    g.FillRectangle(b, r);
                back = Background.Tone(BackColor);
            }
            Color fore = Contrast(back);
            PlotXAxis xa = XAxes.First<PlotXAxis>();
            PlotYAxis ya = YAxes.First<PlotYAxis>();
            Track(xa, true);
            Track(ya, false);

            // Labels stacked on top.
            using (Brush b = new SolidBrush(fore))
                foreach (PlotLabelBasic l in Labels.All<PlotLabelBasic>())
                    if (l.Visible && !string.IsNullOrEmpty(l.Text))
                    {
                        Font f = l.Font ?? Font;
                        int h = (int)g.MeasureString(l.Text, f, r.Width).Height + 2;
                        using (StringFormat sf = l.TextLayout.Format())
                        {
                            sf.LineAlignment = StringAlignment.Center;
                            g.DrawString(l.Text, f, b, new Rectangle(r.X + 2, r.Y, r.Width - 4, h), sf);
                        }
                        r = new Rectangle(r.X, r.Y + h, r.Width, r.Height - h);
                    }

            // Legend entries on the right.
            List<PlotChannelBase> legend = new List<PlotChannelBase>();
            foreach (PlotLegendBasic l in Legends.All<PlotLegendBasic>())
                if (l.Visible && l.Enabled)
                {
                    foreach (PlotChannelBase c in Channels.All<PlotChannelBase>())
                        if (c.Visible && c.VisibleInLegend)
                            legend.Add(c);
                    break;
                }
            float lw = 0;
            foreach (PlotChannelBase c in legend)
                lw = Math.Max(lw, g.MeasureString(c.TitleText, Font).Width + 26);
            r.Width -= (int)lw;

            // Axes around the data view.
            int fh = Font.Height;
            float xh = (xa.ScaleDisplay.Visible ? fh + 4 : 2) + (xa.Title.Visible ? (xa.Title.Font ?? Font).Height + 2 : 0);
            float top = r.Y + fh / 2f, height = r.Bottom - top - xh;
            List<double> yt = ya.ScaleDisplay.Ticks(ya.ScaleRange, height, fh * 2);
            float yw = 2;
            if (ya.ScaleDisplay.Visible)
                foreach (double t in yt)
                    yw = Math.Max(yw, g.MeasureString(ya.ScaleDisplay.TextFormatting.Format(t), Font).Width + 6);
            if (ya.Title.Visible)
                yw += (ya.Title.Font ?? Font).Height + 2;
            RectangleF dv = new RectangleF(r.X + yw, top, r.Right - r.X - yw - fh, height);
            if (dv.Width < 4 || dv.Height < 4)
                return;
            List<double> xt = xa.ScaleDisplay.Ticks(xa.ScaleRange, dv.Width, 6 * fh);
            ScaleRange xr = xa.ScaleRange, yr = ya.ScaleRange;
            Func<double, float> mx = v => (float)Math.Max(-1e5, Math.Min(1e5, dv.X + xr.Fraction(v) * dv.Width));
            Func<double, float> my = v => (float)Math.Max(-1e5, Math.Min(1e5, dv.Bottom - yr.Fraction(v) * dv.Height));

            PlotDataView view = DataViews.First<PlotDataView>();
            if (view.FillInside.Brush.Visible)
                using (Brush b = view.FillInside.Brush.Create(dv, back))
                    g.FillRectangle(b, dv);
            GraphicsState state = g.Save();
            g.SetClip(dv);
            foreach (PlotLimitBandY l in Limits.All<PlotLimitBandY>())
                if (l.Visible)
                {
                    float a = my(l.YStart), z = my(l.YStop);
                    l.Fill.Draw(g, new RectangleF(dv.X, Math.Min(a, z), dv.Width, Math.Abs(z - a)), l.Color);
                }
            if (!xa.GridLines.ShowOnTop || !ya.GridLines.ShowOnTop)
                DrawGrid(g, dv, fore, xt, yt, mx, my, !xa.GridLines.ShowOnTop, !ya.GridLines.ShowOnTop);
            foreach (PlotChannelBase c in Channels.All<PlotChannelBase>())
                if (c.Visible)
                    DrawChannel(g, c, mx, my);
            DrawGrid(g, dv, fore, xt, yt, mx, my, xa.GridLines.ShowOnTop, ya.GridLines.ShowOnTop);
            foreach (PlotAnnotation a in Annotations.All<PlotAnnotation>())
                if (a.Visible)
                    DrawAnnotation(g, a, fore, mx(a.X), my(a.Y), mx, my);
            g.Restore(state);
            using (Pen p = new Pen(Color.FromArgb(160, fore)))
                g.DrawRectangle(p, dv.X, dv.Y, dv.Width, dv.Height);

            // Scale texts and titles.
            using (Brush b = new SolidBrush(fore))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                float y = dv.Bottom + 2;
                if (ya.ScaleDisplay.Visible)
                    foreach (double t in yt)
                        g.DrawString(ya.ScaleDisplay.TextFormatting.Format(t), Font, b, dv.X - 3, my(t), sf);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Near;
                if (xa.ScaleDisplay.Visible)
                {
                    foreach (double t in xt)
                        g.DrawString(xa.ScaleDisplay.TextFormatting.Format(t), Font, b, mx(t), y, sf);
                    y += fh + 2;
                }
                if (xa.Title.Visible)
                    g.DrawString(xa.Title.Text, xa.Title.Font ?? Font, b, dv.X + dv.Width / 2, y, sf);
                if (ya.Title.Visible)
                {
                    GraphicsState s = g.Save();
                    g.TranslateTransform(r.X + 1, dv.Y + dv.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(ya.Title.Text, ya.Title.Font ?? Font, b, 0, 0, sf);
                    g.Restore(s);
                }
                float ly = dv.Y;
                foreach (PlotChannelBase c in legend)
                {
                    PlotChannelTrace trace = c as PlotChannelTrace;
                    using (Pen p = new Pen(trace != null ? trace.Trace.Color : c.Color, 2))
                        g.DrawLine(p, r.Right + 4, ly + fh / 2f, r.Right + 18, ly + fh / 2f);
                    g.DrawString(c.TitleText, Font, b, r.Right + 22, ly);
                    ly += fh + 2;
                }
            }
        }

        private static void DrawGrid(Graphics g, RectangleF dv, Color fore, List<double> xt, List<double> yt, Func<double, float> mx, Func<double, float> my, bool x, bool y)
        {
            using (Pen p = new Pen(Color.FromArgb(70, fore)) { DashStyle = DashStyle.Dot })
            {
                if (x)
                    foreach (double t in xt)
                        g.DrawLine(p, mx(t), dv.Top, mx(t), dv.Bottom);
                if (y)
                    foreach (double t in yt)
                        g.DrawLine(p, dv.Left, my(t), dv.Right, my(t));
            }
        }

        private static void DrawChannel(Graphics g, PlotChannelBase c, Func<double, float> mx, Func<double, float> my)
        {
            PlotChannelBar bar = c as PlotChannelBar;
            if (bar != null)
            {
                foreach (PlotDataPoint p in c.Points)
                {
                    float x1 = mx(p.X - bar.Width / 2), x2 = mx(p.X + bar.Width / 2), y1 = my(p.Y), y2 = my(bar.Reference);
                    RectangleF r = RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
                    if (r.Height >= 1)
                        (bar.DrawCustomDataPointAttributes && p.Fill != null ? p.Fill : bar.Fill).Draw(g, r, c.Color);
                }
                return;
            }
            PlotChannelTrace trace = c as PlotChannelTrace;
            if (trace == null || c.Points.Count == 0)
                return;
            PointF[] pts = new PointF[c.Points.Count];
            for (int i = 0; i < pts.Length; i++)
                pts[i] = new PointF(mx(c.Points[i].X), my(c.Points[i].Y));
            using (Pen p = new Pen(trace.Trace.Color, (float)Math.Max(1, trace.Trace.Thickness)))
            {
                if (trace.Trace.Visible && pts.Length > 1)
                    g.DrawLines(p, pts);
                if (trace.Markers.Visible || pts.Length == 1)
                    foreach (PointF pt in pts)
                        g.DrawRectangle(p, pt.X - 2, pt.Y - 2, 4, 4);
            }
        }

        /// <summary>Draws one annotation; texts sit above their point, aligned across it by their horizontal alignment.</summary>
        private void DrawAnnotation(Graphics g, PlotAnnotation a, Color fore, float x, float y, Func<double, float> mx, Func<double, float> my)
        {
            PlotAnnotationLine line = a as PlotAnnotationLine;
            if (line != null)
            {
                using (Pen p = line.Pen.Create(fore))
                    g.DrawLine(p, mx(line.Point1X), my(line.Point1Y), mx(line.Point2X), my(line.Point2Y));
                return;
            }
            PlotAnnotationText text = a as PlotAnnotationText;
            PlotAnnotationTextBox box = a as PlotAnnotationTextBox;
            string s = text != null ? text.Text : box != null ? box.Text : "";
            Font font = (text != null ? text.Font : box != null ? box.Font : null) ?? Font;
            if (string.IsNullOrEmpty(s))
                return;
            SizeF size = g.MeasureString(s, font);
            int rotation = text != null ? text.Rotation : 0;
            bool turned = Math.Abs(rotation) % 180 == 90;
            float w = turned ? size.Height : size.Width, h = turned ? size.Width : size.Height;
            StringAlignment align = text != null ? text.TextLayout.AlignmentHorizontal.Style : StringAlignment.Center;
            float left = align == StringAlignment.Near ? x : align == StringAlignment.Center ? x - w / 2 : x - w;
            RectangleF r = new RectangleF(left, y - h, w, h);
            if (box != null)
            {
                r.Inflate(2, 1);
                r.Y -= 1;
                g.FillRectangle(Brushes.White, r);
                g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(r.X + r.Width / 2, r.Y + r.Height / 2);
            g.RotateTransform(rotation);
            Color c = box != null ? Color.Black : text.ForeColor.IsEmpty ? fore : text.ForeColor;
            using (Brush b = new SolidBrush(c))
                g.DrawString(s, font, b, -size.Width / 2, -size.Height / 2);
            g.Restore(state);
        }
    }
}
