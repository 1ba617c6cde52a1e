using System;
using System.Windows.Forms;

using WELRATRA;
using MELRENO.Properties;

namespace MELRENO
{
    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Manual update this to include the appropriate device...
            EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20 MyDevice = new EMC_DEVICE_TORVAVO_6613_EVLELOR_SDK20();
            // The form from GetForm becomes the main window, and the app exits when it closes.
            Application.Run(MyDevice.GetForm());
        }

    }
}
