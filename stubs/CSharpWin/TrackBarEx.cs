// Stand-in for the CSharpWin control library: a TrackBar carrying a ColorTable, written only from
// the members the project's designers and pages use (ColorTable; the rest is TrackBar's own).
using System.Windows.Forms;

namespace CSharpWin
{
    /// <summary>
    /// Colour set a TrackBarEx is drawn with; the designers only create it with defaults.
    /// </summary>
    public class TrackBarColorTable
    {
        public TrackBarColorTable()
        {
        }
    }

    /// <summary>
    /// A standard TrackBar that keeps the colour table the designer assigns; a null table falls
    /// back to the default one.
    /// </summary>
    public class TrackBarEx : TrackBar
    {
        private TrackBarColorTable colorTable = new TrackBarColorTable();

        public TrackBarColorTable ColorTable
        {
            get { return colorTable; }
            set
            {
                colorTable = value ?? new TrackBarColorTable();
                Invalidate();
            }
        }
    }
}
