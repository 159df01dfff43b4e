// Stand-in for the chart's named elements and their collections (ChartAreas, Series, Legends, Titles),
// indexed by position or by name, plus Legend, Title and ElementPosition as the designers set them.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        internal Chart Owner;
        public string Name { get; set; } = "";
        internal void Changed() { Owner?.Redraw(); }
    }

    public class NamedCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart owner;
        internal NamedCollection(Chart owner) { this.owner = owner; }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                    if (item.Name == name) return item;
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        /// <summary>
        /// No duplicate-name check here; the chart control rejects adding an element whose name the
        /// collection already holds.
        /// </summary>
        protected override void InsertItem(int index, T item) { item.Owner = owner; base.InsertItem(index, item); owner.Redraw(); }
        protected override void SetItem(int index, T item) { item.Owner = owner; base.SetItem(index, item); owner.Redraw(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.Redraw(); }
        protected override void ClearItems() { base.ClearItems(); owner.Redraw(); }
    }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        /// <summary>
        /// Setting a coordinate leaves Auto true here, so Within ignores it; the chart control
        /// turns Auto off when one is set.
        /// </summary>
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        internal RectangleF Within(RectangleF outer, RectangleF auto)
        {
            if (Auto) return auto;
            return new RectangleF(outer.X + outer.Width * X / 100f, outer.Y + outer.Height * Y / 100f, outer.Width * Width / 100f, outer.Height * Height / 100f);
        }
    }

    public class Legend : ChartNamedElement
    {
        private bool enabled = true;
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public ChartHatchStyle BackHatchStyle { get; set; }
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        /// <summary>
        /// Defaults to Top here; the chart control docks a legend on the right by default.
        /// </summary>
        public Docking Docking { get; set; }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public bool IsTextAutoFit { get; set; } = true;
        public bool IsEquallySpacedItems { get; set; }
        public Color BorderColor { get; set; }
        public Color ShadowColor { get; set; }
        public Font TitleFont { get; set; }
    }

    public class Title : ChartNamedElement
    {
        private string text = "";
        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
        public ContentAlignment Alignment { get; set; } = ContentAlignment.MiddleCenter;
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }
        public Docking Docking { get; set; }
        public string DockedToChartArea { get; set; }
        public int DockingOffset { get; set; }
        public ElementPosition Position { get; } = new ElementPosition();
    }
}
