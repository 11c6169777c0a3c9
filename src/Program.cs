/*
 * Entry point that runs the Main form's message loop on a single-threaded apartment until the form
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Match_Loss_calculator
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main());
        }
    }
}
