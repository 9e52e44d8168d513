/*
 * Lets the user pick a flow setting between fixed bounds and hands it back in the raw Int16 units
 * it was given. The constructor multiplies every raw input by the correction factor once, and the
 * buttons then work only on those scaled doubles. Only OK converts back, dividing by the factor
 * and rounding into RawActualValue. Until then RawActualValue holds the value passed in, so a
 * cancelled dialog returns the original.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for EditFlowDialog.xaml
    /// </summary>
    public partial class EditFlowDialog : Window
    {

        private const string UNIT_FLOW = " m³/h";

        /// <summary>
        /// Working value in scaled units (raw × correction factor) that the buttons change; min,
        /// max, factory and step below use the same scaling.
        /// </summary>
        double _actualValue;
        double _minValue;
        double _maxValue;
        double _factoryValue;
        double _stepSize;
        double _correctionFactor;

        /// <summary>
        /// Result for the caller; keeps the raw input until OK overwrites it.
        /// </summary>
        Int16  _rawActualValue;


        public EditFlowDialog(string argTitle, string argDescription, Int16 argActualValue, Int16 argMinValue, Int16 argMaxValue, Int16 argFactoryValue, UInt16 argStepSize, double argCorrectionFactor)
        {
            InitializeComponent();

            // language support
            SetLanguageDictionary();

            _rawActualValue = argActualValue;
            // Example: raw 123 with factor 0.1 gives 12.3, which is shown as "  12 m³/h".
            _actualValue = argActualValue * argCorrectionFactor;
            _minValue = argMinValue * argCorrectionFactor;
            _maxValue = argMaxValue * argCorrectionFactor;
            _factoryValue = argFactoryValue * argCorrectionFactor;
            _stepSize = argStepSize * argCorrectionFactor;

            // Kept so OK can undo the scaling.
            _correctionFactor = argCorrectionFactor;

            // The language dictionary is merged above, so argTitle and argDescription can be found
            // as resource keys; a missing key makes FindResource throw
            // ResourceReferenceKeyNotFoundException, handled below.
            try
            {
                Title = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            }
            /*
             * Note: when a resource is missing, argTitle and argDescription are shown as they are
             */
            catch (ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception x)
            {
                // For any other failure only the message is shown; Title and description are not
                // set here.
                MessageBox.Show(x.Message);
            }

            RecalculateFields();

        }

        public Int16 RawActualValue
        {
            get
            {
                return _rawActualValue;
            }
        }

        public void RecalculateFields()
        {
            // Pads to at least four characters and rounds to a whole number, so 12.3 shows as "
            // 12" and a step below 1 may not change the text.
            txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
            txtbMinimumValue.Text = string.Format("{0,4:0}", _minValue) + UNIT_FLOW;
            txtbMaximumValue.Text = string.Format("{0,4:0}", _maxValue) + UNIT_FLOW;
            txtbFactoryValue.Text = string.Format("{0,4:0}", _factoryValue) + UNIT_FLOW;
            txtbStepSizeValue.Text = string.Format("{0,4:0}", _stepSize) + UNIT_FLOW;
        }

        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            // Jumping to min, max or factory ignores the step size, so later steps start from that
            // value.
            _actualValue = _minValue;
            txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _maxValue;
            txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
        }

        private void btnSetFactory_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _factoryValue;
            txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // The step is taken only if the result stays within the maximum, with no clamping:
            // with max 10, step 3 and value 9, the value stays 9.
            if ((_actualValue + _stepSize) <= _maxValue)
            {
                _actualValue += _stepSize;
                txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
            }
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Mirror of the increment check against the minimum; a step that would go below it is
            // refused.
            if ((_actualValue - _stepSize) >= _minValue)
            {
                _actualValue -= _stepSize;
                txtbValue.Text = string.Format("{0,4:0}", _actualValue) + UNIT_FLOW;
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Dividing undoes the constructor's scaling, and rounding absorbs floating-point
            // error: 12.3 / 0.1 need not come out as exactly 123, but rounds to 123.
            _rawActualValue = (Int16)Math.Round(_actualValue / _correctionFactor);
            DialogResult = true;        // new value OK
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // RawActualValue still holds the value given to the constructor.
            DialogResult = false;       // new value ignored
        }

        // Languages resources
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            // Picks the dictionary source from the current thread's culture name, such as "en-US",
            // and merges it into this window's resources.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
