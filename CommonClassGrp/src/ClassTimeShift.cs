/*
 * Keeps static location and time-zone settings and offers two calculations. InitValueSetting
 * zeroes the numeric fields and clears bDaylight, but it leaves bEntManual as it is.
 * GetMidpointOffset takes all its inputs as arguments and does not read these fields. It averages
 * a daily solar timing term over 365 days from today and returns a fraction of a day. ReturnMinute
 * snaps a minute value to the nearest quarter hour and reports when the rounding rolls over into
 * the next hour.
 */
using System;
using System.Windows.Forms;


using System.Data.SqlClient;
using System.Data.OleDb;


namespace CommonClassGrp
{
    public static class ClassTimeShift
    {
        public static int uTimeShift = 0;
        public static int uTimeUTC = 0;
        public static int uLatDegree = 0;
        public static int uLatMinute = 0;
        public static int uLatSecond = 0;
        public static int uLongDegree = 0;
        public static int uLongMinute = 0;
        public static int uLongSecond = 0;
        public static bool bEntManual = false;
        public static bool bDaylight = false;
        public static double GetMidpointOffset(bool keyin, bool dayLightSaving, int TimeZone, double dLongitude, double dLatitude)
        {
            double dADT = 0.0;
            double NewOffset = 0.0;
            // When keyin is true, the whole calculation is skipped and 0 is returned.
            if (!keyin)
            {
                double dArrT0 = 0;
                double dArrT1 = 0;
                double dArrT2 = 0;
                double dArrT3 = 0;
                double dArrT4 = 0;
                double dArrT5 = 0;
                double dArrT7 = 0;
                double dArrT8 = 0;
                double dArrT15 = 0;
                double dArrT16 = 0;
                double dArrT17 = 0;
                double dArrT18 = 0;
                double dArrT19 = 0;
                double dArrT20 = 0;
                // OLE Automation dates are day counts stored as doubles, so n advances one day per
                // pass. Today through today plus 364 gives 365 passes, which matches the divisor
                // of 365 used after the loop.
                dArrT0 = DateTime.Today.Date.ToOADate();
                dArrT1 = DateTime.Today.AddDays(364).Date.ToOADate();
                for (double n = dArrT0; n <= dArrT1; n++)
                {
                    // 0.5 + (n - 0.5) - 1 reduces to n - 1. Subtracting TimeZone/24.0 shifts this
                    // by the zone in days, so zone 8 subtracts one third of a day.
                    dArrT2 = (0.5 + (n - 0.5) - 1 - TimeZone / 24.0);
                    // Dividing by 36525, the number of days in a Julian century, gives the century
                    // count that the solar series below expects.
                    dArrT3 = (dArrT2 - 36525) / 36525;
                    dArrT4 = (280.46646 + (36000.76983 * dArrT3) + 0.0003032 * Math.Pow(dArrT3, 2)) % 360;
                    // This is the degrees-to-radians factor, because Math.Sin, Math.Cos and
                    // Math.Tan take radians.
                    dArrT5 = Math.PI / 180;
                    dArrT7 = (357.52911 + (35999.05029 * dArrT3) - 0.0001537 * Math.Pow(dArrT3, 2)) % 360;// 平近点角
                    dArrT8 = 125.04 - (1934.136 * dArrT3);// 月球升交点经度
                    dArrT15 = 23.43929111 - (0.013004167 * dArrT3) - 163.889 / 1000000000 * Math.Pow(dArrT3, 2) + 503.611 / 1000000000 * Math.Pow(dArrT3, 3); // 黄赤交角
                    dArrT15 = dArrT15 + 0.00256 * Math.Cos(dArrT5 * dArrT8);//章动修正后的黄赤交角
                    dArrT16 = (1.9146 - 0.004817 * dArrT3 - 0.000014 * Math.Pow(dArrT3, 2)) * Math.Sin(dArrT7 * dArrT5) + (0.019993 - 0.000101 * dArrT3) * Math.Sin(2 * dArrT7 * dArrT5) + 0.00029 * Math.Sin(3 * dArrT7 * dArrT5);//中心差
                    dArrT17 = dArrT4 + dArrT16; //真黄经
                    dArrT18 = dArrT17 - 0.00569 - 0.00478 * Math.Sin(dArrT5 * dArrT8);//视黄经
                    // Math.Atan returns values between -pi/2 and pi/2. After dividing by the
                    // factor, this angle lies between -90 and 90 degrees.
                    dArrT19 = Math.Atan(Math.Tan(dArrT18 * dArrT5) * Math.Cos(dArrT15 * dArrT5)) / dArrT5;
                    //时间差=-b/15 + (时区*15-东经)/360
                    dArrT20 = 0.5 - ((dArrT4 - dArrT19 + 40) % 90 * 4 - 240 + 80) / 1440 + (TimeZone * 15 - dLongitude) / 360;
                    // Each daily term is half a day, minus a minute-based correction divided by
                    // 1440, plus the zone meridian's offset from the given longitude as a fraction
                    // of a day. For example, zone 8 at longitude 116 adds (120 - 116) / 360, which
                    // is about 0.0111 day.
                    dADT = dADT + dArrT20;
                }
                NewOffset = dADT / 365;
                // The daylight-saving shift applies only when the latitude is strictly between -66
                // and 66.
                if (dayLightSaving && dLatitude < 66 & dLatitude > -66)
                {
                    NewOffset = NewOffset + 0.024305555555555555555555555555556;
                }
                // The averaged value is moved by half a day and then by a small fixed constant
                // before being returned.
                return NewOffset - 0.5 + 0.000018101651518276363;
            }
            return NewOffset;
        }
        public static void InitValueSetting()
        {
            uTimeShift = 0;
            uTimeUTC = 0;
            uLatDegree = 0;
            uLatMinute = 0;
            uLatSecond = 0;
            uLongDegree = 0;
            uLongMinute = 0;
            uLongSecond = 0;
            bDaylight = false;
        }
        /// <summary>
        /// Rounds to the nearest 15 minutes, with exact midpoints going up. For example, 7.5
        /// becomes 15, 22 becomes 15 and 37.5 becomes 45. Inputs below 0 or above 60 are returned
        /// unchanged.
        /// </summary>
        public static double ReturnMinute(double uMinute, ref bool  HourFlag) 
        {
            // The flag is cleared first, so the caller sees true only when this call rounds up
            // past 45.
            HourFlag = false;
            double uTemp = uMinute;
            if ((uTemp >= 0) && (uTemp < 15))
            {
                if ((uTemp - 0) < (15 - uTemp))
                {
                    uTemp = 0;
                }
                else
                {
                    uTemp = 15;
                }
            }
            else if ((uTemp >= 15) && (uTemp < 30))
            {
                if ((uTemp - 15) < (30 - uTemp))
                {
                    uTemp = 15;
                }
                else
                {
                    uTemp = 30;
                }
            }
            else if ((uTemp >= 30) && (uTemp < 45))
            {
                if ((uTemp - 30) < (45 - uTemp))
                {
                    uTemp = 30;
                }
                else
                {
                    uTemp = 45;
                }
            }
            else if ((uTemp >= 45) && (uTemp <= 60))
            {
                if ((uTemp - 45) < (60 - uTemp))
                {
                    uTemp = 45;
                }
                else
                {
                    // Values from 52.5 to 60 round to the next hour. The method returns 0 minutes
                    // and sets HourFlag so the caller can add one hour. For example, 55 gives 0
                    // with HourFlag true.
                    uTemp = 0;
                    HourFlag = true;
                }
            }
            return uTemp;
        }
    }


}
