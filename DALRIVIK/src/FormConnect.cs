/*
 * Shows a fixed-size prompt with OK and Cancel buttons, with captions taken through TransCtr. Each
 * button carries a DialogResult, so clicking it closes the dialog and returns that result to the
 * ShowDialog caller.
 */
using System.Drawing;
using System.Windows.Forms;
using CommonLanguage;

namespace DALRIVIK
{
    /// <summary>
    /// First start-up dialog: OK goes on to the connection settings, Cancel opens the main window
    /// without them. Layout is set in code.
    /// </summary>
    public class FormConnect : Form
    {
        private Label labelConnect;
        private Button buttonOK;
        private Button buttonCancel;

        public FormConnect()
        {
            Text = TransCtr.Translate("Connect");
            // The controls use absolute positions within the 300 by 110 client area, so the border
            // is fixed and maximize and minimize are turned off.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 110);
            labelConnect = new Label { Location = new Point(12, 15), Size = new Size(276, 40), Text = TransCtr.Translate("Connect to a programmer now?") };
            buttonOK = new Button { Location = new Point(112, 70), Size = new Size(85, 27), Text = TransCtr.ReturnString("OK", "确定"), DialogResult = DialogResult.OK };
            buttonCancel = new Button { Location = new Point(203, 70), Size = new Size(85, 27), Text = TransCtr.Translate("Cancel"), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { labelConnect, buttonOK, buttonCancel });
            // Enter presses OK and Esc presses Cancel.
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }
    }
}
