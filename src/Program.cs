using System;
using System.Windows.Forms;

namespace OPC_Conector_Sample
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frm_opc_sample());
        }
    }
}
