/*
 * Starts the Windows Forms application on a single-threaded apartment thread with visual styles
 * and runs Form_ES_Modbus until it closes.
 */
using System;
using System.Windows.Forms;

namespace ESModbus
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_ES_Modbus());
        }
    }
}
