/*
 * Builds the register dialog in code around one Reg made from CommonParameters.szKey and
 * CommonParameters.regVerifyMode, so the machine code it shows and the code it checks come from
 * the same settings. A code can be stored only through buttonRegister_Click, which the button or
 * the Enter key runs and which hands the typed text to Reg.Register. After ShowDialog a caller can
 * read RegisterInfo together with DialogResult.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CydeTec
{
    /// <summary>
    /// Register dialog: shows this computer's machine code and takes the registration code the
    /// supplier issues for it. Only a code that verifies is stored; then RegisterInfo is "1" and the
    /// dialog closes with OK. Layout is set in code (no resources).
    /// </summary>
    public class frmRegister : Form
    {
        private readonly Reg reg;
        private Label labelTip;
        private TextBox textBoxMachineCode;
        private TextBox textBoxRegCode;
        private Button buttonRegister;
        private Button buttonCancel;

        public string RegisterInfo = "0";

        public frmRegister(int flag)
        {
            reg = new Reg(CommonParameters.szKey);
            // This must come before MachineCode is read below, because the machine code hashes the
            // verify mode; setting it later would show a code made with the default mode.
            reg.VerifyMode = CommonParameters.regVerifyMode;

            Text = "Register";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(420, 190);

            labelTip = new Label { Name = "labelTip", Location = new Point(12, 12), Size = new Size(396, 36) };
            // A flag of 1 adds the not-registered notice; any other value shows only the
            // instructions.
            labelTip.Text = (flag == 1 ? "This computer is not registered. " : "")
                + "Send the machine code to your supplier and enter the registration code you receive.";
            Label labelMachine = new Label { Text = "Machine code:", Location = new Point(12, 58), Size = new Size(110, 20) };
            // The box is read-only and out of the tab order, but its text can still be selected
            // and copied to send on.
            textBoxMachineCode = new TextBox { Name = "textBoxMachineCode", ReadOnly = true, TabStop = false, Location = new Point(126, 55), Size = new Size(282, 20), Text = reg.MachineCode };
            Label labelCode = new Label { Text = "Registration code:", Location = new Point(12, 92), Size = new Size(110, 20) };
            textBoxRegCode = new TextBox { Name = "textBoxRegCode", Location = new Point(126, 89), Size = new Size(282, 20) };
            buttonRegister = new Button { Name = "buttonRegister", Text = "Register", Location = new Point(226, 150), Size = new Size(88, 26) };
            buttonCancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(320, 150), Size = new Size(88, 26) };
            buttonRegister.Click += buttonRegister_Click;
            Controls.AddRange(new Control[] { labelTip, labelMachine, textBoxMachineCode, labelCode, textBoxRegCode, buttonRegister, buttonCancel });
            // Enter runs buttonRegister_Click and Escape presses Cancel, whose DialogResult closes
            // the dialog without any handler.
            AcceptButton = buttonRegister;
            CancelButton = buttonCancel;
        }

        private void buttonRegister_Click(object sender, EventArgs e)
        {
            // The check ignores dashes, spaces and letter case; only a code that verifies is
            // written, trimmed, to Register.dat.
            if (reg.Register(textBoxRegCode.Text))
            {
                RegisterInfo = "1";
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                RegisterInfo = "0";
                labelTip.Text = "The registration code is not valid for this computer.";
                // Selecting the rejected text lets the next code typed replace it.
                textBoxRegCode.SelectAll();
            }
        }
    }
}
