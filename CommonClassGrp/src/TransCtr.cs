using System.Collections.Generic;

namespace CommonLanguage
{
    /// <summary>
    /// Text of the user interface in the selected language. The English text is the key.
    /// </summary>
    public static class TransCtr
    {
        /// <summary>
        /// 0 = English, 1 = Simplified Chinese.
        /// </summary>
        public static int Languageflag = 0;

        /// <summary>
        /// Chinese texts the code itself gives for these keys (the ReturnString pairs).
        /// </summary>
        private static readonly Dictionary<string, string> dicChinese = new Dictionary<string, string>
        {
            {"OK", "确定"}, {"Default", "默认值"}, {"Digital Dimming", "数字调光"}, {"Fade Time", "渐变时间"},
            {"Linear", "线性曲线"}, {"Logarithmic", "对数曲线"}, {"Modify Dimming Mode", "修改模式设置"},
            {"OLC Current input range", "光衰输入电流范围"}, {"OLC Time input range", "光衰时间范围"},
            {"The OLC time input must increase from left to right.", "光衰时间输入有误"},
            {"The internal trigger temperature must be lower than default value! ", "内部保护点必须低于默认值"},
            {"Timer", "定时调光"}
        };

        /// <summary>
        /// Returns the text for the current language; a text without a translation comes back unchanged.
        /// </summary>
        public static string Translate(string sText)
        {
            string sTrans;
            if (Languageflag == 1 && sText != null && dicChinese.TryGetValue(sText, out sTrans))
            {
                return sTrans;
            }
            return sText;
        }

        /// <summary>
        /// Returns zh when the language is Chinese, else en.
        /// </summary>
        public static string ReturnString(string en, string zh)
        {
            return Languageflag == 1 ? zh : en;
        }
    }
}
