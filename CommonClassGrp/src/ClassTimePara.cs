/*
 * Holds shared static settings for three preset schedules. Each schedule is a list of six
 * TimerLevel entries, described by the code as dimming levels. Each preset list is rebuilt by its
 * own Init method, and each Init assigns a fresh list. Any reference to a list taken before an
 * Init call therefore keeps pointing at the old contents. The start and end minute fields and
 * bIsColdDdim are plain shared values with no logic here.
 */
using System.Collections.Generic;

namespace CommonClassGrp
{
    public class ClassTimePara 
    {
        public static int uStartTimeMinute = 0;
        public static int uEndTimeMinute = 0;

        /// <summary>
        /// Each preset list stays empty until its Init method runs.
        /// </summary>
        public static List<TimerLevel> lstTradTimeDim = new List<TimerLevel>();
        public static List<TimerLevel> lstMidNightTimeDim = new List<TimerLevel>();
        public static List<TimerLevel> lstAdaptPercentTimeDim = new List<TimerLevel>();

        public  static bool bIsColdDdim = false;

        /// <summary>
        /// Builds two specific entries, then four identical filler entries. The filler entries have
        /// a level of 90, a 60/40 split and all times zero, for six entries in total.
        /// </summary>
        public static void InitTradTimePara()
        {
            lstTradTimeDim = new List<TimerLevel>();

                // In every preset here, UColdDim plus UWarmDim comes to 100: 50+50, 10+90 or
                // 60+40.
                TimerLevel timerlevelclass = new TimerLevel();
                timerlevelclass.Udim = 100;
                timerlevelclass.UColdDim = 50;
                timerlevelclass.UWarmDim = 50;
                timerlevelclass.UHoldtimeH = 7;
                timerlevelclass.UHoldtimeM = 0;
                timerlevelclass.UFadtimeH = 0;
                timerlevelclass.UFadtimeM = 45;
                lstTradTimeDim.Add(timerlevelclass); 

                timerlevelclass = new TimerLevel();
                timerlevelclass.Udim = 50;
                timerlevelclass.UColdDim = 10;
                timerlevelclass.UWarmDim = 90;
                timerlevelclass.UHoldtimeH = 3;
                timerlevelclass.UHoldtimeM = 15;
                timerlevelclass.UFadtimeH = 0;
                timerlevelclass.UFadtimeM = 40;
                lstTradTimeDim.Add(timerlevelclass);

                // The loop index is used only for counting. Starting at 2, after the two entries
                // above, brings the list to six entries.
                for (int i = 2; i < 6; i++)
                { 
                    timerlevelclass = new TimerLevel();//继续添加调光等级
                    timerlevelclass.Udim=90;
                    timerlevelclass.UColdDim = 60;
                    timerlevelclass.UWarmDim =  40; 
                    timerlevelclass.UHoldtimeH = 0;
                    timerlevelclass.UHoldtimeM = 0; 
                    timerlevelclass.UFadtimeH = 0; 
                    timerlevelclass.UFadtimeM = 0; 
                    lstTradTimeDim.Add(timerlevelclass);
                }  
        }
        /// <summary>
        /// Builds three specific entries, then three filler entries for i from 3 to 5, again six in
        /// total. Unlike the other presets, its fillers carry hold and fade hours of 19 instead of
        /// zero.
        /// </summary>
        public static void InitMidNightTimePara()
        {
            lstMidNightTimeDim = new List<TimerLevel>();

                TimerLevel timerlevelclass = new TimerLevel();
                timerlevelclass.Udim = 10;
                timerlevelclass.UColdDim = 50;
                timerlevelclass.UWarmDim = 50;
                timerlevelclass.UHoldtimeH = 1;
                timerlevelclass.UHoldtimeM = 30;
                timerlevelclass.UFadtimeH = 2;
                timerlevelclass.UFadtimeM = 0;
                lstMidNightTimeDim.Add(timerlevelclass);

                timerlevelclass = new TimerLevel();
                timerlevelclass.Udim = 100;
                timerlevelclass.UColdDim = 50;
                timerlevelclass.UWarmDim = 50;
                timerlevelclass.UHoldtimeH = 9;
                timerlevelclass.UHoldtimeM = 0;
                timerlevelclass.UFadtimeH = 9;
                timerlevelclass.UFadtimeM = 50;
                lstMidNightTimeDim.Add(timerlevelclass);

                timerlevelclass = new TimerLevel();
                timerlevelclass.Udim = 50;
                timerlevelclass.UColdDim = 10;
                timerlevelclass.UWarmDim = 90;
                timerlevelclass.UHoldtimeH = 13;
                timerlevelclass.UHoldtimeM = 0;
                timerlevelclass.UFadtimeH = 13;
                timerlevelclass.UFadtimeM = 40;
                lstMidNightTimeDim.Add(timerlevelclass);

                for (int i = 3; i < 6; i++)
                {
                    timerlevelclass = new TimerLevel();//继续添加调光等级
                    timerlevelclass.Udim = 90;
                    timerlevelclass.UColdDim = 60;
                    timerlevelclass.UWarmDim =  40;
                    timerlevelclass.UHoldtimeH = 19;
                    timerlevelclass.UHoldtimeM = 0;
                    timerlevelclass.UFadtimeH = 19;
                    timerlevelclass.UFadtimeM = 0;
                    lstMidNightTimeDim.Add(timerlevelclass);
                }

        }

        /// <summary>
        /// Follows the same layout as the first preset, with two specific entries and four
        /// zero-time fillers. Here the first two hold hours are 35 and 16 with short fade minutes.
        /// </summary>
        public static void InitAdaptPercentTimePara()
        {
            lstAdaptPercentTimeDim = new List<TimerLevel>();

            TimerLevel timerlevelclass = new TimerLevel();
            timerlevelclass.Udim = 100;
            timerlevelclass.UColdDim = 50;
            timerlevelclass.UWarmDim = 50;
            timerlevelclass.UHoldtimeH = 35;
            timerlevelclass.UHoldtimeM = 0;
            timerlevelclass.UFadtimeH = 0;
            // A leading zero does not make a C# literal octal, so 04 is simply 4 minutes, and 03
            // below is 3.
            timerlevelclass.UFadtimeM = 04;
            lstAdaptPercentTimeDim.Add(timerlevelclass);

            timerlevelclass = new TimerLevel();
            timerlevelclass.Udim = 50;
            timerlevelclass.UColdDim = 10;
            timerlevelclass.UWarmDim = 90;
            timerlevelclass.UHoldtimeH = 16;
            timerlevelclass.UHoldtimeM = 0;
            timerlevelclass.UFadtimeH = 0;
            timerlevelclass.UFadtimeM = 03;
            lstAdaptPercentTimeDim.Add(timerlevelclass);

            for (int i = 2; i < 6; i++)
            {
                timerlevelclass = new TimerLevel();//继续添加调光等级
                timerlevelclass.Udim = 90;
                timerlevelclass.UColdDim = 60;
                timerlevelclass.UWarmDim = 40;
                timerlevelclass.UHoldtimeH = 0;
                timerlevelclass.UHoldtimeM = 0;
                timerlevelclass.UFadtimeH =0;
                timerlevelclass.UFadtimeM =0;
                lstAdaptPercentTimeDim.Add(timerlevelclass);
            }
        }

        /// <summary>
        /// A mutable holder for one level. Defaults are a level of 100, a 50/50 split and zero
        /// times. The minute fields are double while the hour fields are int, so fractional minutes
        /// can be stored. The full constructor accepts only whole minutes, which it widens to
        /// double.
        /// </summary>
        public class TimerLevel
        {
            int uHoldtimeH = 0;
            double uHoldtimeM = 0.0;
            int uFadtimeH = 0; 
            double uFadtimeM = 0.0;
            int udim = 100;
            int uColdDim = 50;
            int uWarmDim = 50;

            public TimerLevel()
            {
            }
            /// <summary>
            /// The argument order is level, cold, warm, hold hours, hold minutes, fade hours, fade
            /// minutes. This differs from the order the fields are declared in.
            /// </summary>
            public TimerLevel(int udimvalue, int ucolddimvalue, int uwarmvalue, int uholdhvalue, int uholdmvalue, int ufadehvalue, int ufademvalue)
            {
                udim = udimvalue;
                uColdDim = ucolddimvalue;
                uWarmDim = uwarmvalue;
                uHoldtimeH = uholdhvalue;
                uHoldtimeM = uholdmvalue;
                uFadtimeH = ufadehvalue;
                uFadtimeM = ufademvalue;
            }

            public int Udim 
            {
                get { return udim; }
                set { udim = value; }
            }
            public int UColdDim 
            {
                get { return uColdDim; }
                set { uColdDim = value; }
            }
            public int UWarmDim 
            {
                get { return uWarmDim; }
                set { uWarmDim = value; }
            }
            public int UHoldtimeH 
            {
                get { return uHoldtimeH; }
                set { uHoldtimeH = value; }
            }
            public double UHoldtimeM
             {
                 get { return uHoldtimeM; }
                 set { uHoldtimeM = value; }
             }
            public int UFadtimeH
            {
                get { return uFadtimeH; }
                set { uFadtimeH = value; }
            }
            public double UFadtimeM
            {
                get { return uFadtimeM; }
                set { uFadtimeM = value; }
            }
        }

    }
}
