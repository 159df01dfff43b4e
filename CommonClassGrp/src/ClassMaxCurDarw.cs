/*
 * Draws power-limit envelopes on a WinForms Chart, with current on X and voltage on Y. Each public
 * method clears its series and refills them from percentage settings of a rated current and a
 * maximum voltage. The ItemSeriesInfo variants build an outer band and a left-side limit outline,
 * then call RedLineDraw to append the outline for one measured input current into a chosen series.
 * Several curves are constant-power hyperbolas: a point at j percent of voltage gets a current
 * scaled by 100/j, so current times voltage stays fixed. The chart must already hold enough series
 * (three, or four for the two-input method), and the ItemSeriesInfo variants also use Legends[0].
 * Any exception is swallowed, which leaves the chart partly drawn.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;

namespace CommonClassGrp
{
    /// <summary>
    /// Holds only static drawing routines and no fields, so each call rebuilds its series from the
    /// arguments alone.
    /// </summary>
    public class ClassMaxCurDarw
    {
        /// <summary>
        /// Draws boxes only, with no curves. Series 0 is a closed box spanning SmallPercent to 100
        /// percent of CurrentStr and DropPercen to LargePercent percent of VoltageStr. Series 2 is
        /// an open box reaching left to NearY percent of current, and series 1 is the box for the
        /// input current. Percentages are out of 100, so VoltageStr 24 with LargePercent 95 puts
        /// the top edge at 22.8.
        /// </summary>
        public static void Chart3ECU200Power_Limited(Chart chart3, Double CurrentStr, Double VoltageStr, double InputCurrent, int LargePercent, int SmallPercent, int DropPercen, double NearY)
        {

            // An exception, such as a chart with fewer than three series, lands in the empty
            // catch, and any points already added stay on the chart.
            try
            {
                //清空原有系列的点
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear();

                // Five points with the last repeating the first, so the line closes the box from
                // CurrentStr left to its SmallPercent share.
                chart3.Series[0].Points.AddXY(CurrentStr, 1 * VoltageStr * LargePercent / 100);
                chart3.Series[0].Points.AddXY(1 * CurrentStr * SmallPercent / 100, 1 * VoltageStr * LargePercent / 100);
                chart3.Series[0].Points.AddXY(1 * CurrentStr * SmallPercent / 100, 1 * VoltageStr * DropPercen / 100);
                chart3.Series[0].Points.AddXY(CurrentStr, 1 * VoltageStr * DropPercen / 100);
                chart3.Series[0].Points.AddXY(CurrentStr, 1 * VoltageStr * LargePercent / 100);

                // Four points with no return to the first. The missing vertical edge at the
                // SmallPercent current is already drawn as the left side of series 0's box.
                chart3.Series[2].Points.AddXY(1 * CurrentStr * SmallPercent / 100, 1 * VoltageStr * LargePercent / 100);
                chart3.Series[2].Points.AddXY(1 * CurrentStr * NearY / 100, 1 * VoltageStr * LargePercent / 100);
                chart3.Series[2].Points.AddXY(1 * CurrentStr * NearY / 100, 1 * VoltageStr * DropPercen / 100);
                chart3.Series[2].Points.AddXY(1 * CurrentStr * SmallPercent / 100, 1 * VoltageStr * DropPercen / 100);

                // Clamps the input into the range from NearY percent of CurrentStr to CurrentStr.
                // With CurrentStr 10 and NearY 40, an input of 2 becomes 4 and 12 becomes 10.
                // InputCurrent is a by-value parameter, so the caller's variable is untouched.
                if (InputCurrent < 1 * CurrentStr * NearY / 100)
                {
                    InputCurrent = 1 * CurrentStr * NearY / 100;
                }
                else if (InputCurrent > CurrentStr)
                {
                    InputCurrent = CurrentStr;
                }

                // These two points round their voltage to the nearest whole number with (int)(x +
                // 0.5), which works for non-negative values. VoltageStr 24 with LargePercent 95
                // gives 22.8 → 23, and DropPercen 30 gives 7.2 → 7. The later points keep
                // unrounded voltages.
                chart3.Series[1].Points.AddXY(InputCurrent, 1 * (int)(VoltageStr * LargePercent / 100 + 0.5));
                chart3.Series[1].Points.AddXY(InputCurrent, 1 * (int)(VoltageStr * DropPercen / 100 + 0.5));
                // Runs back along the drop voltage to the NearY current, up that edge, and returns
                // to the input at the top to close the box.
                chart3.Series[1].Points.AddXY(1 * CurrentStr * NearY / 100, 1 * VoltageStr * DropPercen / 100);
                chart3.Series[1].Points.AddXY(1 * CurrentStr * NearY / 100, 1 * VoltageStr * LargePercent / 100);
                chart3.Series[1].Points.AddXY(InputCurrent, 1 * VoltageStr * LargePercent / 100);

                // Only the first two points get labels, showing the input current at its top and
                // bottom voltages. The series-level LabelStyle custom property places the text
                // below each point.
                chart3.Series[1]["LabelStyle"] = "Bottom";
                chart3.Series[1].Points[0].Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                // #VALX and #VALY are chart keywords replaced by the point's X and Y, each
                // formatted to two decimals.
                chart3.Series[1].Points[0].Label = "(#VALX{#0.00} , #VALY{#0.00})";

                chart3.Series[1].Points[1].Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
                chart3.Series[1].Points[1].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                
            }
            catch (Exception)
            {
                
            }
           
            

        }
        /// <summary>
        /// Two-input form. Series 0 gets the outer constant-power band and series 2 the left limit
        /// outline. Series 1 and 3 receive RedLineDraw outlines for InputCurrent and
        /// I2InputCurrent. Unlike the single-input methods, it turns the legend on and lists only
        /// the two input series.
        /// </summary>
        public static void ChartDoublePower_Limited(Chart chart3, ItemSeriesInfo itemtmp, double InputCurrent,double I2InputCurrent)//20120301修改产品尖锋效应功能 负载
        {
            try
            {
                double I2= I2InputCurrent;
                //清空原有系列的点
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear();
                chart3.Series[3].Points.Clear();
                // The legend shows just the input outlines. Their names are set exactly as "I1 "
                // and "I2 ", trailing space included.
                chart3.Legends[0].Enabled = true;
                chart3.Series[1].Name = "I1 ";
                chart3.Series[3].Name = "I2 ";
                chart3.Series[1].IsVisibleInLegend = true;
                chart3.Series[3].IsVisibleInLegend = true;
                chart3.Series[0].IsVisibleInLegend = false;
                chart3.Series[2].IsVisibleInLegend = false;
                // A positive UInfectPct switches every later step to the curved branch based on
                // InflectPoint. Zero or a negative value keeps straight vertical drops.
                bool IsGrayorRed = false;
                if (itemtmp.UInfectPct > 0)
                {
                    IsGrayorRed = true;
                }

                //需要传递的参数
                Double CurrentStr = itemtmp.UDriverCurA;
                Double VoltageStr = itemtmp.UMaxVoltage;
                Double LargePercent = itemtmp.ULargePct;
                Double SmallPercent = itemtmp.USmallPct;
                Double DropPercen = itemtmp.UDropPct;
                Double NearY = itemtmp.UNearyPct;
                Double OffsetPercent = itemtmp.UOffsetPct;
                Double InflectPoint = itemtmp.UInfectPct;
                Double FullLoad = itemtmp.ULargePct;
                //Modify 20120305
                Double DropInfect = itemtmp.UDropInfectPct;
                // Records whether the SmallPercent voltage lies below the drop voltage. This
                // decides which point of series 2 gets the label at the end.
                bool IsThan = false;


                // Floor for the second curve's voltage, so the band never dips under the drop
                // level.
                double minval = VoltageStr * 1 * DropPercen / 100;
                int i;
                // Walks the LargePercent power curve. Current rises from LargePercent to 100
                // percent of CurrentStr while voltage shrinks by LargePercent/(LargePercent+i), so
                // the product stays at LargePercent percent of CurrentStr*VoltageStr. With
                // CurrentStr 10, VoltageStr 20 and LargePercent 80, it runs from (8, 20) at i = 0
                // to (10, 16) at i = 20. A LargePercent above 100 skips the loop.
                for (i = 0; i <= 100 - LargePercent; i++)
                {
                    double i1 = CurrentStr * 1 * (LargePercent + i) / 100;
                    double v1 = VoltageStr * (1 * LargePercent / (LargePercent + i));

                    chart3.Series[0].Points.AddXY(i1,v1);
                }
                // Repeats the loop's last point, (10, 16) in that example, anchoring the vertical
                // edge at full current.
                chart3.Series[0].Points.AddXY(CurrentStr, VoltageStr * 1 * LargePercent / 100);

                // SmallPercent power curve traced the other way. Here i1 holds a voltage and v1 a
                // current, and the point is added as (v1, i1). It runs from (CurrentStr,
                // SmallPercent of VoltageStr) up to (SmallPercent of CurrentStr, VoltageStr).
                for (i = 0; i <= 100 - SmallPercent; i++)
                {
                    double i1 = VoltageStr * 1 * (SmallPercent + i) / 100;
                    double v1 = CurrentStr * (1 * SmallPercent / (SmallPercent + i));
                    // Raises low voltages to the drop level. With VoltageStr 20, SmallPercent 20
                    // and DropPercen 30, the first points sit at 6 instead of 4, flattening the
                    // curve's lower end.
                    if (i1 < minval)
                    {
                        i1 = minval;
                    }

                    chart3.Series[0].Points.AddXY(v1, i1);
                }
                // Top edge at full voltage from the SmallPercent to the LargePercent current,
                // closing the band at its first point.
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * LargePercent / 100, VoltageStr);

                // Series 2 starts at the band's top-left corner and runs along full voltage to
                // NearY percent of CurrentStr, the left limit of the region.
                chart3.Series[2].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);

                double Temp = CurrentStr * 1 * NearY / 100;
                chart3.Series[2].Points.AddXY(Temp, VoltageStr);
                double I2Innectpoint;
                if (IsGrayorRed == true)             //修改IsGrayorRed等于true是尖峰效应
                {
                    // I2Innectpoint holds a voltage here: the inflect curve, with power
                    // FullLoad*InflectPoint/10000 of CurrentStr*VoltageStr, evaluated at the NearY
                    // current. With CurrentStr 10, VoltageStr 20, FullLoad 80, InflectPoint 40 and
                    // NearY 40, it is 16, so the outline drops from (4, 20) to (4, 16).
                    I2Innectpoint = 1 * FullLoad * VoltageStr*InflectPoint / (NearY * 100);                 //尖峰最大过轮流限制
                    chart3.Series[2].Points.AddXY(Temp, I2Innectpoint);
                    // MaxPercentY is the voltage percentage where that curve meets the NearY
                    // current (80 in the example). MinPercentY is DropPercen truncated to a whole
                    // number.
                    int MaxPercentY = (int)(FullLoad * InflectPoint / NearY);         //NEARY对应电压的电压限制
                    int MinPercentY = (int)(DropPercen);                              //DROPPer对应电压的电压限制

                    int j;
                    double v2;
                    double v3;
                    // Steps down 4 voltage percentage points at a time, adding curve points whose
                    // current FullLoad*CurrentStr*InflectPoint/(j*100) grows as j shrinks. In the
                    // example, j = 80, 76, … 32 gives currents from 4 up to 10. The break fires
                    // only when j equals the truncated DropPercen and DropPercen has a fraction,
                    // such as 30.5 with j = 30.
                    for (j= MaxPercentY ; j >= MinPercentY; j =j- 4)
                    {
                        v2 = 1 * FullLoad * CurrentStr * InflectPoint / (j * 100);
                        v3 = VoltageStr * 1 * DropPercen / 100;
                        if (v3 > VoltageStr * 1 * j / 100)
                        {
                            break;
                        }
                        chart3.Series[2].Points.AddXY(v2, VoltageStr * 1 * j / 100);

                    }
                    // Final point sits exactly on the drop voltage, but its current uses the
                    // truncated MinPercentY: 80*10*40/3000 ≈ 10.67 in the example.
                    chart3.Series[2].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (MinPercentY * 100), VoltageStr * 1 * DropPercen / 100);
                }
                else
                {
                    // Without the curve, the outline falls straight down the NearY current to the
                    // drop voltage.
                    chart3.Series[2].Points.AddXY(Temp, VoltageStr * 1 * DropPercen / 100);
                }


                //fill the second part to existing
                double minval1 = System.Convert.ToDouble( VoltageStr * 1 * DropPercen / 100);
                double minval2 = System.Convert.ToDouble(VoltageStr * 1 * SmallPercent / 100);
                chart3.Series[2].Points.AddXY(CurrentStr, minval1);
                if (minval2 < minval1)
                {
                    IsThan = true;
                }
                else
                {
                    chart3.Series[2].Points.AddXY(CurrentStr, minval2);
                }

                // Input outlines go into series 1 and then 3. If the first call throws, the catch
                // skips the second call and the labelling.
                RedLineDraw(ref chart3, IsGrayorRed, 1, VoltageStr, CurrentStr, InputCurrent, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);
                RedLineDraw(ref chart3, IsGrayorRed, 3, VoltageStr, CurrentStr, I2, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);
                
                // Series 2 always has at least four points here, so this test passes. Both
                // branches label the same point, (CurrentStr, drop voltage): it is second to last
                // when the SmallPercent corner follows it, and last otherwise.
                int n = chart3.Series[2].Points.Count;
                if (n > 2)
                {
                    chart3.Series[2]["LabelStyle"] = "Bottom";
                    if (!IsThan)
                    {
                        chart3.Series[2].Points[(n - 2)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 2)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
                    else
                    {
                        chart3.Series[2].Points[(n - 1)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 1)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }

                }

                
            }
            catch (Exception)
            {
                
            }
        }
        /// <summary>
        /// Single-input form of ChartDoublePower_Limited. It builds the same band in series 0 and
        /// limit outline in series 2, writes the input outline into series 1, and hides the legend.
        /// </summary>
        public static void Chart3Power_Limited(Chart chart3, ItemSeriesInfo itemtmp, double InputCurrent)
        {

            try
            {
                bool IsGrayorRed = false;
                if (itemtmp.UInfectPct > 0)
                {
                    IsGrayorRed = true;
                }
                Double CurrentStr = itemtmp.UDriverCurA;
                Double VoltageStr = itemtmp.UMaxVoltage;
                Double LargePercent = itemtmp.ULargePct;
                Double SmallPercent = itemtmp.USmallPct;
                Double DropPercen = itemtmp.UDropPct;
                Double NearY = itemtmp.UNearyPct;
                Double OffsetPercent = itemtmp.UOffsetPct;
                Double InflectPoint = itemtmp.UInfectPct;
                Double FullLoad = itemtmp.ULargePct;
                //Modify 20120305
                Double DropInfect = itemtmp.UDropInfectPct;

                
                //清空原有系列的点
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear(); 
                chart3.Legends[0].Enabled = false;
                bool IsThan = false;


                double minval = VoltageStr * 1 * DropPercen / 100;
                int i;
                // Same LargePercent curve as in the two-input method, from (LargePercent of
                // CurrentStr, VoltageStr) down to (CurrentStr, LargePercent of VoltageStr).
                for (i = 0; i <= 100 - LargePercent; i++)
                {
                    double i1 = CurrentStr * 1 * (LargePercent + i) / 100;
                    double v1 = VoltageStr * (1 * LargePercent / (LargePercent + i));

                    chart3.Series[0].Points.AddXY(i1, v1);
                }
                chart3.Series[0].Points.AddXY(CurrentStr, VoltageStr * 1 * LargePercent / 100);

                // SmallPercent curve, with i1 a voltage floored at the drop level and v1 a
                // current.
                for (i = 0; i <= 100 - SmallPercent; i++)
                {
                    double i1 = VoltageStr * 1 * (SmallPercent + i) / 100;
                    double v1 = CurrentStr * (1 * SmallPercent / (SmallPercent + i));
                    if (i1 < minval)
                    {
                        i1 = minval;
                    }

                    chart3.Series[0].Points.AddXY(v1, i1);
                }
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * LargePercent / 100, VoltageStr);

                chart3.Series[2].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);

                double Temp = CurrentStr * 1 * NearY / 100;
                chart3.Series[2].Points.AddXY(Temp, VoltageStr);
                if (IsGrayorRed == true)             //修改IsGrayorRed等于true是尖峰效应
                {
                    // The curve's voltage at the NearY current, where the outline leaves full
                    // voltage.
                    double I2Innectpoint = 1 * FullLoad * VoltageStr * InflectPoint / (NearY * 100);         //尖峰最大过轮流限制
                    chart3.Series[2].Points.AddXY(Temp, I2Innectpoint);
                    int MaxPercentY = (int)(FullLoad * InflectPoint / NearY);         //NEARY对应电压的电压限制
                    int MinPercentY = (int)(DropPercen);                              //DROPPer对应电压的电压限制
                    int j;
                    double v2;
                    double v3;
                    // Descends in 4-percent voltage steps along the constant-power curve. It stops
                    // early only if a fractional DropPercen lies above j.
                    for (j = MaxPercentY; j >= MinPercentY; j = j-4)
                    {
                        v2 = 1 * FullLoad * CurrentStr * InflectPoint / (j * 100);
                        v3 = VoltageStr * 1 * DropPercen / 100;
                        if (v3 > VoltageStr * 1 * j / 100)
                        {
                            break;
                        }
                        chart3.Series[2].Points.AddXY(v2, VoltageStr * 1 * j / 100);

                    }
                    chart3.Series[2].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (MinPercentY * 100), VoltageStr * 1 * DropPercen / 100);
                }
                else
                {
                    chart3.Series[2].Points.AddXY(Temp, VoltageStr * 1 * DropPercen / 100);
                }

                //fill the second part to existing
                double minval1 = System.Convert.ToDouble(VoltageStr * 1 * DropPercen / 100);
                double minval2 = System.Convert.ToDouble(VoltageStr * 1 * SmallPercent / 100);
                chart3.Series[2].Points.AddXY(CurrentStr,minval1);
                if (minval2 < minval1)
                {
                    IsThan = true;
                }
                else
                {
                    chart3.Series[2].Points.AddXY(CurrentStr, minval2);
                }
                // The input outline is appended only after series 2 is complete. RedLineDraw
                // labels series 1's first point itself.
                RedLineDraw(ref chart3, IsGrayorRed, 1, VoltageStr, CurrentStr, InputCurrent, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);

                // Always true after the steps above. The labelled point is (CurrentStr, drop
                // voltage) in either branch.
                int n = chart3.Series[2].Points.Count;
                if (n > 2)
                {
                    chart3.Series[2]["LabelStyle"] = "Bottom";
                    if (!IsThan)
                    {
                        chart3.Series[2].Points[(n - 2)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 2)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
                    else
                    {
                        chart3.Series[2].Points[(n - 1)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 1)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
   
                }
                
               
             

            }
            catch (Exception)
            {

            }

        }

        //20120509增加固定负载的放电下
        public static void Chart3Power_Limitedfixble(Chart chart3, double fixMaxCur, ItemSeriesInfo itemtmp, double InputCurrent)
        {

            // Draws the same shapes as Chart3Power_Limited. The current scale comes from fixMaxCur
            // instead of UDriverCurA, and a nonzero UPowerTransferLargePct replaces ULargePct as
            // both LargePercent and FullLoad.
            try
            {
                bool IsGrayorRed = false;
                if (itemtmp.UInfectPct > 0)
                {
                    IsGrayorRed = true;
                }
                // fixMaxCur becomes the 100 percent current for every X value below, including
                // RedLineDraw's input-percentage test.
                Double CurrentStr = fixMaxCur;
                Double VoltageStr = itemtmp.UMaxVoltage;
                Double LargePercent = itemtmp.ULargePct;
                // A zero UPowerTransferLargePct keeps ULargePct. Any other value replaces it here
                // and again for FullLoad, so both the band's upper curve and the inflect curve's
                // power follow it.
                if (itemtmp.UPowerTransferLargePct != 0)
                {
                    LargePercent = itemtmp.UPowerTransferLargePct;
                }
                Double SmallPercent = itemtmp.USmallPct;
                Double DropPercen = itemtmp.UDropPct;
                Double NearY = itemtmp.UNearyPct;
                Double OffsetPercent = itemtmp.UOffsetPct;
                Double InflectPoint = itemtmp.UInfectPct;
                Double FullLoad = itemtmp.ULargePct;
                if (itemtmp.UPowerTransferLargePct != 0)
                {
                    FullLoad = itemtmp.UPowerTransferLargePct;
                }
                //Modify 20120305
                Double DropInfect = itemtmp.UDropInfectPct;

                
                //清空原有系列的点
                chart3.Series[0].Points.Clear();
                chart3.Series[1].Points.Clear();
                chart3.Series[2].Points.Clear(); 
                chart3.Legends[0].Enabled = false;
                bool IsThan = false;


                double minval = VoltageStr * 1 * DropPercen / 100;
                int i;
                // Both curve loops repeat those of Chart3Power_Limited, scaled by fixMaxCur and
                // the possibly replaced LargePercent.
                for (i = 0; i <= 100 - LargePercent; i++)
                {
                    double i1 = CurrentStr * 1 * (LargePercent + i) / 100;
                    double v1 = VoltageStr * (1 * LargePercent / (LargePercent + i));

                    chart3.Series[0].Points.AddXY(i1, v1);
                }
                chart3.Series[0].Points.AddXY(CurrentStr, VoltageStr * 1 * LargePercent / 100);

                for (i = 0; i <= 100 - SmallPercent; i++)
                {
                    double i1 = VoltageStr * 1 * (SmallPercent + i) / 100;
                    double v1 = CurrentStr * (1 * SmallPercent / (SmallPercent + i));
                    if (i1 < minval)
                    {
                        i1 = minval;
                    }

                    chart3.Series[0].Points.AddXY(v1, i1);
                }
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);
                chart3.Series[0].Points.AddXY(CurrentStr * 1 * LargePercent / 100, VoltageStr);

                chart3.Series[2].Points.AddXY(CurrentStr * 1 * SmallPercent / 100, VoltageStr);

                double Temp = CurrentStr * 1 * NearY / 100;
                chart3.Series[2].Points.AddXY(Temp, VoltageStr);
                if (IsGrayorRed == true)             //修改IsGrayorRed等于true是尖峰效应
                {
                    // The inflect curve's power here uses the possibly replaced FullLoad.
                    double I2Innectpoint = 1 * FullLoad * VoltageStr * InflectPoint / (NearY * 100);         //尖峰最大过轮流限制
                    chart3.Series[2].Points.AddXY(Temp, I2Innectpoint);
                    int MaxPercentY = (int)(FullLoad * InflectPoint / NearY);         //NEARY对应电压的电压限制
                    int MinPercentY = (int)(DropPercen);                              //DROPPer对应电压的电压限制
                    int j;
                    double v2;
                    double v3;
                    for (j = MaxPercentY; j >= MinPercentY; j = j-4)
                    {
                        v2 = 1 * FullLoad * CurrentStr * InflectPoint / (j * 100);
                        v3 = VoltageStr * 1 * DropPercen / 100;
                        if (v3 > VoltageStr * 1 * j / 100)
                        {
                            break;
                        }
                        chart3.Series[2].Points.AddXY(v2, VoltageStr * 1 * j / 100);

                    }
                    chart3.Series[2].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (MinPercentY * 100), VoltageStr * 1 * DropPercen / 100);
                }
                else
                {
                    chart3.Series[2].Points.AddXY(Temp, VoltageStr * 1 * DropPercen / 100);
                }

                //fill the second part to existing
                double minval1 = System.Convert.ToDouble(VoltageStr * 1 * DropPercen / 100);
                double minval2 = System.Convert.ToDouble(VoltageStr * 1 * SmallPercent / 100);
                chart3.Series[2].Points.AddXY(CurrentStr,minval1);
                if (minval2 < minval1)
                {
                    IsThan = true;
                }
                else
                {
                    chart3.Series[2].Points.AddXY(CurrentStr, minval2);
                }
                // RedLineDraw receives fixMaxCur as CurrentStr, so the input's percentage is
                // measured against it.
                RedLineDraw(ref chart3, IsGrayorRed, 1, VoltageStr, CurrentStr, InputCurrent, LargePercent, SmallPercent, DropPercen, NearY, OffsetPercent, InflectPoint, FullLoad, DropInfect);

                int n = chart3.Series[2].Points.Count;
                if (n > 2)
                {
                    chart3.Series[2]["LabelStyle"] = "Bottom";
                    if (!IsThan)
                    {
                        chart3.Series[2].Points[(n - 2)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 2)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
                    else
                    {
                        chart3.Series[2].Points[(n - 1)].Font = new System.Drawing.Font("Arial", 7.65F, System.Drawing.FontStyle.Regular);
                        chart3.Series[2].Points[(n - 1)].Label = "(#VALX{#0.00} , #VALY{#0.00})";
                    }
   
                }
                
               
             

            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Appends the outline for one input current to series index, then labels its first point.
        /// InputPercent picks the shape. Between NearY and LargePercent (+0.5), the outline starts
        /// at full voltage. Above the LargePercent current, it starts on the LargePercent power
        /// curve. At or below NearY, it is a single edge at the NearY current. Changes to
        /// InputCurrent and DropPercen stay local.
        /// </summary>
        private static void RedLineDraw(ref Chart chartCur, bool IsGrayorRed, int index, Double VoltageStr, Double CurrentStr, double InputCurrent, Double LargePercent, Double SmallPercent,  Double DropPercen, Double NearY, Double OffsetPercent, Double InflectPoint, Double FullLoad,Double DropInfect)
        {
            // Input as a percentage of CurrentStr, e.g. 6 of 10 gives 60.
            double InputPercent = (InputCurrent / CurrentStr) * 100;
            // The +0.5 lets an input slightly over LargePercent still take this branch.
            if (InputPercent >= NearY && InputPercent <= LargePercent + 0.5)
            {
                // A DropInfect under 100 replaces the drop percentage for this outline only.
                if (DropInfect < 100)
                {
                    DropPercen = DropInfect;
                }
                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr);
                // The outline moves left along full voltage to OffsetPercent of the input, but
                // never past the NearY current. With CurrentStr 10, NearY 40, OffsetPercent 50 and
                // input 6, the second point is at 4, not 3.
                double tempCur = InputCurrent * 1 * (OffsetPercent) / 100;
                double MinCur = CurrentStr * 1 * NearY / 100;
                if (tempCur < MinCur)
                {
                    tempCur = MinCur;
                }
                chartCur.Series[index].Points.AddXY(tempCur, VoltageStr);


                int MaxPercentY = (int)(DropPercen);
                // I2Innectpoint is a current: where the inflect curve reaches the truncated drop
                // percentage. With CurrentStr 10, FullLoad 80, InflectPoint 40 and DropPercen 30,
                // it is 10.67. The curved path runs only if tempCur lies at or before it.
                double I2Innectpoint = (double)(FullLoad * CurrentStr * InflectPoint / (MaxPercentY * 100));//尖峰最大过轮流限制
                if (IsGrayorRed && (tempCur <= I2Innectpoint))
                {
                    // Chooses where the outline meets the curve. Normally that is the NearY
                    // current with the curve's voltage there. When tempCur lies further right, it
                    // is tempCur with voltage
                    // CurrentStr*VoltageStr*FullLoad*InflectPoint/(tempCur*10000); in the example,
                    // tempCur 5 gives 12.8.
                    double tempCurrentStrLst = (double)(FullLoad * VoltageStr * InflectPoint / (NearY * 100));
                    double tempCurrentStr = 1 * CurrentStr * NearY / 100;
                    if (tempCurrentStr < tempCur)
                    {
                        tempCurrentStr = tempCur;
                        tempCurrentStrLst = (double)(CurrentStr * VoltageStr * FullLoad * InflectPoint / (tempCurrentStr * 10000));
                    }
                    chartCur.Series[index].Points.AddXY(tempCurrentStr, tempCurrentStrLst);
                    // Starting percentage for the stepping loops: the voltage percent where the
                    // curve meets the NearY current.
                    int MaxPercentYLst = (int)(FullLoad * InflectPoint / NearY);
                    // Input at or before the drop-level corner: follow the curve in 2-percent
                    // steps until it reaches the input, then end on the curve at the input itself.
                    if (InputCurrent <= I2Innectpoint)                         //2.32 大小峰判定
                    {
                        // LastVoltage is the curve's voltage at InputCurrent. Here FullLoad/100
                        // and the /100 below make the usual /10000, so an input of 6 gives 10.67
                        // with the example values.
                        double LastVoltage = (double)(FullLoad / 100 * CurrentStr * VoltageStr * InflectPoint / (InputCurrent * 100));
                        int j;
                        double tempCurrent, tempVoltage, tempVoltagestr;
                        for (j = MaxPercentYLst; j >= MaxPercentY; j=j- 2)
                        {
                            tempCurrent = (double)(FullLoad * CurrentStr * InflectPoint / (j * 100));
                            tempVoltage = VoltageStr * 1 * j / 100;
                            tempVoltagestr = VoltageStr * 1 * DropPercen / 100;
                            // Holds the voltage at the drop level for a step below it. That
                            // happens when j equals the truncated value of a larger, fractional
                            // DropPercen.
                            if (tempVoltage < tempVoltagestr)
                            {
                                chartCur.Series[index].Points.AddXY(tempCurrent, tempVoltagestr);
                            }
                            else
                            {
                                chartCur.Series[index].Points.AddXY(tempCurrent, tempVoltage);
                            }//计算出满载60% ~ 跌幅值之前的输出限制
                            // Stops after the first step at or past the input. The last stepped
                            // point can therefore lie right of the input, before the closing point
                            // at InputCurrent.
                            if (tempCurrent >= InputCurrent)
                            {
                                break;
                            }
                        }
                        chartCur.Series[index].Points.AddXY(InputCurrent, LastVoltage);
                    }
                    else
                    {
                        // Input lies right of the drop corner: trace the curve down to the drop
                        // voltage, then run along it to the input.
                        double minVoltage = VoltageStr * 1 * DropPercen / 100;            //跌幅值
                        int j;
                        double tempCurrent, tempVoltage;
                        for (j = MaxPercentYLst; j >= MaxPercentY; j=j- 2)
                        {
                            tempCurrent = (double)(FullLoad * CurrentStr * InflectPoint / (j * 100));
                            // Skips curve steps left of where the outline met the curve, so the
                            // line does not double back.
                            if ((tempCurrent >= tempCurrentStr))
                            {
                                tempVoltage = VoltageStr * 1 * j / 100;
                                if (tempVoltage <= minVoltage)
                                {
                                    tempVoltage = minVoltage;
                                }
                                chartCur.Series[index].Points.AddXY(tempCurrent, tempVoltage);
                            }
                        }
                        // Corner on the curve at the truncated drop percentage. Its voltage is
                        // floored at the drop level, so a fractional DropPercen still lands on the
                        // line.
                        double LastminVoltage = VoltageStr * 1 * MaxPercentY / 100;
                        if (LastminVoltage <= minVoltage)
                        {
                            LastminVoltage = minVoltage;
                        }
                        chartCur.Series[index].Points.AddXY((double)(FullLoad * CurrentStr * InflectPoint / (MaxPercentY * 100)), LastminVoltage);
                        chartCur.Series[index].Points.AddXY(InputCurrent, minVoltage);
                    }
                }
                else
                {
                    // Straight form: vertical drop at tempCur, then along the drop voltage to the
                    // input.
                    chartCur.Series[index].Points.AddXY(tempCur, VoltageStr * 1 * DropPercen / 100);
                    chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr * 1 * DropPercen / 100);
                }
                // Returns to the first point, closing the outline.
                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr);
            }
            else if (InputCurrent > CurrentStr * 1 * LargePercent / 100)
            {

                // tempCur uses the input before it is clamped to CurrentStr. The tempCurrent used
                // in the curved branch takes the clamped value.
                double tempCur = InputCurrent * 1 * (OffsetPercent) / 100;

                double MinCur = CurrentStr * 1 * NearY / 100;

                if (InputCurrent > CurrentStr)
                {
                    InputCurrent = CurrentStr;
                }
                if (tempCur < MinCur)
                {
                    tempCur = MinCur;
                }
                // Voltage of the LargePercent power curve at the clamped input. With VoltageStr
                // 20, CurrentStr 10 and LargePercent 80, an input of 9 gives 17.78, and any input
                // of 10 or more gives 16.
                double InputVoltageup = VoltageStr * 1 * LargePercent * CurrentStr / InputCurrent / 100;
                chartCur.Series[index].Points.AddXY(InputCurrent, InputVoltageup);
                chartCur.Series[index].Points.AddXY(tempCur, InputVoltageup);

                // The DropInfect scaling applies only when it is not below DropPercen.
                // LargePercent 80, CurrentStr/InputCurrent 10/9 and DropInfect 50 give 44.4.
                if ((DropInfect < 100) && ((LargePercent * CurrentStr / InputCurrent * DropInfect / 100) >= DropPercen))
                {
                    DropPercen = LargePercent * CurrentStr / InputCurrent * DropInfect / 100;
                }
                if (IsGrayorRed)
                {
                    // Three cases by where tempCurrent falls. Past the curve's drop-level current,
                    // it goes straight down to the drop voltage. Between the NearY corner and
                    // there, it traces only the curve steps to its right. At or before the corner,
                    // it traces the whole curve.
                    double I2Innectpoint = FullLoad * CurrentStr * InflectPoint / (DropPercen * 100);
                    int MaxPercentY = (int)(FullLoad * InflectPoint / NearY);
                    double I2Innectpointy =Convert.ToDouble(1 * FullLoad * CurrentStr * InflectPoint / (MaxPercentY * 100));
                    double tempCurrent = InputCurrent * 1 * OffsetPercent / 100;
                    if (tempCurrent >= I2Innectpoint)
                    {
                        chartCur.Series[index].Points.AddXY(tempCurrent, VoltageStr * 1 * DropPercen / 100);
                    }
                    else if (tempCurrent > I2Innectpointy)
                    {
                        // The int counter is compared with the double DropPercen, so the loop ends
                        // at the last step not below it.
                        for (int j = MaxPercentY; j >= DropPercen; j= j-2)
                        {
                            double k = 1 * FullLoad * CurrentStr * InflectPoint / (j * 100);
                            if (tempCurrent <= k)
                            {
                                chartCur.Series[index].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (j * 100), VoltageStr * 1 * j / 100);
                            }
                        }
                        chartCur.Series[index].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (DropPercen * 100), VoltageStr * 1 * DropPercen / 100);
                    }
                    else if (tempCurrent <= I2Innectpointy)
                    {
                        for (int j = MaxPercentY; j >= DropPercen; j=j- 2)
                        {

                            I2Innectpointy = 1 * FullLoad * CurrentStr * InflectPoint / (j * 100);
                            chartCur.Series[index].Points.AddXY(I2Innectpointy, VoltageStr * 1 * j / 100);
                        }
                        chartCur.Series[index].Points.AddXY(1 * FullLoad * CurrentStr * InflectPoint / (DropPercen * 100), VoltageStr * 1 * DropPercen / 100);
                        chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr * 1 * DropPercen / 100);
                    }
                }
                else
                {
                    // Straight form: vertical line at tempCur down to the drop voltage.
                    chartCur.Series[index].Points.AddXY(tempCur, VoltageStr * 1 * DropPercen / 100);
                }
                // Bottom edge to the input, then back up to InputVoltageup, closing the outline.
                chartCur.Series[index].Points.AddXY(InputCurrent, VoltageStr * 1 * DropPercen / 100);
                chartCur.Series[index].Points.AddXY(InputCurrent, InputVoltageup);

            }
            else if (InputCurrent <= CurrentStr * 1 * NearY / 100)
            {
                // Input at or below NearY percent: only the left limit at the NearY current is
                // drawn. It goes straight down to the drop level, or with the curve on, down to
                // the curve's voltage at NearY. The DropInfect override affects only the straight
                // form.
                if (DropInfect < 100)
                {
                    DropPercen = DropInfect;
                }

                if (!(IsGrayorRed))
                {
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1 * NearY / 100, VoltageStr);
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1 * NearY / 100, VoltageStr * 1 * DropPercen / 100);
                }
                else//20120302修改负载小于NEARY时,750变压器的画法
                {
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1 * NearY / 100, VoltageStr);
                    double lastvol = (double)(FullLoad * VoltageStr * InflectPoint / (NearY * 100));
                    chartCur.Series[index].Points.AddXY(CurrentStr * 1 * NearY / 100, lastvol);
                }



            }

            // Labels whichever point the chosen branch added first with its coordinates.
            chartCur.Series[index].Points[0].Font = new System.Drawing.Font("Arial", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            chartCur.Series[index].Points[0].Label = "(#VALX{#0.00} , #VALY{#0.00})";
        }
    }
}
