/*
 * Starts the Windows Forms message loop with a new MF form as the main window.
 */
using System;
using System.Windows.Forms;

namespace Mahjong
{
    static internal class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイント
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MF());
        }
    }
}
