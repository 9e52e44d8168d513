using System;
using System.Windows;
using System.Reflection;
using System.IO;

namespace VelraLia.DalveTro.Dialogs
{
	/// <summary>
	/// Interaction logic for AssemblyInfoDialog.xaml.
	/// </summary>
	public partial class AssemblyInfoDialog : Window
	{
		// Software Version from Service Instruction
		public const string ACTUAL_SOFTWARE_VERSION = "S1.04.14";
		public const string ACTUAL_SOFTWARE_VERSION_BUILD = "0001";

		public AssemblyInfoDialog()
		{
			InitializeComponent();

			// fill in properties derived from assembly attributes
			txtbDescription.Text = AssemblyDescription;
			txtbVersion.Text = AssemblyVersion;
			txtbBuildNr.Text = AssemblyBuildNr;
			txtbCompany.Text = AssemblyCompany;
			txtbCopyright.Text = AssemblyCopyright;
		}
		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = true;
		}
		// Return the title specified by the attribute AssemblyTitle.
		// This property is also the name of the application.
		// If the title is not defined or is an empty string,
		// this property returns the name of the execuable file.
		public string AssemblyTitle
		{
			get
			{
				// Get all Title attributes on this assembly
				object[] attributes =
					Assembly.GetExecutingAssembly().GetCustomAttributes(
						typeof(AssemblyTitleAttribute), false);
				// If there is at least one Title attribute
				if (attributes.Length > 0)
				{
					// Select the first one
					AssemblyTitleAttribute titleAttribute =
						(AssemblyTitleAttribute)attributes[0];
					// If it is not an empty string, return it
					if (titleAttribute.Title != "")
						return titleAttribute.Title;
				}
				// If there was no Title attribute, or if the Title
				// attribute was the empty string, return the
				// name of the executing assembly
				return System.IO.Path.GetFileNameWithoutExtension(
					Assembly.GetExecutingAssembly().CodeBase);
			}
		}
		// Return the software version from the service instruction.
		public string AssemblyVersion
		{
			get
			{
				return ACTUAL_SOFTWARE_VERSION;
			}
		}
		// Return the software build number from the service instruction.
		public string AssemblyBuildNr
		{
			get
			{
				return ACTUAL_SOFTWARE_VERSION_BUILD;
			}
		}
		// Return the Description specified by the AssemblyDescription attribute.
		public string AssemblyDescription
		{
			get
			{
				// Get all Description attributes on this assembly
				object[] attributes =
					Assembly.GetExecutingAssembly().GetCustomAttributes(
						typeof(AssemblyDescriptionAttribute), false);
				// If there aren't any Description attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Description attribute, return its value
				return ((AssemblyDescriptionAttribute)attributes[0]).Description;
			}
		}
		// Return the Product specified by the AssemblyProduct attribute.
		public string AssemblyProduct
		{
			get
			{
				// Get all Product attributes on this assembly
				object[] attributes =
					Assembly.GetExecutingAssembly().GetCustomAttributes(
						typeof(AssemblyProductAttribute), false);
				// If there aren't any Product attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Product attribute, return its value
				return ((AssemblyProductAttribute)attributes[0]).Product;
			}
		}
		// Return the AssemblyCopyright specified by the AssemblyCopyright attribute.
		public string AssemblyCopyright
		{
			get
			{
				// Get all Copyright attributes on this assembly
				object[] attributes =
					Assembly.GetExecutingAssembly().GetCustomAttributes(
						typeof(AssemblyCopyrightAttribute), false);
				// If there aren't any Copyright attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Copyright attribute, return its value
				return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
			}
		}
		// Return the AssemblyCompany specified by the AssemblyCompany attribute.
		public string AssemblyCompany
		{
			get
			{
				// Get all Company attributes on this assembly
				object[] attributes =
					Assembly.GetExecutingAssembly().GetCustomAttributes(
						typeof(AssemblyCompanyAttribute), false);
				// If there aren't any Company attributes, return an empty string
				if (attributes.Length == 0)
					return "";
				// If there is a Company attribute, return its value
				return ((AssemblyCompanyAttribute)attributes[0]).Company;
			}
		}
	}
}
