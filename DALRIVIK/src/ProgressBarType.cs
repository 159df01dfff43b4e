using System.IO.Ports;
using System.Windows.Forms;
using CommonClassGrp;

namespace DALRIVIK
{
    /// <summary>
    /// Display style of the progress bar.
    /// </summary>
    public enum ProgressBarType
    {
        Character,  //Character style
        Multicolor  //Multicolor style || Gradient
    }
}
