/*
 * Sets up Windows Forms Chart controls for specific plot screens. It sets fonts, tick marks,
 * grids, axis ranges, percent label formats, tooltips and titles, with some titles translated
 * through TransCtr.Translate. Each method writes straight onto the chart it is given, and the
 * class keeps no state, so the methods can be called in any order. They index Titles,
 * ChartAreas[0], Series by position, and named series such as "Series1" or "Series4", so those
 * objects must already exist on the chart or the indexers throw. Rerunning a method only
 * re-applies the same values, except the two that also append a data point.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using CommonDB;
using CommonLanguage;
using System.Drawing;


namespace CommonClassGrp
{
    public  static class ClassChatInit
    {
        
        /// <summary>
        /// Sets up the current/voltage chart. Titles[0] carries the "Voltage(V)" label and the X
        /// axis carries "Current(A)". The chart needs at least two titles, at least two series, and
        /// series named "Series1" and "Series4". In the tooltip, "{#0.00}" prints X and Y with two
        /// decimals, so a point at (0.5, 12) shows "(0.50 , 12.00)".
        /// </summary>
        public static void ChartConCurrentInit(ref Chart chartCyt)
        {
            chartCyt.Titles[0].Text = TransCtr.Translate("Voltage(V)");
            chartCyt.Titles[0].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);

            chartCyt.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisX.Title = TransCtr.Translate("Current(A)");
            chartCyt.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.Titles[1].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.Series["Series1"].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            chartCyt.Series["Series4"].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            // The custom "LabelStyle" property places point labels above their points. It targets
            // the series by position, so it depends on the order of the series collection.
            chartCyt.Series[1]["LabelStyle"] = "TOP";
        }


        /// <summary>
        /// Same setup as the current chart, but only "Series1" gets a tooltip and Legends[0] is
        /// hidden. The chart needs no "Series4", but it must have at least one legend.
        /// </summary>
        public static void ChartConVotInit(ref Chart chartCyt)
        {
            chartCyt.Titles[0].Text = TransCtr.Translate("Voltage(V)");
            chartCyt.Titles[0].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);

            chartCyt.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisX.Title = TransCtr.Translate("Current(A)");
            chartCyt.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.Titles[1].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartCyt.Series["Series1"].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            chartCyt.Legends[0].Enabled = false ;
            chartCyt.Series[1]["LabelStyle"] = "TOP";
        }




        /// <summary>
        /// Sets up the OLC chart. Y values are fractions shown as percentages, so 0.6 is drawn as
        /// "60%".
        /// </summary>
        public static void InitChartSettingsOLC(ref Chart chartOLC)
        {
            chartOLC.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartOLC.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartOLC.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chartOLC.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartOLC.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            // The Y axis spans 0.6 to 1 in steps of 0.1, which gives labels 60%, 70%, 80%, 90% and
            // 100%. Points below 0.6 fall outside the plotted area.
            chartOLC.ChartAreas[0].AxisY.Minimum = 0.6;
            chartOLC.ChartAreas[0].AxisY.Maximum = 1;
            chartOLC.ChartAreas[0].AxisY.Interval = 0.1;
            chartOLC.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartOLC.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            // The X axis spans 0 to 40 in steps of 2, which gives 21 labels: 0, 2, ..., 40.
            chartOLC.ChartAreas[0].AxisX.Minimum = 0;
            chartOLC.ChartAreas[0].AxisX.Maximum = 40;
            chartOLC.ChartAreas[0].AxisX.Interval = 2;
            chartOLC.ChartAreas[0].AxisX.Title = "(Kh)";
            chartOLC.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 12.00f, FontStyle.Regular, GraphicsUnit.Pixel);
            // This tooltip has no number format, so X and Y show as the raw stored values.
            chartOLC.Series["Series1"].ToolTip = "(#VALX , #VALY)";

    
        }




        /// <summary>
        /// Sets up the timer chart. The Y axis runs from 0% to 100% in 10% steps, and the X axis is
        /// numeric, starting at 0. drawFlag picks between two X layouts, and only the value 3 is
        /// treated differently.
        /// </summary>
        public static void InitChartSettingsTimer(ref Chart chartTimer, int drawFlag)
        {
            chartTimer.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartTimer.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartTimer.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 9.7f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartTimer.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 9.7f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartTimer.ChartAreas[0].AxisY.Minimum = 0;
            chartTimer.ChartAreas[0].AxisY.Maximum = 1;
            chartTimer.ChartAreas[0].AxisY.Interval = 0.1;
            chartTimer.ChartAreas[0].AxisX.MajorGrid.Enabled = true ;
            chartTimer.ChartAreas[0].AxisY.MajorGrid.Enabled = true ;
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Format = "d";
            chartTimer.ChartAreas[0].AxisX.LabelStyle.Interval = 1;
            // X values are stored as plain doubles, not dates, so the interval types below are
            // left on Auto.
            chartTimer.Series[0].XValueType = ChartValueType.Double;            
            chartTimer.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            chartTimer.ChartAreas[0].AxisX.MajorGrid.Interval = 1;
            chartTimer.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
            chartTimer.ChartAreas[0].AxisX.Minimum = 0;
            // With drawFlag 3, the X axis spans 0 to 18 in steps of 1 and has no title.
            if (drawFlag == 3)
            {
                chartTimer.ChartAreas[0].AxisX.Interval = 1;
                chartTimer.ChartAreas[0].AxisX.Maximum = 18;
                chartTimer.ChartAreas[0].AxisX.Title="";
            }
            else
            {
                // With any other drawFlag, the X axis spans 0 to 19 in steps of 2, so labels fall
                // at 0, 2, ..., 18, and "(H)" is shown as the unit.
                chartTimer.ChartAreas[0].AxisX.Interval = 2;
                chartTimer.ChartAreas[0].AxisX.Maximum = 19;
                chartTimer.ChartAreas[0].AxisX.Title = "(H)";
            }
            chartTimer.ChartAreas[0].AxisX.TitleFont = new Font("Arial",12.00f, FontStyle.Regular, GraphicsUnit.Pixel);

 
        }




        /// <summary>
        /// Sets up the OTP chart. The X axis covers 30 to 130 in 10-degree steps, which gives 11
        /// labels. The Y axis covers 0% to 100% in 20% steps.
        /// </summary>
        public static void InitChartSettingOTP(ref Chart chartExpOTP)
        {
            chartExpOTP.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartExpOTP.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartExpOTP.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chartExpOTP.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartExpOTP.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartExpOTP.ChartAreas[0].AxisY.Minimum = 0;
            chartExpOTP.ChartAreas[0].AxisY.Maximum = 1;
            chartExpOTP.ChartAreas[0].AxisY.Interval = 0.2;
            chartExpOTP.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartExpOTP.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartExpOTP.ChartAreas[0].AxisX.Minimum = 30;
            chartExpOTP.ChartAreas[0].AxisX.Maximum = 130;
            chartExpOTP.ChartAreas[0].AxisX.Interval = 10;
            chartExpOTP.ChartAreas[0].AxisX.Title = "(℃)";
            chartExpOTP.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 12.00f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartExpOTP.Series["Series1"].ToolTip = "(#VALX , #VALY)";
            // Appends the point (20, 1) to Series[0]. Every call appends one more point, so
            // calling this twice leaves two identical points.
            chartExpOTP.Series[0].Points.AddXY(20, 1);
        }




        /// <summary>
        /// Sets up the external OTP chart against resistance. Reversing X puts 0 Ω at the right
        /// edge and 10000 Ω at the left. The primary Y axis is hidden and AxisY2 shows the percent
        /// labels and grid on the right.
        /// </summary>
        public static void InitChartSettingExtOTP(ref Chart chartExtOTP)
        {
            chartExtOTP.ChartAreas[0].AxisX.IsReversed=true ;
            chartExtOTP.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartExtOTP.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartExtOTP.ChartAreas[0].AxisY2.MajorTickMark.Enabled = false;
            chartExtOTP.ChartAreas[0].AxisY2.LabelStyle.Format = "0%";
            chartExtOTP.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chartExtOTP.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartExtOTP.ChartAreas[0].AxisY2.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            // Both Y axes get the same 0 to 1 range and 0.2 interval. A series plotted against
            // either axis therefore lines up with the labels shown on AxisY2.
            chartExtOTP.ChartAreas[0].AxisY.Minimum = 0;
            chartExtOTP.ChartAreas[0].AxisY.Maximum = 1;
            chartExtOTP.ChartAreas[0].AxisY.Interval = 0.2;
            chartExtOTP.ChartAreas[0].AxisY2.Minimum = 0;
            chartExtOTP.ChartAreas[0].AxisY2.Maximum = 1;
            chartExtOTP.ChartAreas[0].AxisY2.Interval = 0.2;
            chartExtOTP.ChartAreas[0].AxisY.Enabled = AxisEnabled.False ;
            chartExtOTP.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True ;
            chartExtOTP.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartExtOTP.ChartAreas[0].AxisY2.MajorGrid.Enabled = true;
            // 0 to 10000 with an interval of 1000 gives 11 X labels.
            chartExtOTP.ChartAreas[0].AxisX.Minimum = 0;
            chartExtOTP.ChartAreas[0].AxisX.Maximum = 10000;
            chartExtOTP.ChartAreas[0].AxisX.Interval = 1000;
            chartExtOTP.ChartAreas[0].AxisX.Title = "(Ω)";
            chartExtOTP.Series["Series1"].ToolTip = "(#VALX , #VALY)";
            // Appends the point (50, 1) to Series[0]. Every call appends one more point.
            chartExtOTP.Series[0].Points.AddXY(50, 1);
        }

        /// <summary>
        /// Sets up an overnight timeline. X values are DateTime and the axis stores them as OLE
        /// Automation dates. Labels appear every 120 minutes and grid lines every 60 minutes.
        /// </summary>
        public static void InitChartSettingsMidNightTimer(ref Chart chart2)
        {
            
            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Maximum = 1;
            chart2.ChartAreas[0].AxisY.Interval = 0.1;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart2.Series[0].XValueType = ChartValueType.DateTime;
            chart2.ChartAreas[0].AxisX.LabelStyle.Interval = 120;
            chart2.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Minutes;
            chart2.ChartAreas[0].AxisX.MajorGrid.Interval = 60;
            chart2.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Minutes;
            // Converting "15:00" gives today's date at 15:00. Points must therefore carry DateTime
            // X values on that same date to fall inside the window.
            DateTime time = System.Convert.ToDateTime("15:00");
            chart2.ChartAreas[0].AxisX.LabelStyle.Format = "HH:mm";
            chart2.ChartAreas[0].AxisX.Minimum = time.ToOADate();
            // 18 + 1.0 is 19 hours, so the window runs from 15:00 to 10:00 the next day. Labels
            // read 15:00, 17:00, ... 09:00.
            chart2.ChartAreas[0].AxisX.Maximum = time.AddHours(18+1.0 ).ToOADate();
            chart2.ChartAreas[0].AxisX.Title="";
            chart2.Series[0].ToolTip = "(#VALX , #VALY)";
        }





        /// <summary>
        /// Sets up a chart where both axes are fractions shown as percentages. Each axis runs from
        /// 0 to 1 in steps of 0.1, so both show 0%, 10%, ..., 100%.
        /// </summary>
        public static void InitChartSettingsPercentTimer(ref Chart chart2)
        {

            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisY.Minimum = 0;
            chart2.ChartAreas[0].AxisY.Interval = 0.1;
            chart2.ChartAreas[0].AxisY.Maximum = 1;
            chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chart2.ChartAreas[0].AxisX.LabelStyle.Format = "0%";
            chart2.ChartAreas[0].AxisX.LabelStyle.Interval = 0.1;
            // X is stored as a plain double. The Auto interval types below keep the 0.1 steps from
            // being read as date units.
            chart2.Series[0].XValueType = ChartValueType.Double;
            chart2.ChartAreas[0].AxisX.LabelStyle.IntervalType = DateTimeIntervalType.Auto;
            chart2.ChartAreas[0].AxisX.MajorGrid.Interval = 0.1;
            chart2.ChartAreas[0].AxisX.MajorGrid.IntervalType = DateTimeIntervalType.Auto;
            
            chart2.ChartAreas[0].AxisX.Interval = 0.1;
            chart2.ChartAreas[0].AxisX.Minimum = 0;
            chart2.ChartAreas[0].AxisX.Maximum = 1;
            chart2.ChartAreas[0].AxisX.Title = "";
        }





        /// <summary>
        /// Sets up the dimming curve. The translated "Dimming Voltage" plus "(V)" becomes the X
        /// axis title, and "Dimming Level" plus "(%)" becomes the chart title.
        /// </summary>
        public static void InitChart1SettingXYDim(ref Chart chartXYDim)
        {
            chartXYDim.ChartAreas[0].AxisX.Title = TransCtr.Translate("Dimming Voltage") + "(V)";
            chartXYDim.Titles[0].Text = TransCtr.Translate("Dimming Level") + "(%)";
            chartXYDim.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartXYDim.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartXYDim.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartXYDim.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartXYDim.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            // Grids are switched off here and switched back on a few lines below. The later
            // assignments win, so both grids are drawn.
            chartXYDim.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chartXYDim.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            chartXYDim.ChartAreas[0].AxisY.LabelStyle.Format = "0%";
            // The Y axis runs from 0% to 100% in 20% steps. The X axis runs from 0 to 12 V in 2 V
            // steps, which gives labels 0, 2, ..., 12.
            chartXYDim.ChartAreas[0].AxisY.Minimum = 0;
            chartXYDim.ChartAreas[0].AxisY.Maximum = 1;
            chartXYDim.ChartAreas[0].AxisY.Interval = 0.2;
            chartXYDim.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartXYDim.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartXYDim.ChartAreas[0].AxisX.Minimum = 0;
            chartXYDim.ChartAreas[0].AxisX.Maximum = 12;
            chartXYDim.ChartAreas[0].AxisX.Interval = 2;
            // The tooltip goes on Series[1] and the label style on Series[0], so the chart needs
            // at least two series and two titles.
            chartXYDim.Series[1].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            chartXYDim.Titles[1].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel);
            chartXYDim.Series[0]["LabelStyle"] = "TOP";
        }




    }
}
