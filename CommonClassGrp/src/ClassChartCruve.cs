/*
 * Sets up a WinForms Chart for current-versus-voltage plots and works out the maximum and
 * operating voltage strings shown with it. ChartConCurrentInit applies titles, fonts, grids and
 * tooltips. Each Chart*Draw method then sizes both axes from the item's current and maximum
 * voltage. All but the square variant hand the curve drawing to ClassMaxCurDarw, then read back
 * the first point of series 1 (or 3) to get the maximum voltage; the square variant draws its own
 * rectangle into series 0. Three of the four draw methods turn any exception into a false result.
 * FileMovePath is separate: it moves a file from the startup folder into a Resources subfolder and
 * returns its path.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using CommonLanguage;
using CommonDB;

namespace CommonClassGrp
{
    public class ClassChartCruve
    {
        /// <summary>
        /// The chart must already have at least two titles, a series named "Series1" and at least
        /// two series; any missing one throws. The fourth series gets the same tooltip only when
        /// exactly four series exist.
        /// </summary>
        public static void ChartConCurrentInit(ref Chart chartCyt)
        {
            chartCyt.Titles[0].Text = TransCtr.Translate("Voltage(V)");
            // Font sizes here are in pixels, not points.
            chartCyt.Titles[0].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartCyt.ChartAreas[0].AxisX.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisY.MajorTickMark.Enabled = false;
            chartCyt.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
            chartCyt.ChartAreas[0].AxisX.Title = TransCtr.Translate("Current(A)");
            chartCyt.ChartAreas[0].AxisX.TitleFont = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartCyt.ChartAreas[0].AxisX.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartCyt.ChartAreas[0].AxisY.LabelStyle.Font = new Font("Arial", 11.25f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            chartCyt.Titles[1].Font = new Font("Arial", 11.75f, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            // The chart control replaces #VALX and #VALY with the point's X and Y in #0.00 format,
            // so a point shows as "(1.25 , 48.00)".
            chartCyt.Series["Series1"].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            if (chartCyt.Series.Count == 4)
            {
                chartCyt.Series[3].ToolTip = "(#VALX{#0.00} , #VALY{#0.00})";
            }
            // The LabelStyle custom property set to TOP places series 1's point labels above the
            // points.
            chartCyt.Series[1]["LabelStyle"] = "TOP";
        }


        /// <summary>
        /// This variant scales the X axis from fixMaxCur instead of the rated current, and draws
        /// through Chart3Power_Limitedfixble. On an exception it returns false, and uMaxVot may
        /// already hold the rated voltage.
        /// </summary>
        public static bool ChartFlexibleCurDraw(ItemSeriesInfo item, double fixMaxCur, double maxCur, ref string uMaxVot, ref string uOperVot, ref Chart charttmp)
        {
            bool result = true;

            try
            {
                string uDropVot = "";
                uMaxVot = item.UMaxVoltage.ToString("0.0");
                //按照额定输出功率百分比算
                double tmpAxisX = Math.Round((fixMaxCur * 1.2) / 6.0, 2);
                charttmp.ChartAreas[0].AxisX.Minimum = 0.0;
                // The maximum is 5.1 intervals, so the axis ends just past the fifth grid line.
                // With fixMaxCur 2.1: 2.52 / 6 = 0.42 per interval, and the maximum is 2.142.
                charttmp.ChartAreas[0].AxisX.Maximum = tmpAxisX * 5.1;
                charttmp.ChartAreas[0].AxisX.Interval = tmpAxisX;

                // The Y interval is a sixth of 120% of the maximum voltage, rounded to a whole
                // volt. For 48 V: 57.6 / 6 = 9.6, and (int)(9.6 + 0.5) = 10, so the axis runs from
                // 0 to 60 in steps of 10.
                int AxisY = (int)((item.UMaxVoltage * 1.2) / 6.0 + 0.5);
                charttmp.ChartAreas[0].AxisY.Minimum = 0.0;
                charttmp.ChartAreas[0].AxisY.Maximum = AxisY * 6;
                charttmp.ChartAreas[0].AxisY.Interval = AxisY;
                //判断是否存在输出功率大于额定输出功率的条件
                double tmpLargePct = item.ULargePct;
                // A non-zero power-transfer percentage replaces ULargePct in the derated drop
                // formula below.
                if (item.UPowerTransferLargePct != 0)
                {
                    tmpLargePct = item.UPowerTransferLargePct;
                }
                // This must run before the series 1 read further down, because the maximum voltage
                // is taken from the first point it leaves there.
                ClassMaxCurDarw.Chart3Power_Limitedfixble(charttmp, fixMaxCur, item, maxCur);


                // This is the default operating voltage, UDropPct percent of the maximum: 48 V at
                // 80 gives "38.4". The derating branch may replace it.
                uDropVot = (item.UMaxVoltage * item.UDropPct / 100).ToString("0.0");

                // Derating applies only when UDropInfectPct is below 100. The cap tmpDrop is that
                // percentage of the maximum voltage, rounded to a whole volt.
                if (item.UDropInfectPct < 100.0)
                {
                    double tmpDrop = (int)((((item.UMaxVoltage * item.UDropInfectPct) / 100) + 0.5));
                    double tmpDropOri = (int)(item.UMaxVoltage * item.UDropPct / 100.0 + 0.5);
                    // The drop scales inversely with maxCur and gets +0.5 but no truncation. With
                    // 48 V, 1.0 A rated, 90 and 100 percent, and maxCur 0.5: 48 × 1 × 90 × 100 /
                    // 10000 = 43.2, divided by 0.5 gives 86.4, plus 0.5 gives 86.9, which the cap
                    // (int)(43.2 + 0.5) = 43 then reduces to 43.0.
                    double tmpDropInfect = (((item.UMaxVoltage * item.UDriverCurA * item.UDropInfectPct * tmpLargePct) / 10000) / maxCur) + 0.5;

                    // At or above the rated current, the plain drop percentage, rounded to a whole
                    // volt, is used instead of scaling by current.
                    if (maxCur >= item.UDriverCurA)
                    {
                        tmpDropInfect = tmpDropOri;
                    }
                    // The cap wins whenever the computed drop is larger. A maxCur of zero gives
                    // +Infinity for a positive numerator, and that also ends at the cap.
                    if (tmpDropInfect > tmpDrop)
                    {
                        tmpDropInfect = tmpDrop;
                    }
                    uDropVot = tmpDropInfect.ToString("0.0");
                }


                //如果没有降额，则最大输出电压为1区的最右边点，否则为降额右边点
                int uIndex = 1;
                double tMaxVot = item.UMaxVoltage;
                // The first Y of series 1 gets 0.005 added and is then floored to one decimal:
                // 47.996 becomes 48.0 and 47.94 becomes 47.9. If the series is empty, the rated
                // maximum voltage stays.
                if (charttmp.Series[uIndex].Points.Count > 0)
                {
                    tMaxVot = charttmp.Series[uIndex].Points[0].YValues[0] + 0.005;
                    tMaxVot = Math.Floor(tMaxVot * 10) / 10;
                }

                uMaxVot = tMaxVot.ToString("0.0");
                // The operating voltage is the default drop or the derated one from above.
                uOperVot = uDropVot;
            }
            catch
            {
                // The ref outputs keep whatever was assigned before the failure.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// This variant draws a closed rectangle in series 0. Its current runs from the knee
        /// (UNearyPct percent of rated current) to the rated current, and its voltage from the drop
        /// value to the maximum. Series 1 and 2 are cleared and the legend is hidden.
        /// </summary>
        public static bool ChartSquareCurDraw(ItemSeriesInfo item, double maxCur, ref string uMaxVot, ref string uOperVot, ref Chart charttmp)
        {
            bool result = true;

            try
            {
                string uDropVot = "";
                uMaxVot = item.UMaxVoltage.ToString("0.0");
                //按照额定输出功率百分比算
                double uNearyPct = item.UNearyPct;
                //恒功拐点的电流
                double tmpRatCur = item.UDriverCurA * uNearyPct / 100;
                // The X axis has six intervals of a sixth of 120% of rated current: 1.4 A gives
                // 0.28 per step and an axis from 0 to 1.68.
                double tmpAxisX = Math.Round((item.UDriverCurA * 1.2) / 6.0, 2);
                charttmp.ChartAreas[0].AxisX.Minimum = 0.0;
                charttmp.ChartAreas[0].AxisX.Maximum = (tmpAxisX * 6);
                charttmp.ChartAreas[0].AxisX.Interval = tmpAxisX;

                int AxisY = (int)((item.UMaxVoltage * 1.2) / 6.0 + 0.5);
                charttmp.ChartAreas[0].AxisY.Minimum = 0.0;
                charttmp.ChartAreas[0].AxisY.Maximum = AxisY * 6;
                charttmp.ChartAreas[0].AxisY.Interval = AxisY;
                uDropVot = (item.UMaxVoltage * item.UDropPct / 100).ToString("0.0");

                //画第一段虚线
                charttmp.Series[0].Points.Clear();
                charttmp.Series[1].Points.Clear();
                charttmp.Series[2].Points.Clear();
                charttmp.Legends[0].Enabled = false;
                // With rated 1.4 A, knee 50, 48 V and drop 80, the corners are (0.7, 48), (1.4,
                // 48), (1.4, 38.4) and (0.7, 38.4). The Y values are passed as the formatted
                // strings.
                charttmp.Series[0].Points.AddXY(tmpRatCur, uMaxVot);
                charttmp.Series[0].Points.AddXY(item.UDriverCurA, uMaxVot);
                charttmp.Series[0].Points.AddXY(item.UDriverCurA, uDropVot);
                charttmp.Series[0].Points.AddXY(tmpRatCur, uDropVot);
                // Repeating the first corner closes the outline.
                charttmp.Series[0].Points.AddXY(tmpRatCur, uMaxVot);
                uOperVot = uDropVot;
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The drawing path is chosen by series name. The X axis uses the rated current, and
        /// exceptions, including a null series name, return false.
        /// </summary>
        public static bool ChartCurDraw(ItemSeriesInfo item, double maxCur, ref string uMaxVot, ref string uOperVot, ref Chart charttmp)
        {
            bool result = true;

            try
            {
                string uDropVot = "";
                uMaxVot = item.UMaxVoltage.ToString("0.0");
                //按照额定输出功率百分比算
                double tmpAxisX = Math.Round((item.UDriverCurA * 1.2) / 6.0, 2);
                charttmp.ChartAreas[0].AxisX.Minimum = 0.0;
                charttmp.ChartAreas[0].AxisX.Maximum = (tmpAxisX * 6);
                charttmp.ChartAreas[0].AxisX.Interval = tmpAxisX;

                int AxisY = (int)((item.UMaxVoltage * 1.2) / 6.0 + 0.5);
                charttmp.ChartAreas[0].AxisY.Minimum = 0.0;
                charttmp.ChartAreas[0].AxisY.Maximum = AxisY * 6;
                charttmp.ChartAreas[0].AxisY.Interval = AxisY;
                // ToUpper makes the name match case-insensitive. The percentages are truncated to
                // int before they are passed on.
                if (item.SSeriesName.ToUpper() == "EUD-200SXXXDX")
                {
                    ClassMaxCurDarw.Chart3ECU200Power_Limited(charttmp, item.UDriverCurA, item.UMaxVoltage, maxCur, (int)item.ULargePct, (int)item.USmallPct, (int)item.UDropPct, item.UNearyPct);
                
                    // Here +0.5 is added with no integer cast, so 48 V at 80 gives "38.9". uMaxVot
                    // keeps the rated voltage on this path.
                    double tDropVot = item.UMaxVoltage * item.UDropPct / 100 + 0.5;

                    uDropVot = tDropVot.ToString("0.0"); 
                    uOperVot = uDropVot;

                }
                else
                {
                    // From here the logic matches the flexible variant, except that ULargePct is
                    // always used and has no power-transfer override.
                    ClassMaxCurDarw.Chart3Power_Limited(charttmp, item, maxCur);


                    uDropVot = (item.UMaxVoltage * item.UDropPct / 100).ToString("0.0");

                    if (item.UDropInfectPct < 100.0)
                    {
                        double tmpDrop = (int)((((item.UMaxVoltage * item.UDropInfectPct) / 100) + 0.5));
                        double tmpDropOri = (int)(item.UMaxVoltage * item.UDropPct / 100.0 + 0.5);
                        double tmpDropInfect = (((item.UMaxVoltage * item.UDriverCurA * item.UDropInfectPct * item.ULargePct) / 10000) / maxCur) + 0.5;

                        if (maxCur >= item.UDriverCurA)
                        {
                            tmpDropInfect = tmpDropOri;
                        }
                        if (tmpDropInfect > tmpDrop)
                        {
                            tmpDropInfect = tmpDrop;
                        }
                        uDropVot = tmpDropInfect.ToString("0.0");
                    }


                    //如果没有降额，则最大输出电压为1区的最右边点，否则为降额右边点
                    int uIndex = 1;
                    double tMaxVot = item.UMaxVoltage;
                    if (charttmp.Series[uIndex].Points.Count > 0)
                    {
                        tMaxVot = charttmp.Series[uIndex].Points[0].YValues[0] + 0.005;
                        tMaxVot = Math.Floor(tMaxVot * 10)/10;
                    }

                    uMaxVot = tMaxVot.ToString("0.0");
                    uOperVot = uDropVot;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The derating uses only maxCurI1, and maxCurI2 only reaches the drawer. There is no
        /// try/catch, so exceptions reach the caller, and the result is always true when the method
        /// returns.
        /// </summary>
        public static bool ChartDoubleDraw(int uDbflag, ItemSeriesInfo item, double maxCurI1,double maxCurI2, ref string uMaxVot, ref string uOperVot, ref Chart charttmp)
        {
            bool result = true;
            string uDropVot = "";
            uMaxVot = item.UMaxVoltage.ToString("0.0");
            //按照额定输出功率百分比算
            double tmpAxisX = Math.Round((item.UDriverCurA * 1.2) / 6.0, 2);
            charttmp.ChartAreas[0].AxisX.Minimum = 0.0;
            charttmp.ChartAreas[0].AxisX.Maximum = (tmpAxisX * 6);
            charttmp.ChartAreas[0].AxisX.Interval = tmpAxisX;

            int AxisY = (int)((item.UMaxVoltage * 1.2) / 6.0 + 0.5);
            charttmp.ChartAreas[0].AxisY.Minimum = 0.0;
            charttmp.ChartAreas[0].AxisY.Maximum = AxisY * 6;
            charttmp.ChartAreas[0].AxisY.Interval = AxisY;
            ClassMaxCurDarw.ChartDoublePower_Limited(charttmp, item, maxCurI1, maxCurI2);


            uDropVot = (item.UMaxVoltage * item.UDropPct / 100).ToString("0.0");

            if (item.UDropInfectPct < 100.0)
            {
                double tmpDrop = (int)((((item.UMaxVoltage * item.UDropInfectPct) / 100) + 0.5));
                double tmpDropOri = (int)(item.UMaxVoltage * item.UDropPct / 100.0 + 0.5);
                double tmpDropInfect = (((item.UMaxVoltage * item.UDriverCurA * item.UDropInfectPct * item.ULargePct) / 10000) / maxCurI1) + 0.5;

                if (maxCurI1 >= item.UDriverCurA)
                {
                    tmpDropInfect = tmpDropOri;
                }
                if (tmpDropInfect > tmpDrop)
                {
                    tmpDropInfect = tmpDrop;
                }
                uDropVot = tmpDropInfect.ToString("0.0");
            }

            //如果没有降额，则最大输出电压为1区的最右边点，否则为降额右边点
            int uIndex = 1;
            // When uDbflag is 1, the maximum voltage is read from series 3 instead of series 1.
            if (uDbflag == 1)
            {
                uIndex = 3;
            }
            double tMaxVot = item.UMaxVoltage;
            if (charttmp.Series[uIndex].Points.Count > 0)
            {
                tMaxVot = charttmp.Series[uIndex].Points[0].YValues[0] + 0.005;
                tMaxVot = Math.Floor(tMaxVot * 10) / 10;
            }

            uMaxVot = tMaxVot.ToString("0.0");
            uOperVot = uDropVot;

            return result;
        }





        /// <summary>
        /// A copy in Resources takes priority, and a duplicate in the startup folder is then
        /// deleted. If only the startup copy exists, it is moved into Resources, and the folder is
        /// created when missing. If neither exists, the result is an empty string.
        /// </summary>
        public static string FileMovePath(string Filename)
        {
            string strFileName = "";

            string strPathResource = Application.StartupPath + "\\Resources\\" + Filename;
            string strPathRoot = Application.StartupPath + "\\" + Filename;
            if (System.IO.File.Exists(strPathResource))
            {
                strFileName = strPathResource;

                if (System.IO.File.Exists(strPathRoot))
                {
                    System.IO.File.Delete(strPathRoot);
                }
            }
            else if (System.IO.File.Exists(strPathRoot))
            {
                if (!System.IO.Directory.Exists(Application.StartupPath + "\\Resources"))
                {
                    System.IO.Directory.CreateDirectory(Application.StartupPath + "\\Resources");
                }
                System.IO.File.Move(strPathRoot, strPathResource);
                System.IO.File.Delete(strPathRoot);

                strFileName = strPathResource;
            }

            return strFileName;


        }

    }
}
