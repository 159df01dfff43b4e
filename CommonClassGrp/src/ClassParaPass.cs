/*
 * Keeps one static string through a plain get/set property.
 */
using System.Windows.Forms;

namespace CommonClassGrp
{
    public class ClassParaPass
    {
        private static string sverkeyvalue;
        public static string sVerKeyValue
        {
            set { sverkeyvalue = value; }
            get { return sverkeyvalue; }
        }
    }
}
