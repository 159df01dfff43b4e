/*
 * Sets up the first chart area and first series of a WinForms chart as a fraction-over-time plot.
 * The Y axis is fixed from 0 to 1 in steps of 0.1 and shows its labels as percentages. The X axis
 * starts at 0 and takes plain double values. The flag argument picks the X range, spacing and
 * title. The chart must already hold at least one chart area and one series, because index 0 is
 * used directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Drawing2D;
namespace CommonClassGrp
{
    public   class ChartSettingTimer
    {
        public static  void  InitChartSettingsTimer(Chart chartTimer, int bdrawFlag)
        {
            chartTimer.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartTimer.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // The "0%" format multiplies by 100 before display, so a value of 0.5 is labelled
            // "50%". This matches the 0 to 1 Y range set below.
            chartTimer.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            // These label fonts are sized in pixels rather than points, so their size does not
            // change with the screen DPI.
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Font = new System.Drawing.Font("Arial", 9.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
           chartTimer.ChartAreas[0].AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 9.7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
            chartTimer.ChartAreas[0].AxisY.Minimum = 0;
            chartTimer.ChartAreas[0].AxisY.Maximum = 1;
            chartTimer.ChartAreas[0].AxisY.Interval = 0.1;

            chartTimer.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartTimer.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Format = "d";//X的格式
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Interval = 1;

            chartTimer.Series[0].XValueType = ChartValueType.Double;
                        

            chartTimer.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;

            chartTimer.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            chartTimer.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;

            chartTimer.ChartAreas[0].AxisX.Minimum = 0;

            // Flag 3 gives an X range of 0 to 18, labelled at every unit and with no title. Any
            // other value gives 0 to 19 at every 2 units, titled "(H)".
            if (bdrawFlag == 3)
            {
                chartTimer.ChartAreas[0].AxisX.Interval = 1;
                chartTimer.ChartAreas[0].AxisX.Maximum = 18;
                chartTimer.ChartAreas[0].AxisX.Title = "";
            }
            else 
            {
                chartTimer.ChartAreas[0].AxisX.Interval = 2;
                chartTimer.ChartAreas[0].AxisX.Maximum = 19; 
                chartTimer.ChartAreas[0].AxisX.Title = "(H)";
            }
            chartTimer.ChartAreas[0].AxisX.TitleFont = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, 0);
        }
    }
}
