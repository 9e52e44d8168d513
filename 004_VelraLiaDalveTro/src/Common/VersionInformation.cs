using VelraLia.DalveTro.Dialogs;

namespace VelraLia.DalveTro.Common
{
    /// <summary>
    /// The version the program states (the one Help ▸ Info shows). A version text that starts
    /// with 'S' is a release; any other text marks a test version in the main window's status bar.
    /// </summary>
    public static class VersionInformation
    {
        /// <summary>
        /// Software version text, e.g. "S1.04.14"
        /// </summary>
        public static string TestVersionText
        {
            get { return AssemblyInfoDialog.ACTUAL_SOFTWARE_VERSION; }
        }

        /// <summary>
        /// Build number of the software version
        /// </summary>
        public static string TestVersionBuildString
        {
            get { return AssemblyInfoDialog.ACTUAL_SOFTWARE_VERSION_BUILD; }
        }
    }
}
