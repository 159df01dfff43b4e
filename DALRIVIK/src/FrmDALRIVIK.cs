/*
 * Builds a main window whose pages depend on ProtocolManager.eProtocolType. CreatePages makes
 * every possible page once, and each model selection replaces the item list and re-adds to the tab
 * control just the pages whose function codes the series has. Selection cascades from series to
 * model to channel through the combo boxes' change handlers. Item values reach the pages through
 * SetPagesConditions after a load, default, open or read; Write first runs CheckWrite and then
 * WriteItems. Read and Write run inside a CommunicationTip progress window with the main window
 * disabled, and the task sends progress and results back through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using CommonClassGrp;
using CommonLanguage;
using Communication;
using DALRIVIK.TestItems;
using DALRIVIK.UControl;
using GeneralUpdate;

namespace DALRIVIK
{
    /// <summary>
    /// Main window: the pages of the interface chosen in FormConectSet, one tab each, the series,
    /// model and channel choice, and Read, Write, Default, Open, Save and About over the feature
    /// items (UserControlCommand). Layout is set in code.
    /// </summary>
    public class FrmDALRIVIK : Form
    {
        private FlowLayoutPanel panelTop;
        private TabcontrolTF tabMain;
        private ComboBox comboBoxSeries;
        private ComboBox comboBoxModel;
        private Label labelChannel;
        private ComboBox comboBoxChannel;
        private Label labelDevice;
        private ComboBox comboBoxDevice;
        private Button butRead;
        private Button butWrite;
        private Button butAuto;
        private Button butDefault;
        private Button butOpen;
        private Button butSave;
        private Button butAbout;

        /// <summary>
        /// Shared by the DALI pages; it broadcasts, as no device search exists.
        /// </summary>
        private ClassShortAdr clsShortAdr = new ClassShortAdr();
        /// <summary>
        /// Holds the series information for the chosen model and is set in
        /// comboBoxModel_SelectedIndexChanged; HasFunction and most pages use only its first entry.
        /// </summary>
        private ItemSeriesInfo[] iteminfo = new ItemSeriesInfo[0];
        /// <summary>
        /// Holds the items of the chosen model and is replaced on each model change; Read, Write,
        /// Auto, Default, Open and Save all work on this list.
        /// </summary>
        private List<ItemBase> lstItems = new List<ItemBase>();
        /// <summary>
        /// Every page made for the interface, and the function codes of which any one shows it
        /// (none = always; "-code" = when the series lacks that code).
        /// </summary>
        private List<TabPage> lstPages = new List<TabPage>();
        /// <summary>
        /// Runs parallel to lstPages: entry i holds the function codes for page i.
        /// </summary>
        private List<string[]> lstPageFun = new List<string[]>();
        /// <summary>
        /// The progress window of the running Read or Write; SetProgress posts to it.
        /// </summary>
        private CommunicationTip operateState;
        /// <summary>
        /// The last absolute progress value reported, so SetProgress can pass the bar only the
        /// increase.
        /// </summary>
        private int uProgress;

        public FrmDALRIVIK()
        {
            Text = "DALRIVIK";
            ClientSize = new Size(1100, 760);
            StartPosition = FormStartPosition.CenterScreen;
            Font = new Font("Arial", 11.75F, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));

            panelTop = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 38, Padding = new Padding(4) };
            tabMain = new TabcontrolTF { Name = "tabMain", Dock = DockStyle.Fill };
            comboBoxSeries = new ComboBox { Name = "comboBoxSeries", DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
            comboBoxModel = new ComboBox { Name = "comboBoxModel", DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            labelChannel = new Label { Name = "labelChannel", Text = TransCtr.Translate("Channel"), AutoSize = true, Margin = new Padding(8, 7, 0, 0) };
            comboBoxChannel = new ComboBox { Name = "comboBoxChannel", DropDownStyle = ComboBoxStyle.DropDownList, Width = 60 };
            labelDevice = new Label { Name = "labelDevice", Text = TransCtr.Translate("Device"), AutoSize = true, Margin = new Padding(8, 7, 0, 0) };
            comboBoxDevice = new ComboBox { Name = "comboBoxDevice", DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };
            butRead = new Button { Name = "butRead", Text = TransCtr.Translate("Read"), AutoSize = true };
            butWrite = new Button { Name = "butWrite", Text = TransCtr.Translate("Write"), AutoSize = true };
            // The Auto button is shown only for the NFC programmer.
            butAuto = new Button { Name = "butAuto", Text = TransCtr.Translate("Auto"), AutoSize = true, Visible = ProtocolManager.eProtocolType == ProtocolType.NFC_Programmer };
            butDefault = new Button { Name = "butDefault", Text = TransCtr.ReturnString("Default", "默认值"), AutoSize = true };
            butOpen = new Button { Name = "butOpen", Text = TransCtr.Translate("Open..."), AutoSize = true };
            butSave = new Button { Name = "butSave", Text = TransCtr.Translate("Save..."), AutoSize = true };
            butAbout = new Button { Name = "butAbout", Text = TransCtr.ReturnString("About", "关于软件"), AutoSize = true };
            panelTop.Controls.AddRange(new Control[] {
                new Label { Text = TransCtr.Translate("Series"), AutoSize = true, Margin = new Padding(0, 7, 0, 0) }, comboBoxSeries,
                new Label { Text = TransCtr.Translate("Model"), AutoSize = true, Margin = new Padding(8, 7, 0, 0) }, comboBoxModel,
                labelChannel, comboBoxChannel, labelDevice, comboBoxDevice,
                butRead, butWrite, butAuto, butDefault, butOpen, butSave, butAbout });
            // tabMain is added before panelTop so that the Top panel docks first and the Fill tab
            // control takes the space below it instead of lying under the panel.
            Controls.Add(tabMain);
            Controls.Add(panelTop);

            comboBoxSeries.SelectedIndexChanged += comboBoxSeries_SelectedIndexChanged;
            comboBoxModel.SelectedIndexChanged += comboBoxModel_SelectedIndexChanged;
            comboBoxChannel.SelectedIndexChanged += comboBoxChannel_SelectedIndexChanged;
            butRead.Click += butRead_Click;
            butWrite.Click += butWrite_Click;
            butAuto.Click += butAuto_Click;
            butDefault.Click += butDefault_Click;
            butOpen.Click += butOpen_Click;
            butSave.Click += butSave_Click;
            butAbout.Click += butAbout_Click;

            // The pages must exist before the series list is filled, because selecting the first
            // series at once runs the model handler, which walks lstPages.
            CreatePages();
            // The device choice is only for the DALI programmer, whose Short Address page receives
            // this combo box.
            labelDevice.Visible = comboBoxDevice.Visible = ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer;
            comboBoxSeries.Items.AddRange(DBHelp.GetSeriesUIFrontView((int)ProtocolManager.eProtocolType).ToArray());
            if (comboBoxSeries.Items.Count > 0)
            {
                // Setting the index raises comboBoxSeries_SelectedIndexChanged, which fills the
                // models and selects the first one, which in turn loads the series. With no
                // series, lstItems stays empty and Read, Write and Auto do nothing.
                comboBoxSeries.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Makes the pages of the interface: its own pages, then the feature pages its items write
        /// (DMX's own Dimming Mode page stands in for UControlDimSet); UserSceneData comes before
        /// DALIDimControl, which takes it.
        /// </summary>
        private void CreatePages()
        {
            ProtocolType eType = ProtocolManager.eProtocolType;
            if (eType == ProtocolType.DMX_Programmer)
            {
                // DMX gets its test, information and dimming pages and its own Dimming Mode page,
                // all with no codes and so always shown.
                AddPage(new UControlDMXTest(this), "DMX Test");
                AddPage(new UContlDMXInfo(this), "DMX Information");
                AddPage(new UControlDMXDim(this), "DMX Dimming");
                AddPage(new UControlDMXDimMode(), "Dimming Mode");
            }
            else if (eType == ProtocolType.PRG_DALI_Programmer)
            {
                // One scene page instance serves both as a tab and as the data source of the DALI
                // Dimming page made below.
                UserSceneData ucScene = new UserSceneData(this, clsShortAdr);
                AddPage(new UControlDALITest(), "DALI Test");
                AddPage(new UserShortAddress(this, clsShortAdr, comboBoxDevice), "Short Address");
                AddPage(new UserGroup(this, clsShortAdr), "Group");
                AddPage(ucScene, "Scene");
                AddPage(new DALIDimControl(this, clsShortAdr, ucScene), "DALI Dimming");
                AddPage(new UControlDALIDimMode(), "Dimming Mode");
            }
            else if (eType == ProtocolType.NFC_Programmer)
            {
                AddPage(new UControlNFCTest(), "NFC");
            }
            // Exactly one Current page shows per series: this one when the series lacks code 2050,
            // the next one when it has it; both carry the title Current.
            AddPage(new UControlMulCur(), "Current", "-2050");
            AddPage(new UControlNCUMulCur(), "Current", "2050");
            if (eType != ProtocolType.PRG_DALI_Programmer)
            {
                if (eType != ProtocolType.DMX_Programmer)
                {
                    AddPage(new UControlDimSet(), "Dimming Mode");
                }
                // This page is shown when the series has any of the three codes.
                AddPage(new UControlTenDim(), "Power On Level", "2034", "2019", "2043");
            }
            AddPage(new UControlOLC(), "OLC", "2008");
            AddPage(new UControlExtOTP(), "External OTP", "2021");
            AddPage(new UControlIntOTP(), "Internal OTP", "2022");
            AddPage(new UControlEOL(), "EOL", "2023");
            AddPage(new UControlUV(), "UV", "2024");
            AddPage(new UCHotVotSet(), "No-load Voltage", "2042");
            AddPage(new UControlRelaySet(), "Relay", "2046");
            if (eType == ProtocolType.PRG_DALI_Programmer)
            {
                // Luminaire Info and Diagnostics share code 4003, so they appear together.
                AddPage(new UCDALI2Bus(), "DALI-2 Bus", "4002");
                AddPage(new UControlD4ILumenInfo(), "Luminaire Info", "4003");
                AddPage(new UControlDiag(), "Diagnostics", "4003");
            }
            else if (eType == ProtocolType.NFC_Programmer)
            {
                // NFC gets its own scene and dimming pair, shown only for code 4000, again with
                // the scene page made first.
                UserSceneData ucScene = new UserSceneData(this, clsShortAdr);
                AddPage(new UCDALI2Bus(), "DALI-2 Bus", "4002");
                AddPage(new UserGroup(this, clsShortAdr), "Group", "4000");
                AddPage(ucScene, "Scene", "4000");
                AddPage(new DALIDimControl(this, clsShortAdr, ucScene), "DALI Dimming", "4000");
            }
            else
            {
                // Any other interface, DMX included, gets the Voltage page for code 2028 or 2037.
                AddPage(new UserControlVoltage(), "Voltage", "2028", "2037");
            }
        }

        private void AddPage(Control ucPage, string sTitle, params string[] sFun)
        {
            // The title is translated once here, so it follows the language in force when the
            // window is built.
            TabPage tp = new TabPage(TransCtr.Translate(sTitle));
            tp.AutoScroll = true;
            tp.Controls.Add(ucPage);
            // Pages are only stored here; comboBoxModel_SelectedIndexChanged decides which of them
            // go into tabMain.
            lstPages.Add(tp);
            lstPageFun.Add(sFun);
        }

        /// <summary>
        /// A function code of the series in any of its 0-10V, DALI or DMX lists.
        /// </summary>
        private bool HasFunction(string sFun)
        {
            // This reads iteminfo[0], so it may only run once a series has loaded; a null list
            // counts as lacking the code.
            ItemSeriesInfo info = iteminfo[0];
            return (info.LstTenVauxFuntInfoCfg != null && info.LstTenVauxFuntInfoCfg.Contains(sFun))
                || (info.LstDALIFuntInfoCfg != null && info.LstDALIFuntInfoCfg.Contains(sFun))
                || (info.LstDMXFuntInfoCfg != null && info.LstDMXFuntInfoCfg.Contains(sFun));
        }

        private void comboBoxSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxModel.Items.Clear();
            // Lists the models of the chosen series for this interface; selecting the first one
            // raises comboBoxModel_SelectedIndexChanged.
            comboBoxModel.Items.AddRange(DBHelp.GetSeriesUISuffixView(comboBoxSeries.Text, (int)ProtocolManager.eProtocolType).ToArray());
            if (comboBoxModel.Items.Count > 0)
            {
                comboBoxModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Loads the series and model, makes its items with their default values and shows the
        /// pages its function codes call for.
        /// </summary>
        private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            iteminfo = UserControlCommand.GetSeriesItems(comboBoxSeries.Text, comboBoxModel.Text);
            if (iteminfo.Length == 0)
            {
                // A model without series information leaves the items, channels and pages as they
                // were.
                return;
            }
            lstItems = UserControlCommand.CreateItems(iteminfo);

            comboBoxChannel.Items.Clear();
            // Adds one entry per channel, CH1 to CHn, where n is UMulCount of the first entry; for
            // example, 3 gives CH1, CH2 and CH3.
            for (int i = 1; i <= iteminfo[0].UMulCount; i++)
            {
                comboBoxChannel.Items.Add("CH" + i.ToString());
            }
            // After Clear, choosing index 0 raises comboBoxChannel_SelectedIndexChanged, so
            // ClassMulInfo.uMulCHindex goes back to 0 for the new series.
            comboBoxChannel.SelectedIndex = 0;
            // The channel choice is hidden when the series has a single channel.
            labelChannel.Visible = comboBoxChannel.Visible = iteminfo[0].UMulCount > 1;
            foreach (TabPage tp in lstPages)
            {
                // A new series: the current page's curve goes back to CH1, which every series has.
                if (tp.Controls[0] is UControlMulCur p)
                {
                    p.UCurCurveFlag = 0;
                }
            }

            // Pages are re-added in creation order, so the tabs keep a fixed order whatever the
            // series.
            tabMain.TabPages.Clear();
            for (int i = 0; i < lstPages.Count; i++)
            {
                bool bShow = lstPageFun[i].Length == 0;
                foreach (string sFun in lstPageFun[i])
                {
                    // Codes combine by OR. For a series with 2050, the "-2050" Current page gets
                    // !true and stays hidden while the "2050" page shows; a page with no codes
                    // starts as true.
                    bShow |= sFun.StartsWith("-") ? !HasFunction(sFun.Substring(1)) : HasFunction(sFun);
                }
                if (bShow)
                {
                    tabMain.TabPages.Add(lstPages[i]);
                }
            }
            // Only the pages just shown receive the new values.
            SetPagesConditions();
        }

        private void comboBoxChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The channel is kept in the static ClassMulInfo.uMulCHindex rather than in this form;
            // index 0 is CH1.
            ClassMulInfo.uMulCHindex = (byte)comboBoxChannel.SelectedIndex;
        }

        /// <summary>
        /// Puts the items' values onto every shown page.
        /// </summary>
        public void SetPagesConditions()
        {
            // Walks only the shown pages, so hidden ones keep what they last received; each page
            // is matched by the type of its one control.
            foreach (TabPage tp in tabMain.TabPages)
            {
                switch (tp.Controls[0])
                {
                    // The Current pages take every series entry; the other pages take only the
                    // first.
                    case UControlMulCur p: p.setItemConditions(iteminfo); break;
                    case UControlNCUMulCur p: p.setItemConditions(iteminfo); break;
                    case UControlDimSet p: p.setItemConditions(iteminfo[0]); break;
                    case UControlTenDim p: p.setItemConditions(iteminfo[0]); break;
                    case UControlOLC p: p.setItemConditions(iteminfo[0]); break;
                    case UControlExtOTP p: p.setItemConditions(iteminfo[0]); break;
                    case UControlIntOTP p: p.setItemConditions(iteminfo[0]); break;
                    case UControlEOL p: p.setItemConditions(iteminfo[0]); break;
                    case UControlUV p: p.setItemConditions(iteminfo[0]); break;
                    case UCHotVotSet p: p.setItemConditions(iteminfo[0]); break;
                    case UControlRelaySet p: p.setItemConditions(iteminfo[0]); break;
                    case UCDALI2Bus p: p.setItemConditions(iteminfo[0]); break;
                    case UControlD4ILumenInfo p: p.setItemConditions(iteminfo[0]); break;
                    case UControlDiag p: p.setItemConditions(iteminfo[0]); break;
                    case UControlDALITest p: p.setItemConditions(iteminfo[0]); break;
                    case UserShortAddress p: p.setItemConditions(iteminfo[0]); break;
                    case UserGroup p: p.setItemConditions(iteminfo[0]); break;
                    case UserSceneData p: p.setItemConditions(iteminfo[0]); break;
                    case DALIDimControl p: p.setItemConditions(iteminfo[0]); break;
                    // The Dimming Mode pages also call SwithchSeriesSet after taking the values.
                    case UControlDALIDimMode p: p.setItemConditions(iteminfo[0]); p.SwithchSeriesSet(); break;
                    case UControlNFCTest p: p.setItemConditions(iteminfo[0]); break;
                    case UControlDMXTest p: p.setItemConditions(iteminfo[0]); break;
                    case UContlDMXInfo p: p.setItemConditions(iteminfo[0]); break;
                    case UControlDMXDim p: p.setItemConditions(iteminfo[0]); break;
                    case UControlDMXDimMode p: p.setItemConditions(iteminfo[0]); p.SwithchSeriesSet(); break;
                }
            }
        }

        /// <summary>
        /// The shown pages' own limit checks, then the items' (ClassUIInfoRelated); returns the
        /// first message, or "" when a write may go ahead.
        /// </summary>
        public string CheckWrite()
        {
            string sTip = "";
            bool btipflag = false;
            // Pages are checked in tab order and the first message wins, so the later pages and
            // the item checks are not run.
            foreach (TabPage tp in tabMain.TabPages)
            {
                switch (tp.Controls[0])
                {
                    case UControlMulCur p: sTip = p.LimitChannelMULCur(); break;
                    case UControlNCUMulCur p: sTip = p.LimitChannelMULCur(); break;
                    case UControlDimSet p: sTip = p.LimitXYDdim(ref btipflag); break;
                    case UControlOLC p: sTip = p.LimitOLCValue(); break;
                    case UControlIntOTP p: sTip = p.LimitIntOTP(); break;
                    case UControlD4ILumenInfo p: sTip = p.LimitD4i(); break;
                    case UserSceneData p: p.SceneLimit(ref sTip); break;
                    // The level limits are checked only when the dimming check found nothing.
                    case DALIDimControl p: p.DALIDimLimit(ref sTip); if (sTip == "") { sTip = p.MaxMinLevelLimit(); } break;
                }
                if (sTip != "")
                {
                    return sTip;
                }
            }
            // The item limits run only once every shown page has passed.
            return new ClassUIInfoRelated().LimitDataReturnTip(iteminfo);
        }

        /// <summary>
        /// Writes the items to the driver through the interface set up by SetProtocolParameters;
        /// returns "" or the "code;message" error.
        /// </summary>
        public string WriteDriver(Action<int> progress)
        {
            // progress receives absolute values, which SetProgress turns into steps.
            return UserControlCommand.WriteItems(lstItems, progress);
        }

        /// <summary>
        /// Reads the items back from the driver (on DMX then the DMX Test page's parameters, which
        /// Write sends too) and, on success, shows them on the pages.
        /// </summary>
        public string ReadDriver(Action<int> progress)
        {
            string sErr = UserControlCommand.ReadItems(lstItems, progress);
            foreach (TabPage tp in lstPages)
            {
                // The DMX parameters are read only after the items read without error, and the DMX
                // Test page is looked up in lstPages.
                if (sErr == "" && tp.Controls[0] is UControlDMXTest p)
                {
                    sErr = p.ReadDMXPara();
                }
            }
            if (sErr == "")
            {
                // RunTask calls this from its task, so the page update is marshalled to the
                // window's thread with Invoke when needed.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(SetPagesConditions));
                }
                else
                {
                    SetPagesConditions();
                }
            }
            return sErr;
        }

        public void RestoreDefault()
        {
            // Every item goes back to its default, and then the shown pages are refreshed.
            foreach (ItemBase item in lstItems)
            {
                item.RestoreDefaultValue();
            }
            SetPagesConditions();
        }

        /// <summary>
        /// Loads a feature file into the items and the pages; returns "" or the first item's error.
        /// </summary>
        public string OpenFeatureFile(string sFileName)
        {
            string sErr = "";
            // Items load from the same file in order, and the first error stops the loop. Earlier
            // items then keep the file's values and later ones keep their old values; the pages
            // are refreshed either way.
            foreach (ItemBase item in lstItems)
            {
                sErr = item.LoadCFGFile(sFileName);
                if (sErr != "")
                {
                    break;
                }
            }
            SetPagesConditions();
            return sErr;
        }

        public void SaveFeatureFile(string sFileName)
        {
            // Each item writes its own part into the one file, and no failure is reported back.
            foreach (ItemBase item in lstItems)
            {
                item.SaveCFGFile(sFileName);
            }
        }

        /// <summary>
        /// The pages' check before a transfer: a fresh wrapper for the chosen interface, or the
        /// code's message when none was chosen.
        /// </summary>
        private bool InterfaceReady()
        {
            // Makes a fresh wrapper for the chosen interface each time; an empty serial name means
            // no programmer was found.
            ProtocolManager.SetProtocolParameters();
            if (ProtocolManager.nowProgrammeWapper.GetSerialName == "")
            {
                MessageBox.Show(TransCtr.Translate("No interface found. Please make true programmer devices connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs a write (0) or read (1) in the progress window, then shows the result.
        /// </summary>
        private void RunTask(int fa)
        {
            // The main window stays disabled until the progress window closes.
            Enabled = false;
            uProgress = 0;
            operateState = new CommunicationTip();
            operateState.Task += delegate
            {
                // Any fa other than Write performs a read.
                string sErr = fa == IntelligentProgrammerResult.Write ? WriteDriver(SetProgress) : ReadDriver(SetProgress);
                // Closing the progress window and showing the result dialog are done through
                // Invoke on the window's thread.
                Invoke(new ThreadStart(delegate
                {
                    operateState.Close();
                    // FormResult reports sErr, where "" means success, for the operation fa.
                    FormResult formResult = new FormResult(sErr, fa, 0);
                    formResult.ShowDialog();
                }));
            };
            // Closing the progress window also ends the task, so the window comes back either way.
            operateState.FormClosed += delegate { Enabled = true; };
            // The handlers are attached before Come and DoTask, so they are in place when the task
            // runs.
            operateState.Come();
            operateState.DoTask();
        }

        private void SetProgress(int uValue)
        {
            // For example, reports of 30 and then 55 give steps of 30 and 25, because the bar
            // takes increases; RunTask resets uProgress to 0.
            int uStep = uValue - uProgress;
            uProgress = uValue;
            // The call is invoked on the progress window because it comes from the task.
            operateState.Invoke(new GlobalClass.SetUpdateProBarDelegate(operateState.SetUpdateProBar), new object[] { uStep, false });
        }

        private void butRead_Click(object sender, EventArgs e)
        {
            // Read needs only a loaded model and an interface; the limit checks apply only to
            // writing.
            if (lstItems.Count > 0 && InterfaceReady())
            {
                RunTask(IntelligentProgrammerResult.Read);
            }
        }

        private void butWrite_Click(object sender, EventArgs e)
        {
            if (WriteReady())
            {
                RunTask(IntelligentProgrammerResult.Write);
            }
        }

        /// <summary>
        /// Before Write and Auto: items, an interface and CheckWrite passing (its tip is shown
        /// otherwise).
        /// </summary>
        private bool WriteReady()
        {
            if (lstItems.Count == 0 || !InterfaceReady())
            {
                return false;
            }
            // This runs after the interface check, so a missing programmer is reported before any
            // limit message.
            string sTip = CheckWrite();
            if (sTip != "")
            {
                MessageBox.Show(sTip);
                return false;
            }
            return true;
        }

        /// <summary>
        /// NFC automatic programming: the items written tag after tag until Stop (FormNFCAuto).
        /// </summary>
        private void butAuto_Click(object sender, EventArgs e)
        {
            if (!WriteReady())
            {
                return;
            }
            // The main window stays disabled until AutoWrite returns.
            Enabled = false;
            new FormNFCAuto().AutoWrite(lstItems);
            Enabled = true;
        }

        private void butDefault_Click(object sender, EventArgs e)
        {
            RestoreDefault();
        }

        private void butOpen_Click(object sender, EventArgs e)
        {
            // Feature files are INI files; OpenFeatureFile loads every item from the one file
            // chosen.
            OpenFileDialog dlg = new OpenFileDialog { Filter = "INI (*.ini)|*.ini" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The pages are refreshed even when an item failed, and the first error is shown.
                string sErr = OpenFeatureFile(dlg.FileName);
                if (sErr != "")
                {
                    MessageBox.Show(sErr);
                }
            }
        }

        private void butSave_Click(object sender, EventArgs e)
        {
            // DefaultExt adds .ini when the name typed has no extension.
            SaveFileDialog dlg = new SaveFileDialog { Filter = "INI (*.ini)|*.ini", DefaultExt = "ini" };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                SaveFeatureFile(dlg.FileName);
            }
        }

        private void butAbout_Click(object sender, EventArgs e)
        {
            // The version from UpdateClass is passed with it to the About dialog.
            UpdateClass upd = new UpdateClass();
            new FormAbout(upd, upd.GetVersion()).ShowDialog();
        }
    }
}
