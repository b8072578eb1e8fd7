/*
 * Adds a private three-value mode enum, visible only inside the partial FrmWay1 form.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace T_Watch
{
    public partial class FrmWay1 : Form
    {
        private enum ShowMode
        {
            percent1,
            percent2,
            absolute
        }
    }
}
