/*
 * Starts the Windows Forms message loop with the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

using TweetyBackup.UI.Forms;

namespace TweetyBackup
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Frm_Main());
        }
    }
}
