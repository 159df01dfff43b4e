/*
 * Checks the INI helpers on a temporary .cfg file: a written key reads back, the same key in
 * another section does not interfere, and a missing key gives the caller's default, null included.
 */
using System.IO;
using CommonClassGrp;
using Xunit;

namespace Tests
{
    public class IniTests
    {
        [Fact]
        public void FeatureFileKeyWrittenReadsBackAndMissingKeyGivesDefault()
        {
            string sFileName = Path.Combine(Path.GetTempPath(), "IniTests_" + Path.GetRandomFileName() + ".cfg");
            try
            {
                // WritePrivateProfileString returns nonzero on success.
                Assert.NotEqual(0L, ClassRorWINI.WritePrivateProfileString("BasSetting", "OpMode", "3", sFileName));
                ClassRorWINI.WritePrivateProfileString("DMXPara", "OpMode", "9", sFileName);
                Assert.Equal("3", ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "OpMode", null));
                Assert.Null(ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "PWMlogic", null));
                Assert.Equal("1", ClassRorWINI.INIGetStringValue(sFileName, "BasSetting", "PWMlogic", "1"));
            }
            finally
            {
                File.Delete(sFileName);
            }
        }
    }
}
