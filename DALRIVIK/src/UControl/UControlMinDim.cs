/*
 * Lets the user pick a minimum dimming percentage that is shared through
 * MinDimValueItems.UMinDimValue. setItemConditions fills the list by CPU chip, shows the stored
 * value and translates the labels. Each selection writes the value back.
 */
using CommonClassGrp;
using CommonLanguage;
using System;
using System.Windows.Forms;
using DALRIVIK.TestItems;

namespace DALRIVIK.UControl
{
    public partial class UControlMinDim : System.Windows.Forms.UserControl
    {
        public UControlMinDim()
        {
            InitializeComponent();
        }

        private void UControlMinDim_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 根据配置文件给界面赋值
        /// </summary>
        /// <param name="tmpInfo"></param>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            iteminfo = tmpInfo;

            comboBxMinDim.Items.Clear();
            // Chips "2S" and "3S" offer only 5 and 10. Every other chip gets 1 to 10.
            if (iteminfo.SCPUCHIP == "2S" || iteminfo.SCPUCHIP == "3S")
            {
                comboBxMinDim.Items.Add("5");
                comboBxMinDim.Items.Add("10");
            }
            else
            {
                for (int i = 1; i <= 10; i++)
                {
                    comboBxMinDim.Items.Add(i.ToString());
                }
            }
            //先解析EOL/TCP参数存储到界面控件上
            PaseEolDataToUI();
            ApplyResource();
           
        }

        //解析EOL/TCP参数数据到界面控件上
        private void PaseEolDataToUI()
        {
            // Only values up to 10 are pushed to the list, so a larger stored value leaves the
            // display as it was.
            if (MinDimValueItems.UMinDimValue <= 10)
            {
                comboBxMinDim.Text = MinDimValueItems.UMinDimValue.ToString();
            }
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        public void ApplyResource()
        {
            groupBxMinDim.Text = TransCtr.ReturnString("Min Dimming Value Setting", "最小调光值");
            labelmindim.Text = TransCtr.ReturnString("Value:", "设定值");
        }

        private void comboBxMinDim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every selection change, including one caused by setting Text in code, writes the
            // chosen number back to the shared setting.
            MinDimValueItems.UMinDimValue = Convert.ToInt16(comboBxMinDim.Text);
        }

    }
}
