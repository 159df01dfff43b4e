/*
 * Lets the user opt in to reading a driver's UID over a DMX programmer and shows the reply in a
 * text box. The check box enables the parameter group and decides whether GetDmxReadFun returns a
 * read command. The button handler checks for a port, builds the command list, disables the main
 * form and starts a CommunicationTip progress window whose task runs readDMXPara_Task. That task
 * sends each command, collects hex replies, hands them to SetDMXParaValue, closes the port and
 * shows a result dialog. The click handler must fill lstDmxOpert and InterWrapper before DoTask,
 * because the task reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using CommonClassGrp;
using Communication;
using CommonLanguage;

namespace DALRIVIK
{
    public partial class UContlDMXInfo : UserControl
    {
        #region X-DEFAULT
        //********************定义变量********************
        private Form frmmain;                            //父窗体
        /// <summary>
        /// Taken from ProtocolManager.nowProgrammeWapper on each button click; the task uses it for
        /// every read and closes its port at the end.
        /// </summary>
        private IProgrammeWapper InterWrapper;          //通讯接口
        private CommunicationTip readState = new CommunicationTip();        //读取灯具数据时状态
        private GlobalClass.SetUpdateProBarDelegate myAutoProDelegate;          //声明进度条代理
        /// <summary>
        /// Set false before each read; while false, the task copies the read values into the
        /// controls.
        /// </summary>
        private bool bWflag;                            //写操作标志
        /// <summary>
        /// Filled on click; the task divides its progress range by this count, so the click handler
        /// returns early rather than start a task with an empty list.
        /// </summary>
        List<ClassMulChannel.ClassDmxCmd> lstDmxOpert = new List<ClassMulChannel.ClassDmxCmd>();                   //需要操作的命令
        /// <summary>
        /// Filled by the transport on each read; an empty value, together with a zero error code,
        /// counts as success. It is also the message shown in the final FormResult dialog.
        /// </summary>
        string sErrstr = string.Empty;              //读取时错误报告
        string sReadData = string.Empty;            //读取时数据
        //********************初始化变量及控件********************
        public UContlDMXInfo(Form frmm)
        {
            // Kept so the parent form can be disabled during a read and re-enabled when the
            // progress window closes.
            frmmain = frmm;
            InitializeComponent();
        }

        //********************提取当前在线可支持条件********************
        public void setItemConditions(ItemSeriesInfo tmpInfo)
        {
            this.ApplyResource();
        }

        //********************读写控件相关*********************
        private void checkBxRWDmxPara_CheckedChanged(object sender, EventArgs e)
        {
            groupBoxPara.Enabled = checkBxRWDmxPara.Checked;
        }

        //********************用户控件加载相关*********************
        private void UserContlDMXInfo_Load(object sender, EventArgs e)
        {
            // Syncs the group with the check box's starting state, since CheckedChanged only fires
            // on a change.
            groupBoxPara.Enabled = checkBxRWDmxPara.Checked;
        }

        //********************资源文件*************************
        public void ApplyResource()
        {
            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(UContlDMXInfo));
            // Walks the top-level controls and one level inside group boxes. TextBoxes in a group
            // get the font but no resource text, so a read UID is not overwritten.
            foreach (Control c in this.Controls)
            {//所有控件字体 
                c.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                resources.ApplyResources(c, c.Name);                                                      //应用资源文字
                if (c is GroupBox)
                {
                    foreach (Control cInG in c.Controls)
                    {
                        if (cInG is TextBox)
                        {
                            cInG.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                        }
                        else
                        {
                            cInG.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                            resources.ApplyResources(cInG, cInG.Name);
                        }
                    }
                }
            }
            this.Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
            // "$this" is the resource key the designer uses for the control itself.
            resources.ApplyResources(this, "$this");   //应用资源文字
        }

        //********************读DMX512参数操作********************
        public List<ClassMulChannel.ClassDmxCmd> GetDmxReadFun()
        {
            List<ClassMulChannel.ClassDmxCmd> tmpDmxOpert = new List<ClassMulChannel.ClassDmxCmd>();
            if (checkBxRWDmxPara.Checked)
            {
                // Head "9B", offset 3, length 1, data "06"; SetDMXParaValue recognises the reply
                // by its offset of 3.
                tmpDmxOpert.Add(new ClassMulChannel.ClassDmxCmd("9B", 03, 01, "06"));    //UID
            }
            return tmpDmxOpert;
        }

        //********************读检测灯参数操作********************
        private void butReadDMXDim_Click(object sender, EventArgs e)
        {
            ProtocolManager.SetProtocolParameters();
            // An empty serial name means neither a programmer nor an NFC reader was found.
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No serial port and NFC Reader found. Please make true programmer or NFC reader connected to the computer."),
                    TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                return;
            }
            InterWrapper = ProtocolManager.nowProgrammeWapper;
            // Only the DMX programmer protocol starts a read; for other types the handler stops
            // after storing the wrapper.
            if (ProtocolManager.eProtocolType == ProtocolType.DMX_Programmer)
            {
                bWflag = false;
                lstDmxOpert = GetDmxReadFun();             //返回DMX512相关值
                if (lstDmxOpert.Count == 0)  //没有需要读取的值时
                {
                    return;
                }
                // Stays disabled until readState_Closing re-enables it.
                frmmain.Enabled = false;
                //★第一步处理
                readState = new CommunicationTip();
                // Task and Closing are wired before Come and DoTask so the handlers exist when the
                // window starts the work.
                readState.Task += new GlobalClass.FormStateEventDelegate(readDMXPara_Task);
                myAutoProDelegate = new GlobalClass.SetUpdateProBarDelegate(readState.SetUpdateProBar);
                readState.Closing += new CancelEventHandler(readState_Closing);
                readState.Come();
                readState.DoTask();
                this.Enabled = true;
            }
        }

        //********************读DMX512参数********************
        private void readDMXPara_Task()
        {
            uint nTimeOut = 4;
            byte[] bReadByte = new byte[0];
            bool bReadOk = true;
            // Progress starts at 0 and then 2, and the remaining 98 is split per command by
            // integer division: one command gives 98, three give 32 each.
            this.Invoke(myAutoProDelegate, 0, false);
            this.Invoke(new ThreadStart(() =>
            {    //实时获取数据
                readState.SetUpdateProBar(2, false);
            }));
            int uBarCount = 98 / lstDmxOpert.Count;
            InterWrapper.InterfaceReady(0);
            List<ClassMulChannel.ClassDmxCmd> lstDmxReadTmp = new List<ClassMulChannel.ClassDmxCmd>();
            foreach (ClassMulChannel.ClassDmxCmd DmxOpert in lstDmxOpert)
            {
                uint errcode = InterWrapper.ReadfromTransmit(DmxOpert.DmxCmdHead, DmxOpert.DmxCmdOffset, DmxOpert.DmxCmdLength, DmxOpert.DmxCmdData, out nTimeOut, out bReadByte, out sErrstr);
                // Success needs both a zero error code and an empty error string.
                if (errcode == 0 && sErrstr == string.Empty)
                {
                    sReadData = ClassFuncation.GetStringHexBytes(bReadByte);     //获取16进制字符
                    // The stored copy keeps head and offset, takes the request data parsed as hex
                    // as its third argument ("06" gives 6), and carries the reply's hex string as
                    // its data.
                    lstDmxReadTmp.Add(new ClassMulChannel.ClassDmxCmd(DmxOpert.DmxCmdHead, DmxOpert.DmxCmdOffset, Convert.ToUInt16(DmxOpert.DmxCmdData, 16), sReadData));
                }
                else
                {
                    // On the first failure this text replaces whatever the transport reported, the
                    // remaining commands are skipped, and no values reach the controls.
                    sErrstr = TransCtr.Translate("Response error(DMX512 Parameter)");
                    bReadOk = false;
                    break;              //如果读取出错则直接跳出
                }
                this.Invoke(new ThreadStart(() =>
                {    //实时获取数据
                    readState.SetUpdateProBar(uBarCount, false);
                }));
            }
            if (bReadOk)
            {
                if (!bWflag)
                {
                    SetDMXParaValue(lstDmxReadTmp);                    //赋当前值
                }
                this.Invoke(myAutoProDelegate, 100, true);                          //提示完成
                // Holds the completed bar on screen briefly before the window closes.
                Thread.Sleep(500);
            }
            // Reached on both success and failure.
            InterWrapper.ClosePort();
            this.Invoke(new ThreadStart(() =>
            {    //实时获取数据
                readState.Close();
                // Shows sErrstr, which is still empty after a successful read.
                FormResult CloseForm = new FormResult(sErrstr, 1, 0);
                CloseForm.ShowDialog();
            }));
        }

        //********************读取状态窗体正在关闭********************
        private void readState_Closing(object sender, CancelEventArgs e)
        {
            // Runs whenever the progress window closes, whatever the outcome of the read.
            frmmain.Enabled = true;
            this.Enabled = true;
        }

        //********************SetModelValue回调********************
        private delegate void SetModelValueCallback(List<ClassMulChannel.ClassDmxCmd> lstReadValue);

        //********************设置当前灯具判断********************
        public void SetDMXParaValue(List<ClassMulChannel.ClassDmxCmd> lstDmxReadTmp)
        {
            // When called off the UI thread, it re-invokes itself on the UI thread before touching
            // the text box.
            if (this.InvokeRequired)
            {
                SetModelValueCallback setModelValue = new SetModelValueCallback(SetDMXParaValue);
                this.Invoke(setModelValue, new object[] { lstDmxReadTmp });
            }
            else
            {
                uint entype;
                foreach (ClassMulChannel.ClassDmxCmd lampDim in lstDmxReadTmp)
                {
                    entype = lampDim.DmxCmdOffset;
                    switch (entype)
                    {
                        // Only offset 3, the UID, is mapped; replies with any other offset are
                        // ignored.
                        case 03:
                            textBoxDriveUID.Text = lampDim.DmxCmdData.ToUpper();          //UID
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        #endregion      //X-DEFAULT
    }
}
