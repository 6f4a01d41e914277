using System;
using System.Windows.Forms;

namespace VistaPlan
{
    static class Program
    {
        /// <summary>
        /// MainWindow shows the licence dialog in its constructor. Left without a licence, it
        /// sets ForceClose and closes itself, and the program ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            MainWindow myMainWindow = new MainWindow();
            if (!myMainWindow.ForceClose)
            {
                Application.Run(myMainWindow);
            }
        }
    }
}
