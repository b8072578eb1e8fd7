using System;
using System.Windows.Forms;

namespace T_Watch
{
    static class Program
    {
        /// <summary>
        /// State shared with FrmWay2: whether the port is open, whether the UI is in Chinese,
        /// whether the next frame is the first one stored, and the live frame header variant.
        /// </summary>
        public static bool portStatus;
        public static bool SetZh_cn = true;
        public static bool firstInWay2 = true;
        public static bool EdgeTrigger;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for dialogs, clipboard and
        /// drag-and-drop.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
