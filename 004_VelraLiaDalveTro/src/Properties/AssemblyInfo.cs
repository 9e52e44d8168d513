using System.Reflection;

// The attributes that Help ▸ Info (AssemblyInfoDialog) shows.
[assembly: AssemblyTitle("DalveTro")]
[assembly: AssemblyDescription("VelraLia service tool")]
[assembly: AssemblyCompany("Embedded hardware robotics")]
[assembly: AssemblyProduct("VelraLia")]
[assembly: AssemblyCopyright("Copyright © Embedded hardware robotics 2026")]
