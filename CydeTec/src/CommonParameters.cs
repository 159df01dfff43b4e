/*
 * Holds mutable static settings shared across the program: two key strings, a Reg verification
 * mode, an initially unset level string and a fixed array of code strings.
 */
namespace CydeTec
{    public class CommonParameters
	{		public CommonParameters()		{		}        public static string szKey = "REG_KEY_PLACEHOLDER";
        public static Reg.emVerifyMode regVerifyMode = Reg.emVerifyMode.Both;
        public static string szTestKey = "TEST_KEY_PLACEHOLDER";
        /// <summary>
        /// Starts as null, so code reading it before any assignment must handle the unset case.
        /// </summary>
        public static string szRegLevel = null;
        public static string[] regRlts = { "100F", "101F", "20LL", "20HL", "102F", "20WL", "103F" };
	}
}
