// Stand-in for Series, DataPoint and DataPointCollection of the chart control: the points the code adds,
// clears and reads back (XValue, YValues), with the per-series and per-point settings it makes.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : ChartNamedElement
    {
        private readonly Dictionary<string, string> custom = new Dictionary<string, string>();

        public Series() { Points = new DataPointCollection(this); }

        public DataPointCollection Points { get; }
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Point;
        public Color Color { get; set; } = Color.Empty;
        public int BorderWidth { get; set; } = 1;
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string Legend { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public int MarkerSize { get; set; } = 5;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerStep { get; set; } = 1;
        public int MarkerBorderWidth { get; set; } = 1;
        public Color MarkerImageTransparentColor { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public string ToolTip { get; set; } = "";
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

        /// <summary>Custom attributes by name, such as "LabelStyle".</summary>
        public string this[string name]
        {
            get { string v; return custom.TryGetValue(name, out v) ? v : null; }
            set { custom[name] = value; }
        }
    }

    public class DataPoint
    {
        internal DataPoint() { }
        internal DataPoint(double xValue, double yValue) { XValue = xValue; YValues = new[] { yValue }; }

        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
        public string Label { get; set; } = "";
        public Font Font { get; set; }
        /// <summary>Image file drawn in place of the marker; skipped when the file is missing.</summary>
        public string MarkerImage { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;
        internal DataPointCollection(Series series) { this.series = series; }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>X and Y may come as numbers or as numeric text (current culture), as the code passes both.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint p = new DataPoint { XValue = ToDouble(xValue), YValues = new double[Math.Max(1, yValue.Length)] };
            for (int i = 0; i < yValue.Length; i++) p.YValues[i] = ToDouble(yValue[i]);
            Add(p);
            return Count - 1;
        }

        /// <summary>A point with only a Y value; it is drawn at its index.</summary>
        public int AddY(double yValue)
        {
            Add(new DataPoint(0, yValue));
            return Count - 1;
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime) return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value);
        }

        protected override void InsertItem(int index, DataPoint item) { base.InsertItem(index, item); series.Changed(); }
        protected override void SetItem(int index, DataPoint item) { base.SetItem(index, item); series.Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); series.Changed(); }
        protected override void ClearItems() { base.ClearItems(); series.Changed(); }
    }
}
