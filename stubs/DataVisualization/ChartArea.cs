// Stand-in for ChartArea, Axis, LabelStyle, Grid, TickMark and ChartArea3DStyle of the chart control:
// they hold what the code sets (ranges, intervals, formats, flags, colors); Chart.OnPaint reads them.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            // Starts disabled here; the chart control defaults Enabled to Auto, showing the axis
            // only when a series uses it.
            AxisY2 = new Axis(this) { Enabled = AxisEnabled.False };
        }

        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
        public Color BackColor { get; set; } = Color.White;
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    /// <summary>
    /// All values start at zero or false here; the chart control starts Inclination and Rotation at
    /// 30, WallWidth at 7 and IsRightAngleAxes at true.
    /// </summary>
    public class ChartArea3DStyle
    {
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public LightStyle LightStyle { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN, maximum = double.NaN, interval;
        private string title = "";
        private bool isReversed;

        internal Axis(ChartArea area) { this.area = area; }

        /// <summary>NaN while unset: the range then follows the data.</summary>
        public double Minimum { get { return minimum; } set { minimum = value; area.Changed(); } }
        public double Maximum { get { return maximum; } set { maximum = value; area.Changed(); } }
        /// <summary>0 while unset: about five steps are drawn.</summary>
        public double Interval { get { return interval; } set { interval = value; area.Changed(); } }
        public string Title { get { return title; } set { title = value ?? ""; area.Changed(); } }
        public bool IsReversed { get { return isReversed; } set { isReversed = value; area.Changed(); } }
        /// <summary>
        /// Setting this requests no redraw here, unlike the chart control.
        /// </summary>
        public AxisEnabled Enabled { get; set; }
        public Font TitleFont { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public StringAlignment TitleAlignment { get; set; } = StringAlignment.Center;
        public Color LineColor { get; set; } = Color.Black;
        public TextOrientation TextOrientation { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
    }

    public class LabelStyle
    {
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
    }

    public class TickMark : Grid
    {
    }
}
