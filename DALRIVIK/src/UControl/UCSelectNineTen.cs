/*
 * A small control that keeps a shared flag, TestItems.ClassSelectNineorTen.BSelectNine, in step
 * with two radio buttons. setItemConditions stores the item info, relabels the buttons by a mode
 * value, and then checks the button that matches the flag. Both CheckedChanged handlers write the
 * flag back, so loading and user clicks both leave it equal to radNine.Checked.
 */
using CommonClassGrp;
using System;
using System.Windows.Forms;

namespace DALRIVIK.UControl
{
    public partial class UCSelectNineTen : UserControl
    {
        private ItemSeriesInfo iteminfo = null;

        public UCSelectNineTen()
        {
            InitializeComponent();
        }

        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            this.iteminfo = tmpInfo;
            UIDisplay();
            PaseEolDataToUI();
        }

        /// <summary>
        /// A mode value of zero labels the buttons 9V and 10V; any other value labels them 1V and
        /// 0V. Only the text changes, not what the flag means.
        /// </summary>
        public void UIDisplay()
        {
            if (TestItems.ModeSetItems.UOldTenDimLogicValue == 0)
            {
                radNine.Text = "9V-100%";
                radTen.Text = "10V-100%";
            }
            else
            {
                radNine.Text = "1V-100%";
                radTen.Text = "0V-100%";
            }
        }

        private void PaseEolDataToUI()
        {
            // Setting Checked fires the handlers, which write the same value back to the flag.
            if (TestItems.ClassSelectNineorTen.BSelectNine)
            {
                radNine.Checked = true;
            }
            else
            {
                radTen.Checked = true;
            }
        }

        private void radNine_CheckedChanged(object sender, EventArgs e)
        {
            TestItems.ClassSelectNineorTen.BSelectNine = radNine.Checked;
        }

        private void radTen_CheckedChanged(object sender, EventArgs e)
        {
            // In the pair, radTen checked means radNine is not, so this matches the radNine
            // handler.
            if (radTen.Checked)
            {
                TestItems.ClassSelectNineorTen.BSelectNine = false;
            }
            else
            {
                TestItems.ClassSelectNineorTen.BSelectNine = true;
            }
        }
    }
}
