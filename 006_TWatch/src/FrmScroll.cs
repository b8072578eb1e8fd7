using System.Drawing;
using System.Windows.Forms;

namespace T_Watch
{
    /// <summary>
    /// The "Scroll" window opened by btn_Scroll; MainForm keeps one instance and hands it no
    /// data, so it is a plain scrollable window.
    /// </summary>
    public class FrmScroll : Form
    {
        public FrmScroll()
        {
            this.AutoScroll = true;
            this.ClientSize = new Size(400, 300);
            this.Text = "Scroll";
        }
    }
}
