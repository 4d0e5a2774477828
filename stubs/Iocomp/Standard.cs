// Stand-in for the commercial Iocomp instrumentation library, written for this project from the
// way MeldeVex calls it: the standard instruments (lamps, switches, labels, read-outs, gauges,
// bars and sliders), drawn plainly with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Iocomp.Classes;
using Iocomp.Delegates;

namespace Iocomp.Instrumentation.Standard
{
    /// <summary>A round lamp showing its active or inactive colour; it can blink while on.</summary>
    public class Led : ControlBase
    {
        private bool value, blinkOff;
        private Timer blinker;

        public Led()
        {
            Indicator = new Indicator { Owner = this };
        }

        public Indicator Indicator { get; private set; }

        public bool Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
            }
        }

        public bool BlinkerEnabled
        {
            get { return blinker != null; }
            set
            {
                if (value == (blinker != null))
                    return;
                if (value)
                {
                    blinker = new Timer { Interval = 500 };
                    blinker.Tick += delegate { blinkOff = !blinkOff; Invalidate(); };
                    blinker.Start();
                }
                else
                {
                    blinker.Dispose();
                    blinker = null;
                    blinkOff = false;
                }
                Invalidate();
            }
        }

        protected override void Draw(Graphics g, Rectangle r)
        {
            int d = Math.Min(r.Width, r.Height) - 1;
            Rectangle c = new Rectangle(r.X + (r.Width - d) / 2, r.Y + (r.Height - d) / 2, d, d);
            Indicator.Draw(g, c, value && !blinkOff, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BlinkerEnabled = false;
            base.Dispose(disposing);
        }
    }

    /// <summary>A push-on, push-off switch with a lamp strip and its Text.</summary>
    public class SwitchLed : ControlBase
    {
        private readonly Value value = new Value();

        public SwitchLed()
        {
            Indicator = new Indicator { Owner = this };
            SetStyle(ControlStyles.Selectable, true);
            value.Changed += delegate
            {
                Invalidate();
                if (value.EventsEnabled && ValueChanged != null)
                    ValueChanged(this, new ValueBooleanEventArgs());
            };
        }

        public event ValueBooleanEventHandler ValueChanged;

        public Indicator Indicator { get; private set; }

        public Value Value
        {
            get { return value; }
            set { this.value.AsDouble = value.AsDouble; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            value.AsBoolean = !value.AsBoolean;
        }

        protected override void Draw(Graphics g, Rectangle r)
        {
            ControlPaint.DrawButton(g, r, value.AsBoolean ? ButtonState.Pushed : ButtonState.Normal);
            r.Inflate(-4, -4);
            int h = Math.Min(Indicator.Height, r.Height / 2);
            if (h > 0)
            {
                Indicator.Draw(g, new Rectangle(r.X + r.Width / 6, r.Y, r.Width * 2 / 3, h), value.AsBoolean, false);
                r = new Rectangle(r.X, r.Y + h + 2, r.Width, r.Height - h - 2);
            }
            using (Brush b = new SolidBrush(ForeColor))
            using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(Text, Font, b, r, f);
        }
    }

    /// <summary>Text with a border.</summary>
    public class Label : ControlBase
    {
        public TextLayout TextLayout { get; } = new TextLayout();

        protected override void Draw(Graphics g, Rectangle r)
        {
            using (Brush b = new SolidBrush(ForeColor))
            using (StringFormat f = TextLayout.Format())
            {
                f.LineAlignment = StringAlignment.Center;
                g.DrawString(Text, Font, b, r, f);
            }
        }
    }

    /// <summary>A seven-segment read-out of a whole number.</summary>
    public class SevenSegmentInteger : SevenSegmentBase
    {
        private readonly Value value = new Value();

        public SevenSegmentInteger()
        {
            value.Changed += delegate { Invalidate(); };
        }

        public Value Value
        {
            get { return value; }
            set { this.value.AsDouble = value.AsDouble; }
        }

        internal override string Cells(out int point)
        {
            point = -1;
            return Layout(Math.Abs((long)Math.Round(value.AsDouble)).ToString(), value.AsDouble < 0, DigitCount, ShowSign);
        }

        /// <summary>Right-aligns the digits in count cells, keeping the lowest ones if too many, with a sign cell in front when shown.</summary>
        internal static string Layout(string digits, bool negative, int count, bool showSign)
        {
            count = Math.Max(1, count);
            if (digits.Length > count)
                digits = digits.Substring(digits.Length - count);
            if (negative && !showSign && digits.Length < count)
                digits = "-" + digits;
            digits = digits.PadLeft(count);
            return showSign ? (negative ? "-" : " ") + digits : digits;
        }
    }

    /// <summary>A seven-segment read-out with DigitCount whole digits and two decimals.</summary>
    public class SevenSegmentAnalog : SevenSegmentBase
    {
        private const int Decimals = 2;
        private readonly Value value = new Value();

        public SevenSegmentAnalog()
        {
            value.Changed += delegate { Invalidate(); };
        }

        public Value Value
        {
            get { return value; }
            set { this.value.AsDouble = value.AsDouble; }
        }

        internal override string Cells(out int point)
        {
            string s = Math.Abs(value.AsDouble).ToString("F" + Decimals);
            string whole = s.Substring(0, s.Length - Decimals - 1);
            string cells = SevenSegmentInteger.Layout(whole, value.AsDouble < 0, DigitCount, ShowSign) + s.Substring(s.Length - Decimals);
            point = cells.Length - Decimals - 1;
            return cells;
        }
    }

    /// <summary>
    /// Base of the instruments that show a Value against a scale range. They are drawn upright;
    /// one wider than it is high is drawn turned a quarter to the right.
    /// </summary>
    public class ScaleControl : ControlBase
    {
        private readonly Value value = new Value();

        public ScaleControl()
        {
            ScaleRange = new ScaleRange { Owner = this };
            value.Changed += delegate { Invalidate(); };
        }

        public Value Value
        {
            get { return value; }
            set { this.value.AsDouble = value.AsDouble; }
        }

        public ScaleRange ScaleRange { get; private set; }
        public ScaleDisplay ScaleDisplay { get; } = new ScaleDisplay();
        public List<ColorSection> ColorSections { get; } = new List<ColorSection>();

        protected bool Upright
        {
            get { return Height >= Width; }
        }

        protected override void Draw(Graphics g, Rectangle r)
        {
            if (!Upright)
            {
                g.TranslateTransform(r.Right, r.Y);
                g.RotateTransform(90);
                r = new Rectangle(0, 0, r.Height, r.Width);
            }
            DrawUpright(g, r);
        }

        protected virtual void DrawUpright(Graphics g, Rectangle r)
        {
        }

        /// <summary>Pixel row of v on a scale running from bottom (Min) to top of r.</summary>
        protected float Pos(Rectangle r, double v)
        {
            return (float)(r.Bottom - ScaleRange.Fraction(ScaleRange.Clamp(v)) * r.Height);
        }

        /// <summary>Draws the tick marks and labels at the left edge x, right of the scale that runs along r.</summary>
        protected void DrawScale(Graphics g, Rectangle r, float x)
        {
            if (!ScaleDisplay.Visible)
                return;
            Color fore = ForeColor;
            using (Pen p = new Pen(fore))
            using (Brush b = new SolidBrush(fore))
            using (StringFormat f = new StringFormat { LineAlignment = StringAlignment.Center })
            {
                foreach (double t in ScaleDisplay.Ticks(ScaleRange, r.Height, Font.Height * 1.8f))
                {
                    float y = Pos(r, t);
                    g.DrawLine(p, x, y, x + 4, y);
                    g.DrawString(ScaleDisplay.TextFormatting.Format(t), Font, b, x + 5 + ScaleDisplay.Margin, y, f);
                }
            }
        }

        /// <summary>Width the scale labels need.</summary>
        protected float ScaleWidth(Graphics g)
        {
            if (!ScaleDisplay.Visible)
                return 0;
            float w = 0;
            foreach (double t in new[] { ScaleRange.Min, ScaleRange.Max, (ScaleRange.Min + ScaleRange.Max) / 2 })
                w = Math.Max(w, g.MeasureString(ScaleDisplay.TextFormatting.Format(t), Font).Width);
            return w + 7 + ScaleDisplay.Margin;
        }
    }

    /// <summary>A linear gauge: the scale, its colour sections and a pointer at the value.</summary>
    public class GaugeLinear : ScaleControl
    {
        public List<PointerGaugeLinear> Pointers { get; } = new List<PointerGaugeLinear>();

        protected override void DrawUpright(Graphics g, Rectangle r)
        {
            PointerGaugeLinear pointer = Pointers.Count > 0 ? Pointers[0] : new PointerGaugeLinear();
            int ps = Math.Max(3, pointer.Size);
            float pad = Font.Height / 2f;
            Rectangle s = new Rectangle(r.X, (int)(r.Y + pad), r.Width, (int)(r.Height - 2 * pad));
            float sw = ScaleWidth(g);
            float band = Math.Max(4, Math.Min(8, r.Width - sw - ps - pointer.Margin - 2));
            float x = r.X + ps + pointer.Margin + 1;
            using (Pen p = new Pen(ForeColor))
            {
                foreach (ColorSection c in ColorSections)
                    using (Brush b = new SolidBrush(c.Color))
                    {
                        float y1 = Pos(s, Math.Max(c.Start, c.Stop)), y2 = Pos(s, Math.Min(c.Start, c.Stop));
                        g.FillRectangle(b, x, y1, band, y2 - y1);
                    }
                g.DrawRectangle(p, x, s.Y, band, s.Height);
                DrawScale(g, s, x + band);
                float y = Pos(s, Value.AsDouble), tip = x - pointer.Margin;
                using (Brush b = new SolidBrush(ForeColor))
                    g.FillPolygon(b, new[] { new PointF(tip, y), new PointF(tip - ps, y - ps / 2f), new PointF(tip - ps, y + ps / 2f) });
            }
        }
    }

    /// <summary>A bar of LED segments lit up to the value, coloured by the colour sections.</summary>
    public class LedBar : ScaleControl
    {
        public class SegmentSettings
        {
            public int CountDesired { get; set; } = 10;
            public int Width { get; set; } = 10;
            public Iocomp.Types.SegmentsLedStyle Style { get; set; }
        }

        public SegmentSettings Segments { get; } = new SegmentSettings();

        protected override void DrawUpright(Graphics g, Rectangle r)
        {
            int n = Math.Max(1, Math.Min(Segments.CountDesired, r.Height / 2));
            float h = (float)r.Height / n, w = Math.Min(r.Width, Math.Max(2, Segments.Width));
            float x = r.X + (r.Width - w) / 2;
            for (int i = 0; i < n; i++)
            {
                double v = ScaleRange.Min + ScaleRange.Span * (i + 0.5) / n;
                Color c = SectionColor(ColorSections, v, Color.Lime);
                bool lit = ScaleRange.Span >= 0 ? Value.AsDouble >= v : Value.AsDouble <= v;
                using (Brush b = new SolidBrush(lit ? c : Dim(c)))
                    g.FillRectangle(b, x, r.Bottom - (i + 1) * h + (h > 3 ? 1 : 0), w, Math.Max(1, h - (h > 3 ? 1 : 0)));
            }
        }
    }

    /// <summary>A slider the user drags with the mouse or moves with the arrow keys.</summary>
    public class Slider : ScaleControl
    {
        private const int Thumb = 10;
        private bool dragging;

        public Slider()
        {
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        private Rectangle Track(Rectangle r)
        {
            return new Rectangle(r.X, r.Y + Thumb / 2 + 1, r.Width, r.Height - Thumb - 2);
        }

        protected override void DrawUpright(Graphics g, Rectangle r)
        {
            Rectangle t = Track(r);
            float sw = ScaleWidth(g);
            float x = r.X + Math.Max(2, (r.Width - sw - 16) / 2);
            ControlPaint.DrawBorder3D(g, new Rectangle((int)x + 6, t.Y, 4, t.Height), Border3DStyle.Sunken);
            DrawScale(g, t, x + 18);
            float y = Pos(t, Value.AsDouble);
            Rectangle thumb = new Rectangle((int)x, (int)(y - Thumb / 2), 16, Thumb);
            ControlPaint.DrawButton(g, thumb, ButtonState.Normal);
            if (Focused)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(thumb, 1, 1));
        }

        /// <summary>The value under a mouse position.</summary>
        private double ValueAt(Point p)
        {
            Rectangle r = Inner();
            if (!Upright)
            {
                p = new Point(p.Y - r.Y, r.Right - p.X);
                r = new Rectangle(0, 0, r.Height, r.Width);
            }
            Rectangle t = Track(r);
            double fraction = t.Height > 0 ? (double)(t.Bottom - p.Y) / t.Height : 0;
            return ScaleRange.Clamp(ScaleRange.Min + fraction * ScaleRange.Span);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                dragging = true;
                Value.AsDouble = ValueAt(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (dragging)
                Value.AsDouble = ValueAt(e.Location);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            dragging = false;
            base.OnMouseUp(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            double step = 0, page = Math.Max(1, Math.Abs(ScaleRange.Span) / 10);
            switch (e.KeyCode)
            {
                case Keys.Up: case Keys.Right: step = 1; break;
                case Keys.Down: case Keys.Left: step = -1; break;
                case Keys.PageUp: step = page; break;
                case Keys.PageDown: step = -page; break;
                case Keys.Home: Value.AsDouble = ScaleRange.Min; break;
                case Keys.End: Value.AsDouble = ScaleRange.Max; break;
            }
            if (step != 0)
                Value.AsDouble = ScaleRange.Clamp(Value.AsDouble + Math.Sign(ScaleRange.Span == 0 ? 1 : ScaleRange.Span) * step);
            base.OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }
    }
}
