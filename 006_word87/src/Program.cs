/*
 * Starts the Windows Forms message loop with Form1 as its window.
 */
using System;
using System.Windows.Forms;

namespace word_8_7
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
