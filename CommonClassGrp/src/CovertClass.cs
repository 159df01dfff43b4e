/*
 * Converts register values between decimal and hexadecimal text, where each method's flag is true
 * when the caller works in decimal. Every parse goes through Convert.ToInt16, so text that is not
 * a valid number in the chosen base throws FormatException, and values outside the Int16 range
 * throw OverflowException.
 */
using System;

namespace CommonClassGrp
{
    public static class CovertClass
    {
        /// <summary>
        /// 转换成16进制
        /// </summary>
        /// <param name="uData"></param>
        /// <param name="uBlDec"></param>
        /// <returns></returns>
        public static string ConvertHexValue(string uData, bool uBlDec)
        {
            if (String.IsNullOrEmpty(uData))
            {
                return "FF";
            }
            string rData;
            // Decimal input is parsed in base 10 and hex input in base 16, and both come out as
            // upper-case hex padded to at least two digits. So 10 with the flag set gives 0A, a
            // with the flag clear also gives 0A, and 300 gives 12C.
            if (uBlDec)  //判断是否是十进制
            {
                rData = Convert.ToInt16(uData).ToString("X2");
            }
            else
            {
                rData = Convert.ToInt16(uData, 16).ToString("X2");
            }
            return rData;
        }

        /// <summary>
        /// 转换读取数据转换成10进制
        /// </summary>
        /// <param name="uValue"></param>
        /// <param name="uBlDec"></param>
        /// <returns></returns>
        public static string ConvertReadData(string uValue, bool uBlDec)
        {
            string rValue;
            // The input is always parsed as hex and the flag only picks the output form, so 1F
            // gives 1F or 31, and an empty value gives FF or 255.
            if (!uBlDec)
            {
                if (String.IsNullOrEmpty(uValue))
                {
                    rValue = "FF";
                }
                else
                {
                    rValue =   Convert.ToInt16(uValue, 16).ToString("X2");
                }
            }
            else
            {
                if (String.IsNullOrEmpty(uValue))
                {
                    rValue = "255";
                }
                else
                {
                    rValue = Convert.ToInt16(uValue, 16).ToString();
                }
            }
            return rValue;
        }
        /// <summary>
        /// 数据进行10进制/16进制转换
        /// </summary>
        /// <param name="uValue"></param>
        /// <param name="uBlDec"></param>
        /// <returns></returns>
        public static string ConvertDecData(string uValue, bool uBlDec)
        {
            string rValue = uValue;
            // Only hex input is converted; decimal input is returned exactly as passed.
            if (!uBlDec)
            {
                rValue = Convert.ToInt16(uValue, 16).ToString();
            }
            return rValue;
        }

        /// <summary>
        /// 根据通道获取CFG的数据
        /// </summary>
        /// <param name="uValue"></param>
        /// <param name="uBlDec"></param>
        /// <returns></returns>
        public static string GetCFGData(string uValue, bool uBlDec)
        {
            string rValue = uValue;
            if (!uBlDec)  //判断是否是十进制
            {
                // This works in the opposite direction to ConvertDecData: the input is decimal and
                // only the hex form is converted, so 12 gives 0C.
                rValue = Convert.ToInt16(uValue).ToString("X2");
            }
            return rValue;
        }
    }
}
