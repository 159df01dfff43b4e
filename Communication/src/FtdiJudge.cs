/*
 * Reads the message of a newly constructed, empty FT_EXCEPTION from FTD2XX_NET, not of any
 * exception a device call raised.
 */
using FTD2XX_NET;

using CommonClassGrp;

namespace Communication
{
    /// <summary>
    /// 
    /// </summary>
    public static class FtdiJudge
    {
        /// <summary>
        /// 得到FTDI的报错错误信息
        /// </summary>
        /// <returns></returns>
        public static string RtnFtdiMessage()
        {
            FTDI.FT_EXCEPTION obj = new FTDI.FT_EXCEPTION();
            return obj.Message;
        }
    }
}
