/*
 * A WinForms control that sends DALI commands through the programmer wrapper selected in
 * ProtocolManager. Every send follows the same path. It refreshes the protocol settings, stops
 * with a warning if no serial port name is set, adopts ProtocolManager.nowProgrammeWapper, and
 * acts only when the protocol type is PRG_DALI_Programmer. It then disables the control, sends a
 * "21" frame, and on success sends one or more "37" frames whose address byte comes from
 * DALISendAdrMode. The slider T1Sd1 (0–254) holds the level that the step buttons and the slider
 * release share.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using CommonClassGrp;
using CommonLanguage;
using CommonDB;
using Communication;

namespace DALRIVIK {
  public partial class UControlDALITest :UserControl {
    /// <summary>
    /// Only a starting value; every handler replaces it with ProtocolManager.nowProgrammeWapper
    /// before sending, so the close and end-frame calls go to that wrapper.
    /// </summary>
    private IProgrammeWapper InterWrapper = new FTDIPRGWapper();
    /// <summary>
    /// Passed by ref to every ProgrammTransmit; the handlers treat a non-empty value as a failed
    /// send.
    /// </summary>
    private string sErrstr = string.Empty;

    /// <summary>
    /// The curve buttons start disabled and are enabled only while checkBoxEnableCurve is checked.
    /// </summary>
    public UControlDALITest() {
      this.InitializeComponent();//窗体初始化
      this.btnLinear.Enabled = false;
      this.btnLogair.Enabled = false;
    }
    /// <summary>
    /// Re-applies localized text and the fixed font to the whole control; nothing here reads
    /// tmpInfo.
    /// </summary>
    public void setItemConditions(ItemSeriesInfo tmpInfo) {
      this.ApplyResource();
    }
    //function:DALI数据发送模式
    private int DALISendAdrMode(int avr) {
      int lsta = 255;
      if(T1Rd4.Checked == true) {
        // Convert.ToInt16 throws if the combo text is not a number; the Load handler sets it to
        // "0" so there is always a valid value.
        int lshoadr = Convert.ToInt16(comboShortAdd.Text);
        lsta = ((lshoadr * 2) + avr);
      }
      else if(T1Rd2.Checked == true) {
        int lgrpadr = Convert.ToInt16(combogrop.Text);
        lsta = (128 + (lgrpadr * 2) + avr);
      }
      else if(T1Rd3.Checked == true) {
        // Gives 254 for a level and 255 for a fixed value, independent of both combos.
        lsta = (254 + avr);
      }
      else {
        // When no radio button is checked, this falls back to the same short-address encoding as
        // T1Rd4.
        int lwdmlds = Convert.ToInt16(comboShortAdd.Text);
        lsta = ((lwdmlds * 2) + avr);
      }
      return lsta;
    }
    /// <summary>
    /// 将当前区域控件文字进行国际化处理
    /// </summary>
    public void ApplyResource() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControlDALITest));
      foreach(Control ctr in this.Controls) {
        if(ctr.Name != "labCruve")//除RichTextBox外的控件进行国际化处理
        {
          ctr.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
          resources.ApplyResources(ctr, ctr.Name);
        }
        if(ctr is GroupBox) {
          foreach(Control lc in ctr.Controls) {
            //文本框内的数据不用国际化处理
            if(lc is TextBox) {
              lc.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
            }
            //情景灯组中的myscene多选框的Text数据不进行国际化处理
            //情景灯组中的在View中能看到的多行文本框labCruve不进行国际化处理
            else if(lc.Name != "checkBoxMyScene" && lc.Name != "labCruve") {
              lc.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
              resources.ApplyResources(lc, lc.Name);
            }
          }
        }
      }
      // The control's own "$this" resources are applied last, after its children.
      this.Font = new System.Drawing.Font("Arial", 11.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte) (0)));
      resources.ApplyResources(this, "$this");
    }
    //功能:导通
    private void T1Bn2_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          T1Sd1.Value = 254;
          // This first frame is sent by every command path. On a non-zero return or an error
          // string, the port is closed and the control re-enabled before returning, so the "37"
          // frame is never sent.
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            T1Bn2.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(1);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 5 }, ref sErrstr, 0);
          // DoEvents runs before re-enabling, so input queued during the blocking send is handled
          // while the control is still disabled.
          InterWrapper.EndCommandFrame();
          Application.DoEvents();
          this.Enabled = true;
          this.T1Bn2.Focus();
        }
      }
    }
    //功能:暗  
    private void T1Bn4_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          if(T1Sd1.Value > 0) {
            T1Sd1.Value -= 1;
          }
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            T1Bn4.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(0);
          byte ldb = (byte) (T1Sd1.Value);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, ldb }, ref sErrstr, 0);
          InterWrapper.EndCommandFrame();
          Application.DoEvents();
          this.Enabled = true;
          this.T1Bn4.Focus();
        }
      }
    }
    //功能:关断   
    private void T1Bn3_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          T1Sd1.Value = 0;
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            T1Bn3.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(1);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 0 }, ref sErrstr, 0);
          InterWrapper.EndCommandFrame();
          Application.DoEvents();
          this.Enabled = true;
          T1Bn3.Focus();
        }
      }
    }
    //功能:亮 
    private void T1Bn5_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          if(T1Sd1.Value < 254) {
            T1Sd1.Value += 1;
          }
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            T1Bn5.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(0);
          byte ldb = (byte) (T1Sd1.Value);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, ldb }, ref sErrstr, 0);
          InterWrapper.EndCommandFrame();
          Application.DoEvents();
          this.Enabled = true;
          T1Bn5.Focus();
        }
      }
    }
    //function:线性曲线设置  
    private void btnLinear_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            btnLinear.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(1);
          // This second byte (0x01) is the only byte that differs from the sequence in
          // btnLogair_Click.
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { 0xa3, 0x01 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { 0xc1, 0x06 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 0xe3 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 0xe3 }, ref sErrstr, 0);
          InterWrapper.EndCommandFrame();
          if(sErrstr == "") {
            MessageBox.Show(TransCtr.Translate("Linear curve set successful!"));
          }
          else {
            MessageBox.Show(TransCtr.Translate("Linear curve set failed!"));
          }
          Application.DoEvents();
          this.Enabled = true;
          this.btnLinear.Focus();
        }
      }
    }
    //function:LogariSet
    private void btnLogair_Click(object sender, EventArgs e) {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            btnLogair.Focus();
            InterWrapper.ClosePort();
            return;
          }
          int lda = this.DALISendAdrMode(1);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { 0xa3, 0x00 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { 0xc1, 0x06 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 0xe3 }, ref sErrstr, 0);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, 0xe3 }, ref sErrstr, 0);
          InterWrapper.EndCommandFrame();
          if(sErrstr != "") {
            MessageBox.Show(TransCtr.Translate("Logari curve set failed!"));
          }
          else {
            MessageBox.Show(TransCtr.Translate("Logari curve set successful!"));
          }
          Application.DoEvents();
          this.Enabled = true;
          btnLogair.Focus();
        }
      }
    }

    /// <summary>
    /// Keeps both curve buttons' Enabled state equal to the checkbox state.
    /// </summary>
    private void checkBoxEnableCurve_CheckedChanged(object sender, EventArgs e) {
      if(checkBoxEnableCurve.Checked == false) {
        btnLinear.Enabled = false;
        btnLogair.Enabled = false;
      }
      else {
        btnLinear.Enabled = true;
        btnLogair.Enabled = true;
      }
    }

    /// <summary>
    /// Only mirrors the value into T1In1; sending waits for mouse or arrow-key release so a drag
    /// does not send on every step.
    /// </summary>
    private void T1Sd1_ValueChanged(object sender, EventArgs e) {
      T1In1.Text = T1Sd1.Value.ToString();
      T1Lb1.Focus();
    }

    /// <summary>
    /// Only the four arrow keys trigger a send, after the key is released; other keys only move the
    /// slider through the track bar's own handling.
    /// </summary>
    private void T1Sd1_KeyUp(object sender, KeyEventArgs e) {
      switch(e.KeyCode) {
        case Keys.Left:
        case Keys.Up:
        case Keys.Right:
        case Keys.Down:
          this.T1sd1Task();
          T1In1.Focus();
          break;
        default:
          break;
      }
    }
    //function:亮度数据发送任务
    private void T1sd1Task() {
      ProtocolManager.SetProtocolParameters();
      if(ProtocolManager.nowProgrammeWapper.GetSerialName == "") {
        MessageBox.Show(TransCtr.Translate("No serial port found. Please make true programmer connected to the computer."), TransCtr.Translate("Tip"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
      }
      else {
        InterWrapper = ProtocolManager.nowProgrammeWapper;
        if(ProtocolManager.eProtocolType == ProtocolType.PRG_DALI_Programmer) {
          this.Enabled = false;
          T1In1.Text = T1Sd1.Value.ToString();
          Thread.Sleep(50);
          uint lret = InterWrapper.ProgrammTransmit("21", 0, new byte[] { 4 }, ref sErrstr, 0);
          // No focus is restored here; each caller moves focus to T1In1 after this returns.
          if(lret != 0 || sErrstr != "") {
            this.Enabled = true;
            InterWrapper.ClosePort();
            return;
          }
          Thread.Sleep(50);
          int lda = this.DALISendAdrMode(0);
          byte ldb = (byte) (T1Sd1.Value);
          lret = InterWrapper.ProgrammTransmit("37", 0, new byte[] { (byte) lda, ldb }, ref sErrstr, 0);
          Thread.Sleep(50);
          InterWrapper.EndCommandFrame();
          Application.DoEvents();
          this.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Each release of the mouse over the slider sends the level once, even if the value did not
    /// change.
    /// </summary>
    private void T1Sd1_MouseUp(object sender, MouseEventArgs e) {
      this.T1sd1Task();
      T1In1.Focus();
    }

    /// <summary>
    /// Fills 64 short addresses (0–63) and 16 groups (0–15). Setting Text to "0" selects the
    /// matching item in each DropDownList, so DALISendAdrMode always finds a number.
    /// </summary>
    private void UControlDALITest_Load(object sender, EventArgs e) {
      for(int i = 0; i < 64; i++) {
        comboShortAdd.Items.Add(i.ToString());
      }
      comboShortAdd.Text = "0";
      for(int i = 0; i < 16; i++) {
        combogrop.Items.Add(i.ToString());
      }
      combogrop.Text = "0";
    }
  }
}
