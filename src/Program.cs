/*
 * Entry point: enables visual styles and runs Form1 on a single-threaded apartment thread until
 * the form closes.
 */
using System;
using System.Windows.Forms;

namespace TreeXtractor
{
    //Class main
    static class Program
    {
            [STAThread]
            static void Main()
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            
    }

}
