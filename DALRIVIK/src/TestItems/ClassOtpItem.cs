/*
 * Converts between resistance values, temperatures and one-byte AD codes using lookup tables read
 * through CommonDBDao, and keeps the form controls that show these values consistent. The copy
 * methods read trackbars or textboxes, map each resistance to a temperature with RtoTemp, and
 * store the results in the shared static recovery and trigger temperatures. The compare methods
 * then test those two against IntGateValue and recolor or move controls, and the chart methods
 * plot them. Most lookups choose between INTTemInfo and the table named by ExpOtpTabName from a
 * flag argument, and several also require ExpOtpflag to be 1. RtoTemp is the nearest-row search
 * the other converters build on, and helper methods parse and format values with K, M or T
 * suffixes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using CSharpWin;
using CommonDB;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// All state is static, so every caller shares the same temperatures, table names and gate
    /// value.
    /// </summary>
    public static class ClassOtpItem
    {
        /// <summary>
        /// Queried instead of INTTemInfo when a call selects the external set. RtoTemp uses it
        /// whenever its flag is 1; the AD and temperature lookups also need ExpOtpflag to be 1.
        /// </summary>
        public static string ExpOtpTabName = "ExtTab1";   //External Table
        /// <summary>
        /// Table mapping an AD code (column AD) to a resistance (column ReValue). It is read only
        /// when an AD code has no row in the external temperature table.
        /// </summary>
        public static string ExpADOtpTabName = "ExtQuery"; //External AD ColumName
        public static bool ReadOTPflag = false;     //Whether to Read
        /// <summary>
        /// Minimum number of degrees the trigger temperature must lie above the recovery
        /// temperature. Every comparison in this class tests Trig - Rev &lt; IntGateValue.
        /// </summary>
        public static int IntGateValue = 10;   //Setting ResValue
        /// <summary>
        /// When this is 1, lookups called with an external flag of 1 read ExpOtpTabName and
        /// ExpADOtpTabName. Otherwise they read INTTemInfo, or, in the AD fallback path, use a zero
        /// resistance.
        /// </summary>
        public static byte ExpOtpflag = 0;     //Expansion Explanation Identification Is 1

        /// <summary>
        /// Shared recovery and trigger temperatures. The copy methods write them and the compare
        /// and chart methods read them, so a copy method must run first for those to see the
        /// current control values.
        /// </summary>
        public static int ExpRevTempValue = 80;
        public static int ExpTrigTempValue = 90;

        /// <summary>
        /// Copy trackbar temperature resistance temparatue
        /// </summary>
        /// <param name="trackExpRev"></param>
        /// <param name="trackBarExpTrig"></param>
        public static void TrackExpExtCopyValue(TrackBarEx trackExpRev, TrackBarEx trackBarExpTrig)
        {
            // Flag 1 makes RtoTemp search the external table. The returned temperature text is
            // parsed back to an integer, so an empty table (result "") throws FormatException
            // here.
            ExpRevTempValue = Convert.ToInt16(QueryRToTemp(trackExpRev.Value, true, 1));
            ExpTrigTempValue = Convert.ToInt16(QueryRToTemp(trackBarExpTrig.Value, false, 1));
        }

        /// <summary>
        /// Same as TrackExpExtCopyValue, but the caller picks the table: IsExpExt 1 selects the
        /// external table and any other value selects INTTemInfo.
        /// </summary>
        public static void TrackCopyValue(TrackBarEx trackExpRev, TrackBarEx trackBarExpTrig, byte IsExpExt)
        {
            ExpRevTempValue = Convert.ToInt16(QueryRToTemp(trackExpRev.Value, true, IsExpExt));
            ExpTrigTempValue = Convert.ToInt16(QueryRToTemp(trackBarExpTrig.Value, false, IsExpExt));
        }
        /// <summary>
        /// Copy textbox Intdefault voltaeg
        /// </summary>
        /// <param name="TextExpRev"></param>
        /// <param name="TextExpTrig"></param>
        public static void TextExpExtCopyValue(TextBox TextExpRev, TextBox TextExpTrig, byte flag)
        {
            // The text must be a plain integer resistance; Convert.ToInt32 throws on "10K" or on
            // empty text. If only the trigger box fails, the recovery temperature has already been
            // updated.
            ExpRevTempValue = Convert.ToInt16(QueryRToTemp(Convert.ToInt32(TextExpRev.Text), true, flag));
            ExpTrigTempValue = Convert.ToInt16(QueryRToTemp(Convert.ToInt32(TextExpTrig.Text), false, flag));
        }

        public static void TextCopyValue(TextBox TextExpRev, TextBox TextExpTrig, byte IsExpExt)
        {
             // Same steps as TextExpExtCopyValue; IsExpExt 1 selects the external table.
             ExpRevTempValue = Convert.ToInt16(QueryRToTemp(Convert.ToInt32(TextExpRev.Text), true, IsExpExt));
            ExpTrigTempValue = Convert.ToInt16(QueryRToTemp(Convert.ToInt32(TextExpTrig.Text), false, IsExpExt));
        }
        
        /// <summary>
        /// Plug-in comparisonText
        /// </summary>
        /// <param name="TextboxExpRec"></param>
        /// <param name="TrackExpRec"></param>
        public static void CompareTextRecValue(ref TextBox TextboxExpRec, ref TrackBarEx TrackExpRec)
        {
            // The color is reset first, so a box flagged earlier turns black again once the gap
            // rule holds.
            TextboxExpRec.ForeColor = Color.Black;
            // Example with gate 10: Rev 80 and Trig 90 pass because the gap is exactly 10, while
            // Rev 85 and Trig 90 fail because the gap is 5.
            if (ExpTrigTempValue < ExpRevTempValue || ExpTrigTempValue - ExpRevTempValue < IntGateValue)
            {
                TextboxExpRec.ForeColor = Color.Red;
            }
            else
            {
                // Only a valid pair moves the trackbar to the textbox value. Convert.ToInt16
                // throws if the text is not an integer in Int16 range.
                TrackExpRec.Value = Convert.ToInt16(TextboxExpRec.Text);
            }
        }

        /// <summary>
        /// Same check as CompareTextRecValue, but a valid pair moves the trigger trackbar. The
        /// static temperatures must already reflect the current textboxes.
        /// </summary>
        public static void CompareExtTextTrigValue(ref TextBox TextboxExpTrig, ref TrackBarEx TrackExpTrig)
        {
            TextboxExpTrig.ForeColor = Color.Black;
            if (ExpTrigTempValue < ExpRevTempValue || ExpTrigTempValue - ExpRevTempValue < IntGateValue)
            {
                TextboxExpTrig.ForeColor = Color.Red;
            }
            else
            {
                TrackExpTrig.Value = Convert.ToInt16(TextboxExpTrig.Text);
            }
        }

        /// <summary>
        /// CompareText
        /// </summary>
        /// <param name="TextboxExpTrig"></param>
        /// <param name="TrackExpTrig"></param>
        public static void CompareTextTrigValue(ref TextBox TextboxExpTrig, ref TrackBarEx TrackExpTrig)
        {
            TextboxExpTrig.ForeColor = Color.Black;
            if (ExpTrigTempValue < ExpRevTempValue || ExpTrigTempValue - ExpRevTempValue < IntGateValue)
            {
                TextboxExpTrig.ForeColor = Color.Red;
            }
            else
            {
                TrackExpTrig.Value = Convert.ToInt16(TextboxExpTrig.Text);
            }
        }
        
        /// <summary>
        /// Oil Tube Graphic
        /// </summary>
        /// <param name="ChartExpOTP"></param>
        /// <param name="TrackderatedValue"></param>
        public static void ExpLineOTPPoint(Chart ChartExpOTP, TrackBarEx TrackderatedValue)
        {
            // All four series are cleared even though only series 3 receives points, so this
            // single line is all the chart shows afterwards.
            ChartExpOTP.Series[0].Points.Clear();
            ChartExpOTP.Series[1].Points.Clear();
            ChartExpOTP.Series[2].Points.Clear();
            ChartExpOTP.Series[3].Points.Clear();

            // Trackbar value as a fraction of 100, e.g. 80 becomes 0.8. It is the Y level used
            // from the trigger temperature onward.
            float flodrate = TrackderatedValue.Value / 100.0f;
            //left
            ChartExpOTP.Series[3].Points.AddXY(30, 1);
            // One polyline: flat at 1 from X 30 to the recovery temperature, sloping to the
            // derated level at the trigger temperature, then flat to X 135. With Rev 80, Trig 90
            // and rate 0.8 the points are (30,1), (80,1), (90,0.8) and (135,0.8).
            ChartExpOTP.Series[3].Points.AddXY(ExpRevTempValue, 1);
            ChartExpOTP.Series[3].Points.AddXY(ExpTrigTempValue, flodrate);
            ChartExpOTP.Series[3].Points.AddXY(135, flodrate);
        }
     
        /// <summary>
        /// Plug-in comparison
        /// </summary>
        /// <param name="TrackExpRec"></param>
        /// <param name="TrackExpTrig"></param>
        public static void  CompareExpExtTmpValue(ref TrackBarEx TrackExpRec, ref TrackBarEx TrackExpTrig, byte flag, byte IsExpExt)   //1 Representation Resume Temperature Comparison 
        {
            // Flag 0 may move the recovery trackbar and flag 1 the trigger trackbar; any other
            // flag does nothing. A move happens only when the gap rule is broken. The static
            // temperatures are not updated here, so callers must copy values again before the next
            // comparison.
            try
            {
                
                 if (flag == 0)
                 {
                     if (ExpTrigTempValue < ExpRevTempValue || ExpTrigTempValue - ExpRevTempValue < IntGateValue)
                     {
                         // Trackbar values are resistances, so the target temperature is converted
                         // back through QueryOuValue. Example with gate 10, Rev 85 and Trig 90:
                         // the recovery trackbar gets the resistance for 80 degrees.
                         TrackExpRec.Value = QueryOuValue(ExpTrigTempValue - IntGateValue, IsExpExt);
                     }
                 }
                 else if (flag == 1)
                 {
                     if (ExpTrigTempValue < ExpRevTempValue || ExpTrigTempValue - ExpRevTempValue < IntGateValue)
                     {
                         // Example with Rev 85 and gate 10: the trigger trackbar gets the
                         // resistance for 95 degrees, restoring the minimum gap.
                         TrackExpTrig.Value = QueryOuValue(ExpRevTempValue + IntGateValue, IsExpExt);
                     }
                 }
                 
            }
            catch (Exception ex)
            {
                // Any exception is swallowed and the trackbars keep whatever values they already
                // had.
                ex.ToString();
            }
        }
        
        /// <summary>
        ///  Expand reverse temperature, temperature temperature default reverse resistance
        /// </summary>
        /// <param name="Temp"></param>
        /// <returns></returns>
        public static int QueryOuValue(int Temp, byte ExpFlag)
        {
            // Returned when no row matches Temp. The value 531 replaces it whenever ExpFlag is 1,
            // even when the query below still reads INTTemInfo because ExpOtpflag is 0.
            int ToTemVaule = 3188; //By default The temperature,the reverse resistor at 150 degrees is calculated
            

            if (ExpFlag == 1)
            {
                ToTemVaule = 531;   //*****Ext NUM Check 150

            }

            CommonDBDao DaoHelper = new CommonDBDao();
            // TemValue is matched as text, so only a temperature present exactly in the table
            // produces a hit.
            string strSql = "select *from INTTemInfo where TemValue='" + Temp + "'";

            if (ExpFlag == 1 && ExpOtpflag == 1)  //Expansion Check External Data Sheet
            {
                strSql = "select *from " + ExpOtpTabName + " where TemValue='" + Temp + "'";
            }

            DataTable OtpTable = DaoHelper.GetDataTable(strSql);
            if (OtpTable.Rows.Count > 0)
            {
                double StandardValue = Convert.ToDouble(OtpTable.Rows[0]["StandardValue"]);
                // StandardValue is stored at one thousandth of the returned scale, e.g. 12.3456
                // becomes 12346. Math.Round in its default mode rounds exact halves to even.
                ToTemVaule = (int)Math.Round(StandardValue * 1000, 0);
            }

            return ToTemVaule;
        }

        /// <summary>
        /// Temperature Plagiarism Named30 Degrees
        /// </summary>
        /// <param name="ResValue"></param>
        /// <param name="IsRev"></param>
        /// <returns></returns>
        public static string QueryRToTemp(int ResValue,bool IsRev,byte ExtExpFlag)
        {
            // Keeps only the temperature text from RtoTemp and discards the matched StandardValue
            // and AD code; IsRev has no effect on the result. Returns "" when the chosen table is
            // empty.
            string QueryValue="";
            string ExpResValue = "";
            int ExADValue = 0;
            QueryValue = RtoTemp(ResValue,ref ExpResValue,ref ExADValue,ExtExpFlag);

            return QueryValue;
        }
        /// <summary>
        /// Convert Plug-in AD Charge Limit
        /// </summary>
        /// <param name="TackValue"></param>
        /// <returns></returns>
        public static string ExpExtCal(int TackValue)
        {
            string ExpExtHexData = "00";
            int ExADValue = 0;

            string ExResValue = "";
            // Always searches the external table (flag 1), whatever ExpOtpflag holds. ExADValue
            // stays 0 when that table is empty, which gives "00".
            RtoTemp(TackValue, ref ExResValue, ref ExADValue, 1);
            // AD code as uppercase hex with at least two digits, e.g. 200 gives "C8".
            ExpExtHexData = ExADValue.ToString("X2"); 

            return ExpExtHexData;
        }

        /// <summary>
        /// Query Temp Information
        /// </summary>
        /// <param name="ADValue"></param>
        /// <param name="IsRev"></param>
        /// <param name="ExpFlag"></param>
        /// <returns></returns>
        public static string ExtADTem(string ADValue, int IntDefaultTrig, ref string QueryResValue, bool IsRev, byte ExpFlag)
        {
            string ToTemVaule = "";

            // Hex text becomes an integer, e.g. "C8" is 200, and is clamped to 1..255, so "00" is
            // looked up as 1. Text that is not valid hex throws.
            int ADInt = Convert.ToInt16(ADValue, 16);
            if (ADInt < 1) ADInt = 1;
            else if (ADInt > 255) ADInt = 255;

            string ReplaceData = ADInt.ToString();

            string GetResValue = "";

            // Rows are selected by AD code, and one code may match zero, one or several
            // temperature rows.
            string StrSql = "select *from INTTemInfo where ADValue='" + ReplaceData + "'";

            if (ExpFlag == 1 && ExpOtpflag == 1) //Expansion Check External Data Sheet
            {
                StrSql = "select * from " + ExpOtpTabName + " where ADValue='" + ReplaceData + "'";
            }

            CommonDBDao DataHelper = new CommonDBDao();

            DataTable OtpTable = DataHelper.GetDataTable(StrSql);
            int RowsNum = OtpTable.Rows.Count;
            if (RowsNum > 0)
            {
                if (RowsNum == 1) //Find only one temp
                {
                    ToTemVaule = OtpTable.Rows[0]["TemValue"].ToString();
                    GetResValue = OtpTable.Rows[0]["StandardValue"].ToString();
                }
                else //Query Many Account Recordse
                {
                    // The scan records the row with the highest temperature in TempEqualIndex and
                    // the lowest in TempValueIndex, both starting at row 0. Temperatures 95, 100
                    // and 97 give TempEqualIndex 1 and TempValueIndex 0.
                    double TempValue = Convert.ToDouble(OtpTable.Rows[0]["TemValue"]);
                    double TempEqualVaue = TempValue;

                    int TempEqualIndex = 0;
                    int TempValueIndex = 0;

                    for (int i = 0; i < RowsNum; i++)
                    {
                        double QueryMaxValue = Convert.ToDouble(OtpTable.Rows[i]["TemValue"]);
                        if (TempValue < QueryMaxValue)
                        {
                            TempValue = QueryMaxValue;
                            TempEqualIndex = i;
                        }
                        if (TempEqualVaue > QueryMaxValue)
                        {
                            TempEqualVaue = QueryMaxValue;
                            TempValueIndex = i;
                        }
                    }

                    // Recovery takes the lowest matching temperature, so the rows above return
                    // "95".
                    if (IsRev) //Reverse returns minimum temperature
                    {
                        ToTemVaule = OtpTable.Rows[TempValueIndex]["TemValue"].ToString();
                        GetResValue = OtpTable.Rows[TempValueIndex]["StandardValue"].ToString();
                    }
                    else
                    {
                        // For the internal table, the trigger defaults to the highest matching
                        // temperature. If the row nearest IntDefaultTrig carries this same AD code
                        // and a lower temperature, that row is used instead.
                        if (ExpFlag == 0)
                        {
                            ToTemVaule = OtpTable.Rows[TempEqualIndex]["TemValue"].ToString();
                            GetResValue = OtpTable.Rows[TempEqualIndex]["StandardValue"].ToString();
                            int ToTemVauleInt = Convert.ToInt16(ToTemVaule);
                            string QueryStandard = "";
                            int queryStrCode = 0;
                            string ToQueryStr = "";

                            // Finds the INTTemInfo row nearest IntDefaultTrig; queryStrCode
                            // receives that row's AD code. An empty table leaves the code at 0,
                            // which never equals ADInt, so the override is skipped.
                            ToQueryStr = RtoTemp(IntDefaultTrig, ref QueryStandard, ref queryStrCode, 0);
                            if (queryStrCode == ADInt && ToTemVauleInt > Convert.ToInt16(ToQueryStr))
                            {
                                ToTemVaule = ToQueryStr;
                                GetResValue = QueryStandard;
                            }
                        }
                        else
                        {
                            // Returns the median temperature
                            ToTemVaule = OtpTable.Rows[TempEqualIndex]["TemValue"].ToString();
                            // External tables take the highest matching temperature, without the
                            // default-trigger check.
                            GetResValue = OtpTable.Rows[TempEqualIndex]["StandardValue"].ToString();
                        }
                    }
                }

                // QueryResValue receives StandardValue times 1000, truncated toward zero (e.g.
                // 4.7006 becomes "4700"). It keeps its incoming value when no resistance was
                // found.
                if (GetResValue != "")
                {
                    QueryResValue = ((int)(Convert.ToDouble(GetResValue) * 1000)).ToString();
                }
            }
            else
            {
                // No row has this AD code, so a resistance is fetched from another table and
                // snapped to the nearest temperature row by RtoTemp.
                double ResultValue = 0;
                if (ExpFlag != 1) //Count Inside
                {
                    // InputData is passed on unscaled, whereas ReValue below is multiplied by
                    // 1000; RtoTemp then divides its input by 1000.
                    string StrSql1 = "select * from OTPDataInfo where HEXData='" + ReplaceData + "'";
                    OtpTable = DataHelper.GetDataTable(StrSql1);
                    if (OtpTable.Rows.Count > 0)
                    {
                        ResultValue = Convert.ToDouble(OtpTable.Rows[0]["InputData"]);
                    }
                    StrSql = "select * from INTTemInfo";
                }
                else
                {
                    // With ExpOtpflag 0, ResultValue stays 0, and RtoTemp below still searches
                    // ExpOtpTabName because ExpFlag is 1.
                    if (ExpOtpflag == 1)
                    {
                        string StrSql1 = "select * from " + ExpADOtpTabName + " where AD='" + ReplaceData + "'";
                        OtpTable = DataHelper.GetDataTable(StrSql1);
                        if (OtpTable.Rows.Count > 0)
                        {
                            ResultValue = Convert.ToDouble(OtpTable.Rows[0]["ReValue"]) * 1000;
                        }
                        StrSql = "select * from " + ExpOtpTabName;
                    }
                }

                int CurResult = 0;
                // ExpFlag selects the table RtoTemp searches, and GetResValue receives the
                // StandardValue of the matched row.
                ToTemVaule = RtoTemp((int)ResultValue, ref GetResValue,ref CurResult, ExpFlag);

                if (GetResValue != "")
                {
                    QueryResValue = ((int)(Convert.ToDouble(GetResValue) * 1000)).ToString();
                }
            }

            // Empty text when no row was matched at all.
            return ToTemVaule;
        }

        /// <summary>
        /// Expand Oil Tube Display
        /// </summary>
        /// <param name="ChartExpOTP"></param>
        /// <param name="TrackderatedValue"></param>
        public static void ExpExtOTPPoint(Chart ChartExpOTP, TrackBarEx TrackderatedValue)
        {
            // Draws a loop. Series 0 and 1 run at level 1 from X 30 to the trigger temperature and
            // drop to the derated level. Series 3 returns at that level to the recovery
            // temperature and climbs back to 1. Series 2 continues at the derated level from the
            // trigger temperature to X 150.
            ChartExpOTP.Series[0].Points.Clear();
            ChartExpOTP.Series[1].Points.Clear();
            ChartExpOTP.Series[2].Points.Clear();
            ChartExpOTP.Series[3].Points.Clear();

            float flodrate = TrackderatedValue.Value / 100.0f;
            //left
            ChartExpOTP.Series[0].Points.AddXY(30, 1);
            ChartExpOTP.Series[0].Points.AddXY(33, 1);
            // The left-right arrow goes on the second point of series 0 (X 33). FileMovePath
            // returns "" when the image is missing, and the point then gets no marker.
            string filename = FileMovePath("arrow_left-right.png");
            if (filename != "")
            {
                ChartExpOTP.Series[0].Points[1].MarkerImage = filename;
            }
            ChartExpOTP.Series[0].Points.AddXY(ExpRevTempValue, 1);

            ChartExpOTP.Series[1].Points.AddXY(ExpRevTempValue, 1);
            ChartExpOTP.Series[1].Points.AddXY(ExpTrigTempValue, 1);
            filename= FileMovePath("scroll_arrow_down.gif");
            // The extra point at 0.92 is added only for rates below 0.9; it becomes Points[2] and
            // carries the down arrow. With rate 0.8 series 1 goes (Trig,1), (Trig,0.92),
            // (Trig,0.8). With rate 0.95 there is no arrow.
            if (flodrate < 0.9)
            {
                ChartExpOTP.Series[1].Points.AddXY(ExpTrigTempValue, 0.92);
                if (filename != "")
                {
                    ChartExpOTP.Series[1].Points[2].MarkerImage = filename;
                }
            }
            ChartExpOTP.Series[1].Points.AddXY(ExpTrigTempValue, flodrate);

            ChartExpOTP.Series[3].Points.AddXY(ExpTrigTempValue, flodrate);
            ChartExpOTP.Series[3].Points.AddXY(ExpRevTempValue, flodrate);
            filename = FileMovePath("scroll_arrow_up.gif");
            // Mirror of the drop on the way back up: the point at 0.92 is Points[2] of series 3
            // and carries the up arrow.
            if (flodrate < 0.9)
            {
                ChartExpOTP.Series[3].Points.AddXY(ExpRevTempValue, 0.92);
                if (filename != "")
                {
                    ChartExpOTP.Series[3].Points[2].MarkerImage = filename;
                }
            }
            ChartExpOTP.Series[3].Points.AddXY(ExpRevTempValue, 1);

            //right
            ChartExpOTP.Series[2].Points.AddXY(ExpTrigTempValue, flodrate);
            // Points[1], at X 125, receives the left-right arrow marker below, and the line ends
            // at X 150.
            ChartExpOTP.Series[2].Points.AddXY(125, flodrate);

            ChartExpOTP.Series[2].Points.AddXY(150, flodrate);

            filename = FileMovePath("arrow_left-right.png");
            if (filename != "")
            {
                ChartExpOTP.Series[2].Points[1].MarkerImage = filename;
            }
        }
        public static string FileMovePath(string Filename)
        {
             // Prefers the copy in the Resources subfolder of the startup folder and deletes any
             // duplicate directly in the startup folder. Otherwise it moves a startup-folder copy
             // into Resources, creating the folder if needed. Returns "" when neither file exists,
             // and file system exceptions reach the caller.
             string ImagePath = "";
             string ApplyPath = Application.StartupPath + "\\Resources\\" + Filename;
             string ApplyPath2 = Application.StartupPath + "\\" + Filename;
             if (File.Exists(ApplyPath))
             {
                 ImagePath = ApplyPath;
                 if (File.Exists(ApplyPath2))
                 {
                     File.Delete(ApplyPath2);
                 }
             }
             else
             {
                 if (File.Exists(ApplyPath2))
                 {

                     if (!Directory.Exists(Application.StartupPath + "\\Resources"))
                     {
                         Directory.CreateDirectory(Application.StartupPath + "\\Resources");
                     }
                     File.Move(ApplyPath2, ApplyPath);
                     File.Delete(ApplyPath2);
                     ImagePath = ApplyPath;
                 }
             }
            return ImagePath;
        }

        #region PackageText Set Database Shutdown
        /// <summary>
        /// Set Hexadecimal to Textbox Data
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="IsExt"></param>
        /// <param name="otpchipflag"></param>
        /// <returns></returns>
        public static int OTPSetting(string Data, bool IsExt, bool otpchipflag, ref bool otpflag)
        {
            // Turns resistance text into a one-byte code from 1 to 255. otpflag is set to false
            // when clamping was needed.
            double OtpDefaultTrig = 0; //Textbox Content Resistor
            otpflag = true;
            int OtpCovertHexData = 0; //Corresponding Value of Single Byte Resstance
            // Offset added to the resistance in the chip formula. It defaults to 100 and is
            // replaced by TriggerR / 100 from the first OTPDataInfo row when IsExt and otpchipflag
            // are both set (e.g. TriggerR 5000 gives 50).
            double flodratercdata = 100.0; //triger r/100

            if (IsExt)
            {
                if (otpchipflag)
                {
                    CommonDBDao helper = new CommonDBDao();
                    string strsql = "select TriggerR from OTPDataInfo";
                    DataTable otptable = helper.GetDataTable(strsql);
                    if (otptable.Rows.Count > 0)
                    {
                        flodratercdata = Convert.ToDouble(otptable.Rows[0]["TriggerR"].ToString()) / 100;
                    }
                }
            }

            // Spaces are removed first; the suffix tests ignore case and check K before M before
            // T. The last character is dropped as the suffix. Parse failures throw
            // FormatException, which is not caught here.
            Data = Data.Replace(" ", "");
            if (Data.ToUpper().Contains("K"))
            {
                OtpDefaultTrig = Convert.ToDouble(Data.Replace(" ", "").Substring(0, Data.Length - 1));
            }
            else if (Data.ToUpper().Contains("M"))
            {
                OtpDefaultTrig = Convert.ToDouble(Data.Replace(" ", "").Substring(0, Data.Length - 1)) * 1000;
            }
            else if (Data.ToUpper().Contains("T"))
            {
                OtpDefaultTrig = Convert.ToDouble(Data.Replace(" ", "").Substring(0, Data.Length - 1)) * 1000000;
            }
            else
            {
                // Every branch leaves the value in thousands: "10K" gives 10, "2M" gives 2000, and
                // a plain "4700" gives 4.7.
                OtpDefaultTrig = Convert.ToDouble(Data.Replace(" ", "")) / 1000;
            }

            if (IsExt)
            {
                // External values are scaled by 10, e.g. "10K" becomes 100.
                OtpDefaultTrig = OtpDefaultTrig * 10;
            }

            if (otpchipflag)
            {
                // The ratio is rounded half up by adding 0.5 before truncation. Example: 10 with
                // offset 100 gives 110 / 161 * 255 = 174.2, plus 0.5 gives 174.
                OtpCovertHexData = (int)(((OtpDefaultTrig + flodratercdata) / (OtpDefaultTrig + flodratercdata + 51)) * 255 + 0.5);

            }
            else
            {
                string StandardValue = "";
                // Scales back up by 1000 and takes the AD code of the nearest INTTemInfo row. An
                // empty table leaves the code at 0, which the clamp below turns into 1 with
                // otpflag false.
                RtoTemp((int)(OtpDefaultTrig * 1000), ref StandardValue, ref OtpCovertHexData, 0);
            }
            // Clamp to 1..255; otpflag false tells the caller that the computed code was outside
            // that range.
            if (OtpCovertHexData > 255)
            {
                OtpCovertHexData = 255;
                otpflag = false;
            }
            else if (OtpCovertHexData < 1)
            {
                OtpCovertHexData = 1;
                otpflag = false;
            }
            return OtpCovertHexData;
        }
        /// <summary>
        /// Data to Found OTP
        /// </summary>
        /// <param name="HexData"></param>
        /// <param name="IsExt"></param>
        /// <param name="otpchipflag"></param>
        /// <returns></returns>
        public static string SelectDatabase(string HexData, bool IsExt, bool otpchipflag)
        {
            string OtpFoundPackageText = "";
            // Hex code to decimal text, e.g. "0A" becomes "10". Code 0 returns "1" at once without
            // a lookup, and 255 is looked up as 254.
            string String2DecResult = Convert.ToInt16(HexData, 16).ToString();
            if (String2DecResult == "0")
            {
                return "1";
            }
            else if (String2DecResult=="255")
            { 
                String2DecResult="254";
            }

            double FoundOTPResult = 0;
            CommonDBDao HelperCommonDBDao = new CommonDBDao();
            string DeSQLselect = "select * from OTPDataInfo where HEXData='" + String2DecResult + "'";
            DataTable OtpSQLtable = HelperCommonDBDao.GetDataTable(DeSQLselect);
            if (OtpSQLtable.Rows.Count > 0)
            {
                if (otpchipflag && IsExt != false)
                {
                    String2DecResult = OtpSQLtable.Rows[0]["RntcData"].ToString();
                    // Convert.ToInt64 requires whole numbers in the column; decimal text throws
                    // FormatException, which is not caught.
                    FoundOTPResult = Convert.ToInt64(String2DecResult);
                }
                else
                {
                    String2DecResult = OtpSQLtable.Rows[0]["InputData"].ToString();
                    FoundOTPResult = Convert.ToInt64(String2DecResult);

                    if (IsExt)
                    {
                        // Example: 47 becomes 4.7 and rounds to "5". Math.Round rounds halves to
                        // even by default, so 45 gives 4.5 and then "4".
                        FoundOTPResult = (float)FoundOTPResult / 10f;

                    }

                }

                OtpFoundPackageText = ((int)Math.Round(FoundOTPResult, 0)).ToString();
            }
            else
            {
                // Empty text tells the caller that no row matched.
                OtpFoundPackageText = "";
            }
            return OtpFoundPackageText;
        }
        #endregion

        /// <summary>
        /// Comparison TempTextbox Logic
        /// </summary>
        /// <param name="uRecTempValue"></param>
        /// <param name="uTrigyTempValue"></param>
        /// <returns></returns>
        public static bool CompateTempTextbox(int uRecTempValue, int uTrigyTempValue)
        {
            // Gap rule without touching any control. With gate 10, (80, 90) returns true and (85,
            // 90) returns false.
            bool flag = true;
            if (uTrigyTempValue < uRecTempValue || uTrigyTempValue - uRecTempValue < IntGateValue)
            {
                flag = false;
            }
            else
            {
                flag = true;
            }
            return flag;
        }
        /// <summary>
        /// Int to Temp
        /// </summary>
        /// <param name="Intinput"></param>
        /// <param name="flag"></param>
        /// <param name="ExpFlag"></param>
        /// <param name="IsRec"></param>
        /// <returns></returns>
        public static int IntOTPConvertTemp(string Intinput,bool flag, byte ExpFlag,bool IsRec)
        {
            // With flag true, the parsed resistance is mapped to the nearest temperature;
            // otherwise the parsed number itself is returned, e.g. "4.7K" gives 4700. Unparsable
            // text already becomes 0 inside OTPConvertTemp without an exception. Any exception
            // here, such as parsing an empty temperature from an empty table, also yields 0.
            int QueryValue = 0;
            try
            {
                int OTPOhm= ClassOtpItem.OTPConvertTemp(Intinput);
                if (flag)
                {
                    string Str=ClassOtpItem.QueryRToTemp(OTPOhm,IsRec,ExpFlag);
                    QueryValue = Convert.ToInt16(Str);

                }
                else
                {
                    QueryValue=OTPOhm;
                }

            }
            catch
            {
                QueryValue = 0;
            }
            return QueryValue;
        }
        /// <summary>
        /// Textbox Resistance Value to Ohm Value
        /// </summary>
        /// <param name="Intinput"></param>
        /// <returns></returns>
        public static int OTPConvertTemp(string Intinput)
        {
            int QueryValue = 0;
            try
            {
                // Multipliers give plain units, unlike OTPSetting, which yields thousands: "4.7K"
                // gives 4700 and "2M" gives 2000000. Plain numbers are rounded, with halves to
                // even, so "12.6" gives 13. Any parse error returns 0.
                Intinput = Intinput.Replace(" ", "");
                int Ohm = 0;
                if (Intinput.ToUpper().Contains("K"))
                {
                    Ohm=(int)( Convert.ToDouble(Intinput.Replace(" ", "").Substring(0, Intinput.Length - 1))*1000);
                }
                else if (Intinput.ToUpper().Contains("M"))
                {
                    Ohm =(int)(Convert.ToDouble(Intinput.Replace(" ", "").Substring(0, Intinput.Length - 1)) * 1000000);
                }
                else if (Intinput.ToUpper().Contains("T"))
                {
                    Ohm =(int)(Convert.ToDouble(Intinput.Replace(" ", "").Substring(0, Intinput.Length - 1)) * 1000000000);
                }
                else
                {
                    Ohm = (int)Math.Round(Convert.ToDouble(Intinput.Replace(" ", "")),0);
                }

                QueryValue = Ohm;

            }
            catch 
            {
                QueryValue = 0;
            }
            return QueryValue;
        }

        /// <summary>
        /// Exp Ohm to HextData
        /// </summary>
        /// <param name="uExtOTPOhm"></param>
        /// <returns></returns>
        public static byte ExpExtOTPHexData(int uExtOTPOhm)
        {
            byte ExpExpOtpRes = 0;
            int ExADValue = 0;

            string ExResValue = "";
            // Returns the AD code of the nearest external-table row (flag 1, whatever ExpOtpflag
            // holds) as a byte; it is 0 when that table is empty. ExpExtCal runs the same search
            // but returns hex text.
            RtoTemp(uExtOTPOhm, ref ExResValue, ref ExADValue, 1);
            ExpExpOtpRes = (byte)ExADValue;

            return ExpExpOtpRes;
        }

        /// <summary>
        /// Convert Resistance to Temperature
        /// </summary>
        /// <param name="ResValue"></param>
        /// <returns></returns>
        public static string RtoTemp(int ResValue, ref string DBresValue, ref int DBADstr, byte ExtExpFlag)
        {
            // Nearest-row search that expects rows ordered by StandardValue, largest first. Each
            // step pairs the previous row (Min) with the current one (Max) and stops at the first
            // pair that brackets the query. Returns "" and leaves both ref values unchanged when
            // the table is empty.
            string ExpOutTrigger = "";

            string StrSql = "select * from INTTemInfo";
            if (ExtExpFlag == 1)
            {
                StrSql = "select * from " + ExpOtpTabName;  //External Table
            }

            // The input is divided by 1000 to match StandardValue's scale, e.g. 9500 becomes 9.5.
            double QueryInt = Convert.ToDouble(ResValue) / 1000;

            CommonDBDao TestDao = new CommonDBDao();
            DataTable StandDataTable = TestDao.GetDataTable(StrSql);
            if (StandDataTable.Rows.Count > 0)
            {
                // Min starts as row 0, so on the first pass Min and Max are the same row and only
                // an exact match with row 0 stops there.
                double StandardMinValue = Convert.ToDouble(StandDataTable.Rows[0]["StandardValue"]);

                int TemValueMin = Convert.ToInt16(StandDataTable.Rows[0]["TemValue"]);
                int ADValueMin = Convert.ToInt16(StandDataTable.Rows[0]["ADValue"]); //ADStr

                for (int index = 0; index < StandDataTable.Rows.Count; index++)
                {
                    double StandardMaxValue = Convert.ToDouble(StandDataTable.Rows[index]["StandardValue"]);

                    int TemValueMax = Convert.ToInt16(StandDataTable.Rows[index]["TemValue"]);
                    int ADValueMax = Convert.ToInt16(StandDataTable.Rows[index]["ADValue"]); //ADStr

                    if (QueryInt <= StandardMinValue && QueryInt >= StandardMaxValue)
                    {
                        // The nearer row wins, and on a tie the current row wins. Example: rows
                        // 10.0 (25 degrees) and 8.0 (30 degrees) with query 9.5 give distances 0.5
                        // and 1.5, so "25", "10" and row 0's AD code are returned.
                        if (StandardMinValue - QueryInt < QueryInt - StandardMaxValue)
                        {
                            ExpOutTrigger = TemValueMin.ToString();
                            DBresValue = StandardMinValue.ToString();
                            DBADstr = ADValueMin;
                        }
                        else
                        {
                            ExpOutTrigger = TemValueMax.ToString();
                            DBresValue = StandardMaxValue.ToString();
                            DBADstr = ADValueMax;
                        }
                        break;
                    }
                    else
                    {
                        // Each row that does not bracket becomes the provisional result. A query
                        // above the first value or below the last one therefore ends on the last
                        // row: 12.0 with the rows above gives "30".
                        ExpOutTrigger = TemValueMax.ToString();

                        DBresValue = StandardMaxValue.ToString();
                        DBADstr = ADValueMax;

                        StandardMinValue = StandardMaxValue;
                        TemValueMin = TemValueMax;
                        ADValueMin = ADValueMax;
                    }
                }

            }
            return ExpOutTrigger;
        }

        /// <summary>
        /// Expansion is required to query the AD Charge Information
        /// </summary>
        /// <param name="IntDefaultTrig"></param>
        /// <param name="uADValue"></param>
        /// <param name="IsRecoveryFlag"></param>
        /// <param name="ExtorIntFlag"></param>
        /// <param name="ExtExpFlag"></param>
        /// <returns></returns>
        public static int CalculateADTemp(int IntDefaultTrig, byte uADValue, bool IsRecoveryFlag, byte ExtorIntFlag, byte ExtExpFlag)
        {
            // Same AD-code lookup as ExtADTem, but the code arrives as a byte and ExtExpFlag
            // replaces ExpOtpflag in choosing the external table. Returns the matched
            // StandardValue times 1000 rather than the temperature, and 0 when nothing matched.
            string ToTemVaule = "";

            // Only the lower bound needs clamping, since a byte cannot exceed 255; code 0 is
            // looked up as 1.
            if (uADValue < 1) uADValue = 1;

            int ResultValue = 0;
            string ReplaceData = uADValue.ToString();

            string GetResValue = "";
            
            string strSql = "select *from INTTemInfo where ADValue='" + ReplaceData + "'";
            if (ExtorIntFlag == 1 && ExtExpFlag == 1)//Expansion Check External Data Sheet
            {
                strSql = "select * from " + ExpOtpTabName + " where ADValue='" + ReplaceData + "'";
            }

            CommonDBDao DataHelper = new CommonDBDao();
           
            DataTable OtpTable = DataHelper.GetDataTable(strSql);
            int RowsNum = OtpTable.Rows.Count;
            if (RowsNum > 0)
            {
                if (RowsNum == 1) //Find only one temp
                {
                    ToTemVaule = OtpTable.Rows[0]["TemValue"].ToString();
                    GetResValue = OtpTable.Rows[0]["StandardValue"].ToString();
                }
                else //Query Many Account Recordse
                {
                    // TempEqualIndex ends on the row with the highest temperature and
                    // TempValueIndex on the row with the lowest.
                    double TempValue = Convert.ToDouble(OtpTable.Rows[0]["TemValue"]);
                    double TempEqualVaue = TempValue;

                    int TempEqualIndex = 0;
                    int TempValueIndex = 0;

                    for (int i = 0; i < RowsNum; i++)
                    {
                        double QueryMaxValue = Convert.ToDouble(OtpTable.Rows[i]["TemValue"]);
                        if (TempValue < QueryMaxValue)
                        {
                            TempValue = QueryMaxValue;
                            TempEqualIndex = i;
                        }
                        if (TempEqualVaue > QueryMaxValue)
                        {
                            TempEqualVaue = QueryMaxValue;
                            TempValueIndex = i;
                        }
                    }

                    // Recovery takes the lowest matching temperature.
                    if (IsRecoveryFlag) //Reverse returns minimum temperature
                    {
                        ToTemVaule = OtpTable.Rows[TempValueIndex]["TemValue"].ToString();
                        GetResValue = OtpTable.Rows[TempValueIndex]["StandardValue"].ToString();
                    }
                    else
                    {
                        // Internal table: the highest matching temperature, unless the row nearest
                        // IntDefaultTrig has this code and a lower temperature.
                        if (ExtorIntFlag == 0)
                        {
                            ToTemVaule = OtpTable.Rows[TempEqualIndex]["TemValue"].ToString();
                            GetResValue = OtpTable.Rows[TempEqualIndex]["StandardValue"].ToString();

                            int ToTemVauleInt = Convert.ToInt16(ToTemVaule);
                            string QueryStandard = "";
                            int queryStrCode = 0;
                            string ToQueryStr = "";
                            
                            ToQueryStr=RtoTemp(IntDefaultTrig, ref QueryStandard, ref queryStrCode, 0);
                            if (queryStrCode == uADValue && ToTemVauleInt > Convert.ToInt16(ToQueryStr))
                            {
                                ToTemVaule = ToQueryStr;
                                GetResValue = QueryStandard;
                            }
                        }
                        else
                        {
                            // Returns the median temperature
                            ToTemVaule = OtpTable.Rows[TempEqualIndex]["TemValue"].ToString();
                            GetResValue = OtpTable.Rows[TempEqualIndex]["StandardValue"].ToString();
                        }
                    }
                }

                if (GetResValue != "")
                {
                    // Truncated toward zero, e.g. StandardValue 4.7006 gives 4700.
                    ResultValue = (int)(Convert.ToDouble(GetResValue) * 1000);
                }
            }
            else
            {
                double ResultValue1 = 0;

                // No row has this code, so the resistance comes from OTPDataInfo for internal
                // lookups or from ExpADOtpTabName for external ones.
                if (ExtorIntFlag == 0)//Count Inside
                {
                    string StrSel = "select * from OTPDataInfo where HEXData='" + ReplaceData + "'";
                    OtpTable = DataHelper.GetDataTable(StrSel);
                    if (OtpTable.Rows.Count > 0)
                    {
                        ResultValue1 = Convert.ToDouble(OtpTable.Rows[0]["InputData"]);
                    }

                    strSql = "select * from INTTemInfo";
                }
                else
                {
                    // With ExtorIntFlag 1 and ExtExpFlag 0, ResultValue1 stays 0, yet RtoTemp
                    // below still searches ExpOtpTabName.
                    if (ExtExpFlag == 1)
                    {
                        string StrSel = "select * from " + ExpADOtpTabName + " where AD='" + ReplaceData + "'";
                        OtpTable = DataHelper.GetDataTable(StrSel);
                        if (OtpTable.Rows.Count > 0)
                        {
                            ResultValue1 = Convert.ToDouble(OtpTable.Rows[0]["ReValue"]) * 1000;
                        }

                        strSql = "select * from " + ExpOtpTabName;
                    }
                }

                int CurResult = 0;
                ToTemVaule = RtoTemp((int)ResultValue1, ref GetResValue, ref CurResult, ExtorIntFlag);

                if (GetResValue != "")
                {
                    ResultValue = (int)(Convert.ToDouble(GetResValue) * 1000);
                }
            }

            return ResultValue;
        }

        public static string OTPCovertkOhm(int inputvalue)//Converting resistor to K Ohm unit
        {
            // Suffix format matching the suffixes OTPConvertTemp parses: 4700 gives "4.7K",
            // 1500000 gives "1.5M" and 999 stays "999". An int input limits T values to about
            // 2.15T, and negative values stay plain.
            string resulttempvalue = "";
            if (inputvalue >= 1000 && inputvalue < 1000000)
            {
                resulttempvalue = RoundData(inputvalue / (decimal)1000) + "K";
            }
            else if (inputvalue >= 1000000 && inputvalue < 1000000000)
            {
                resulttempvalue = RoundData(inputvalue / (decimal)1000000) + "M";
            }
            else if (inputvalue >= 1000000000)
            {
                resulttempvalue = RoundData(inputvalue / (decimal)1000000000) + "T";
            }
            else
            {
                resulttempvalue = RoundData(inputvalue);
            }
            return resulttempvalue;
        }

        private static string RoundData(decimal ItemValue)//Rounding rules
        {
            // Values above 100 become whole numbers; all others get two decimals, with halves
            // rounded away from zero. So 123.5 gives "124" and 4.735 gives "4.74". Floor drives
            // the thresholds, so 100.9 keeps two decimals. The result passes through float before
            // formatting.
            float ResultData = 0;
            decimal RoundLimit = new decimal(0);
            RoundLimit = Math.Floor(ItemValue);
            if (RoundLimit > 100)
                ResultData = (float)Math.Round(ItemValue, 0, MidpointRounding.AwayFromZero);
            else if (RoundLimit > 10)
                ResultData = (float)Math.Round(ItemValue, 2, MidpointRounding.AwayFromZero);
            else
                ResultData = (float)Math.Round(ItemValue, 2, MidpointRounding.AwayFromZero);
            return ResultData.ToString();
        }
    }
}
