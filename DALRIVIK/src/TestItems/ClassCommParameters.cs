using Communication;
using CommonClassGrp;

namespace DALRIVIK.TestItems
{
    /// <summary>
    /// Process-wide flags shared by all items through static fields.
    /// </summary>
    public class ClassCommParameters
    {
        /// <summary>
        /// 是否是工控机刷新设备
        /// </summary>
        public static bool bIsReadDevFlag = false;

        /// <summary>
        /// 操作成功数
        /// </summary>
        public static long uRecordSuccessCount = 0;

        /// <summary>
        /// 操作记录失败数
        /// </summary>
        public static long uRecordFailedCount = 0;

        /// <summary>
        /// 是否已经恢复默认
        /// </summary>
        public static bool bIsReset = false;

        /// <summary>
        /// 恢复默认事件自动设置
        /// </summary>
        public enum AutoSetting
        {
            None = 0, Auto = 1,
        }
        /// <summary>
        /// 恢复默认枚举
        /// </summary>
        public static AutoSetting AutoEum;

        /// <summary>
        /// 模式匹配
        /// </summary>
        public static bool bIsModelMatching = true;
    }
}
