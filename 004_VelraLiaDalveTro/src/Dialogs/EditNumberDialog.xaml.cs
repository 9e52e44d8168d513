/*
 * Lets the user pick a whole number between fixed Int16 bounds. It can jump to the minimum,
 * maximum or factory value, or step up and down. Values are stored and shown exactly as given,
 * with no scaling or unit. RawActualValue keeps the input until OK copies the working value into
 * it, so Cancel hands the original back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for EditNumberDialog.xaml
    /// </summary>
    public partial class EditNumberDialog : Window
    {
        /// <summary>
        /// Working value changed by the buttons; becomes the result only on OK.
        /// </summary>
        Int16   _actualValue;
        Int16   _minValue;
        Int16   _maxValue;
        Int16   _factoryValue;
        /// <summary>
        /// Unsigned, so a step is always added or subtracted and never flips direction.
        /// </summary>
        UInt16  _stepSize;

        /// <summary>
        /// Result read by the caller after ShowDialog.
        /// </summary>
        Int16  _rawActualValue;


        public EditNumberDialog(string argTitle, string argDescription, Int16 argActualValue, Int16 argMinValue, Int16 argMaxValue, Int16 argFactoryValue, UInt16 argStepSize)
        {
            InitializeComponent();

            // language support
            SetLanguageDictionary();

            _rawActualValue = argActualValue;
            _actualValue = argActualValue;
            _minValue = argMinValue;
            _maxValue = argMaxValue;
            _factoryValue = argFactoryValue;
            _stepSize = argStepSize;

            // The dictionary merged by SetLanguageDictionary must already be present for these
            // keys to resolve; a missing key falls back to the text passed in.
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
                // Any other failure is only reported; Title and description are left as they are.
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
            // Right-aligned to at least five characters, with no decimals; a wider value such as
            // -32768 just widens the field.
            txtbValue.Text = string.Format("{0,5:0}", _actualValue);
            txtbMinimumValue.Text = string.Format("{0,5:0}", _minValue);
            txtbMaximumValue.Text = string.Format("{0,5:0}", _maxValue);
            txtbFactoryValue.Text = string.Format("{0,5:0}", _factoryValue);
            txtbStepSizeValue.Text = string.Format("{0,5:0}", _stepSize);
        }

        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            // Jumps to the bound directly, so the value need not lie on a step from the original.
            _actualValue = _minValue;
            txtbValue.Text = string.Format("{0,5:0}", _actualValue);
        }

        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _maxValue;
            txtbValue.Text = string.Format("{0,5:0}", _actualValue);
        }

        private void btnSetFactory_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _factoryValue;
            txtbValue.Text = string.Format("{0,5:0}", _actualValue);
        }

        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Int16 plus UInt16 is computed as int, so the bound check cannot wrap: actual 32000,
            // step 1000, max 32767 gives 33000, which fails and leaves the value unchanged.
            if ((_actualValue + _stepSize) <= _maxValue)
            {
                _actualValue += (Int16)_stepSize;
                txtbValue.Text = string.Format("{0,5:0}", _actualValue);
            }
        }

        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            // Same int arithmetic: actual 5, step 10, min 0 gives -5, so the step is refused.
            if ((_actualValue - _stepSize) >= _minValue)
            {
                _actualValue -= (Int16)_stepSize;
                txtbValue.Text = string.Format("{0,5:0}", _actualValue);
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // Only here does the edited value replace the one passed in.
            _rawActualValue = _actualValue;
            DialogResult = true;        // new value OK
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;       // new value ignored
        }

        // Languages resources
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
