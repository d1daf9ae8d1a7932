/*
 * Enables visual styles, then runs HelperMain as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace SelviTia
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new HelperMain());
        }
    }
}
