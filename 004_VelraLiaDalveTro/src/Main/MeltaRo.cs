/*
 * WPF application object that builds the main window, passes it the startup arguments and then
 * shows it.
 */
using VelraLia.DalveTro.View;
using System.Windows;

namespace VelraLia.DalveTro.Main
{
    public class MeltaRo : Application
    {
        public MainWindow _mainWindow { get; private set; }

        public MeltaRo() : base()
        {
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // The window is created before ProcessArgs, so argument handling can already reach it.
            _mainWindow = new MainWindow();
            ProcessArgs(e.Args, true);
            _mainWindow.Show();
        }

        public void ProcessArgs(string[] args, bool firstInstance)
        {
        }
    }
}
