// Stand-in for the Chart control of System.Windows.Forms.DataVisualization (unimplemented in Mono 6.8).
// It holds the areas, series, legends and titles the code sets up, and paints them plainly: for each area
// a plot box with grid and labels at the axis intervals, each series as a polyline (or points) in
// its color scaled by the axis ranges (or by the data range when a bound is unset), point labels, marker
// images, titles and a one-line legend. No 3D, gradients beyond top-bottom, tooltips or hit testing.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.DarkOrchid, Color.Goldenrod, Color.Teal };
        private readonly Dictionary<string, Image> markerImages = new Dictionary<string, Image>();
        private bool initializing;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            ChartAreas = new NamedCollection<ChartArea>(this);
            Series = new NamedCollection<Series>(this);
            Legends = new NamedCollection<Legend>(this);
            Titles = new NamedCollection<Title>(this);
        }

        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Series> Series { get; }
        public NamedCollection<Legend> Legends { get; }
        public NamedCollection<Title> Titles { get; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; } = 1;

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Redraw(); }

        /// <summary>Repaints after a change, from whichever thread made it.</summary>
        internal void Redraw()
        {
            if (initializing || !IsHandleCreated || IsDisposed) return;
            if (InvokeRequired) BeginInvoke((MethodInvoker)Invalidate);
            else Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            RectangleF free = new RectangleF(4, 4, Math.Max(1, ClientSize.Width - 8), Math.Max(1, ClientSize.Height - 8));

            // Only titles docked Top are drawn here and Left ones in DrawArea, so titles docked
            // Bottom or Right are never painted in this stub, unlike the real Chart, which places
            // a title at any docking.
            foreach (Title t in Titles.Where(t => t.Docking == Docking.Top && t.Text.Length > 0))
            {
                Font f = t.Font ?? Font;
                g.DrawString(t.Text, f, Brushes.Black, new RectangleF(free.X, free.Y, free.Width, f.Height + 2), new StringFormat { Alignment = StringAlignment.Center });
                free.Y += f.Height + 2; free.Height -= f.Height + 2;
            }
            DrawLegend(g, ref free);

            foreach (ChartArea area in ChartAreas)
                DrawArea(g, area, area.Position.Within(new RectangleF(0, 0, ClientSize.Width, ClientSize.Height), free));

            if (BorderlineWidth > 0 && !BorderlineColor.IsEmpty)
                using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        private void DrawLegend(Graphics g, ref RectangleF free)
        {
            // Only the first enabled legend is drawn, as one row along the top of the chart,
            // aligned right; the real Chart lays out every enabled legend by its own docking and
            // alignment settings.
            Legend legend = Legends.FirstOrDefault(l => l.Enabled);
            if (legend == null) return;
            List<Series> shown = Series.Where(s => s.IsVisibleInLegend).ToList();
            if (shown.Count == 0) return;
            Font f = legend.Font ?? Font;
            float x = free.Right;
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                x -= g.MeasureString(shown[i].Name, f).Width + 26;
                using (Pen pen = new Pen(SeriesColor(shown[i]), 2))
                    g.DrawLine(pen, x, free.Y + f.Height / 2, x + 16, free.Y + f.Height / 2);
                g.DrawString(shown[i].Name, f, Brushes.Black, x + 18, free.Y);
            }
            free.Y += f.Height + 2; free.Height -= f.Height + 2;
        }

        private void DrawArea(Graphics g, ChartArea area, RectangleF box)
        {
            bool rightAxis = area.AxisY.Enabled == AxisEnabled.False && area.AxisY2.Enabled == AxisEnabled.True;
            float titleH = area.AxisX.Title.Length > 0 ? (area.AxisX.TitleFont ?? Font).Height : 0;
            RectangleF auto = RectangleF.FromLTRB(box.Left + (rightAxis ? 10 : 45), box.Top + 8, box.Right - (rightAxis ? 45 : 12), box.Bottom - 20 - titleH);
            RectangleF plot = area.InnerPlotPosition.Within(box, auto);
            if (plot.Width < 2 || plot.Height < 2) return;

            List<Series> series = Series.Where(s => s.ChartArea == area.Name || s.ChartArea.Length == 0 && area == ChartAreas[0]).ToList();
            bool dates = series.Any(s => s.XValueType == ChartValueType.DateTime);
            double xMin, xMax, yMin, yMax;
            Range(area.AxisX, series.SelectMany(s => s.Points.Select((p, i) => XOf(s, p, i))), out xMin, out xMax);
            Range(area.AxisY, series.SelectMany(s => s.Points.Select(p => p.YValues[0])), out yMin, out yMax);
            Func<double, float> px = x => plot.Left + (float)((area.AxisX.IsReversed ? xMax - x : x - xMin) / (xMax - xMin)) * plot.Width;
            Func<double, float> py = y => plot.Bottom - (float)((y - yMin) / (yMax - yMin)) * plot.Height;

            if (area.BackGradientStyle == GradientStyle.TopBottom && !area.BackSecondaryColor.IsEmpty)
                using (Brush b = new LinearGradientBrush(plot, area.BackColor, area.BackSecondaryColor, LinearGradientMode.Vertical)) g.FillRectangle(b, plot);
            else
                using (Brush b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);

            // X grid and labels
            Axis ax = area.AxisX;
            Font xf = ax.LabelStyle.Font ?? Font;
            if (ax.MajorGrid.Enabled)
                foreach (double v in Steps(xMin, xMax, ax.MajorGrid.Interval, ax.MajorGrid.IntervalType, ax.Interval, dates))
                    using (Pen pen = new Pen(ax.MajorGrid.LineColor)) g.DrawLine(pen, px(v), plot.Top, px(v), plot.Bottom);
            if (ax.Enabled != AxisEnabled.False)
                foreach (double v in Steps(xMin, xMax, ax.LabelStyle.Interval, ax.LabelStyle.IntervalType, ax.Interval, dates))
                {
                    string s = Format(v, ax.LabelStyle.Format, dates);
                    g.DrawString(s, xf, Brushes.Black, px(v) - g.MeasureString(s, xf).Width / 2, plot.Bottom + 2);
                }
            if (ax.Title.Length > 0)
            {
                Font tf = ax.TitleFont ?? Font;
                StringFormat sf = new StringFormat { Alignment = ax.TitleAlignment };
                g.DrawString(ax.Title, tf, Brushes.Black, new RectangleF(plot.Left, plot.Bottom + xf.Height + 2, plot.Width, tf.Height + 2), sf);
            }

            // Y grid and labels (on the right when only AxisY2 is enabled; both share the range)
            Axis ay = rightAxis ? area.AxisY2 : area.AxisY;
            Font yf = ay.LabelStyle.Font ?? Font;
            if (ay.MajorGrid.Enabled)
                foreach (double v in Steps(yMin, yMax, ay.MajorGrid.Interval, DateTimeIntervalType.Auto, ay.Interval, false))
                    using (Pen pen = new Pen(ay.MajorGrid.LineColor)) g.DrawLine(pen, plot.Left, py(v), plot.Right, py(v));
            if (ay.Enabled != AxisEnabled.False)
                foreach (double v in Steps(yMin, yMax, ay.LabelStyle.Interval, DateTimeIntervalType.Auto, ay.Interval, false))
                {
                    string s = Format(v, ay.LabelStyle.Format, false);
                    SizeF size = g.MeasureString(s, yf);
                    g.DrawString(s, yf, Brushes.Black, rightAxis ? plot.Right + 2 : plot.Left - size.Width - 2, py(v) - size.Height / 2);
                }
            foreach (Title t in Titles.Where(t => t.Docking == Docking.Left && t.Text.Length > 0))
            {
                GraphicsState state = g.Save();
                g.TranslateTransform(box.Left, plot.Top + plot.Height / 2);
                g.RotateTransform(-90);
                g.DrawString(t.Text, t.Font ?? Font, Brushes.Black, new RectangleF(-plot.Height / 2, 0, plot.Height, (t.Font ?? Font).Height + 2), new StringFormat { Alignment = StringAlignment.Center });
                g.Restore(state);
            }
            using (Pen pen = new Pen(area.BorderColor.IsEmpty ? Color.Black : area.BorderColor)) g.DrawRectangle(pen, plot.X, plot.Y, plot.Width, plot.Height);

            // Series
            GraphicsState clip = g.Save();
            g.SetClip(RectangleF.Inflate(plot, 8, 8));
            foreach (Series s in series)
            {
                List<PointF> pts = s.Points.Select((p, i) => new PointF(px(XOf(s, p, i)), py(p.YValues[0]))).ToList();
                Color c = SeriesColor(s);
                if (s.ChartType == SeriesChartType.Line && pts.Count > 1 && pts.All(p => !float.IsNaN(p.X) && !float.IsNaN(p.Y)))
                    using (Pen pen = new Pen(c, Math.Max(1, s.BorderWidth)) { DashStyle = s.BorderDashStyle == ChartDashStyle.Dash ? DashStyle.Dash : DashStyle.Solid })
                        g.DrawLines(pen, pts.ToArray());
                for (int i = 0; i < pts.Count; i++)
                {
                    DataPoint p = s.Points[i];
                    Image img = MarkerImage(p.MarkerImage);
                    if (img != null)
                        g.DrawImage(img, pts[i].X - img.Width / 2f, pts[i].Y - img.Height / 2f, img.Width, img.Height);
                    else if (s.MarkerStyle != MarkerStyle.None || s.ChartType == SeriesChartType.Point)
                        using (Brush b = new SolidBrush(c)) g.FillEllipse(b, pts[i].X - s.MarkerSize / 2f, pts[i].Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                    if (!string.IsNullOrEmpty(p.Label))
                    {
                        Font lf = p.Font ?? Font;
                        string text = LabelText(p.Label, p);
                        SizeF size = g.MeasureString(text, lf);
                        // Only the Bottom value of the LabelStyle attribute moves a label below
                        // its point, and every other value puts it above; the real Chart also
                        // honours placements such as Left and Right.
                        bool below = string.Equals(s["LabelStyle"], "Bottom", StringComparison.OrdinalIgnoreCase);
                        g.DrawString(text, lf, Brushes.Black, pts[i].X - size.Width / 2, below ? pts[i].Y + 3 : pts[i].Y - size.Height - 3);
                    }
                }
            }
            g.Restore(clip);
        }

        private Color SeriesColor(Series s)
        {
            return s.Color.IsEmpty ? Palette[Math.Max(0, Series.IndexOf(s)) % Palette.Length] : s.Color;
        }

        /// <summary>Points added with AddY only (every X 0) are drawn at their index, from 1.</summary>
        private static double XOf(Series s, DataPoint p, int index)
        {
            return s.Points.All(q => q.XValue == 0) && s.Points.Count > 1 ? index + 1 : p.XValue;
        }

        /// <summary>The axis bounds where set, else the data's; a zero-width range is widened by 1.</summary>
        private static void Range(Axis axis, IEnumerable<double> data, out double min, out double max)
        {
            List<double> values = data.Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            min = !double.IsNaN(axis.Minimum) ? axis.Minimum : values.Count > 0 ? Math.Min(0, values.Min()) : 0;
            max = !double.IsNaN(axis.Maximum) ? axis.Maximum : values.Count > 0 ? values.Max() : 1;
            if (max <= min) max = min + 1;
        }

        /// <summary>Values from min to max at the element's interval, else the axis interval, else a fifth of the range.</summary>
        private static IEnumerable<double> Steps(double min, double max, double own, DateTimeIntervalType type, double axisInterval, bool dates)
        {
            double step = own > 0 ? own : axisInterval > 0 ? axisInterval : (max - min) / 5;
            // With dates, only the Minutes interval type converts the step from minutes to days,
            // so Hours or Seconds intervals are taken as whole days here, unlike the real Chart,
            // which honours each DateTimeIntervalType; more than 500 steps draw nothing.
            if (dates && type == DateTimeIntervalType.Minutes) step /= 1440.0;
            if (step <= 0 || (max - min) / step > 500) yield break;
            double first = Math.Ceiling(min / step - 1e-9) * step;
            for (int k = 0; first + k * step <= max + step * 1e-9; k++)
                yield return first + k * step;
        }

        private static string Format(double v, string format, bool dates)
        {
            if (dates) return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(format) ? "HH:mm" : format);
            if (string.IsNullOrEmpty(format)) return Math.Round(v, 6).ToString(CultureInfo.CurrentCulture);
            try { return v.ToString(format); }
            catch (FormatException) { return ((long)Math.Round(v)).ToString(format); }
        }

        /// <summary>Replaces #VALX and #VALY (optionally with a {format}) by the point's values.</summary>
        private static string LabelText(string label, DataPoint p)
        {
            // Only the #VALX and #VALY keywords are replaced in this stub, while the real Chart
            // also expands keywords such as #SERIESNAME and #PERCENT.
            return Regex.Replace(label, @"#VAL([XY])(\{([^}]*)\})?", m =>
            {
                double v = m.Groups[1].Value == "X" ? p.XValue : p.YValues[0];
                return m.Groups[3].Success ? v.ToString(m.Groups[3].Value) : v.ToString();
            });
        }

        private Image MarkerImage(string file)
        {
            if (string.IsNullOrEmpty(file)) return null;
            Image img;
            if (!markerImages.TryGetValue(file, out img))
            {
                // Marker images are read only from files on disk, and a missing file is cached as
                // null so the point falls back to a plain marker; the real Chart also resolves
                // names from the chart's named image collection.
                img = System.IO.File.Exists(file) ? Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file))) : null;
                markerImages[file] = img;
            }
            return img;
        }
    }
}
