using System;
using System.Windows.Forms;

namespace ScanndyDownload
{
    /// <summary>
    /// Entry point of the application
    /// </summary>
    static class Program
    {
        // runs the main form
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
