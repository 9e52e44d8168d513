/*
 * Defines an editable parameter row: a value text box over its own background rectangle, a unit
 * label, and minus/plus buttons, laid out in a three-column grid declared in the paired XAML. The
 * value lives in a dependency property that the text box binds to. TextBox.Text binds two-way by
 * default, so typed text is written back into that property when the box loses focus. The other
 * properties are plain setters that push widths, fonts and brushes straight onto named XAML
 * elements.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace VelraLia.AlvoRia
{
    /// <summary>
    /// Interaction logic for ParameterEditField.xaml
    /// </summary>
    public partial class ParameterEditField : UserControl
    {
        #region ParameterValueProperty

        // Using a DependencyProperty as the backing store for ParameterProperty.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ParameterValueProperty =
            DependencyProperty.Register("FieldValue", typeof(string), typeof(ParameterEditField), new FrameworkPropertyMetadata((string)("----")));

        /// <summary>
        /// Property to show adjustable value
        /// </summary>
        public string FieldValue
        {
            // Reads and writes ParameterValueProperty, which is registered as FieldValue so the
            // XAML binding path resolves to it; the value is "----" until something sets it.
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
            "FieldStatus", typeof(EditFieldStatus.StatusType), typeof(ParameterEditField), 
            new FrameworkPropertyMetadata(EditFieldStatus.StatusType.NotInitilized));

        /// <summary>
        /// Property to our status property
        /// </summary>
        public EditFieldStatus.StatusType FieldStatus
        {
            get
            {
                return (EditFieldStatus.StatusType) GetValue(ParameterStatusProperty);
            }
            set
            {
                SetValue(ParameterStatusProperty, value);
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Set the unit label
        /// </summary>
        public string ParameterUnit
        {
            set
            {
                // This is a write-only plain CLR property, so it can be assigned in XAML or code
                // but cannot be the target of a binding.
                lblUnit.Content = value;
            }
        }

        /// <summary>
        /// Get and set the width of the value box column
        /// </summary>
        public double ColumnWidthValue
        {
            // Returns the laid-out width, not the requested one: 0 before the first layout pass,
            // and the old width until layout runs again after a set.
            get { return columnWidthValue.ActualWidth; }
            set
            {
                // A pixel GridLength replaces the star sizing from the XAML, so 80 makes the value
                // column exactly 80 units wide instead of taking the spare space; negative, NaN or
                // infinite values throw.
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
                // This replaces the unit column's Auto sizing, so the column no longer grows with
                // the unit text.
                columnWidthUnit.Width = new GridLength(value);
            }
        }

        public string ParameterFontFamily
        {
            set
            {
                // One FontFamily instance is shared by both elements so they render in the same
                // face; a null name throws.
                FontFamily font = new FontFamily(value);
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
                // rectangleMainBack lies under rectangleMain and keeps its own fill, so a partly
                // transparent colour here lets it show through.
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
                // rectangleValue covers only the value column and is declared after rectangleMain,
                // so this tint sits above the main background.
                rectangleValue.Fill = new SolidColorBrush(value);
            }
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public ParameterEditField()
        {
            InitializeComponent();
        }
    }
}
