/*
 * Runs the fMain window in a Windows Forms message loop on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace P2x
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new fMain());
        }
    }
}
