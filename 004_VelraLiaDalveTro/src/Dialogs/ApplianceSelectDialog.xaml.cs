/*
 * WPF window code-behind whose only work is loading its XAML-defined layout at construction.
 */
using System.Windows;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaktionslogik für ApplianceSelectDialog.xaml
    /// </summary>
    public partial class ApplianceSelectDialog : Window
    {
        public ApplianceSelectDialog()
        {
            // Without this call the window's XAML controls are never built.
            InitializeComponent();
        }
    }
}
