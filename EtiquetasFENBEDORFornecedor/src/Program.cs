/*
 * Starts the desktop application under a pt-BR culture and runs the message loop with Principal.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace EtiquetasFENBEDORFornecedor
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada principal para o aplicativo.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both cultures are set before any form exists, so number, date and resource lookups
            // on this thread follow pt-BR.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pt-BR");
            Application.EnableVisualStyles();
            // This call must come before any window is created.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Principal());
        }
    }
}
