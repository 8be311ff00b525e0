/*
 * Entry point: turns on visual styles, sets the default text rendering, then runs SARK_Form on the
 * STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace SARK_Plots
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SARK_Form());
        }
    }
}
