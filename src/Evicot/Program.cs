using System;
using System.Windows.Forms;

namespace Evicot
{
    static class Program
    {
        /// <summary>
        /// Loads the tool and message data and the sprites, then runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            StaticData.staticData = new StaticData();
            StaticData.staticData.setup();
            StaticData.staticData.loadSprites();

            Application.Run(new Form1());

            StaticData.staticData.Dispose();
        }
    }
}
