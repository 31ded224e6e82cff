/*
 * Starts the Windows Forms application with SelriVexForm as its main window; the application ends
 * when that window closes.
 */
using System;
using System.Windows.Forms;

namespace Cynero.VELTEVIK.SISCOM
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SelriVexForm());
        }
    }
}
