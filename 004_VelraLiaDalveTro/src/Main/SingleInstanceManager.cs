/*
 * The entry point runs through the Visual Basic application base with IsSingleInstance set. The
 * first launch creates and runs the WPF application; a later launch is routed to the running one,
 * which activates its window and receives the new arguments.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System.Linq;

namespace VelraLia.DalveTro.Main
{
    public sealed class SingleInstanceManager : WindowsFormsApplicationBase
    {
        #region Main entry point - actually our custom main because of Visual Basic assembly
        [System.STAThread]
        public static void Main(string[] args)
        {
            new SingleInstanceManager().Run(args);
        }
        #endregion

        public MeltaRo App { get; private set; }

        public SingleInstanceManager()
        {
            this.IsSingleInstance = true;
        }

        /// <summary>
        /// First instance of the application is created
        /// </summary>
        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            this.App = new MeltaRo();
            this.App.Run();
            // Returning false stops the base class from continuing into its own run. App.Run above
            // has already blocked until the WPF application closed.
            return false;
        }

        /// <summary>
        /// Secondary instance of the application has been created, its args are passed to the running application
        /// The secondary instance ends after this function
        /// </summary>
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            base.OnStartupNextInstance(eventArgs);
            // Relies on OnStartup having set App and its window, since this runs inside the first
            // instance.
            this.App._mainWindow.Activate();
            this.App.ProcessArgs(eventArgs.CommandLine.ToArray(), false);
        }
    }
}
