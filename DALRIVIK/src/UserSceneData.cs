/*
 * Edits, reads and writes up to 16 DALI scene values for one short address, through a WinForms
 * user control. The sixteen check box and text box pairs are gathered into index arrays when the
 * control is built. Their handlers copy enable flags, texts and the dec/hex choice into
 * TestItems.DALISceneDim, and PaseDataToUI loads them back. The read and write clicks check the
 * programmer and the short address, build a command list in
 * TestItems.ClassAdrSpace.lstDALICMDInfo, disable the main form and hand the list to a
 * CommunicationTip task. That task sends the commands in order through the programmer wrapper,
 * checks or collects the replies and updates the progress bar, then releases the programmer and
 * shows a result dialog; closing the tip re-enables the forms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Communication;
using System.Threading;
using CommonClassGrp;
using CommonDB;
#pragma warning disable CS0618 // 类型或成员已过时

#pragma warning disable CS0168

namespace DALRIVIK
{
    /// <summary>
    /// DALI四种场景模式下，支持读写场景值
    /// DALI写场景时协议：A303,A11(A3 16),数据字(DACP)
    ///                  写入数据字(36H)
    /// 非场景，DTR0(A3 A3),数据字(A3 28),UI = (数据字-40H)+FA：数据字
    ///           写入DTR0(A3.A3),数据字(A3 38),数据字
    ///           写入数据字(36H)
    /// </summary>
    public partial class UserSceneData : UserControl
    {
        /// <summary>
        /// Raised by butChange_Click with the original sender and event arguments.
        /// </summary>
        public event EventHandler butClick;  //声明一个事件

        /// <summary>
        /// Set from ProtocolManager.nowProgrammeWapper on each read or write click. Both task
        /// bodies use it for every transmit, so it must be assigned before DoTask runs.
        /// </summary>
        IProgrammeWapper InterWrapper = null;
        //自定义委托交给主程序取用
        GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;

        //DALI通讯状态
        CommunicationTip readState = new CommunicationTip();

        CommunicationTip writeState = new CommunicationTip();

        //主窗口实例，以便让其失效
        Form frmmain = null;

        /// <summary>
        /// 实例化场景通讯　变量与UI界面
        /// </summary>
        TextBox[] uArryScene = new TextBox[16];
        /// <summary>
        /// Index-aligned with uArryScene: entry i is scene i's check box. Every command builder and
        /// check walks both arrays together, so both need all 16 entries, which InitSceneDate
        /// fills.
        /// </summary>
        CheckBox[] bycheck = new CheckBox[16];
        //数据格式均需要符合接口要求(处理查看是，不在此列）

        //读写数据处理字典集
        Dictionary<int, string> DALIpAdrLst = new Dictionary<int, string>();

        //播放功能顺序记录List
        List<string> RecordSedFun = new List<string>();

        //是否为全场景：0为全场景，1为无场景
        byte cSceneCt = 3;

        //读Scene时Scene的case-->scene
        List<string> ulstReadScene = new List<string>();

        //短地址
        ClassShortAdr clsa = new ClassShortAdr();

        //读写使用一个线程，故使用共用反射
        public UserSceneData(Form frm, ClassShortAdr clsadr)
        {
            //主动传来userusescene主父标签
            frmmain = frm;
            //短地址
            clsa = clsadr;
            // The designer controls must exist before InitSceneDate copies them into the arrays.
            // Swapping these two calls would store nulls.
            InitializeComponent();
            InitSceneDate();
        }

        private void UserSceneData_Load(object sender, EventArgs e)
        {
        }

        private void InitSceneDate()
        {
            uArryScene[0] = textScene0;
            bycheck[0] = checkScene0;
            uArryScene[1] = textScene1;
            bycheck[1] = checkScene1;
            uArryScene[2] = textScene2;
            bycheck[2] = checkScene2;
            uArryScene[3] = textScene3;
            bycheck[3] = checkScene3;
            uArryScene[4] = textScene4;
            bycheck[4] = checkScene4;
            uArryScene[5] = textScene5;
            bycheck[5] = checkScene5;
            uArryScene[6] = textScene6;
            bycheck[6] = checkScene6;
            uArryScene[7] = textScene7;
            bycheck[7] = checkScene7;
            uArryScene[8] = textScene8;
            bycheck[8] = checkScene8;
            uArryScene[9] = textScene9;
            bycheck[9] = checkScene9;
            uArryScene[10] = textScene10;
            bycheck[10] = checkScene10;
            uArryScene[11] = textScene11;
            bycheck[11] = checkScene11;
            uArryScene[12] = textScene12;
            bycheck[12] = checkScene12;
            uArryScene[13] = textScene13;
            bycheck[13] = checkScene13;
            uArryScene[14] = textScene14;
            bycheck[14] = checkScene14;
            uArryScene[15] = textScene15;
            bycheck[15] = checkScene15;

            // Every text box starts disabled. Only its scene's CheckedChanged handler enables it,
            // so a value stays locked until its box is ticked.
            for (int i = 0; i < 16; i++)
            {
                uArryScene[i].Enabled = false;
            }
        }

        /// <summary>
        /// Loads the scene state first, then sets the labels. The order matters because
        /// ApplyResource picks the select-all label from cSceneCt, which PaseDataToUI sets. The
        /// tmpInfo argument is not read here.
        /// </summary>
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            //数据显示及顺寻
            PaseDataToUI();

            //对话框提示(未整理.整理放修改里面/引用修改函数）
            ApplyResource();

            //文件为6101时，均为读写按钮
            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                // Read and write buttons are shown only for the DALI programmer. The click handlers
                // also send nothing under other protocols.
                butReadPara.Visible = true;
                butSend.Visible = true;
            }
            else
            {
                // Hidden under every other protocol; SetRW and SetEnableRW can change visibility
                // later.
                butReadPara.Visible = false;
                butSend.Visible = false;
            }
        }

        /// <summary>
        /// 根据具体的灯的数据设定，赋值
        /// </summary>
        public void PaseDataToUI()
        {
            // cSceneCt follows BMdyDALIScene: 0 when the flag is set, 1 otherwise. ApplyResource
            // reads it to label the select-all box.
            if (!TestItems.DALISceneDim.BMdyDALIScene)
            {
                cSceneCt = 1;
            }
            else
            {
                cSceneCt = 0;
            }

            for (int idx = 0; idx < 16; idx++)
            {
                // Setting Checked fires the scene's CheckedChanged handler when the value changes,
                // which enables or disables its text box. Setting Text fires TextChanged, which
                // clamps the value to 255 and writes the text back into SDALISceneValue.
                bycheck[idx].Checked = TestItems.DALISceneDim.BDALISceneEn[idx];
                uArryScene[idx].Text = TestItems.DALISceneDim.SDALISceneValue[idx];
            }
            // Setting a radio's Checked raises CheckedChanged only when its state actually
            // changes. The handler then sets the format flag and reconverts all 16 texts.
            if (TestItems.DALISceneDim.BDALISceneDecDataFormat)
            {
                radioDec.Checked = true;
            }
            else
            {
                radioHex.Checked = true;
            }
        }

        /// <summary>
        /// 无配置文件时调用
        /// </summary>
        public void ApplyResource()
        {
            // Each label is picked by TransCtr.ReturnString from its English and Chinese forms.
            butReadPara.Text = CommonLanguage.TransCtr.ReturnString("Read DALI", "读DALI");
            butSend.Text = CommonLanguage.TransCtr.ReturnString("Write DALI", "写DALI");
            groupScene.Text = CommonLanguage.TransCtr.ReturnString("DALI Scene Data(0~255)", "DALI场景(0~255)");
            checkScene0.Text = CommonLanguage.TransCtr.ReturnString("Scene 0 Value", "场景0设定值");
            checkScene1.Text = CommonLanguage.TransCtr.ReturnString("Scene 1 Value", "场景1设定值");
            checkScene2.Text = CommonLanguage.TransCtr.ReturnString("Scene 2 Value", "场景2设定值");
            checkScene3.Text = CommonLanguage.TransCtr.ReturnString("Scene 3 Value", "场景3设定值");
            checkScene4.Text = CommonLanguage.TransCtr.ReturnString("Scene 4 Value", "场景4设定值");
            checkScene5.Text = CommonLanguage.TransCtr.ReturnString("Scene 5 Value", "场景5设定值");
            checkScene6.Text = CommonLanguage.TransCtr.ReturnString("Scene 6 Value", "场景6设定值");
            checkScene7.Text = CommonLanguage.TransCtr.ReturnString("Scene 7 Value", "场景7设定值");
            checkScene8.Text = CommonLanguage.TransCtr.ReturnString("Scene 8 Value", "场景8设定值");
            checkScene9.Text = CommonLanguage.TransCtr.ReturnString("Scene 9 Value", "场景9设定值");
            checkScene10.Text = CommonLanguage.TransCtr.ReturnString("Scene 10 Value", "场景10设定值");
            checkScene11.Text = CommonLanguage.TransCtr.ReturnString("Scene 11 Value", "场景11设定值");
            checkScene12.Text = CommonLanguage.TransCtr.ReturnString("Scene 12 Value", "场景12设定值");
            checkScene13.Text = CommonLanguage.TransCtr.ReturnString("Scene 13 Value", "场景13设定值");
            checkScene14.Text = CommonLanguage.TransCtr.ReturnString("Scene 14 Value", "场景14设定值");
            checkScene15.Text = CommonLanguage.TransCtr.ReturnString("Scene 15 Value", "场景15设定值");
            // A value of 0 means all scenes are selected, so the box offers to clear them; any
            // other value offers to select all.
            if (cSceneCt == 0)
            {
                checkBoxMyScene.Text = CommonLanguage.TransCtr.Translate("Select None(Read/Write)");
            }
            else
            {
                checkBoxMyScene.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
            }
        }

        //Save中，将场景下相关不呆能写的数据设定
        public void WriteDALIDim(ref List<string> RecordSedFun)
        {
            // Adds one entry per ticked scene; for example, ticks on 0 and 5 add SceneValue0 and
            // SceneValue5. The parameter hides the RecordSedFun field, so only the caller's list
            // grows.
            for (int i = 0; i < 16; i++)
            {
                if (bycheck[i].Checked == true)
                {
                    RecordSedFun.Add("SceneValue" + i.ToString());
                }
            }
        }

        /// <summary>
        /// 场景设定 全场景下：滑动条值应　不为空
        /// </summary>
        /// <param name="Errstr"></param>
        public void SceneLimit(ref string Errstr)
        {
            // Stops at the first ticked scene whose text is empty, and leaves Errstr untouched if
            // there is none. Empty scenes that are not ticked are allowed.
            for (int i = 0; i < 16; i++)
            {
                if (bycheck[i].Checked == true && uArryScene[i].Text == "")
                {
                    // Every X in the translated message becomes the scene index; scene 3 gives
                    // 'Scene 3 Value'.
                    Errstr = CommonLanguage.TransCtr.Translate("The setting of 'Scene X Value' is empty").Replace("X", i.ToString());
                    return;
                }
            }
            return;
        }

        /// <summary>
        /// 获得界面中设定的场景数据(得到地址即数值数据（Hex)，String类型）
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, string> GetSceneData()
        {
            // Only ticked scenes get an entry, so a panel with nothing ticked returns an empty
            // dictionary.
            Dictionary<int, string> dicLst = new Dictionary<int, string>();
            for (int i = 0; i < 16; i++)
            {
                if (bycheck[i].Checked == true)
                {
                    string UiValue = CovertClass.ConvertHexValue(uArryScene[i].Text, TestItems.DALISceneDim.BDALISceneDecDataFormat);
                    // Keys run from 67 for scene 0 up to 82 for scene 15. The value is the text
                    // passed through ConvertHexValue with the current format flag.
                    int sceneadr = i + 67;
                    dicLst.Add(sceneadr, UiValue);
                }
            }
            return dicLst;
        }

        //读取数据后，ui对应的数据赋值
        public void SetDALISceneLine(string tmpData, int flag)
        {
            // Only two-character data is shown; any other length leaves the text box as it was.
            // flag is used directly as the scene index into uArryScene.
            if (tmpData.Length == 2)
            {
                uArryScene[flag].Text = CovertClass.ConvertReadData(tmpData, TestItems.DALISceneDim.BDALISceneDecDataFormat);
            }
        }

        //0~255,Dec_00~FF,只能输入数字,进制切换时同时转换TEXT
        private void textScene0_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by all 16 text boxes. Decimal mode accepts digits and backspace (char 8). Hex
            // mode accepts backspace and 0-9 or A-F in either case, because only the test
            // upper-cases the key and the character is inserted as typed.
            if (TestItems.DALISceneDim.BDALISceneDecDataFormat)
            {
                if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar == (char)8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = ("0123456789ABCDEF".IndexOf(Char.ToUpper(e.KeyChar)) < 0);
                }
            }
        }

        //取值为00~FF，进制时，关联转化方法
        private void SettxtScene(ref TextBox TextScene)
        {
            // Empty text is left alone, so a cleared box stays empty.
            if (TextScene.Text == "")
                return;
            //进制统一先转化为10进制比较，右滑动至越限则置为最大值
            string strVal = CovertClass.ConvertDecData(TextScene.Text, TestItems.DALISceneDim.BDALISceneDecDataFormat);
            // ConvertDecData first turns the text into a decimal string, and anything above 255 is
            // replaced by the maximum in the current format. For example, hex 1FF gives 511 and
            // becomes FF, and decimal 300 becomes 255.
            Int32 i32Val = System.Convert.ToInt16(strVal);
            if (i32Val > 255)
            {
                if (TestItems.DALISceneDim.BDALISceneDecDataFormat)
                {
                    // Assigning Text raises TextChanged again. The second pass sees 255 and
                    // changes nothing, so it recurses only one level.
                    TextScene.Text = "255";
                }
                else
                {
                    TextScene.Text = "FF";
                }
            }
        }

        /// <summary>
        /// Each TextChanged handler clamps its box first, then copies the possibly clamped text
        /// into SDALISceneValue at the same index, so the model gets what is shown.
        /// </summary>
        private void textScene0_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene0);
            TestItems.DALISceneDim.SDALISceneValue[0] = textScene0.Text;
        }

        private void textScene1_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene1);
            TestItems.DALISceneDim.SDALISceneValue[1] = textScene1.Text;
        }

        private void textScene2_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene2);
            TestItems.DALISceneDim.SDALISceneValue[2] = textScene2.Text;
        }

        private void textScene3_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene3);
            TestItems.DALISceneDim.SDALISceneValue[3] = textScene3.Text;
        }

        private void textScene4_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene4);
            TestItems.DALISceneDim.SDALISceneValue[4] = textScene4.Text;
        }

        private void textScene5_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene5);
            TestItems.DALISceneDim.SDALISceneValue[5] = textScene5.Text;
        }

        private void textScene6_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene6);
            TestItems.DALISceneDim.SDALISceneValue[6] = textScene6.Text;
        }

        private void textScene7_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene7);
            TestItems.DALISceneDim.SDALISceneValue[7] = textScene7.Text;
        }

        private void textScene8_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene8);
            TestItems.DALISceneDim.SDALISceneValue[8] = textScene8.Text;
        }

        private void textScene9_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene9);
            TestItems.DALISceneDim.SDALISceneValue[9] = textScene9.Text;
        }

        private void textScene10_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene10);
            TestItems.DALISceneDim.SDALISceneValue[10] = textScene10.Text;
        }

        private void textScene11_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene11);
            TestItems.DALISceneDim.SDALISceneValue[11] = textScene11.Text;
        }

        private void textScene12_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene12);
            TestItems.DALISceneDim.SDALISceneValue[12] = textScene12.Text;
        }

        private void textScene13_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene13);
            TestItems.DALISceneDim.SDALISceneValue[13] = textScene13.Text;
        }

        private void textScene14_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene14);
            TestItems.DALISceneDim.SDALISceneValue[14] = textScene14.Text;
        }

        private void textScene15_TextChanged(object sender, EventArgs e)
        {
            SettxtScene(ref textScene15);
            TestItems.DALISceneDim.SDALISceneValue[15] = textScene15.Text;
        }

        //设定勾选场景,支持多选全选，选择算法
        //Lightness界面调用
        public void SetCheckScene()
        {
            // Resets the toggle label to 'Select All' and unticks all 16 scenes, which disables
            // their text boxes and clears BDALISceneEn. cSceneCt and BMdyDALIScene keep their
            // values.
            checkBoxMyScene.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
            SetSceneCheck(false);
        }

        public void SaveSceneTEXT(string uIniFileName)
        {
            // Makes scene 0's text box visible and editable; the file name is not read here.
            textScene0.Visible = true;
            textScene0.Enabled = true;
        }

        //勾选选择10进制：设定值转换为十进制显示，保存文件时需转 
        //以16进制的形式保存
        private void radioDec_CheckedChanged(object sender, EventArgs e)
        {
            // A radio raises CheckedChanged both when it is checked and when it is unchecked. The
            // guard lets only the newly checked one act, so a switch converts the texts once.
            if (radioDec.Checked)
            {
                // The flag must change before ConvertScenText, which reads it to choose the
                // direction of the conversion.
                TestItems.DALISceneDim.BDALISceneDecDataFormat = true;
                //Dec模式下转化为对应文本
                ConvertScenText();
            }
        }

        //勾选选择Hex
        private void radioHex_CheckedChanged(object sender, EventArgs e)
        {
            if (radioHex.Checked)
            {
                TestItems.DALISceneDim.BDALISceneDecDataFormat = false;
                //转Hex
                ConvertScenText();
            }
        }

        //Dec格式下转化为Hex
        private string ConvertDecToHexData(string uValue)
        {
            // Returns two-digit upper-case hex only in decimal mode (200 gives C8); in hex mode it
            // returns an empty string.
            string tmpStr = "";
            if (TestItems.DALISceneDim.BDALISceneDecDataFormat)
            {
                tmpStr = System.Convert.ToInt16(uValue).ToString("X2");
            }
            return tmpStr;
        }

        //进制转换dec<>  hex
        private void ConvertScenText()
        {
            // Runs after the format flag has changed, so the texts are still in the old format.
            // Switching to decimal parses them as hex (FF becomes 255); switching to hex parses
            // them as decimal and pads to two digits (10 becomes 0A). Empty texts are skipped.
            for (int idx = 0; idx < 16; idx++)
            {
                if (uArryScene[idx].Text != "")
                {
                    string tmpStr = uArryScene[idx].Text;
                    if (TestItems.DALISceneDim.BDALISceneDecDataFormat)
                    {
                        int tmpdate = System.Convert.ToInt16(tmpStr, 16);
                        // Assigning Text fires that box's TextChanged, which stores the converted
                        // text in SDALISceneValue.
                        uArryScene[idx].Text = tmpdate.ToString();
                    }
                    else
                    {
                        int tmpdate = System.Convert.ToInt16(tmpStr);
                        uArryScene[idx].Text = tmpdate.ToString("X2");
                    }
                }
            }
        }

        //读取校准参数 6101 读Scene100414
        private void butReadPara_Click(object sender, EventArgs e)
        {
            // Protocol settings are refreshed before the serial name is checked. An empty name
            // means no programmer was found, and the read stops; the dialog's button result is not
            // used.
            ProtocolManager.SetProtocolParameters();
            if ((ProtocolManager.nowProgrammeWapper.GetSerialName) == "")
            {
                MessageBox.Show(CommonLanguage.TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), CommonLanguage.TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;

            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                // clsShortUI returns a non-empty message when the short address cannot be used,
                // and the read stops before any command is built.
                string Errstr = clsa.clsShortUI();
                if (Errstr != "")
                {
                    MessageBox.Show(Errstr);
                    return;
                }
                //修改aline下的所有通讯项_通讯的属性使其有效
                TestItems.ClassAdrSpace.lstDALICMDInfo.Clear();
                //获得选中场景数据
                TestItems.ClassAdrSpace.DicDALISceneData.Clear();
                //读数据命令集合--》类属性命令信息类，发送用（发送次数_二进制命令_反馈字符串_对比位置）
                ReadSceneCmd();
                // If no scene is ticked, nothing is sent and the main form is never disabled.
                if (TestItems.ClassAdrSpace.lstDALICMDInfo.Count == 0)
                    return;
                //主窗口失效
                frmmain.Enabled = false;
                // A new CommunicationTip is made for each click. The task, the progress delegate
                // and the Closing handler must be attached before Come and DoTask, because
                // readDALIScene_Task calls myAutoProDelegate at its first step and Closing
                // re-enables the main form.
                readState = new CommunicationTip();
                readState.Task += new GlobalClass.FormStateEventDelegate(readDALIScene_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new System.ComponentModel.CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
            }
        }

        //读DALI场景值
        public void ReadSceneCmd()
        {
            //读数据命令集合--》类属性命令信息类_通讯中间类数据（发送次数_二进制命令_反馈字符串_对比位置）
            for (int i = 0; i < bycheck.Length; i++)
            {
                // One query per ticked scene: the short address, then 176 + i, so scene 0 sends B0
                // and scene 15 sends BF. IsResp is true and the compare data is empty, so the task
                // stores the reply under the name SceneN.
                if (bycheck[i].Checked == true)
                {
                    TestItems.ClassAdrSpace.DALIParaCMDInfo dali_cmdinfo = new TestItems.ClassAdrSpace.DALIParaCMDInfo(
                        new byte[] { ClassShortAdr.byShortAdr, (byte)((176 + i)) }, true, "Scene" + i.ToString(), "", 1);
                    //仿制一个入列和一个入库
                    TestItems.ClassAdrSpace.lstDALICMDInfo.Add(dali_cmdinfo);
                }
            }
        }

        //设定校准参数_值
        public void SetDALISceneParaValue()
        {
            // When called off the UI thread, as from the read task, it re-runs itself through
            // Invoke and returns once the UI thread has finished it.
            if (this.InvokeRequired)
            {
                SetDALIParaValueCallback callback = new SetDALIParaValueCallback(SetDALISceneParaValue);
                this.Invoke(callback);
            }
            else
            {
                // Any conversion or index error ends the loop silently; scenes already filled stay
                // shown.
                try
                {
                    int Value;
                    string tmpkey;
                    int Line;
                    foreach (var item in TestItems.ClassAdrSpace.DicDALISceneData)
                    {
                        Value = item.Value;
                        //case 处理可能创建不成功,创建后改到这里_20160322
                        if (item.Key.Length > 5)
                        {
                            tmpkey = item.Key.Substring(5);
                            Line = System.Convert.ToInt16(tmpkey);
                            uArryScene[Line].Text = CovertClass.ConvertReadData(Value.ToString("X2"), TestItems.DALISceneDim.BDALISceneDecDataFormat);
                        }
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Signature used to marshal SetDALISceneParaValue onto the UI thread.
        /// </summary>
        private delegate void SetDALIParaValueCallback();

        /// <summary>
        /// Signature used to marshal SetDALIParaValue, with its value and index, onto the UI
        /// thread.
        /// </summary>
        private delegate void SetModelValueCallback(string itemValue, int i);

        //在2007下，当使用非短地址：场景模式发送完毕后：发送数据字至数据字地址
        public void WriteSceneDataUI()
        {
            //读数据命令集合--》类属性命令信息类_通讯中间类数据（发送次数_二进制命令_反馈字符串_对比位置）
            for (int i = 0; i < bycheck.Length; i++)
            {
                // Each ticked scene yields three commands, in this order. First, A3 with the value
                // byte, sent once without a reply. Second, the short address with 64 + i, sent
                // twice without a reply. Third, the short address with 176 + i, whose reply must
                // match the same hex value. Scene 2 at hex 80 gives A3 80, then adr 42 twice, then
                // adr B2 expecting 80.
                if (bycheck[i].Checked == true)
                {
                    //文本框内数据：格式转换(Base//Dec->Hex  //ToUpper)
                    string tmpStrVal = CovertClass.ConvertHexValue(uArryScene[i].Text, TestItems.DALISceneDim.BDALISceneDecDataFormat);
                    //扩充3命令。 未使用的bool有反馈
                    TestItems.ClassAdrSpace.DALIParaCMDInfo dali_cmdinfo1 = new TestItems.ClassAdrSpace.DALIParaCMDInfo(
                        new byte[] { 0xA3, (byte)((Convert.ToInt16(tmpStrVal, 16))) }, false, "Scene" + i.ToString(), "", 1);
                    //仿制一个入列和一个入库
                    TestItems.ClassAdrSpace.lstDALICMDInfo.Add(dali_cmdinfo1);

                    // A send count of 2 also makes the write task set Comflag to 1 while this
                    // command is sent.
                    TestItems.ClassAdrSpace.DALIParaCMDInfo dali_cmdinfo2 = new TestItems.ClassAdrSpace.DALIParaCMDInfo(
                        new byte[] { ClassShortAdr.byShortAdr, (byte)(64 + i) }, false, "Scene" + i.ToString(), "", 2);
                    //仿制一个入列和一个入库
                    TestItems.ClassAdrSpace.lstDALICMDInfo.Add(dali_cmdinfo2);

                    TestItems.ClassAdrSpace.DALIParaCMDInfo dali_cmdinfo3 = new TestItems.ClassAdrSpace.DALIParaCMDInfo(
                        //定向读
                        new byte[] { ClassShortAdr.byShortAdr, (byte)((176 + i)) }, true, "Scene" + i.ToString(), tmpStrVal, 1);
                    //仿制一个入列和一个入库
                    TestItems.ClassAdrSpace.lstDALICMDInfo.Add(dali_cmdinfo3);
                }
            }
        }

        private void readNFCScene_Task()
        { }

        //DALI读取任务
        private void readDALIScene_Task()
        {
            // Errstr holds the message for the result dialog; empty means success.
            string Errstr = "";
            uint lineTimer = 4;
            byte[] ucfdi_recvbuf = null;
            // Progress starts at 0. All UI updates go through Invoke so the task body can run off
            // the UI thread.
            this.Invoke(myAutoProDelegate, 0, false);

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(2, false);
            }));

            //建立主从通讯
            uint tmpstate = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref Errstr);
            // A non-zero status from the opening '21' transmit skips every command. Errstr is then
            // set, so the end step uses ErrorEndFrame.
            if (tmpstate != 0)
            {
                Errstr = "R101;" + CommonLanguage.TransCtr.Translate("Response error(Programmer)");
            }
            else
            {
                // bAbort carries a break from the inner send loop out to the command loop, so the
                // first failed reply stops all further commands.
                bool bAbort = false;
                for (int i = 0; i < TestItems.ClassAdrSpace.lstDALICMDInfo.Count; i++)
                {
                    //读数据命令集合--》类属性命令信息类_通讯中间类数据（发送次数_二进制命令_反馈字符串_对比位置）
                    byte[] ucby_tmp_writebuf = TestItems.ClassAdrSpace.lstDALICMDInfo[i].UdaliCmd;
                    // Each entry gives the command bytes, the send count, the SceneN name, the
                    // expected reply and whether a reply is read.
                    int iSendCount = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Usendcount;
                    string tmpfunname = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Strfunname;
                    string StrCompareData = TestItems.ClassAdrSpace.lstDALICMDInfo[i].StrCompareData;
                    bool isRespOrNot = TestItems.ClassAdrSpace.lstDALICMDInfo[i].IsResp;

                    for (int j = 0; j < iSendCount; j++)
                    {
                        if (iSendCount > 1)
                        {
                            // Comflag is 1 only for commands sent more than once. Every command
                            // from ReadSceneCmd has count 1, so this branch does not run during
                            // reads.
                            InterWrapper.Comflag = 1;
                        }
                        //dali通讯reSend = 0
                        if (!isRespOrNot)
                        {
                            // The status of a send without a reply is not checked. Any message it
                            // leaves in Errstr still makes the end step use ErrorEndFrame.
                            InterWrapper.ProgrammTransmit("37", 0, ucby_tmp_writebuf, ref Errstr);
                        }
                        else
                        {
                            string TTmpStr = "";
                            // Errstr is an out argument here, so each reply query replaces any
                            // earlier message.
                            uint ltmpTemp = InterWrapper.ReadfromTransmit("35", 0, 2, ClassFuncation.GetHexString(ucby_tmp_writebuf), out lineTimer, out ucfdi_recvbuf, out Errstr);
                            if (ltmpTemp == 0)
                            {
                                // The reply bytes become a hex string so they can be compared with
                                // the expected text.
                                TTmpStr = ClassFuncation.GetStringHexBytes(ucfdi_recvbuf);
                            }
                            else
                            {
                                Errstr = CommonLanguage.TransCtr.Translate("No Response(Driver)");
                                bAbort = true;
                                break;
                            }
                            //当对比位置为00时
                            if (string.IsNullOrEmpty(StrCompareData))
                            {
                                // Read commands have no compare data, so the first reply byte is
                                // stored under the command name. DicDALISceneData is cleared for
                                // each click and each scene has one command, so Add never meets a
                                // duplicate key.
                                TestItems.ClassAdrSpace.DicDALISceneData.Add(tmpfunname, ucfdi_recvbuf[0]);
                            }
                            else
                                if (StrCompareData.ToUpper() != TTmpStr.ToUpper())
                                {
                                    // A reply that differs from the expected hex, ignoring case,
                                    // aborts the run with a driver error.
                                    Errstr = CommonLanguage.TransCtr.Translate("Response error(Driver)");
                                    bAbort = true;
                                    break;
                                }
                        }
                    }
                    if (bAbort)
                        break;

                    // Comflag is reset after each command's sends, so only the repeated sends run
                    // with 1.
                    InterWrapper.Comflag = 0;
                    // Each finished command passes 100 / Count with integer division; 16 read
                    // commands give 6 each.
                    this.Invoke(myAutoProDelegate, 100 / TestItems.ClassAdrSpace.lstDALICMDInfo.Count, false);
                }
                if (!bAbort)
                {
                    // The text boxes are filled only when every command succeeded. Then 100 with
                    // true completes the bar.
                    SetDALISceneParaValue();
                    this.Invoke(myAutoProDelegate, 100, true);
                }
            }

            //释放编程头
            if (Errstr != "")
            {
                // ErrorEndFrame runs when there is any error text and EndLineFrame otherwise, so
                // the programmer is released either way before the dialog appears.
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            // A 200 ms pause after the end frame, before the tip closes.
            System.Threading.Thread.Sleep(200);

            this.Invoke(new ThreadStart(() =>
            {
                // Closing the tip runs readState_Closing, which re-enables the main form and this
                // control. The result dialog then shows Errstr, with mode 1 for read; the write
                // task passes 0.
                readState.Close();
                FormResult frm = new FormResult(Errstr, 1, 0);
                frm.ShowDialog();
            }));
        }

        void readState_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Undoes the frmmain disabling done by both click handlers; read and write share this
            // path.
            frmmain.Enabled = true;
            this.Enabled = true;
        }

        /// <summary>
        /// 读取指令，返回参数值
        /// </summary>
        /// <param name="itemValue"></param>
        /// <param name="i"></param>
        public void SetDALIParaValue(string itemValue, int i)
        {
            if (this.InvokeRequired)
            {
                SetModelValueCallback callback = new SetModelValueCallback(SetDALIParaValue);
                this.Invoke(callback, itemValue, i);
            }
            else
            {
                try
                {
                    //行序号,扫描的行顺序判定为Scene几的值

                    if (i == 255)
                    {
                        //分解反馈：命令;数据
                        int len = itemValue.Split(';').Length;
                        // With i == 255, itemValue is 'command;data'. Characters 2-3 of the
                        // command are its second byte, and subtracting 0xB0 gives the scene;
                        // 'FFB3;80' gives B3 - B0 = 3 and shows 80 in scene 3. Any other i is used
                        // directly as the scene index.
                        if (len > 1)
                        {
                            string strTem1 = itemValue.Split(';')[0];
                            string strTem2 = itemValue.Split(';')[1];
                            int tem1 = Convert.ToInt16(strTem1.Substring(2, 2), 16);
                            int tem2 = tem1 - 0xb0;
                            SetDALISceneLine(strTem2, tem2);
                        }
                    }
                    else
                    {
                        SetDALISceneLine(itemValue, i);
                    }
                }
                catch
                { }
            }
        }

        //写操作
        private void butSend_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            if ((ProtocolManager.nowProgrammeWapper.GetSerialName) == "")
            {
                MessageBox.Show(CommonLanguage.TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), CommonLanguage.TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;

            if (ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer)
            {
                string Errstr = clsa.clsShortUI();
                if (Errstr != "")
                {
                    MessageBox.Show(Errstr);
                    return;
                }
                //判定场景是否为空(后续可在之前主程序统一处理)
                Errstr = "";
                // Ticked scenes with an empty value are rejected before any command is built.
                SceneLimit(ref Errstr);
                if (Errstr != "")
                {
                    MessageBox.Show(Errstr);
                    return;
                }

                //修改aline下的所有通讯项_通讯的属性使其有效
                TestItems.ClassAdrSpace.lstDALICMDInfo.Clear();

                //读数据命令集合--》类属性命令信息类，发送用（发送次数_二进制命令_反馈字符串_对比位置）
                WriteSceneDataUI();
                // If no scene is ticked, nothing is sent and the main form stays enabled.
                if (TestItems.ClassAdrSpace.lstDALICMDInfo.Count == 0)
                    return;
                //主窗口失效
                frmmain.Enabled = false;
                // The write reuses readState and readState_Closing, so the same re-enable path
                // runs after a write.
                readState = new CommunicationTip();
                readState.Task += new GlobalClass.FormStateEventDelegate(writeDALIScene_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new System.ComponentModel.CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
            }
        }

        //写DALITask
        private void writeDALIScene_Task()
        {
            // Errstr holds the message for the result dialog; empty means success.
            string Errstr = "";
            uint lineTimer = 4;
            byte[] ucfdi_recvbuf = null;
            this.Invoke(myAutoProDelegate, 0, false);

            this.Invoke(new ThreadStart(() =>
            {
                readState.SetUpdateProBar(1, false);
            }));

            //建立主从通讯
            uint tmpstate = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref Errstr);
            // A failed opening transmit skips every command and leads to ErrorEndFrame.
            if (tmpstate != 0)
            {
                //deviceError工作模式出问题
                Errstr = "R101;" + CommonLanguage.TransCtr.Translate("Response error(Programmer)");
            }
            else
            {
                //进度条到达10%
                this.Invoke(myAutoProDelegate, 10, false);
                // bAbort stops the command loop at the first reply that fails.
                bool bAbort = false;
                for (int i = 0; i < TestItems.ClassAdrSpace.lstDALICMDInfo.Count; i++)
                {
                    //读数据命令集合--》类属性命令信息类_通讯中间类数据（发送次数_二进制命令_反馈字符串_对比位置）
                    byte[] ucby_tmp_writebuf = TestItems.ClassAdrSpace.lstDALICMDInfo[i].UdaliCmd;
                    int iSendCount = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Usendcount;
                    string tmpfunname = TestItems.ClassAdrSpace.lstDALICMDInfo[i].Strfunname;
                    string StrCompareData = TestItems.ClassAdrSpace.lstDALICMDInfo[i].StrCompareData;
                    bool isRespOrNot = TestItems.ClassAdrSpace.lstDALICMDInfo[i].IsResp;

                    for (int j = 0; j < iSendCount; j++)
                    {
                        //写发（DTR下）需3发，另外有部分场景下需一发对比
                        if (iSendCount > 1)
                        {
                            // In lists from WriteSceneDataUI only the double store command has
                            // count 2, so Comflag is 1 only while it is sent.
                            InterWrapper.Comflag = 1;
                        }
                        //dali通讯reSend = 0
                        if (!isRespOrNot)
                        {
                            InterWrapper.ProgrammTransmit("37", 0, ucby_tmp_writebuf, ref Errstr);
                        }
                        else
                        {
                            string TTmpStr = "";
                            uint ltmpTemp = InterWrapper.ReadfromTransmit("35", 0, 2, ClassFuncation.GetHexString(ucby_tmp_writebuf), out lineTimer, out ucfdi_recvbuf, out Errstr);
                            if (ltmpTemp == 0)
                            {
                                TTmpStr = ClassFuncation.GetStringHexBytes(ucfdi_recvbuf);
                            }
                            else
                            {
                                Errstr = CommonLanguage.TransCtr.Translate("No Response(Driver)");
                                bAbort = true;
                                break;
                            }

                            // Only the read-back command has compare data. A reply that differs
                            // from it, ignoring case, aborts with a driver error.
                            if (string.IsNullOrEmpty(StrCompareData) == false)
                            {
                                if (StrCompareData.ToUpper() != TTmpStr.ToUpper())
                                {
                                    Errstr = CommonLanguage.TransCtr.Translate("Response error(Driver)");
                                    bAbort = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (bAbort)
                        break;

                    InterWrapper.Comflag = 0;
                    // With 48 commands for 16 ticked scenes, each step passes 2.
                    this.Invoke(myAutoProDelegate, 100 / TestItems.ClassAdrSpace.lstDALICMDInfo.Count, false);
                }
                if (!bAbort)
                {
                    // The bar is completed only when no command aborted.
                    this.Invoke(myAutoProDelegate, 100, true);
                }
            }

            //释放编程头
            if (Errstr != "")
            {
                InterWrapper.ErrorEndFrame();
            }
            else
            {
                InterWrapper.EndLineFrame();
            }
            System.Threading.Thread.Sleep(200);

            this.Invoke(new ThreadStart(() =>
            {
                readState.Close();
                FormResult frm = new FormResult(Errstr, 0, 0);
                frm.ShowDialog();
            }));
        }

        //设定读写按钮是否可见
        public void SetRW(bool fg)
        {
            // Shows or hides both buttons together without touching their enabled state.
            butReadPara.Visible = fg;
            butSend.Visible = fg;
        }

        //性能：12345进入场景模式先disableousd，进入manul时恢复
        public void SetEnableRW(bool fg)
        {
            // True shows and enables both buttons; false disables them but keeps their current
            // visibility.
            if (fg)
            {
                butReadPara.Visible = fg;
                butSend.Visible = fg;
            }
            butReadPara.Enabled = fg;
            butSend.Enabled = fg;
        }

        /// <summary>
        /// 场景选择所有或者非所有
        /// </summary>
        private void checkBoxMyScene_Click(object sender, EventArgs e)
        {
            // The box is unticked on every click, so it acts as a push button and its label
            // carries the state.
            checkBoxMyScene.Checked = false;
            // The choice depends on the translated label containing the translated word 'All',
            // which is true for 'Select All' and false for 'Select None'.
            if (checkBoxMyScene.Text.Contains(CommonLanguage.TransCtr.Translate("All")))
            {
                // Selecting all sets cSceneCt to 0 and BMdyDALIScene to true, the same pair
                // PaseDataToUI derives on the next load.
                cSceneCt = 0;
                TestItems.DALISceneDim.BMdyDALIScene = true;
                checkBoxMyScene.Text = CommonLanguage.TransCtr.Translate("Select None(Read/Write)");
                SetSceneCheck(true);
            }
            else
            {
                cSceneCt = 1;
                TestItems.DALISceneDim.BMdyDALIScene = false;
                checkBoxMyScene.Text = CommonLanguage.TransCtr.Translate("Select All(Read/Write)");
                SetSceneCheck(false);
            }
        }

        private void SetSceneCheck(bool check)
        {
            // Each assignment fires that scene's CheckedChanged handler when the state changes,
            // which updates its text box and BDALISceneEn.
            checkScene0.Checked = check;
            checkScene1.Checked = check;
            checkScene2.Checked = check;
            checkScene3.Checked = check;
            checkScene4.Checked = check;
            checkScene5.Checked = check;
            checkScene6.Checked = check;
            checkScene7.Checked = check;
            checkScene8.Checked = check;
            checkScene9.Checked = check;
            checkScene10.Checked = check;
            checkScene11.Checked = check;
            checkScene12.Checked = check;
            checkScene13.Checked = check;
            checkScene14.Checked = check;
            checkScene15.Checked = check;
        }

        private void checkScene0_CheckedChanged(object sender, EventArgs e)
        {
            // The text box is editable only while its scene is ticked. The flag is stored in
            // BDALISceneEn so the next PaseDataToUI restores the tick.
            uArryScene[0].Enabled = checkScene0.Checked;
            TestItems.DALISceneDim.BDALISceneEn[0] = checkScene0.Checked;
        }

        private void checkScene1_CheckedChanged(object sender, EventArgs e)
        {
            uArryScene[1].Enabled = checkScene1.Checked;
            TestItems.DALISceneDim.BDALISceneEn[1] = checkScene1.Checked;
        }

        private void checkScene2_CheckedChanged(object sender, EventArgs e)
        {
            textScene2.Enabled = checkScene2.Checked;
            TestItems.DALISceneDim.BDALISceneEn[2] = checkScene2.Checked;
        }

        private void checkScene3_CheckedChanged(object sender, EventArgs e)
        {
            textScene3.Enabled = checkScene3.Checked;
            TestItems.DALISceneDim.BDALISceneEn[3] = checkScene3.Checked;
        }

        private void checkScene4_CheckedChanged(object sender, EventArgs e)
        {
            textScene4.Enabled = checkScene4.Checked;
            TestItems.DALISceneDim.BDALISceneEn[4] = checkScene4.Checked;
        }

        private void checkScene5_CheckedChanged(object sender, EventArgs e)
        {
            textScene5.Enabled = checkScene5.Checked;
            TestItems.DALISceneDim.BDALISceneEn[5] = checkScene5.Checked;
        }

        private void checkScene6_CheckedChanged(object sender, EventArgs e)
        {
            textScene6.Enabled = checkScene6.Checked;
            TestItems.DALISceneDim.BDALISceneEn[6] = checkScene6.Checked;
        }

        private void checkScene7_CheckedChanged(object sender, EventArgs e)
        {
            textScene7.Enabled = checkScene7.Checked;
            TestItems.DALISceneDim.BDALISceneEn[7] = checkScene7.Checked;
        }

        private void checkScene8_CheckedChanged(object sender, EventArgs e)
        {
            textScene8.Enabled = checkScene8.Checked;
            TestItems.DALISceneDim.BDALISceneEn[8] = checkScene8.Checked;
        }

        private void checkScene9_CheckedChanged(object sender, EventArgs e)
        {
            textScene9.Enabled = checkScene9.Checked;
            TestItems.DALISceneDim.BDALISceneEn[9] = checkScene9.Checked;
        }

        private void checkScene10_CheckedChanged(object sender, EventArgs e)
        {
            textScene10.Enabled = checkScene10.Checked;
            TestItems.DALISceneDim.BDALISceneEn[10] = checkScene10.Checked;
        }

        private void checkScene11_CheckedChanged(object sender, EventArgs e)
        {
            textScene11.Enabled = checkScene11.Checked;
            TestItems.DALISceneDim.BDALISceneEn[11] = checkScene11.Checked;
        }

        private void checkScene12_CheckedChanged(object sender, EventArgs e)
        {
            textScene12.Enabled = checkScene12.Checked;
            TestItems.DALISceneDim.BDALISceneEn[12] = checkScene12.Checked;
        }

        private void checkScene13_CheckedChanged(object sender, EventArgs e)
        {
            textScene13.Enabled = checkScene13.Checked;
            TestItems.DALISceneDim.BDALISceneEn[13] = checkScene13.Checked;
        }

        private void checkScene14_CheckedChanged(object sender, EventArgs e)
        {
            textScene14.Enabled = checkScene14.Checked;
            TestItems.DALISceneDim.BDALISceneEn[14] = checkScene14.Checked;
        }

        private void checkScene15_CheckedChanged(object sender, EventArgs e)
        {
            textScene15.Enabled = checkScene15.Checked;
            TestItems.DALISceneDim.BDALISceneEn[15] = checkScene15.Checked;
        }

        private void butChange_Click(object sender, EventArgs e)
        {
            // Passes the click on to butClick subscribers with the same sender and arguments.
            butClick(sender,e);
        }
    }
}
