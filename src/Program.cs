/*
 * Starts the Windows Forms application. It first waits for other processes with the same name to
 * exit, then opens MainForm with the first command-line argument, or null when none is given.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;
using MPlayer_FormVer.Properties;

namespace MPlayer_FormVer {
    /// <summary>
    /// Class with program entry point.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Program entry point.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            int count = ConstC.MULTIPLE_LAUNCH_CHECK_TIMES;
            // The current process counts as one match. Each failed check decrements count: with a
            // constant of 3, the app sleeps twice and shows the message on the third failure.
            while(1 < Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length) {
              count--;
              if(count == 0) {
                MessageBox.Show(Resources.STRING_ALREADY_LAUNCHED);
                return;
              }
              System.Threading.Thread.Sleep(ConstC.MULTIPLE_LAUNCH_CHECK_INTERVAL);
            }
            if (args.Length > 0)
            {
                Application.Run(new MainForm(args[0]));
            }
            else
            {
                Application.Run(new MainForm(null));
            }
        }
    }
}
