// Stand-in for the enums of System.Windows.Forms.DataVisualization.Charting: only the members the project's code and designers name.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line }
    public enum ChartValueType { Auto, Double, DateTime }
    public enum ChartDashStyle { NotSet, Dash, Solid }
    public enum LightStyle { None, Realistic }
    public enum DateTimeIntervalType { Auto, Minutes }
    public enum GradientStyle { None, TopBottom }
    public enum Docking { Top, Left }
    public enum MarkerStyle { None, Circle }
    public enum ChartHatchStyle { None, BackwardDiagonal }
    public enum ChartImageAlignmentStyle { TopLeft, Top, Center }
    public enum AxisEnabled { Auto, True, False }
    public enum TextOrientation { Auto, Rotated270 }
}
