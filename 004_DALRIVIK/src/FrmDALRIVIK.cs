using System.Drawing;
using System.Windows.Forms;

namespace DALRIVIK
{
    /// <summary>
    /// Main window; its pages are added in a later step.
    /// </summary>
    public class FrmDALRIVIK : Form
    {
        public FrmDALRIVIK()
        {
            Text = "DALRIVIK";
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
