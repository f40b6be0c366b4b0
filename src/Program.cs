/*
 * Starts the application with Form1 as its main window, on a single-threaded apartment thread.
 */
using System;
using System.Windows.Forms;

namespace 磁力搜索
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
