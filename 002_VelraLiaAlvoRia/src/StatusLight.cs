/*
 * Shows a round light filled with a two-stop radial gradient, and declares five connection states
 * in a BlinkStates group in XAML. LightState holds a string that callers can set or bind; its
 * default is "Stopped". Whenever it changes, the light goes to the visual state of that name.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shell;

namespace VelraLia.AlvoRia
{
    /// <summary>
    /// Interaction logic for StatusLight.xaml
    /// </summary>
    public partial class StatusLight : UserControl
    {
        #region LightStateProperty

        /// <summary>
        /// Light state property
        /// </summary>
        public static readonly DependencyProperty StatusLightLightStateProperty =
            DependencyProperty.Register("LightState", typeof(string), typeof(StatusLight), new FrameworkPropertyMetadata((string)("Stopped"), OnLightStateChanged));

        /// <summary>
        /// Goes to the visual state named by the new light state.
        /// </summary>
        private static void OnLightStateChanged(DependencyObject argLight, DependencyPropertyChangedEventArgs e)
        {
            VisualStateManager.GoToState((StatusLight)argLight, (string)e.NewValue, true);
        }

        /// <summary>
        /// Backed by StatusLightLightStateProperty under this same name, so styles and bindings in
        /// XAML can target it.
        /// </summary>
        public string LightState
        {
            get
            {
                return (string)GetValue(StatusLightLightStateProperty);
            }
            set
            {
                SetValue(StatusLightLightStateProperty, value);
            }
        }

        #endregion

        public StatusLight()
        {
            InitializeComponent();
        }
    }
}
