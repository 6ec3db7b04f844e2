using System;
using System.Windows.Forms;

namespace PluginDemo
{
    static class Program
    {
        /// <summary>
        /// Loads the records and the plugins, then shows the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            DataManager.Instance.GetDataFromStore();
            PluginManager.Instance.LoadPlugins();
            Application.Run(new MainForm());
        }
    }
}
