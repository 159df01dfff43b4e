/*
 * A plain holder that pairs a command's display name with its command string and a one-byte reply
 * flag whose documented values are 0, 1 and 2.
 */
namespace DALRIVIK.TestItems
{
   public class ClassDALICommand
    {
       private string sDALIcmdName;

       public string SDALIcmdName
       {
           get { return sDALIcmdName; }
           set { sDALIcmdName = value; }
       }
       private string sDALIcmd;

        public string SDALIcmd
        {
            get { return sDALIcmd; }
            set { sDALIcmd = value; }
        }
        private byte uResFlag;
        /// <summary>
        /// 标识位已取值标识位，为0表不不需要取值，1表示需要读值
        ///2表示已经获取值
        /// </summary>
        public byte UResFlag
        {
            get { return uResFlag; }
            set { uResFlag = value; }
        }

    }
}
