/*
 * Lets the user edit one signed 16-bit raw setting as a percentage. The constructor multiplies the
 * raw actual, minimum, maximum, factory and step values by a correction factor, and the button
 * handlers then move the scaled actual value between those bounds. Title and description are
 * looked up as resource keys in a language dictionary that SetLanguageDictionary merges first; if
 * a key is missing, the passed strings are used. On OK the scaled value is divided back by the
 * factor and rounded into RawActualValue, while Cancel leaves that property at the value passed
 * in.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for EditPercentageDialog.xaml
    /// </summary>
    public partial class EditPercentageDialog
    {
        private const string UNIT_PERCENTAGE = " %";
        /// <summary>
        /// Value in display units; it keeps fractions even though the text shows it rounded to a
        /// whole percent.
        /// </summary>
        private double _actualValue;
        private double _minValue;
        private double _maxValue;
        private double _factoryValue;
        private double _stepSize;
        private double _correctionFactor;
        /// <summary>
        /// Holds the raw value passed in until OK overwrites it, so a cancelled dialog still
        /// reports the original value.
        /// </summary>
        private Int16 _rawActualValue;

        #region Constructors ...

        /// <overloads>
        /// Initializes the dialog. 
        /// </overloads>
        public EditPercentageDialog(string argTitle, string argDescription, Int16 argActualValue,
            Int16 argMinValue, Int16 argMaxValue, Int16 argFactoryValue, UInt16 argStepSize, 
            double argCorrectionFactor)
        {
            InitializeComponent();
            // Runs before the FindResource calls below so that title and description keys can be
            // resolved from the merged language dictionary.
            SetLanguageDictionary();

            _rawActualValue = argActualValue;

            // Every bound is multiplied by the same factor, so the handlers compare values in
            // display units; for example raw 150 with factor 0.5 gives 75.
            _actualValue    = argActualValue * argCorrectionFactor;
            _minValue       = argMinValue * argCorrectionFactor;
            _maxValue       = argMaxValue * argCorrectionFactor;
            _factoryValue   = argFactoryValue * argCorrectionFactor;
            _stepSize       = argStepSize * argCorrectionFactor;
            _correctionFactor = argCorrectionFactor;

            try
            {
                // Retrieve the value set in the Title property in the other language
                Title           = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            }
            catch (ResourceReferenceKeyNotFoundException)
            {
                // A missing resource key is not treated as an error: the argument text itself
                // becomes the title or description.
                Title           = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception exc)
            {
                // Any other failure is only shown to the user, and construction goes on to fill
                // the value fields.
                MessageBox.Show(exc.Message);
            }

            // Fill in all text field with correct values
            RecalculateFields();
        }
        
        #endregion ...

        #region Properties ...

        /// <summary>
        /// This property returns the (new) actual value.
        /// </summary>
        public Int16 RawActualValue
        {
            get { return _rawActualValue; }
        }

        #endregion ...

        #region Methods ...

        public void RecalculateFields()
        {
        	// "{0,3:0}" right-aligns in three characters with no decimals, so 75.0 shows as " 75
        	// %" and 5.0 as "  5 %".
        	txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
			txtbMinimumValue.Text = String.Format("{0,3:0}", _minValue) + UNIT_PERCENTAGE;
			txtbMaximumValue.Text = String.Format("{0,3:0}", _maxValue) + UNIT_PERCENTAGE;
			txtbFactoryValue.Text = String.Format("{0,3:0}", _factoryValue) + UNIT_PERCENTAGE;
			txtbStepSizeValue.Text = String.Format("{0,3:0}", _stepSize) + UNIT_PERCENTAGE;
		}

		#endregion ...

		#region EventHandlers ...

		/// <summary>
		/// Preset buttons replace the value with a stored bound and refresh only the value text,
		/// because the other fields do not change after construction.
		/// </summary>
		private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _minValue;
            txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _maxValue;
            txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
        }

        private void btnSetFactory_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _factoryValue;
            txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // The step is applied only if the result stays within the maximum, and there is no
            // clamping: at 95 with step 10 and maximum 100, the click does nothing.
            if ((_actualValue + _stepSize) <= _maxValue)
            {
                _actualValue += _stepSize;
                txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
            }
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the increment check against the minimum; if a full step would pass the
            // bound, the value stays where it is.
            if ((_actualValue - _stepSize) >= _minValue)
            {
                _actualValue -= _stepSize;
                txtbValue.Text = String.Format("{0,3:0}", _actualValue) + UNIT_PERCENTAGE;
            }
        }
		
        /// <summary>
        /// Math.Round without a mode rounds halves to even, so a scaled 75 with factor 0.5 gives
        /// raw 150, and a quotient of exactly 2.5 would give 2.
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Divide by correction factor so that the value is always sent in
            // the RAW value.
            _rawActualValue = (Int16)Math.Round(_actualValue / _correctionFactor);
            // Setting DialogResult closes a window opened with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        #endregion ...

        /// <summary>
        /// This method retrieves the correct ResourceDictionary from the InterfaceLanguage class
        /// (the retrieved dictionary depends on the current culture in .NETTools) and adds
        /// it to the ResourceDictionaries of the dialog ...
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // InterfaceLanguage picks the dictionary source from the current thread's culture
            // name, for example "en-US".
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
        
    }
}
