/*
 * Defines a base test item whose virtual read, write, restore and config-file methods have empty
 * bodies by default, so derived items override only the steps they support.
 */
using System.Timers;
using System.Windows.Forms;

namespace DALRIVIK.TestItems
{
    public class ItemBase
    {
        public ItemBase(CommonClassGrp.ItemSeriesInfo[] ic)
        {
        }
        public virtual void EEPROMAdrIdentify()
        {
        }
        public virtual void RestoreDefaultValue()
        {
        }
        public virtual void WriteAdrDALIDataInfo()
        {
        }
        public virtual void WriteAdrDataInfo()
        { 
        }
        public virtual void ReadFillDataInfo()
        {
        }
        public virtual void ReadAdrDataInfo()
        { 
        }
        public virtual void SaveCFGFile(string sFileName)
        { 
        }
        public virtual string LoadCFGFile(string sFileName)
        {
            // Without an override, loading yields an empty string rather than null.
            return string.Empty;
        }
    }
}
