/*
 * Starts the Windows Forms application with visual styles on and runs MainForm until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Smart_Touch_2023_H1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
