/*
 * Checks a set of pending write settings against limits read from the first element of a device
 * info array. Each check runs only when its write flag is set, and most also need a feature code
 * in LstTenVauxFuntInfoCfg. The first check that fails returns a translated message, and an empty
 * string means every check passed. Some checks also fill blank text fields from their numeric
 * values before testing them. A second method checks the gap between two dimming voltage points.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonClassGrp;

namespace DALRIVIK.TestItems
{
    public class ClassUIInfoRelated
    {
        /// <summary>
        /// tmpInfo is read inside the try, so a null or empty array, or text that Convert.ToInt16
        /// cannot parse, ends in the catch and returns the generic invalid-input message.
        /// </summary>
        public string LimitDataReturnTip(ItemSeriesInfo[] tmpInfo)
        {
            string stip = string.Empty;
            try
            {
                if (CurrentItems.BWriteFunEn)
                {
                     // The lower bound is a percentage of the driver current. For example, a
                     // driver current of 2 A with a limit of 50% gives a minimum of 1 A, so the
                     // accepted range is 1 A to 2 A with both ends included.
                     double SetLMin = tmpInfo[0].UDriverCurA * tmpInfo[0].ULimitCurPct / 100; 
                     if (CurrentItems.UCurrentArray < SetLMin || CurrentItems.UCurrentArray > tmpInfo[0].UDriverCurA )
                     {
                         string strtip = string.Format("'{0}'A( '{1}'%)~ '{2}'A(100%) ",SetLMin.ToString("0.00"),
                             tmpInfo[0].ULimitCurPct.ToString(),tmpInfo[0].UDriverCurA.ToString("0.00"));
                         stip = CommonLanguage.TransCtr.Translate("The 'Set Current' setting is too low. Please choose a setting in the range of ") + strtip;

                         return stip;
                     }
                }

                if (ModeSetItems.BWriteFunEn && TimerModeItems.BTimeCurveMdf)
                {
                    // A blank level, hold time or fade time is rejected. The cold level is
                    // required only when bIsColdDdim is set.
                    if (TimerModeItems.SInitialLevel == "" || TimerModeItems.SInitialHoldTime == "" || TimerModeItems.SInitialFadeTime == ""
                        || (ClassTimePara.bIsColdDdim && TimerModeItems.SInitialColdLevel == ""))
                    {
                        stip = CommonLanguage.TransCtr.Translate("Invalid input. Please try again. ");
                        return stip;
                    }

                    // ToUpper makes the "ALL" comparison ignore case. For that client the minimum
                    // initial level from the device is not enforced.
                    if (GlobalClass.ISClient.ToUpper() != "ALL" && Convert.ToInt16(TimerModeItems.SInitialLevel) < tmpInfo[0].UTimerDimMin)
                    {
                        stip = CommonLanguage.TransCtr.Translate("The 'Initial Dimming' setting is too low. Please choose a setting in the range of ") + tmpInfo[0].UTimerDimMin.ToString() + "%~100%";
                        return stip;
                    }
                }

                if (OTPItems.BWriteFunEn && OTPItems.BExtOTPModify && tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2021"))
                {
                    // The temperature gap is checked only while bit 0x02 of UExtOtpCFG is clear.
                    // When the bit is set, this check is skipped.
                    if ((tmpInfo[0].UExtOtpCFG & 0x02) != 0x02)
                    {
                        int intStart = Convert.ToInt16(ClassOtpItem.QueryRToTemp(OTPItems.UExtOTPStartDeratOhm, true, 1));
                        int intStop = Convert.ToInt16(ClassOtpItem.QueryRToTemp(OTPItems.UExtOTPStopDeratOhm, false, 1));

                        // Both resistances are first turned into temperatures. The stop
                        // temperature must exceed the start temperature by at least IntGateValue.
                        // With a gate of 5 and a start of 80, a stop of 84 is rejected and a stop
                        // of 85 passes.
                        if (intStop < intStart || (intStop - intStart) < ClassOtpItem.IntGateValue)
                        {
                            stip = CommonLanguage.TransCtr.Translate("The External Stop Derating and Start Derating temperature must be bigger than") + ClassOtpItem.IntGateValue.ToString() + CommonLanguage.TransCtr.Translate("degree!");
                            return stip;
                        }
                    }

                }

                if (OTPItems.BWriteFunEn && OTPItems.BIntOTPModify && tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2022"))
                {
                    // A blank text value is replaced by the numeric value and written back to the
                    // shared field, so later readers see the filled-in text.
                    if (OTPItems.SIntOTPDeratedPet == "")
                        OTPItems.SIntOTPDeratedPet = OTPItems.UIntOTPDeratedPet.ToString();

                    // Other clients must stay within 10 to 20 inclusive. For the "ALL" client only
                    // the upper bound of 20 is checked.
                    if (GlobalClass.ISClient.ToUpper() != "ALL")
                    {
                        if (Convert.ToInt16(OTPItems.SIntOTPDeratedPet) >= 10 && Convert.ToInt16(OTPItems.SIntOTPDeratedPet) <= 20)
                        {

                        }
                        else
                        {
                            stip = CommonLanguage.TransCtr.Translate("The 'internal Derated' setting is error. Please choose a setting in the range of") + " 10%~20% ";
                            return stip;
                        }
                    }
                    else
                    {
                        if (Convert.ToInt16(OTPItems.SIntOTPDeratedPet) > 20)
                        {
                            stip = CommonLanguage.TransCtr.Translate("The 'internal Derated' setting is error. Please choose a setting in the range of") + " 0%~20%";
                            return stip;
                        }
                    }

                    // This uses the same gap rule as the external check, but passes 0 instead of 1
                    // as the last argument to QueryRToTemp.
                    int intRecvTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(OTPItems.UIntOTPRecoveryOhm, true, 0));
                    int intTriTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(OTPItems.UIntOTPTriggerOhm, false, 0));

                    if (intTriTemp < intRecvTemp || (intTriTemp - intRecvTemp) < ClassOtpItem.IntGateValue)
                    {
                        stip = CommonLanguage.TransCtr.Translate("The internal trigger and recovery temperature must be bigger than") + ClassOtpItem.IntGateValue.ToString() + CommonLanguage.TransCtr.Translate("degree!");
                        return stip;
                    }

                    // The trigger temperature also may not exceed the temperature derived from the
                    // device's default trigger resistance. An equal temperature is allowed.
                    int intDefaultTemp = Convert.ToInt16(ClassOtpItem.QueryRToTemp(tmpInfo[0].UIntOtpTrigyOhm, false, 0));

                    if (intTriTemp > intDefaultTemp)
                    {
                        stip = CommonLanguage.TransCtr.Translate("The internal trigger temperature must be lower than default value! ");
                        return stip;
                    }
                }

                if (EolItems.BWriteFunEn && EolItems.BEolEn && tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2023"))
                {
                    // EOL gets only the blank-text fill and no range check.
                    if (EolItems.SEolValue == "")
                        EolItems.SEolValue = EolItems.UEolValue.ToString();
                }

                if (OLCItems.BWriteFunEn && OLCItems.BOLCModify && tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2008"))
                {
                    int maxvaule = 64;

                    // UExtOLCIdf equal to 1 raises the time limit to 120. Any other value keeps it
                    // at 64.
                    if (tmpInfo[0].UExtOLCIdf == 1)
                    {
                        maxvaule = 120;
                    }
                    else
                    {
                        maxvaule = 64;
                    }

                    // Both arrays are indexed up to 15. A shorter array throws and ends in the
                    // generic message.
                    for (int i = 0; i < 16; i++)
                    {
                        // Each point is checked in this order: its time is at most the limit, its
                        // current is between 60 and 100 inclusive, and then its time against the
                        // next point.
                        if (OLCItems.UOLCTimeArray[i] > maxvaule)
                        {
                            stip = CommonLanguage.TransCtr.Translate("OLC Time input range") + " 0~" + maxvaule.ToString();
                            return stip;
                        }
                        else if (OLCItems.UOLCCurrentArray[i] < 60 || OLCItems.UOLCCurrentArray[i] > 100)
                        {
                            stip = CommonLanguage.TransCtr.Translate("OLC Current input range") + " 60%~100%";
                            return stip;
                        }
                        else if (i < 15)
                        {
                            // When the current changes between neighbouring points, the time must
                            // strictly increase. Equal currents allow equal times but not a
                            // decrease. For example, times 10 and 10 pass with currents 80 and 80,
                            // but fail with currents 80 and 70.
                            if (OLCItems.UOLCCurrentArray[i] != OLCItems.UOLCCurrentArray[i + 1])
                            {
                                if (OLCItems.UOLCTimeArray[i] > OLCItems.UOLCTimeArray[i + 1] || OLCItems.UOLCTimeArray[i] == OLCItems.UOLCTimeArray[i + 1])
                                {
                                    stip = CommonLanguage.TransCtr.Translate("The OLC time input must increase from left to right.");
                                    return stip;
                                }
                            }
                            else if (OLCItems.UOLCTimeArray[i] > OLCItems.UOLCTimeArray[i + 1])
                            {
                                stip = CommonLanguage.TransCtr.Translate("The OLC time input must increase from left to right.");
                                return stip;
                            }

                        }
                    }
                }
                return stip;
            }
            catch
            {
                stip = CommonLanguage.TransCtr.Translate("Invalid input. Please try again.");
                return stip;
            }
        }


        /// <summary>
        /// The check runs only when feature "2001" is present and bit 0x20 of UDimModeValue is set.
        /// Otherwise it returns an empty string with btipflag false.
        /// </summary>
        public string LimitXYVoltageValue(ItemSeriesInfo[] tmpInfo,ref bool btipflag)
        {
            string stip = string.Empty;
            btipflag = false;

            string strtip = CommonLanguage.TransCtr.Translate("The difference in dimming voltage between X-Y and Y points is too small 。");
            if (tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2001") && (ModeSetItems.UDimModeValue & 0x20) == 0x20)
            {
                // Both voltages are scaled by 100 and truncated to int. For A = 1.00 and B = 4.50
                // this gives 100 and 450, a difference of 350, which is under 400 and so reported
                // as too small.
                int AH = (int)(XYDimModeItems.UAPointVol * 100);
                int AP = (int)(XYDimModeItems.UBPointVol * 100);

                double dlta = Math.Abs(AH - AP);

                // With feature "2003" the two points may be in either order, and only the size of
                // the gap is checked.
                if (tmpInfo[0].LstTenVauxFuntInfoCfg.Contains("2003"))
                {
                    if (dlta < 400)
                        stip = strtip;
                    else
                        stip = string.Empty;
                   
                }
                else
                {
                    // Without "2003", an A point above the B point is reported as negative logic
                    // and btipflag is set to true. This lets the caller tell this case apart from
                    // a small gap, which is checked only when A is not above B.
                    if (AH > AP)
                    {
                        stip = CommonLanguage.TransCtr.Translate("The 'Adjustable Curve Dimming' of driver does not support negative logic!");
                        btipflag = true;
                    }
                    else
                    {
                          if (dlta < 400)
                                stip = strtip; 
 
                    }
                   
                }
            }
            return stip;
        }
    }
}
