/*
 * Holds a display name and a string-to-string dictionary of details to show for one device. The
 * dictionary starts empty rather than null, and its setter can replace it entirely.
 */
using System.Collections.Generic;


namespace DALRIVIK.TestItems
{
    public class ClassSummaryInfo
    {
        private string sSummaryName;

        /// <summary>
        /// 设备信息名称
        /// </summary>
        public string SSummaryName
        {
            get { return sSummaryName; }
            set { sSummaryName = value; }
        }

        private Dictionary<string, string> dicSummaryInfo = new Dictionary<string, string>();

        /// <summary>
        /// 添加待显示的信息
        /// </summary>
        public Dictionary<string, string> DicSummaryInfo
        {
            get { return dicSummaryInfo; }
            set { dicSummaryInfo = value; }
        }
    }
}
