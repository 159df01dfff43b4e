/*
 * Holds a fixed lookup table that maps short function names to four-digit code strings. The table
 * is filled once, when the class is first used, and callers read it by key through the public
 * static dictionary. The codes are kept as text, not numbers, so callers compare or pass them as
 * strings.
 */
using System.Collections.Generic;

namespace CommonClassGrp
{
    /// <summary>
    /// The table is a public, mutable static field, so any caller can add or replace entries for
    /// the whole process. Keys are matched case-sensitively by the default comparer. A name that is
    /// not in the table makes the indexer throw KeyNotFoundException, and a repeated key in the
    /// initializer would throw when the type is first used.
    /// </summary>
    public class ClassDtyFuncation
    {

        /// <summary>
        /// 根据功能名称获取对应功能码
        /// </summary>
        public static Dictionary<string,string> dicFunctionsName = new Dictionary<string,string>{
            {"XYDim","2001"},{"TenDim","2002"},{"TenDimLc","2003"},{"FiveDim","2004"},{"FiveDimLc","2005"},{"PWM","2006"},{"DigDim","2007"},
        {"OLC","2008"},{"Timer","2009"},{"TradTime","2010"},{"AdpMidNight","2011"},{"AdpPet","2012"},{"InitDim","2013"},{"InitHold","2014"},
        {"InitFade","2015"},{"TenOrNine","2016"},{"MinDim","2017"},{"LUNMinDim","2018"},{"StFadeTime","2019"},{"SlowDim","2020"},{"ExtOTP","2021"},
        {"IntOTP","2022"},{"EOL","2023"},{"UV","2024"},{"OnOff","2025"},{"DimOnOff","2026"},{"DualMode","2027"},{"VolPT","2028"},{"CH2","2029"},
        {"CH3","2030"},{"CHPt","2031"},{"I2toI1","2032"},{"I3toI1","2033"},{"DigPow","2034"},{"DigPowCH2","2035"},{"DigPowCH3","2036"},{"VolFun","2037"},
        {"NoDim","2038"},{"XYOnOff","2039"}, {"NCUQ","2050"},{ "PowTfer","2051"},{ "InputPowTfer","2052" },{ "DALIPowerT","2053"},
        {"TWOCH1","2054" },{"ColorDim","2040"},{"HangVot","2042"},{"SftHold","2043"},{"AirVol","2044"},{"AirVolSet","2045"},{"RelaySet","2046"},
         {"TradTenDim","2047"},
        {"DALIDim","4000"},{"ACDim","4001"},{"DALIBus","4002"},{"DALI2Lum","4003"},{"DT6","4004"},
        {"DMXDim","6000"},{"1*DMX","6001"}
        };

    }
}
