/*
 * Keeps one process-wide product type in a static field, which starts as Dimming, the enum's first
 * value.
 */
using System.Windows.Forms;

namespace CommonClassGrp
{
    public class ClassProgrammeBase
    {
        public static ProductType eProductType;   // 编程版本

        public enum ProductType
        {
            Dimming, DALI1, DALI2, DMX, Other          //调光版，DALI版
        };
    }
}
