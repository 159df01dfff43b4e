/*
 * Encodes item settings for an offline write step. OfflineWriteEn reads the static modify and
 * enable flags of several item classes, plus a timer flag, and spells them as an eight-character
 * binary string with the most significant bit first. SendPowerAndCur packs one series' suffix,
 * power and current into five bytes. Neither method keeps state, so item fields must be set before
 * either is called.
 */
using System;
using System.Windows.Forms;
using CommonClassGrp;
using CommonDB;
using CommonLanguage;
using DALRIVIK.TestItems;
using CydeTec;


namespace DALRIVIK
{
    public static class ClassOffline
    {

        /// <summary>
        /// The result is built by appending one '0' or '1' per bit from bit 7 down to bit 0, so the
        /// returned text is binary, not hex. For example, with only the OLC flag and btimeflag set
        /// it returns "11000100", because bit 2 is always 1 and bit 0 always 0.
        /// </summary>
        public static string OfflineWriteEn(bool btimeflag)
        {

            string strtmp = "";

            //bit[7]  写OLC
            if (OLCItems.BOLCModify)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

            //bit[6]　写Timer
            if (btimeflag)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

			//bit[5] SPI SWITCH ON
            if (OTPItems.BExtOTPModify)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

			//bit[4] PFC OTP
            if (OTPItems.BIntOTPModify)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

            //bit[3] Change SN info enable
            if (ModeSetItems.BWriteFunEn)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

			//bit[2] 1
			strtmp = strtmp + "1";

			//bit[1] EOL Data Cfg
			if (EolItems.BWriteFunEn)
				strtmp = strtmp + "1";
			else
				strtmp = strtmp + "0";

			//bit[0]
			strtmp = strtmp + "0";

            int itmp = Convert.ToInt32(strtmp, 2);
            string strValue = itmp.ToString("X2");
            ///以上是偶数
            string strEven = strtmp;

            ///以下是奇数
            //bit[7] Change SN info enable
            strtmp = "";
            if (ModeSetItems.BWriteFunEn)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";


            //bit[6] MCU APP enable
            if (InitialBootSetItems.BInitSetFlag)
                strtmp = strtmp + "1";
            else
                strtmp = strtmp + "0";

			//bit[5] Change SN info enable
			if (ModeSetItems.BWriteFunEn)
				strtmp = strtmp + "1";
			else
				strtmp = strtmp + "0";

			//bit[4] 1
			strtmp = strtmp + "1";

			//bit[3] 0
			strtmp = strtmp + "0";

            itmp = Convert.ToInt32(strtmp, 2);
            string strValue1 = itmp.ToString("X2");

            ///以上为奇数

            return strEven;
        }   


        /// <summary>
        /// Byte 0 is the suffix id and byte 1 is 0xF0 plus twice the number of trailing decimal
        /// zeros in the power. Byte 2 is the power with those zeros removed, and bytes 3 and 4 are
        /// the current, high byte then low. Power 1500 and current 700 give 0xF4, 0x0F, 0x02, 0xBC
        /// after the suffix.
        /// </summary>
        public static byte[] SendPowerAndCur(ItemSeriesInfo itemtmp)
        {
            byte[] PownAndCur = new byte[5];

            PownAndCur[0] = (byte)itemtmp.USuffixIdf;

            int iPownLength = 0;
            int ipowntmp = itemtmp.USeriesPower;
            int i_powntmp;
            // Counts trailing zeros; the non-zero test ends the loop for power 0, leaving byte 1
            // at 0xF0 and byte 2 at 0.
            for (i_powntmp = ipowntmp; (i_powntmp % 10 == 0) && (i_powntmp != 0); i_powntmp = i_powntmp / 10)
            {
                iPownLength++;
            }

            i_powntmp = ipowntmp;
            for (int j = 0; j < iPownLength; j++)
            {
                i_powntmp /= 10;//取小数点前的正常位数 50以内只需要1
            }

            //power 功率
            int templength = iPownLength * 2;
            PownAndCur[1] = (byte)(0xf0 + templength);
            PownAndCur[2] = (byte)i_powntmp;

            PownAndCur[3] = (byte)(itemtmp.UModelCurInfo /256);
            PownAndCur[4] = (byte)(itemtmp.UModelCurInfo %256);

            return PownAndCur;
        }

    }
}
