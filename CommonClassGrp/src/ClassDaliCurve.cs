using System;

namespace CommonClassGrp
{
    /// <summary>
    /// DALI dimming curves: an arc level on the logarithmic curve (IEC 62386, level n gives
    /// 10^((n-1)/(253/3)-1) %) and on the linear curve (level n gives n/254 * 100 %).
    /// </summary>
    public static class ClassDaliCurve
    {
        /// <summary>
        /// Converts a level to the level giving the same light on the other curve.
        /// </summary>
        /// <param name="level">arc level; 0 (off) and 255 (MASK) are returned unchanged</param>
        /// <param name="bLinear">true: level is on the linear curve and the logarithmic level is returned; false: the reverse</param>
        public static byte DALIV_GetPendingCurveLevel(byte level, bool bLinear)
        {
            if (level == 0 || level == 255)
            {
                return level;
            }
            double result;
            if (bLinear)
            {
                double percent = level * 100.0 / 254;
                result = Math.Round(1 + (253.0 / 3) * (Math.Log10(percent) + 1));
            }
            else
            {
                double percent = Math.Pow(10, (level - 1) / (253.0 / 3) - 1);
                result = Math.Round(percent * 254 / 100);
            }
            // Level 1 is the lowest light on either curve.
            return (byte)Math.Max(1, Math.Min(254, result));
        }
    }
}
