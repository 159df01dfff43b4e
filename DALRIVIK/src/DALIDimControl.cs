/*
 * Edits a DALI driver's dimming settings (curve, four levels, fade time and rate, power-on delay)
 * and reads or writes them through the current programmer interface. setItemConditions loads the
 * panel from TestItems.DALIDimSetting, and ApplyResource then relabels it. Each button checks the
 * interface and short address, fills TestItems.ClassAdrSpace.lstDALICMDInfo with command entries,
 * disables the main form and runs a task inside a CommunicationTip progress window. The read task
 * sends the entries and pushes each reply back into the controls through SetDALIParaValue. The
 * write task sends them and compares replies wherever an expected value is stored.
 */
using CommonClassGrp;
using CommonLanguage;
using Communication;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
namespace DALRIVIK
{
	/// <summary>
	/// Settings panel for a driver's dimming values. Every check box, radio button, combo box and
	/// level text is mirrored into TestItems.DALIDimSetting by its change handler, so that object
	/// holds the panel's state. The read and write buttons act only when the protocol is PRG_DALI_Programmer.
	/// </summary>
	public class DALIDimControl : UserControl
	{
		/// <summary>
		/// Main window. It is disabled while a read or write task runs and re-enabled by
		/// readState_Closing.
		/// </summary>
		private Form frmmain;

		private System.Collections.Generic.List<string> RecordSedFun = new System.Collections.Generic.List<string>();

		/// <summary>
		/// Progress window. Each button click replaces it with a new instance before hooking up the
		/// task and the Closing handler.
		/// </summary>
		private CommunicationTip readState = new CommunicationTip();

		/// <summary>
		/// Set by setItemConditions. butSend_Click passes its UMulCount to ReadDimCurve.
		/// </summary>
		private ItemSeriesInfo iteminfo;

		/// <summary>
		/// Interface taken from ProtocolManager.nowProgrammeWapper at click time and used by the
		/// background task afterwards.
		/// </summary>
		private IProgrammeWapper InterWrapper;

		private System.Collections.Generic.List<string> lstDimFun = new System.Collections.Generic.List<string>();

		private System.Collections.Generic.Dictionary<int, string> DALIpDim = new System.Collections.Generic.Dictionary<int, string>();

		/// <summary>
		/// Points at readState.SetUpdateProBar. The tasks Invoke it with a percentage step and a
		/// done flag.
		/// </summary>
		private GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;

		/// <summary>
		/// Tracks the caption of checkBoxDimOpt: 0 while it offers Select None, 1 while it offers
		/// Select All. The initial 3 is replaced by PaseDataToUI before ApplyResource reads it.
		/// </summary>
		private byte cDimCt = 3;

		/// <summary>
		/// Supplies clsShortUI. A non-empty result from it is an error message that stops a read or
		/// write.
		/// </summary>
		private ClassShortAdr clsa = new ClassShortAdr();

		/// <summary>
		/// Set by butSend_Click from GetCurveType. It is true when the dimming curve is part of the
		/// write.
		/// </summary>
		private bool bMdofyC;

		/// <summary>
		/// Holds the curve code from GetCurveType (0 logarithmic, 1 linear). When the curve is not
		/// written, it holds the value ReadDimCurve returns instead.
		/// </summary>
		private uint uTyTmP;

		private UserSceneData mysen;

		private IContainer components;

		private CheckBox checkBoxMyDimCurve;

		private GroupBox groupDimCurve;

		private CheckBox checkMyFadeTim;

		private GroupBox groupFadeTim;

		private CheckBox checkBoxDimOpt;

		private GroupBox groupBoxDimOpt;

		private TextBox textSysFailLevel;

		private TextBox textPowerLevel;

		private TextBox textMaxDimLevel;

		private TextBox textMinDimLevel;

		private CheckBox checkSysFail;

		private CheckBox checkPow;

		private CheckBox checkMaxDim;

		private CheckBox checkMinDim;

		private RadioButton radioLog;

		private RadioButton radioLinear;

		private RadioButton radioHex;

		private RadioButton radioDec;

		private Panel panel1;

		private Button butSend;

		private Button butReadPara;

		private Label label2;

		private ComboBox FadeRateCbox;

		private ComboBox FadeTimeCbox;

		private Label T1Lb1;

		private GroupBox groupBoxPowerOnDelay;

		private ComboBox comboBoxPwOnDelaySel;

		private CheckBox checkBoxPwOnDelay;

		/// <summary>
		/// Lets SetDALIParaValue call itself again on the control's thread.
		/// </summary>
		private delegate void SetModelValueCallback(string funname, string itemValue);

		/// <summary>
		/// Stores the owner form, address helper and scene data, then builds the controls. All four
		/// level boxes and the delay list start disabled; their check boxes enable them later.
		/// </summary>
		public DALIDimControl(Form frm, ClassShortAdr clsadr, UserSceneData frnsen)
		{
			clsa = clsadr;
			frmmain = frm;
			mysen = frnsen;
			InitializeComponent();
			SetTextBoxEnable(false);
			comboBoxPwOnDelaySel.Enabled = false;
		}

		/// <summary>
		/// Fills the fade lists so each time index equals its code 00–15 and each rate index is its
		/// code minus one. The defaults select time 0 and rate code 7, which is index 6.
		/// </summary>
		private void SetUIDefaultValue()
		{
			FadeTimeCbox.Items.Clear();
			string a = TransCtr.Translate("00 -No fade");
			FadeTimeCbox.Items.Add(a);
			FadeTimeCbox.Items.Add("01 -0.7s");
			FadeTimeCbox.Items.Add("02 -1.0s");
			FadeTimeCbox.Items.Add("03 -1.4s");
			FadeTimeCbox.Items.Add("04 -2.0s");
			FadeTimeCbox.Items.Add("05 -2.8s");
			FadeTimeCbox.Items.Add("06 -4.0s");
			FadeTimeCbox.Items.Add("07 -5.7s");
			FadeTimeCbox.Items.Add("08 -8.0s");
			FadeTimeCbox.Items.Add("09 -11.3s");
			FadeTimeCbox.Items.Add("10 -16.0s");
			FadeTimeCbox.Items.Add("11 -22.6s");
			FadeTimeCbox.Items.Add("12 -32.0s");
			FadeTimeCbox.Items.Add("13 -45.3s");
			FadeTimeCbox.Items.Add("14 -64.0s");
			FadeTimeCbox.Items.Add("15 -90.5s");
			FadeTimeCbox.SelectedIndex = 0;
			string text = TransCtr.Translate("steps / s");
			FadeRateCbox.Items.Clear();
			FadeRateCbox.Items.Add("01 - 358 " + text);
			FadeRateCbox.Items.Add("02 - 253 " + text);
			FadeRateCbox.Items.Add("03 - 179 " + text);
			FadeRateCbox.Items.Add("04 - 127 " + text);
			FadeRateCbox.Items.Add("05 - 89.4 " + text);
			FadeRateCbox.Items.Add("06 - 63.3 " + text);
			FadeRateCbox.Items.Add("07 - 44.7 " + text);
			FadeRateCbox.Items.Add("08 - 31.6 " + text);
			FadeRateCbox.Items.Add("09 - 22.4 " + text);
			FadeRateCbox.Items.Add("10 - 15.8 " + text);
			FadeRateCbox.Items.Add("11 - 11.2 " + text);
			FadeRateCbox.Items.Add("12 - 7.9 " + text);
			FadeRateCbox.Items.Add("13 - 5.6 " + text);
			FadeRateCbox.Items.Add("14 - 4.0 " + text);
			FadeRateCbox.Items.Add("15 - 2.8 " + text);
			FadeRateCbox.SelectedIndex = 6;
		}

		/// <summary>
		/// Loads the panel for a new item. PaseDataToUI has to run before ApplyResource, because
		/// ApplyResource picks the Select All/None caption from cDimCt, which PaseDataToUI sets.
		/// </summary>
		public void setItemConditions(ItemSeriesInfo tmpInfo)
		{
			iteminfo = tmpInfo;
			PaseDataToUI();
			ApplyResource();
			if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
			{
				butReadPara.Visible = true;
				butSend.Visible = true;
			}
			else
			{
				butReadPara.Visible = false;
				butSend.Visible = false;
			}
			// Group enabling is repeated here because setting Checked to an unchanged value raises
			// no CheckedChanged event.
			groupDimCurve.Enabled = checkBoxMyDimCurve.Checked;
			groupFadeTim.Enabled = checkMyFadeTim.Checked;
		}

		/// <summary>
		/// Copies the stored settings into the controls. Each assignment raises that control's
		/// change handler, which writes the same value back to TestItems.DALIDimSetting.
		/// </summary>
		private void PaseDataToUI()
		{
			checkBoxMyDimCurve.Checked = TestItems.DALIDimSetting.BMdyDALIDimCurve;
			// BMdyDALIDimOpt true means all four level options were selected, so the caption
			// should offer Select None (cDimCt 0).
			if (TestItems.DALIDimSetting.BMdyDALIDimOpt)
			{
				cDimCt = 0;
			}
			else
			{
				cDimCt = 1;
			}
			checkMyFadeTim.Checked = TestItems.DALIDimSetting.BMdyDALIFade;
			if (TestItems.DALIDimSetting.BDimCurveLog)
			{
				radioLog.Checked = true;
				radioLinear.Checked = false;
			}
			else
			{
				radioLog.Checked = false;
				radioLinear.Checked = true;
			}
			if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
			{
				radioDec.Checked = true;
				radioHex.Checked = false;
			}
			else
			{
				radioDec.Checked = false;
				radioHex.Checked = true;
			}
			checkMinDim.Checked = TestItems.DALIDimSetting.BMdyDALIOptMinDim;
			textMinDimLevel.Text = TestItems.DALIDimSetting.UDALIOptMinDim;
			checkMaxDim.Checked = TestItems.DALIDimSetting.BMdyDALIOptMaxDim;
			textMaxDimLevel.Text = TestItems.DALIDimSetting.UDALIOptMaxDim;
			checkPow.Checked = TestItems.DALIDimSetting.BMdyDALIPowerOnDim;
			textPowerLevel.Text = TestItems.DALIDimSetting.UDALIPowerOnDim;
			checkSysFail.Checked = TestItems.DALIDimSetting.BMdyDALISysFailDim;
			textSysFailLevel.Text = TestItems.DALIDimSetting.UDALISysFailDim;
			checkBoxPwOnDelay.Checked = TestItems.DALIDimSetting.BMdyDALIPowOnDelay;
			comboBoxPwOnDelaySel.SelectedIndex = TestItems.DALIDimSetting.USelDALIPwOnDelay;
			FadeTimeCbox.SelectedIndex = TestItems.DALIDimSetting.UDALIFadeTime;
			// Stored rate codes run 1–15 while list indices run 0–14. For example, code 7 selects
			// index 6.
			FadeRateCbox.SelectedIndex = TestItems.DALIDimSetting.UDALIFadeRate - 1;
		}

		/// <summary>
		/// Relabels every control through TransCtr, giving each one an English and a Chinese text.
		/// It also rebuilds the lists whose entries are translated and reselects the stored values
		/// in them.
		/// </summary>
		public void ApplyResource()
		{
			butReadPara.Text = TransCtr.ReturnString("Read DALI", "读DALI");
			butSend.Text = TransCtr.ReturnString("Write DALI", "写DALI");
			checkBoxMyDimCurve.Text = TransCtr.ReturnString("Read/Write Dimming Curve", "读/写调光曲线");
			groupDimCurve.Text = TransCtr.ReturnString("Dimming Curve", "调光曲线");
			radioLinear.Text = TransCtr.ReturnString("Linear ", "线性曲线");
			radioLog.Text = TransCtr.ReturnString("Logarithmic(default) ", "对数曲线(默认)");
			groupBoxDimOpt.Text = TransCtr.ReturnString("Dimming Options", "调光选项");
			checkMinDim.Text = TransCtr.ReturnString("Minimum Dimming Level", "最小功率等级");
			checkMaxDim.Text = TransCtr.ReturnString("Maximum Dimming Level", "最大功率等级");
			checkPow.Text = TransCtr.ReturnString("Power On Level", "上电功率等级");
			checkSysFail.Text = TransCtr.ReturnString("System Failure Level", "系统故障等级");
			checkMyFadeTim.Text = TransCtr.ReturnString("Read/Write Fade Time/Rate", "读/写渐变时间");
			T1Lb1.Text = TransCtr.ReturnString("Fade Time", "渐变时间");
			label2.Text = TransCtr.ReturnString("Fade Rate", "渐变速率");
			groupBoxPowerOnDelay.Text = TransCtr.ReturnString("Power On Delay", "上电延迟");
			checkBoxPwOnDelay.Text = TransCtr.ReturnString("Read/Write Time", "读/写延迟时间");
			// Delay list order matters. Index 0 Standard, 1 Short and 2 N/A match what
			// GetDimUIValue writes (255, 0, or nothing) and what SetDALIParaValue maps back.
			comboBoxPwOnDelaySel.Items.Clear();
			comboBoxPwOnDelaySel.Items.Add(TransCtr.ReturnString("Standard(540~660ms)", "正常(540~660ms)"));
			comboBoxPwOnDelaySel.Items.Add(TransCtr.ReturnString("Short(0~500ms)", "快速(0~500ms)"));
			comboBoxPwOnDelaySel.Items.Add("N/A");
			comboBoxPwOnDelaySel.SelectedIndex = TestItems.DALIDimSetting.USelDALIPwOnDelay;
			if (cDimCt == 0)
			{
				checkBoxDimOpt.Text = TransCtr.Translate("Select None(Read/Write)");
			}
			else
			{
				checkBoxDimOpt.Text = TransCtr.Translate("Select All(Read/Write)");
			}
			// Only entry 0 has translatable text. The other entries stay in place, so each index
			// still equals its time code. The stored code is kept first: on Mono, removing entry 0
			// moves the selection and SelectedIndexChanged stores the moved index.
			int uFadeTime = TestItems.DALIDimSetting.UDALIFadeTime;
			FadeTimeCbox.Items.RemoveAt(0);
			FadeTimeCbox.Items.Insert(0, TransCtr.Translate("00 -No fade"));
			FadeTimeCbox.SelectedIndex = uFadeTime;
			string text = TransCtr.Translate("steps / s");
			// The rate list is rebuilt whole because every entry carries the translated unit.
			FadeRateCbox.Items.Clear();
			FadeRateCbox.Items.Add("01 - 358 " + text);
			FadeRateCbox.Items.Add("02 - 253 " + text);
			FadeRateCbox.Items.Add("03 - 179 " + text);
			FadeRateCbox.Items.Add("04 - 127 " + text);
			FadeRateCbox.Items.Add("05 - 89.4 " + text);
			FadeRateCbox.Items.Add("06 - 63.3 " + text);
			FadeRateCbox.Items.Add("07 - 44.7 " + text);
			FadeRateCbox.Items.Add("08 - 31.6 " + text);
			FadeRateCbox.Items.Add("09 - 22.4 " + text);
			FadeRateCbox.Items.Add("10 - 15.8 " + text);
			FadeRateCbox.Items.Add("11 - 11.2 " + text);
			FadeRateCbox.Items.Add("12 - 7.9 " + text);
			FadeRateCbox.Items.Add("13 - 5.6 " + text);
			FadeRateCbox.Items.Add("14 - 4.0 " + text);
			FadeRateCbox.Items.Add("15 - 2.8 " + text);
			FadeRateCbox.SelectedIndex = TestItems.DALIDimSetting.UDALIFadeRate - 1;
		}

		/// <summary>
		/// Enables the curve radio buttons only while the curve is part of the read/write, and
		/// records the choice.
		/// </summary>
		private void checkBoxMyDimCurve_CheckedChanged(object sender, EventArgs e)
		{
			groupDimCurve.Enabled = checkBoxMyDimCurve.Checked;
			TestItems.DALIDimSetting.BMdyDALIDimCurve = checkBoxMyDimCurve.Checked;
		}

		private void checkMyFadeTim_CheckedChanged(object sender, EventArgs e)
		{
			groupFadeTim.Enabled = checkMyFadeTim.Checked;
			TestItems.DALIDimSetting.BMdyDALIFade = checkMyFadeTim.Checked;
		}

		/// <summary>
		/// Appends the write-related tags to the caller's list: DimOpt once if any level box is
		/// checked, then FadeTim. Nothing already in the list is removed.
		/// </summary>
		public void WriteDALIDimEn(ref System.Collections.Generic.List<string> RecordSedFun)
		{
			if (checkMinDim.Checked || checkMaxDim.Checked || checkPow.Checked || checkSysFail.Checked)
			{
				RecordSedFun.Add("DimOpt");
			}
			if (checkMyFadeTim.Checked)
			{
				RecordSedFun.Add("FadeTim");
			}
		}

		/// <summary>
		/// Writes the value as decimal text. The TextChanged handler then clamps anything over 255
		/// and mirrors the result into the settings.
		/// </summary>
		public void SetMinDimLev(int ulevelValue)
		{
			textMinDimLevel.Text = ulevelValue.ToString();
		}

		/// <summary>
		/// Appends one tag per checked option in a fixed order, plus DimOpt after the level tags
		/// when any level is checked. For example, only min and fade checked gives MinDim, DimOpt,
		/// FadeTim.
		/// </summary>
		public void ReadDALIDimEn(ref System.Collections.Generic.List<string> RecordSedFun)
		{
			if (checkBoxMyDimCurve.Checked)
			{
				RecordSedFun.Add("DimCurve");
			}
			if (checkMinDim.Checked)
			{
				RecordSedFun.Add("MinDim");
			}
			if (checkMaxDim.Checked)
			{
				RecordSedFun.Add("MaxDim");
			}
			if (checkPow.Checked)
			{
				RecordSedFun.Add("PowDim");
			}
			if (checkSysFail.Checked)
			{
				RecordSedFun.Add("FailDim");
			}
			if (checkMinDim.Checked || checkMaxDim.Checked || checkPow.Checked || checkSysFail.Checked)
			{
				RecordSedFun.Add("DimOpt");
			}
			if (checkMyFadeTim.Checked)
			{
				RecordSedFun.Add("FadeTim");
			}
			if (checkBoxPwOnDelay.Checked)
			{
				RecordSedFun.Add("PowerOnDelay");
			}
		}

		/// <summary>
		/// Reports only the first checked level whose text is empty, in the order min, max,
		/// power-on, failure. sErrstr is left untouched when all are filled, so butSend_Click
		/// passes an empty string and tests for non-empty.
		/// </summary>
		public void DALIDimLimit(ref string sErrstr)
		{
			if (checkMinDim.Checked && textMinDimLevel.Text == "")
			{
				sErrstr = TransCtr.Translate("The setting of 'Minimum Dimming Level' is empty");
			}
			else if (checkMaxDim.Checked && textMaxDimLevel.Text == "")
			{
				sErrstr = TransCtr.Translate("The setting of 'Maximum Dimming Level' is empty");
			}
			else if (checkPow.Checked && textPowerLevel.Text == "")
			{
				sErrstr = TransCtr.Translate("The setting of 'Power On Level' is empty");
			}
			else if (checkSysFail.Checked && textSysFailLevel.Text == "")
			{
				sErrstr = TransCtr.Translate("The setting of 'System Failure Level' is empty");
			}
		}

		/// <summary>
		/// Returns true only when the curve is part of the write, and then sets uCurveTy to 0 for
		/// logarithmic or 1 for linear. When it returns false, uCurveTy keeps the caller's value.
		/// </summary>
		public bool GetCurveType(ref uint uCurveTy)
		{
			bool result = false;
			if (checkBoxMyDimCurve.Checked)
			{
				result = true;
				uCurveTy = 1u;
				if (radioLog.Checked)
				{
					uCurveTy = 0u;
				}
			}
			return result;
		}

		/// <summary>
		/// Adds one entry per checked level, keyed 65 min, 66 max, 63 power-on, 64 failure. Each
		/// value is the box text passed through CovertClass.ConvertHexValue with the current format
		/// flag. Dictionary.Add throws if the caller's dictionary already holds one of these keys.
		/// </summary>
		public void WriteDALIDim(ref System.Collections.Generic.Dictionary<int, string> D4iNFCAdrLst)
		{
			if (checkMinDim.Checked)
			{
				D4iNFCAdrLst.Add(65, CovertClass.ConvertHexValue(textMinDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat));
			}
			if (checkMaxDim.Checked)
			{
				D4iNFCAdrLst.Add(66, CovertClass.ConvertHexValue(textMaxDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat));
			}
			if (checkPow.Checked)
			{
				D4iNFCAdrLst.Add(63, CovertClass.ConvertHexValue(textPowerLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat));
			}
			if (checkSysFail.Checked)
			{
				D4iNFCAdrLst.Add(64, CovertClass.ConvertHexValue(textSysFailLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat));
			}
			if (checkMyFadeTim.Checked)
			{
				// Fade time and rate share key 32 as two hex digits, each the low digit of its X2
				// string. For example, time index 4 and rate index 6 give 04 and 07, hence 47.
				short num = System.Convert.ToInt16(FadeTimeCbox.SelectedIndex);
				string str = num.ToString("X2").Substring(1, 1);
				num = System.Convert.ToInt16(FadeRateCbox.SelectedIndex + 1);
				string str2 = num.ToString("X2").Substring(1, 1);
				D4iNFCAdrLst.Add(32, str + str2);
			}
		}

		/// <summary>
		/// Shared KeyPress filter for all four level boxes. In decimal mode it admits digits and
		/// backspace. In hex mode it admits backspace and 0–9 or A–F in either case.
		/// </summary>
		private void textMinDimLevel_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
			{
				if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')
				{
					e.Handled = false;
				}
				else
				{
					e.Handled = true;
				}
			}
			else if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = ("0123456789ABCDEF".IndexOf(char.ToUpper(e.KeyChar)) < 0);
			}
		}

		/// <summary>
		/// Runs on every edit of a non-empty level box. It first resets the colour MaxMinLevelLimit
		/// may have set to red, then clamps any value over 255 to the format's maximum. For
		/// example, a value that comes back as 300 becomes 255, or FF in hex mode. That assignment
		/// raises TextChanged again, which then finds 255 and stops.
		/// </summary>
		private void SetTextPara(ref TextBox uTxtBox)
		{
			if (!(uTxtBox.Text == ""))
			{
				uTxtBox.ForeColor = System.Drawing.Color.Black;
				string value = CovertClass.ConvertDecData(uTxtBox.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				short num = System.Convert.ToInt16(value);
				if (num > 255)
				{
					if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
					{
						uTxtBox.Text = "255";
					}
					else
					{
						uTxtBox.Text = "FF";
					}
				}
			}
		}

		/// <summary>
		/// Each level box follows the same pattern: clamp first, then store the clamped text in the
		/// settings.
		/// </summary>
		private void textMinDimLevel_TextChanged(object sender, EventArgs e)
		{
			SetTextPara(ref textMinDimLevel);
			TestItems.DALIDimSetting.UDALIOptMinDim = textMinDimLevel.Text;
		}

		private void textMaxDimLevel_TextChanged(object sender, EventArgs e)
		{
			SetTextPara(ref textMaxDimLevel);
			TestItems.DALIDimSetting.UDALIOptMaxDim = textMaxDimLevel.Text;
		}

		private void textPowerLevel_TextChanged(object sender, EventArgs e)
		{
			SetTextPara(ref textPowerLevel);
			TestItems.DALIDimSetting.UDALIPowerOnDim = textPowerLevel.Text;
		}

		private void textSysFailLevel_TextChanged(object sender, EventArgs e)
		{
			SetTextPara(ref textSysFailLevel);
			TestItems.DALIDimSetting.UDALISysFailDim = textSysFailLevel.Text;
		}

		/// <summary>
		/// Re-runs the two check handlers so the group boxes match their check boxes once the
		/// control loads.
		/// </summary>
		private void DALIDimControl_Load(object sender, EventArgs e)
		{
			checkBoxMyDimCurve_CheckedChanged(sender, e);
			checkMyFadeTim_CheckedChanged(sender, e);
		}

		private void SetTextBoxEnable(bool bflag)
		{
			textMinDimLevel.Enabled = bflag;
			textMaxDimLevel.Enabled = bflag;
			textPowerLevel.Enabled = bflag;
			textSysFailLevel.Enabled = bflag;
		}

		/// <summary>
		/// Clears the curve, fade and all four level selections, and resets the option caption to
		/// Select All.
		/// </summary>
		public void SetCheckBox()
		{
			checkBoxMyDimCurve.Checked = false;
			checkMyFadeTim.Checked = false;
			checkBoxDimOpt.Text = TransCtr.Translate("Select All(Read/Write)");
			SetDimCheck(check: false);
		}

		/// <summary>
		/// Only the newly checked button acts. This way a format switch converts each box once,
		/// after the flag has been flipped.
		/// </summary>
		private void radioDec_CheckedChanged(object sender, EventArgs e)
		{
			if (radioDec.Checked)
			{
				TestItems.DALIDimSetting.BDALIOptDecDataFormat = true;
				DimDataConvert();
			}
		}

		private void radioHex_CheckedChanged(object sender, EventArgs e)
		{
			if (radioHex.Checked)
			{
				TestItems.DALIDimSetting.BDALIOptDecDataFormat = false;
				DimDataConvert();
			}
		}

		/// <summary>
		/// Rewrites each non-empty level box in the new format, reading the old text in the
		/// opposite base. To decimal, C8 is parsed as hex and becomes 200; to hex, 200 becomes C8
		/// and 5 becomes 05. Each assignment raises TextChanged, which clamps and stores the new
		/// text.
		/// </summary>
		private void DimDataConvert()
		{
			string s = textMinDimLevel.Text;
			if (s != "")
			{
				if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
				{
					int num = System.Convert.ToInt16(s, 16);
					textMinDimLevel.Text = num.ToString();
				}
				else
				{
					int num2 = System.Convert.ToInt16(s);
					textMinDimLevel.Text = num2.ToString("X2");
				}
			}
			s = textMaxDimLevel.Text;
			if (s != "")
			{
				if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
				{
					int num3 = System.Convert.ToInt16(s, 16);
					textMaxDimLevel.Text = num3.ToString();
				}
				else
				{
					int num4 = System.Convert.ToInt16(s);
					textMaxDimLevel.Text = num4.ToString("X2");
				}
			}
			s = textPowerLevel.Text;
			if (s != "")
			{
				if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
				{
					int num5 = System.Convert.ToInt16(s, 16);
					textPowerLevel.Text = num5.ToString();
				}
				else
				{
					int num6 = System.Convert.ToInt16(s);
					textPowerLevel.Text = num6.ToString("X2");
				}
			}
			s = textSysFailLevel.Text;
			if (s != "")
			{
				if (TestItems.DALIDimSetting.BDALIOptDecDataFormat)
				{
					int num7 = System.Convert.ToInt16(s, 16);
					textSysFailLevel.Text = num7.ToString();
				}
				else
				{
					int num8 = System.Convert.ToInt16(s);
					textSysFailLevel.Text = num8.ToString("X2");
				}
			}
		}

		/// <summary>
		/// Read path. It sets up the protocol, requires a serial interface and a valid short
		/// address, and rebuilds the command list from the checked options. It then runs
		/// readDALIDim_Task under a progress window.
		/// </summary>
		private void butReadPara_Click(object sender, EventArgs e)
		{
			ProtocolManager.SetProtocolParameters();
			if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
			{
				MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				return;
			}
			InterWrapper = ProtocolManager.nowProgrammeWapper;
			if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
			{
				string text = clsa.clsShortUI();
				if (text != "")
				{
					MessageBox.Show(text);
					return;
				}
				// Both shared collections are cleared so the list and the reply dictionary hold
				// only this read.
				TestItems.ClassAdrSpace.lstDALICMDInfo.Clear();
				TestItems.ClassAdrSpace.DicDALIDimData.Clear();
				ReadDALIDimCmd();
				// With nothing checked there is nothing to send, so no progress window opens.
				if (TestItems.ClassAdrSpace.lstDALICMDInfo.Count == 0)
				{
					return;
				}
				// The main form stays disabled until readState_Closing re-enables it.
				frmmain.Enabled = false;
				readState = new CommunicationTip();
				readState.Task += readDALIDim_Task;
				myAutoProDelegate = readState.SetUpdateProBar;
				readState.Closing+=readState_Closing;
				readState.Come();
				readState.DoTask();
			}
		}

		/// <summary>
		/// Background read. It resets the progress bar, sends command 21 with byte 4 to the
		/// programmer, queries byte 151 from the short address, then walks lstDALICMDInfo. Each
		/// entry is sent Usendcount times. Entries without IsResp go out through 37; the rest are
		/// read through 35, and their reply hex is appended to text and passed to SetDALIParaValue.
		/// A failed read, or a reply that differs from StrCompareData, ends the loop with an error.
		/// </summary>
		private void readDALIDim_Task()
		{
			string Errstr = "";
			uint usendcount = 4u;
			byte[] rBuff = null;
			// Default used when the 151 query gets no reply. Since 8 is below 12, power-on delay
			// is then treated as unavailable.
			uint num = 8u;
			Invoke(myAutoProDelegate, 0, false);
			Invoke(new System.Threading.ThreadStart(delegate
			{
				readState.SetUpdateProBar(2, false);
			}));
			uint num2 = InterWrapper.ProgrammTransmit("21", 0u, new byte[1]
			{
				4
			}, ref Errstr, 0);
			// A non-zero return means the programmer did not accept the command, and nothing is
			// sent to the driver.
			if (num2 != 0)
			{
				Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
			}
			else
			{
				byte[] uCmdt = new byte[2]
				{
					ClassShortAdr.byShortAdr,
					151
				};
				uint num3 = InterWrapper.ReadfromTransmit("35", 0u, 2u, ClassFuncation.GetHexString(uCmdt), out usendcount, out rBuff, out Errstr);
				if (num3 == 0)
				{
					num = rBuff[0];
				}
				bool bAbort = false;
				for (int i = 0; i < TestItems.ClassAdrSpace.lstDALICMDInfo.Count; i++)
				{
					byte[] udaliCmd = TestItems.ClassAdrSpace.lstDALICMDInfo[i].UdaliCmd;
					int usendcount2 = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Usendcount;
					string strfunname = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Strfunname;
					string strCompareData = TestItems.ClassAdrSpace.lstDALICMDInfo[i].StrCompareData;
					bool isResp = TestItems.ClassAdrSpace.lstDALICMDInfo[i].IsResp;
					string text = "";
					for (int j = 0; j < usendcount2; j++)
					{
						if (usendcount2 > 1)
						{
							InterWrapper.Comflag = 1;
						}
						// When the 151 result is below 12, the delay is not queried. 254 is stored
						// and FE is passed on, which SetDALIParaValue shows as N/A.
						if (strfunname == "PowerOnDelay" && num < 12)
						{
							TestItems.ClassAdrSpace.DicDALIDimData.Add(strfunname, 254);
							SetDALIParaValue(strfunname, "FE");
							continue;
						}
						// Entries that expect no reply are sent without reading. Their text stays
						// empty, which SetDALIParaValue's hex parse cannot read, so its catch
						// leaves the controls alone.
						if (!isResp)
						{
							InterWrapper.ProgrammTransmit("37", 0u, udaliCmd, ref Errstr, 0);
						}
						else
						{
							num3 = InterWrapper.ReadfromTransmit("35", 0u, 2u, ClassFuncation.GetHexString(udaliCmd), out usendcount, out rBuff, out Errstr);
							if (num3 == 0)
							{
								text += ClassFuncation.GetStringHexBytes(rBuff);
							}
							else
							{
								Errstr = TransCtr.Translate("No Response(Driver)");
								bAbort = true;
								break;
							}
							// Without an expected value, the first reply byte is stored under the
							// entry's name. With one, a case-insensitive mismatch aborts the read.
							if (string.IsNullOrEmpty(strCompareData))
							{
								TestItems.ClassAdrSpace.DicDALIDimData.Add(strfunname, rBuff[0]);
							}
							else if (strCompareData.ToUpper() != text.ToUpper())
							{
								Errstr = TransCtr.Translate("Response error(Driver)");
								bAbort = true;
								break;
							}
						}
						SetDALIParaValue(strfunname, text);
					}
					// The inner break only leaves the repeat loop; bAbort carries it out of the
					// entry loop as well.
					if (bAbort)
					{
						break;
					}
					InterWrapper.Comflag = 0;
					// Progress advances by integer division. For example, 3 entries give 33 each,
					// so the bar may stop short of 100.
					Invoke(myAutoProDelegate, 100 / TestItems.ClassAdrSpace.lstDALICMDInfo.Count, false);
				}
			}
			// The frame is closed as an error when any step has left text in Errstr.
			if (Errstr != "")
			{
				InterWrapper.ErrorEndFrame();
			}
			else
			{
				InterWrapper.EndLineFrame();
			}
			System.Threading.Thread.Sleep(200);
            // After a 200 ms pause, the progress window is closed and the result is shown on the
            // control's thread.
            Invoke(new System.Threading.ThreadStart(
                () =>
                {
                    readState.Close();
                    FormResult formResult = new FormResult(Errstr, 1, FrmResultID.DALIColorDim);
                    formResult.ShowDialog();
                }
                ));
        }

		/// <summary>
		/// Runs whenever the progress window closes, so the forms are re-enabled after success and
		/// failure alike.
		/// </summary>
		private void readState_Closing(object sender, CancelEventArgs e)
		{
			frmmain.Enabled = true;
			Enabled = true;
		}

		/// <summary>
		/// Applies one reply, given as hex text, to the matching control. When called from the task
		/// it re-invokes itself on the UI thread. Any parse failure is caught and leaves the
		/// controls as they were.
		/// </summary>
		private void SetDALIParaValue(string funname, string itemValue)
		{
			if (InvokeRequired)
			{
				SetModelValueCallback method = SetDALIParaValue;
				Invoke(method, funname, itemValue);
				return;
			}
			try
			{
				int num = System.Convert.ToInt16(itemValue, 16);
				// Curve code 0 is logarithmic and anything else is linear, the same codes
				// GetCurveType produces.
				if (funname == "DimCurve")
				{
					if (num == 0)
					{
						radioLog.Checked = true;
					}
					else
					{
						radioLinear.Checked = true;
					}
				}
				else if (funname == "FadeTime")
				{
					// The reply's high hex digit is the time code and the low one the rate code,
					// with the rate clamped to 1–15. For example, 47 selects time index 4 and rate
					// index 6, and 40 is read as rate 1.
					int num2 = System.Convert.ToInt16(itemValue.Substring(0, 1), 16);
					if (num2 > 15)
					{
						num2 = 15;
					}
					FadeTimeCbox.SelectedIndex = num2;
					int num3 = System.Convert.ToInt16(itemValue.Substring(1, 1), 16);
					if (num3 < 1)
					{
						num3 = 1;
					}
					else if (num3 > 15)
					{
						num3 = 15;
					}
					FadeRateCbox.SelectedIndex = num3 - 1;
				}
				else if (funname == "MinDim")
				{
					textMinDimLevel.ForeColor = System.Drawing.Color.Black;
					// The reply is converted with the current format flag, and TextChanged then
					// stores the result.
					textMinDimLevel.Text = CovertClass.ConvertReadData(itemValue, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				}
				else if (funname == "MaxDim")
				{
					textMaxDimLevel.ForeColor = System.Drawing.Color.Black;
					textMaxDimLevel.Text = CovertClass.ConvertReadData(itemValue, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				}
				else if (funname == "PowerOnDim")
				{
					textPowerLevel.ForeColor = System.Drawing.Color.Black;
					textPowerLevel.Text = CovertClass.ConvertReadData(itemValue, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				}
				else if (funname == "FailedLevel")
				{
					textSysFailLevel.ForeColor = System.Drawing.Color.Black;
					textSysFailLevel.Text = CovertClass.ConvertReadData(itemValue, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				}
				else if (funname == "PowerOnDelay")
				{
					// 255 maps to Standard, 0 to Short, and anything else to N/A, including the FE
					// the task substitutes.
					if (num == 255)
					{
						comboBoxPwOnDelaySel.SelectedIndex = 0;
					}
					else if (num == 0)
					{
						comboBoxPwOnDelaySel.SelectedIndex = 1;
					}
					else
					{
						comboBoxPwOnDelaySel.SelectedIndex = 2;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Appends read commands for each checked option to the shared list, in a fixed order.
		/// butReadPara_Click clears the list first. Every entry is built to be sent once.
		/// </summary>
		public void ReadDALIDimCmd()
		{
			TestItems.ClassAdrSpace.DALIParaCMDInfo item = null;
			// The curve read is two entries: 193,6 sent with no reply, then 238 to the short
			// address, whose reply is read.
			if (checkBoxMyDimCurve.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					193,
					6
				}, false, "DimCurve", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					238
				}, true, "DimCurve", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkMinDim.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					162
				}, true, "MinDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkMaxDim.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					161
				}, true, "MaxDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkPow.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					163
				}, true, "PowerOnDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkSysFail.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					164
				}, true, "FailedLevel", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkMyFadeTim.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					165
				}, true, "FadeTime", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkBoxPwOnDelay.Checked)
			{
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					171
				}, true, "PowerOnDelay", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
		}

		/// <summary>
		/// Builds the write sequence in the shared list, in the order levels, fade time and rate,
		/// curve, then power-on delay. Each chosen value goes out as a 163 entry carrying the byte,
		/// followed by a short-address command built with a final argument of 2, which is the
		/// repeat count the task reads as Usendcount. Power-on and failure levels add a query entry
		/// with the converted text as its expected reply, so the task checks what was stored.
		/// </summary>
		private void GetDimUIValue()
		{
			if (checkMinDim.Checked)
			{
				string s = CovertClass.ConvertHexValue(textMinDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				// The text is converted with the current format flag, then parsed as hex into the
				// data byte. For example, C8 becomes byte 200.
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(s, 16)
				}, false, "MinDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					43
				}, false, "MinDim", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkMaxDim.Checked)
			{
				string s2 = CovertClass.ConvertHexValue(textMaxDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(s2, 16)
				}, false, "MaxDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					42
				}, false, "MaxDim", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkPow.Checked)
			{
				string text = CovertClass.ConvertHexValue(textPowerLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(text, 16)
				}, false, "PowerOnDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					45
				}, false, "PowerOnDim", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					163
				}, true, "PowerOnDim", text, 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkSysFail.Checked)
			{
				string s3 = CovertClass.ConvertHexValue(textSysFailLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(s3, 16)
				}, false, "SysFailDim", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					44
				}, false, "SysFailDim", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					164
				}, true, "SysFailDim", s3, 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkMyFadeTim.Checked)
			{
				// Fade time goes out as its list index and fade rate as its index plus one. Each
				// has its own 163 entry and its own twice-sent command.
				short num = System.Convert.ToInt16(FadeTimeCbox.SelectedIndex);
				string s4 = num.ToString("X2");
				num = System.Convert.ToInt16(FadeRateCbox.SelectedIndex + 1);
				string s5 = num.ToString("X2");
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(s4, 16)
				}, false, "DALIFadeTime", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					46
				}, false, "DALIFadeTime", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					(byte)System.Convert.ToInt16(s5, 16)
				}, false, "DALIFadeRate", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					47
				}, false, "DALIFadeRate", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			// The curve byte is 0 for logarithmic and 1 for linear. The last entry reads 238 back
			// and expects that byte as two hex digits, e.g. 01.
			if (checkBoxMyDimCurve.Checked)
			{
				byte value = 0;
				if (!TestItems.DALIDimSetting.BDimCurveLog)
				{
					value = 1;
				}
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					value
				}, false, "DALICurve", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					193,
					6
				}, false, "DALICurve", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					227
				}, false, "DALICurve", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					193,
					6
				}, false, "DALICurve", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					238
				}, true, "DALICurve", value.ToString("X2"), 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
			if (checkBoxPwOnDelay.Checked)
			{
				byte value2 = byte.MaxValue;
				// Standard (index 0) writes 255 and Short (1) writes 0. N/A (2) returns before
				// anything is added; because this block comes last, no later option is skipped.
				switch (TestItems.DALIDimSetting.USelDALIPwOnDelay)
				{
				case 1:
					value2 = 0;
					break;
				case 2:
					return;
				}
				TestItems.ClassAdrSpace.DALIParaCMDInfo item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					163,
					value2
				}, false, "PowerOnDelay", "", 1);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
				item = new TestItems.ClassAdrSpace.DALIParaCMDInfo(new byte[2]
				{
					ClassShortAdr.byShortAdr,
					130
				}, false, "PowerOnDelay", "", 2);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Add(item);
			}
		}

		/// <summary>
		/// Write path. The checks run in order: empty fields, short address, then level range. All
		/// of them must pass before the task starts.
		/// </summary>
		private void butSend_Click(object sender, EventArgs e)
		{
			ProtocolManager.SetProtocolParameters();
			if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
			{
				MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				return;
			}
			InterWrapper = ProtocolManager.nowProgrammeWapper;
			if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
			{
				string text = "";
				DALIDimLimit(ref text);
				if (text != "")
				{
					MessageBox.Show(text);
					return;
				}
				string text2 = clsa.clsShortUI();
				if (text2 != "")
				{
					MessageBox.Show(text2);
					return;
				}
				uTyTmP = 0u;
				// bMdofyC records whether the curve is written, and uTyTmP then holds its code.
				bMdofyC = GetCurveType(ref uTyTmP);
				TestItems.ClassAdrSpace.lstDALICMDInfo.Clear();
				GetDimUIValue();
				// When the curve is not written, the device's current curve is read into uTyTmP
				// first, using the multi-channel index and item count. An empty command list ends
				// the write here with no message.
				if (!bMdofyC)
				{
					if (TestItems.ClassAdrSpace.lstDALICMDInfo.Count == 0)
					{
						return;
					}
					uTyTmP = InterWrapper.ReadDimCurve(ClassShortAdr.byShortAdr, (uint)TestItems.ClassMulInfo.uMulCHindex, iteminfo.UMulCount, ref text);
					if (text != "")
					{
						MessageBox.Show(text);
						return;
					}
				}
				// MaxMinLevelLimit marks the offending box red and returns its message.
				text = MaxMinLevelLimit();
				if (text != "")
				{
					MessageBox.Show(text);
					return;
				}
				frmmain.Enabled = false;
				readState = new CommunicationTip();
				readState.Task += writeDALIDimState_Task;
				myAutoProDelegate = readState.SetUpdateProBar;
				readState.Closing+=readState_Closing;
				readState.Come();
				readState.DoTask();
			}
		}

		/// <summary>
		/// Checks only the checked levels. Each must be at least 1, and when both are checked, max
		/// must not be below min. b is a bit mask (1 for min, 2 for max); an unchecked side keeps
		/// the value 1 and is not compared. For example, min 200 with max 100 turns the max box red
		/// and returns the ordering message, while min 0 returns the range message first. An
		/// exception returns the text built so far, which is empty.
		/// </summary>
		public string MaxMinLevelLimit()
		{
			string text = "";
			try
			{
				byte b = 0;
				if (checkMinDim.Checked)
				{
					b = 1;
				}
				if (checkMaxDim.Checked)
				{
					b = (byte)(b + 2);
				}
				// Both boxes are reset to black first so only the current problem stays marked.
				textMinDimLevel.ForeColor = System.Drawing.Color.Black;
				textMaxDimLevel.ForeColor = System.Drawing.Color.Black;
				string s = "1";
				string s2 = "1";
				short num = System.Convert.ToInt16(s, 16);
				short num2 = System.Convert.ToInt16(s2, 16);
				if ((b & 1) == 1)
				{
					s = CovertClass.ConvertHexValue(textMinDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
					num = System.Convert.ToInt16(s, 16);
					if (num < 1)
					{
						textMinDimLevel.ForeColor = System.Drawing.Color.Red;
						text = TransCtr.Translate("The range of Minimum Dimming Level is") + " 1~255";
						return text;
					}
				}
				if ((b & 2) == 2)
				{
					s2 = CovertClass.ConvertHexValue(textMaxDimLevel.Text, TestItems.DALIDimSetting.BDALIOptDecDataFormat);
					num2 = System.Convert.ToInt16(s2, 16);
					if (num2 < 1)
					{
						textMaxDimLevel.ForeColor = System.Drawing.Color.Red;
						text = TransCtr.Translate("The range of Maximum Dimming Level is") + " 1~255";
						return text;
					}
				}
				if ((b & 3) == 3 && num2 < num)
				{
					textMaxDimLevel.ForeColor = System.Drawing.Color.Red;
					text = TransCtr.Translate("Minimum Dimming Level must be less than Maximum Dimming Level");
					return text;
				}
				return text;
			}
			catch
			{
				return text;
			}
		}

		/// <summary>
		/// Background write. It starts the programmer and queries 151 the same way as the read
		/// task. Each list entry is then sent Usendcount times through 37, or read through 35 when
		/// IsResp is set. A reply that differs from a non-empty StrCompareData aborts the write;
		/// otherwise the bar is completed.
		/// </summary>
		private void writeDALIDimState_Task()
		{
			string Errstr = "";
			uint usendcount = 4u;
			byte[] rBuff = null;
			uint num = 8u;
			Invoke(myAutoProDelegate, 0, false);
			Invoke(new System.Threading.ThreadStart(delegate
			{
				readState.SetUpdateProBar(1, false);
			}));
			uint num2 = InterWrapper.ProgrammTransmit("21", 0u, new byte[1]
			{
				4
			}, ref Errstr, 0);
			if (num2 != 0)
			{
				Errstr = "R101;" + TransCtr.Translate("Response error(Programmer)");
			}
			else
			{
				Invoke(myAutoProDelegate, 10, false);
				byte[] uCmdt = new byte[2]
				{
					ClassShortAdr.byShortAdr,
					151
				};
				uint num3 = InterWrapper.ReadfromTransmit("35", 0u, 2u, ClassFuncation.GetHexString(uCmdt), out usendcount, out rBuff, out Errstr);
				if (num3 == 0)
				{
					num = rBuff[0];
				}
				// Writing a power-on delay is refused outright when the 151 result is below 12.
				// This includes the case where the query failed and the default 8 remains.
				if (TestItems.DALIDimSetting.BMdyDALIPowOnDelay && num < 12)
				{
					Errstr = TransCtr.Translate("Power on delay is not supported.");
				}
				else
				{
					bool bAbort = false;
					for (int i = 0; i < TestItems.ClassAdrSpace.lstDALICMDInfo.Count; i++)
					{
						byte[] udaliCmd = TestItems.ClassAdrSpace.lstDALICMDInfo[i].UdaliCmd;
						int usendcount2 = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Usendcount;
						string text = TestItems.ClassAdrSpace.lstDALICMDInfo[i].StrCompareData;
						bool isResp = TestItems.ClassAdrSpace.lstDALICMDInfo[i].IsResp;
						for (int j = 0; j < usendcount2; j++)
						{
							if (usendcount2 > 1)
							{
								InterWrapper.Comflag = 1;
							}
							if (!isResp)
							{
								InterWrapper.ProgrammTransmit("37", 0u, udaliCmd, ref Errstr, 0);
							}
							else
							{
								string text2 = "";
								num3 = InterWrapper.ReadfromTransmit("35", 0u, 2u, ClassFuncation.GetHexString(udaliCmd), out usendcount, out rBuff, out Errstr);
								if (num3 == 0)
								{
									text2 = ClassFuncation.GetStringHexBytes(rBuff);
								}
								else
								{
									Errstr = TransCtr.Translate("No Response(Driver)");
									bAbort = true;
									break;
								}
								// The comparison ignores case, so an expected C8 matches a reply
								// of c8.
								if (text != null && !(text == String.Empty) && text.ToUpper() != text2.ToUpper())
								{
									Errstr = TransCtr.Translate("Response error(Driver)");
									bAbort = true;
									break;
								}
							}
						}
						if (bAbort)
						{
							break;
						}
						InterWrapper.Comflag = 0;
						Invoke(myAutoProDelegate, 100 / TestItems.ClassAdrSpace.lstDALICMDInfo.Count, false);
					}
					// Only an uninterrupted run sets the bar to 100 and marks it done.
					if (!bAbort)
					{
						Invoke(myAutoProDelegate, 100, true);
					}
				}
			}
			if (Errstr != "")
			{
				InterWrapper.ErrorEndFrame();
			}
			else
			{
				InterWrapper.EndLineFrame();
			}
			System.Threading.Thread.Sleep(200);

			// The result dialog gets 0 here, where the read task passes 1.
			Invoke(new System.Threading.ThreadStart(
				() =>{readState.Close();

					FormResult formResult = new FormResult(Errstr, 0, FrmResultID.DALIColorDim);
					formResult.ShowDialog();}));
		}

		/// <summary>
		/// Shows or hides both buttons together.
		/// </summary>
		public void SetRW(bool fg)
		{
			butReadPara.Visible = fg;
			butSend.Visible = fg;
		}

		/// <summary>
		/// Enabling also makes the buttons visible. Disabling keeps their visibility and only greys
		/// them out.
		/// </summary>
		public void SetEnableRW(bool fg)
		{
			if (fg)
			{
				butReadPara.Visible = fg;
				butSend.Visible = fg;
			}
			butReadPara.Enabled = fg;
			butSend.Enabled = fg;
		}

		public void SetDimCurve(bool fg)
		{
			checkBoxMyDimCurve.Checked = fg;
		}

		/// <summary>
		/// Acts as a toggle button. Checked is reset on every click so the box never stays ticked,
		/// and the caption, not the check state, decides the direction. A caption containing the
		/// translated All selects all four levels; otherwise all four are cleared.
		/// </summary>
		private void checkBoxDimOpt_Click(object sender, EventArgs e)
		{
			checkBoxDimOpt.Checked = false;
			if (checkBoxDimOpt.Text.Contains(TransCtr.Translate("All")))
			{
				cDimCt = 0;
				TestItems.DALIDimSetting.BMdyDALIDimOpt = true;
				checkBoxDimOpt.Text = TransCtr.Translate("Select None(Read/Write)");
				SetDimCheck(check: true);
			}
			else
			{
				cDimCt = 1;
				TestItems.DALIDimSetting.BMdyDALIDimOpt = false;
				checkBoxDimOpt.Text = TransCtr.Translate("Select All(Read/Write)");
				SetDimCheck(check: false);
			}
		}

		/// <summary>
		/// Each assignment raises the matching CheckedChanged handler, which enables its text box
		/// and records the flag.
		/// </summary>
		private void SetDimCheck(bool check)
		{
			checkMinDim.Checked = check;
			checkMaxDim.Checked = check;
			checkPow.Checked = check;
			checkSysFail.Checked = check;
		}

		/// <summary>
		/// Each level check box enables its own text box and records whether that level takes part.
		/// </summary>
		private void checkMinDim_CheckedChanged(object sender, EventArgs e)
		{
			textMinDimLevel.Enabled = checkMinDim.Checked;
			TestItems.DALIDimSetting.BMdyDALIOptMinDim = checkMinDim.Checked;
		}

		private void checkMaxDim_CheckedChanged(object sender, EventArgs e)
		{
			textMaxDimLevel.Enabled = checkMaxDim.Checked;
			TestItems.DALIDimSetting.BMdyDALIOptMaxDim = checkMaxDim.Checked;
		}

		private void checkPow_CheckedChanged(object sender, EventArgs e)
		{
			textPowerLevel.Enabled = checkPow.Checked;
			TestItems.DALIDimSetting.BMdyDALIPowerOnDim = checkPow.Checked;
		}

		private void checkSysFail_CheckedChanged(object sender, EventArgs e)
		{
			textSysFailLevel.Enabled = checkSysFail.Checked;
			TestItems.DALIDimSetting.BMdyDALISysFailDim = checkSysFail.Checked;
		}

		/// <summary>
		/// Returns display text for the selected curve. Anything other than linear is reported as
		/// logarithmic.
		/// </summary>
		public string GetCurveText()
		{
			string result = "";
			if (radioLinear.Checked)
			{
				result = TransCtr.Translate("Linear");
			}
			else
			{
				result = TransCtr.Translate("Logarithmic");
			}
			return result;
		}

		/// <summary>
		/// Selects the curve for writing and picks the radio button from the code: 0 for
		/// logarithmic, any other value for linear.
		/// </summary>
		public void SetDimCurve(int uCurve)
		{
			checkBoxMyDimCurve.Checked = true;
			if (uCurve == 0)
			{
				radioLog.Checked = true;
			}
			else
			{
				radioLinear.Checked = true;
			}
		}

		/// <summary>
		/// Flag 0 marks the min box red and 1 marks the max box red. Any other value leaves both
		/// black.
		/// </summary>
		public void SetMinDimLevelColor(int flag)
		{
			textMinDimLevel.ForeColor = System.Drawing.Color.Black;
			textMaxDimLevel.ForeColor = System.Drawing.Color.Black;
			if (flag == 0)
			{
				textMinDimLevel.ForeColor = System.Drawing.Color.Red;
			}
			else if (flag == 1)
			{
				textMaxDimLevel.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// radioLog's handler writes its state on both changes, while this one only writes false
		/// when linear becomes checked, so the two always agree.
		/// </summary>
		private void radioLinear_CheckedChanged(object sender, EventArgs e)
		{
			if (radioLinear.Checked)
			{
				TestItems.DALIDimSetting.BDimCurveLog = false;
			}
		}

		private void radioLog_CheckedChanged(object sender, EventArgs e)
		{
			TestItems.DALIDimSetting.BDimCurveLog = radioLog.Checked;
		}

		/// <summary>
		/// The time index equals the code, 0–15.
		/// </summary>
		private void FadeTimeCbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			TestItems.DALIDimSetting.UDALIFadeTime = FadeTimeCbox.SelectedIndex;
		}

		/// <summary>
		/// Stores the rate code, which is the index plus one.
		/// </summary>
		private void FadeRateCbox_SelectedIndexChanged(object sender, EventArgs e)
		{
			TestItems.DALIDimSetting.UDALIFadeRate = FadeRateCbox.SelectedIndex + 1;
		}

		/// <summary>
		/// The delay list is usable only while the delay is part of the read/write.
		/// </summary>
		private void checkBoxPwOnDelay_CheckedChanged(object sender, EventArgs e)
		{
			TestItems.DALIDimSetting.BMdyDALIPowOnDelay = checkBoxPwOnDelay.Checked;
			comboBoxPwOnDelaySel.Enabled = checkBoxPwOnDelay.Checked;
		}

		private void comboBoxPwOnDelaySel_SelectedIndexChanged(object sender, EventArgs e)
		{
			TestItems.DALIDimSetting.USelDALIPwOnDelay = comboBoxPwOnDelaySel.SelectedIndex;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout, with texts taken from the resource file. All four level boxes
		/// share textMinDimLevel_KeyPress, and checkBoxDimOpt is wired to Click rather than
		/// CheckedChanged. radioLog and radioDec start checked. The fade lists get 16 resource
		/// items each, which ApplyResource later rebuilds or relabels.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DALIDimControl));
			this.checkBoxMyDimCurve = new System.Windows.Forms.CheckBox();
			this.groupDimCurve = new System.Windows.Forms.GroupBox();
			this.radioLog = new System.Windows.Forms.RadioButton();
			this.radioLinear = new System.Windows.Forms.RadioButton();
			this.checkMyFadeTim = new System.Windows.Forms.CheckBox();
			this.groupFadeTim = new System.Windows.Forms.GroupBox();
			this.FadeRateCbox = new System.Windows.Forms.ComboBox();
			this.FadeTimeCbox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.T1Lb1 = new System.Windows.Forms.Label();
			this.checkBoxDimOpt = new System.Windows.Forms.CheckBox();
			this.groupBoxDimOpt = new System.Windows.Forms.GroupBox();
			this.checkSysFail = new System.Windows.Forms.CheckBox();
			this.checkPow = new System.Windows.Forms.CheckBox();
			this.checkMaxDim = new System.Windows.Forms.CheckBox();
			this.checkMinDim = new System.Windows.Forms.CheckBox();
			this.textSysFailLevel = new System.Windows.Forms.TextBox();
			this.textPowerLevel = new System.Windows.Forms.TextBox();
			this.textMaxDimLevel = new System.Windows.Forms.TextBox();
			this.textMinDimLevel = new System.Windows.Forms.TextBox();
			this.radioHex = new System.Windows.Forms.RadioButton();
			this.radioDec = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.butSend = new System.Windows.Forms.Button();
			this.butReadPara = new System.Windows.Forms.Button();
			this.groupBoxPowerOnDelay = new System.Windows.Forms.GroupBox();
			this.comboBoxPwOnDelaySel = new System.Windows.Forms.ComboBox();
			this.checkBoxPwOnDelay = new System.Windows.Forms.CheckBox();
			this.groupDimCurve.SuspendLayout();
			this.groupFadeTim.SuspendLayout();
			this.groupBoxDimOpt.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBoxPowerOnDelay.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(this.checkBoxMyDimCurve, "checkBoxMyDimCurve");
			this.checkBoxMyDimCurve.Name = "checkBoxMyDimCurve";
			this.checkBoxMyDimCurve.UseVisualStyleBackColor = true;
			this.checkBoxMyDimCurve.CheckedChanged += new System.EventHandler(checkBoxMyDimCurve_CheckedChanged);
			this.groupDimCurve.Controls.Add(this.radioLog);
			this.groupDimCurve.Controls.Add(this.radioLinear);
			resources.ApplyResources(this.groupDimCurve, "groupDimCurve");
			this.groupDimCurve.Name = "groupDimCurve";
			this.groupDimCurve.TabStop = false;
			resources.ApplyResources(this.radioLog, "radioLog");
			this.radioLog.Checked = true;
			this.radioLog.Name = "radioLog";
			this.radioLog.TabStop = true;
			this.radioLog.UseVisualStyleBackColor = true;
			this.radioLog.CheckedChanged += new System.EventHandler(radioLog_CheckedChanged);
			resources.ApplyResources(this.radioLinear, "radioLinear");
			this.radioLinear.Name = "radioLinear";
			this.radioLinear.UseVisualStyleBackColor = true;
			this.radioLinear.CheckedChanged += new System.EventHandler(radioLinear_CheckedChanged);
			resources.ApplyResources(this.checkMyFadeTim, "checkMyFadeTim");
			this.checkMyFadeTim.Name = "checkMyFadeTim";
			this.checkMyFadeTim.UseVisualStyleBackColor = true;
			this.checkMyFadeTim.CheckedChanged += new System.EventHandler(checkMyFadeTim_CheckedChanged);
			this.groupFadeTim.Controls.Add(this.FadeRateCbox);
			this.groupFadeTim.Controls.Add(this.FadeTimeCbox);
			this.groupFadeTim.Controls.Add(this.label2);
			this.groupFadeTim.Controls.Add(this.T1Lb1);
			resources.ApplyResources(this.groupFadeTim, "groupFadeTim");
			this.groupFadeTim.Name = "groupFadeTim";
			this.groupFadeTim.TabStop = false;
			this.FadeRateCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.FadeRateCbox, "FadeRateCbox");
			this.FadeRateCbox.FormattingEnabled = true;
			this.FadeRateCbox.Items.AddRange(new object[16]
			{
				resources.GetString("FadeRateCbox.Items"),
				resources.GetString("FadeRateCbox.Items1"),
				resources.GetString("FadeRateCbox.Items2"),
				resources.GetString("FadeRateCbox.Items3"),
				resources.GetString("FadeRateCbox.Items4"),
				resources.GetString("FadeRateCbox.Items5"),
				resources.GetString("FadeRateCbox.Items6"),
				resources.GetString("FadeRateCbox.Items7"),
				resources.GetString("FadeRateCbox.Items8"),
				resources.GetString("FadeRateCbox.Items9"),
				resources.GetString("FadeRateCbox.Items10"),
				resources.GetString("FadeRateCbox.Items11"),
				resources.GetString("FadeRateCbox.Items12"),
				resources.GetString("FadeRateCbox.Items13"),
				resources.GetString("FadeRateCbox.Items14"),
				resources.GetString("FadeRateCbox.Items15")
			});
			this.FadeRateCbox.Name = "FadeRateCbox";
			this.FadeRateCbox.SelectedIndexChanged += new System.EventHandler(FadeRateCbox_SelectedIndexChanged);
			this.FadeTimeCbox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.FadeTimeCbox, "FadeTimeCbox");
			this.FadeTimeCbox.FormattingEnabled = true;
			this.FadeTimeCbox.Items.AddRange(new object[16]
			{
				resources.GetString("FadeTimeCbox.Items"),
				resources.GetString("FadeTimeCbox.Items1"),
				resources.GetString("FadeTimeCbox.Items2"),
				resources.GetString("FadeTimeCbox.Items3"),
				resources.GetString("FadeTimeCbox.Items4"),
				resources.GetString("FadeTimeCbox.Items5"),
				resources.GetString("FadeTimeCbox.Items6"),
				resources.GetString("FadeTimeCbox.Items7"),
				resources.GetString("FadeTimeCbox.Items8"),
				resources.GetString("FadeTimeCbox.Items9"),
				resources.GetString("FadeTimeCbox.Items10"),
				resources.GetString("FadeTimeCbox.Items11"),
				resources.GetString("FadeTimeCbox.Items12"),
				resources.GetString("FadeTimeCbox.Items13"),
				resources.GetString("FadeTimeCbox.Items14"),
				resources.GetString("FadeTimeCbox.Items15")
			});
			this.FadeTimeCbox.Name = "FadeTimeCbox";
			this.FadeTimeCbox.SelectedIndexChanged += new System.EventHandler(FadeTimeCbox_SelectedIndexChanged);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			resources.ApplyResources(this.T1Lb1, "T1Lb1");
			this.T1Lb1.Name = "T1Lb1";
			resources.ApplyResources(this.checkBoxDimOpt, "checkBoxDimOpt");
			this.checkBoxDimOpt.Name = "checkBoxDimOpt";
			this.checkBoxDimOpt.UseVisualStyleBackColor = true;
			this.checkBoxDimOpt.Click += new System.EventHandler(checkBoxDimOpt_Click);
			this.groupBoxDimOpt.Controls.Add(this.checkSysFail);
			this.groupBoxDimOpt.Controls.Add(this.checkPow);
			this.groupBoxDimOpt.Controls.Add(this.checkMaxDim);
			this.groupBoxDimOpt.Controls.Add(this.checkMinDim);
			this.groupBoxDimOpt.Controls.Add(this.textSysFailLevel);
			this.groupBoxDimOpt.Controls.Add(this.textPowerLevel);
			this.groupBoxDimOpt.Controls.Add(this.textMaxDimLevel);
			this.groupBoxDimOpt.Controls.Add(this.textMinDimLevel);
			resources.ApplyResources(this.groupBoxDimOpt, "groupBoxDimOpt");
			this.groupBoxDimOpt.Name = "groupBoxDimOpt";
			this.groupBoxDimOpt.TabStop = false;
			resources.ApplyResources(this.checkSysFail, "checkSysFail");
			this.checkSysFail.Name = "checkSysFail";
			this.checkSysFail.UseVisualStyleBackColor = true;
			this.checkSysFail.CheckedChanged += new System.EventHandler(checkSysFail_CheckedChanged);
			resources.ApplyResources(this.checkPow, "checkPow");
			this.checkPow.Name = "checkPow";
			this.checkPow.UseVisualStyleBackColor = true;
			this.checkPow.CheckedChanged += new System.EventHandler(checkPow_CheckedChanged);
			resources.ApplyResources(this.checkMaxDim, "checkMaxDim");
			this.checkMaxDim.Name = "checkMaxDim";
			this.checkMaxDim.UseVisualStyleBackColor = true;
			this.checkMaxDim.CheckedChanged += new System.EventHandler(checkMaxDim_CheckedChanged);
			resources.ApplyResources(this.checkMinDim, "checkMinDim");
			this.checkMinDim.Name = "checkMinDim";
			this.checkMinDim.UseVisualStyleBackColor = true;
			this.checkMinDim.CheckedChanged += new System.EventHandler(checkMinDim_CheckedChanged);
			resources.ApplyResources(this.textSysFailLevel, "textSysFailLevel");
			this.textSysFailLevel.Name = "textSysFailLevel";
			this.textSysFailLevel.TextChanged += new System.EventHandler(textSysFailLevel_TextChanged);
			this.textSysFailLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textMinDimLevel_KeyPress);
			resources.ApplyResources(this.textPowerLevel, "textPowerLevel");
			this.textPowerLevel.Name = "textPowerLevel";
			this.textPowerLevel.TextChanged += new System.EventHandler(textPowerLevel_TextChanged);
			this.textPowerLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textMinDimLevel_KeyPress);
			resources.ApplyResources(this.textMaxDimLevel, "textMaxDimLevel");
			this.textMaxDimLevel.Name = "textMaxDimLevel";
			this.textMaxDimLevel.TextChanged += new System.EventHandler(textMaxDimLevel_TextChanged);
			this.textMaxDimLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textMinDimLevel_KeyPress);
			resources.ApplyResources(this.textMinDimLevel, "textMinDimLevel");
			this.textMinDimLevel.Name = "textMinDimLevel";
			this.textMinDimLevel.TextChanged += new System.EventHandler(textMinDimLevel_TextChanged);
			this.textMinDimLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(textMinDimLevel_KeyPress);
			resources.ApplyResources(this.radioHex, "radioHex");
			this.radioHex.Name = "radioHex";
			this.radioHex.UseVisualStyleBackColor = true;
			this.radioHex.CheckedChanged += new System.EventHandler(radioHex_CheckedChanged);
			resources.ApplyResources(this.radioDec, "radioDec");
			this.radioDec.Checked = true;
			this.radioDec.Name = "radioDec";
			this.radioDec.TabStop = true;
			this.radioDec.UseVisualStyleBackColor = true;
			this.radioDec.CheckedChanged += new System.EventHandler(radioDec_CheckedChanged);
			this.panel1.Controls.Add(this.radioHex);
			this.panel1.Controls.Add(this.radioDec);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			resources.ApplyResources(this.butSend, "butSend");
			this.butSend.Name = "butSend";
			this.butSend.UseVisualStyleBackColor = true;
			this.butSend.Click += new System.EventHandler(butSend_Click);
			resources.ApplyResources(this.butReadPara, "butReadPara");
			this.butReadPara.Name = "butReadPara";
			this.butReadPara.UseVisualStyleBackColor = true;
			this.butReadPara.Click += new System.EventHandler(butReadPara_Click);
			this.groupBoxPowerOnDelay.Controls.Add(this.comboBoxPwOnDelaySel);
			this.groupBoxPowerOnDelay.Controls.Add(this.checkBoxPwOnDelay);
			resources.ApplyResources(this.groupBoxPowerOnDelay, "groupBoxPowerOnDelay");
			this.groupBoxPowerOnDelay.Name = "groupBoxPowerOnDelay";
			this.groupBoxPowerOnDelay.TabStop = false;
			this.comboBoxPwOnDelaySel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBoxPwOnDelaySel, "comboBoxPwOnDelaySel");
			this.comboBoxPwOnDelaySel.FormattingEnabled = true;
			this.comboBoxPwOnDelaySel.Items.AddRange(new object[3]
			{
				resources.GetString("comboBoxPwOnDelaySel.Items"),
				resources.GetString("comboBoxPwOnDelaySel.Items1"),
				resources.GetString("comboBoxPwOnDelaySel.Items2")
			});
			this.comboBoxPwOnDelaySel.Name = "comboBoxPwOnDelaySel";
			this.comboBoxPwOnDelaySel.SelectedIndexChanged += new System.EventHandler(comboBoxPwOnDelaySel_SelectedIndexChanged);
			resources.ApplyResources(this.checkBoxPwOnDelay, "checkBoxPwOnDelay");
			this.checkBoxPwOnDelay.Name = "checkBoxPwOnDelay";
			this.checkBoxPwOnDelay.UseVisualStyleBackColor = true;
			this.checkBoxPwOnDelay.CheckedChanged += new System.EventHandler(checkBoxPwOnDelay_CheckedChanged);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			base.Controls.Add(this.groupBoxPowerOnDelay);
			base.Controls.Add(this.butSend);
			base.Controls.Add(this.butReadPara);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.groupBoxDimOpt);
			base.Controls.Add(this.checkBoxDimOpt);
			base.Controls.Add(this.groupFadeTim);
			base.Controls.Add(this.checkMyFadeTim);
			base.Controls.Add(this.groupDimCurve);
			base.Controls.Add(this.checkBoxMyDimCurve);
			resources.ApplyResources(this, "$this");
			base.Name = "DALIDimControl";
			base.Load += new System.EventHandler(DALIDimControl_Load);
			this.groupDimCurve.ResumeLayout(false);
			this.groupDimCurve.PerformLayout();
			this.groupFadeTim.ResumeLayout(false);
			this.groupBoxDimOpt.ResumeLayout(false);
			this.groupBoxDimOpt.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.groupBoxPowerOnDelay.ResumeLayout(false);
			this.groupBoxPowerOnDelay.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
