/*
 * Runs the application with a MainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace MHF_protmat
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
