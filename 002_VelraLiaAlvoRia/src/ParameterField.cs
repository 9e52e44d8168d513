/*
 * Defines a display-only parameter row: a name label, a value box and a unit label in a
 * three-column grid from the paired XAML. FieldValue and FieldStatus are dependency properties.
 * The value box is read-only and binds one-way to FieldValue, so text only flows from the property
 * to the screen. Reset returns both properties to their registered defaults. The remaining
 * properties are write-through setters onto named XAML elements.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelraLia.AlvoRia
{
    /// <summary>
    /// Interaction logic for ParameterField.xaml
    /// </summary>
    public partial class ParameterField : UserControl
    {
        #region ParameterValueProperty

        // Using a DependencyProperty as the backing store for ParameterProperty.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ParameterValueProperty =
            DependencyProperty.Register("FieldValue", typeof(string), typeof(ParameterField), new FrameworkPropertyMetadata((string)("----")));

        /// <summary>
        /// The registered name FieldValue must match the XAML binding path; "----" is the
        /// placeholder shown until a real value arrives.
        /// </summary>
        public string FieldValue
        {
            get
            {
                return (string)GetValue(ParameterValueProperty);
            }
            set
            {
                SetValue(ParameterValueProperty, value);
            }
        }

        #endregion

        #region ParameterStatusProperty
        // Using a DependencyProperty as the backing store for ParameterProperty.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ParameterStatusProperty = DependencyProperty.Register(
            "FieldStatus", typeof(ParameterStatus.StatusType), typeof(ParameterField),
            new FrameworkPropertyMetadata(ParameterStatus.StatusType.NotInitilized));

        /// <summary>
        /// Property to our status property
        /// </summary>
        public ParameterStatus.StatusType FieldStatus
        {
            get
            {
                return (ParameterStatus.StatusType)GetValue(ParameterStatusProperty);
            }
            set
            {
                // The default NotInitilized is also the state that Reset returns to.
                SetValue(ParameterStatusProperty, value);
            }
        }
        #endregion


        #region Properties

        /// <summary>
        /// Reset the control to not initilized
        /// </summary>
        public void Reset()
        {
            // This uses the same "----" as the registered default, so a reset control looks like a
            // newly created one.
            FieldValue = ("----");
            // These are local-value assignments, so any binding a caller placed on these
            // properties is replaced rather than reset.
            FieldStatus = ParameterStatus.StatusType.NotInitilized;
        }

        /// <summary>
        /// Set the parameter name
        /// </summary>
        public string ParameterName
        {
            set
            {
                // This is a write-only plain CLR property, so it can be set in XAML or code but
                // cannot be bound.
                lblName.Content = value;
            }
        }

        /// <summary>
        /// Set the unit label
        /// </summary>
        public string ParameterUnit
        {
            set
            {
                lblUnit.Content = value;
            }
        }

        /// <summary>
        /// Get and set the width of the name column
        /// </summary>
        public double ColumnWidthName
        {
            // Reports ActualWidth, so it is 0 before the first layout and lags a new set until
            // layout runs again.
            get { return columnWidthName.ActualWidth; }
            set
            {
                // A pixel GridLength replaces the name column's star sizing: with 120, the name
                // column gets exactly 120 units and no longer absorbs spare width; negative or NaN
                // values throw.
                columnWidthName.Width = new GridLength(value);
            }
        }

        /// <summary>
        /// Get and set the width of the value box column
        /// </summary>
        public double ColumnWidthValue
        {
            get { return columnWidthValue.ActualWidth; }
            set
            {
                // This fixes the value column, which otherwise sizes Auto to fit its text.
                columnWidthValue.Width = new GridLength(value);
            }
        }

        /// <summary>
        /// Get and set the width of the unit label box column
        /// </summary>
        public double ColumnWidthUnit
        {
            get { return columnWidthUnit.ActualWidth; }
            set
            {
                // The same applies to the unit column: its Auto sizing is lost once this is set.
                columnWidthUnit.Width = new GridLength(value);
            }
        }

        public string ParameterFontFamily
        {
            set
            {
                // One shared FontFamily keeps all three texts in the same face; a null name
                // throws.
                FontFamily font = new FontFamily(value);
                lblName.FontFamily = font;
                lblUnit.FontFamily = font;
                txtbValue.FontFamily = font; 
            }
        }

        /// <summary>
        /// Set the parameter font size
        /// </summary>
        public double ParameterFontSize
        {
            set
            {
                // All three texts take one size so the name, value and unit read at the same
                // scale.
                lblName.FontSize = value;
                lblUnit.FontSize = value;
                txtbValue.FontSize = value;
            }
        }

        /// <summary>
        /// Sets the background color
        /// Sets the main background and not the Back rectangle
        /// </summary>
        public Color ParameterBackground
        {
            set
            {
                // Fills rectangleMain, which spans all three columns; in the value column it is
                // covered by rectangleValue.
                rectangleMain.Fill = new SolidColorBrush(value);
            }
        }

        /// <summary>
        /// Sets the parameter value background color
        /// </summary>
        public Color ValueBackground
        {
            set
            {
                // rectangleValue is declared after rectangleMain, so this colour sits above the
                // main background, in the value column only.
                rectangleValue.Fill = new SolidColorBrush(value);
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterField()
        {
            InitializeComponent();
        }
    }
}
