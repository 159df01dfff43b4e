/*
 * Keeps two shared flags in TestItems.DALIBusSupplyItems in step with the controls: BMdyDALIBus
 * follows the checkbox and BDALIBusEn follows the radio pair. setItemConditions loads the stored
 * flags into the controls and then sets the label text, and the event handlers write each user
 * change back into the same flags.
 */
using System;
using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UCDALI2Bus : UserControl
    {
        public UCDALI2Bus()
        {
            InitializeComponent();
            // Stays disabled until the checkbox is ticked or PaseEolDataToUI restores a true
            // BMdyDALIBus.
            groupBoxBusSet.Enabled = false;
        }
        /// <summary>
        ///  设置相应机种的点击条件
        /// </summary>
        public void setItemConditions(CommonClassGrp.ItemSeriesInfo tmpInfo)
        {
            // The stored flags are loaded before the labels are set, and tmpInfo is not read.
            PaseEolDataToUI();
            ApplyResource();
        }
        /// <summary>
        /// 使能 集成DALI2 bus功能
        /// </summary>
        private void checkBoxDALI2Bus_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxBusSet.Enabled = checkBoxDALI2Bus.Checked;  //enable DALI2 group box
            TestItems.DALIBusSupplyItems.BMdyDALIBus = checkBoxDALI2Bus.Checked;  //modify DALI2 bus
        }
        /// <summary>
        /// 使能  DALI2 bus功能
        /// </summary>
        private void radioButEnBus_CheckedChanged(object sender, EventArgs e)
        {
            TestItems.DALIBusSupplyItems.BDALIBusEn = radioButEnBus.Checked;  // 配置 可编程
        }
        /// <summary>
        /// 失能  DALI2 bus功能
        /// </summary>
        private void radioButDisEnBus_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio handlers run when the selection moves, and each writes the same value, so
            // the flag is right whichever handler runs last.
            TestItems.DALIBusSupplyItems.BDALIBusEn = !radioButDisEnBus.Checked; // 配置 失能
        }

        #region 切换语言
        public void ApplyResource()
        {
            checkBoxDALI2Bus.Text   =   CommonLanguage.TransCtr.Translate("Modify DALI-2 PSU");                 // 修改
            groupBoxBusSet.Text     =   CommonLanguage.TransCtr.Translate("Integrated DALI-2 Bus Power Supply");
            radioButEnBus.Text      =   CommonLanguage.TransCtr.ReturnString("Enable", "开启");         //使能
            radioButDisEnBus.Text   =   CommonLanguage.TransCtr.ReturnString("Disable", "关闭");        //失能
        }
        #endregion

        #region 解析CDC.config
        public void PaseEolDataToUI()
        {
            // Setting Checked here raises the handlers above, which only write the same flag
            // values back.
            groupBoxBusSet.Enabled          =   TestItems.DALIBusSupplyItems.BMdyDALIBus;            // 修改
            checkBoxDALI2Bus.Checked        =   TestItems.DALIBusSupplyItems.BMdyDALIBus;
            radioButEnBus.Checked           =   TestItems.DALIBusSupplyItems.BDALIBusEn;             // 使能
            radioButDisEnBus.Checked        =  !TestItems.DALIBusSupplyItems.BDALIBusEn;
        }
        #endregion
    }
}
