using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using VelraLia.TelvaLio;
using System.Threading;

namespace VelraLia.DalveTro.Dialogs
{
    /// <summary>
    /// Interaction logic for EditVolumeDialog.xaml
    /// </summary>
    public partial class EditVolumeDialog : Window
    {
        private const string UNIT_VOLUME = " m³";
        private double _actualValue, _minValue, _maxValue, _factoryValue, _stepSize, _correctionFactor;
        private short _rawActualValue;

        /// <summary>
        /// Initializes a new instance of the EditVolumeDialog class.
        /// </summary>
        /// <param name="argTitle"></param>
        /// <param name="argDescription"></param>
        /// <param name="argActualValue"></param>
        /// <param name="argMinValue"></param>
        /// <param name="argMaxValue"></param>
        /// <param name="argFactoryValue"></param>
        /// <param name="argStepSize"></param>
        /// <param name="argCorrectionFactor"></param>
        public EditVolumeDialog(String argTitle, String argDescription, short argActualValue, short argMinValue, short argMaxValue, short argFactoryValue, ushort argStepSize, double argCorrectionFactor)
        {
            InitializeComponent();
            SetLanguageDictionary();
            _rawActualValue = argActualValue;
            _actualValue = argActualValue * argCorrectionFactor;
            _minValue = argMinValue * argCorrectionFactor;
            _maxValue = argMaxValue * argCorrectionFactor;
            _factoryValue = argFactoryValue * argCorrectionFactor;
            _stepSize = argStepSize * argCorrectionFactor;
            _correctionFactor = argCorrectionFactor;
            
            // try to find language specific title and description, otherwise use the given texts
            try
            {
                Title = FindResource(argTitle).ToString();
                txtbDescription.Text = FindResource(argDescription).ToString();
            } 
            catch (ResourceReferenceKeyNotFoundException)
            {
                Title = argTitle;
                txtbDescription.Text = argDescription;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }

            RecalculateFields();
        }

        #region Properties
        public short RawActualValue
        {
            get { return _rawActualValue; }
        }
        #endregion


        #region Public Methods
        /// <summary>
        /// This function recalculates the textfields with the current actual and both boundaries.
        /// </summary>
        public void RecalculateFields() 
        {
            txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
            txtbMinimumValue.Text = String.Format("{0,5:0.0}", _minValue) + UNIT_VOLUME;
            txtbMaximumValue.Text = String.Format("{0,5:0.0}", _maxValue) + UNIT_VOLUME;
            txtbFactoryValue.Text = String.Format("{0,5:0.0}", _factoryValue) + UNIT_VOLUME;
            txtbStepSizeValue.Text = String.Format("{0,5:0.0}", _stepSize) + UNIT_VOLUME;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// This event sets the floating point value to the minimum value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _minValue;
            txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
        }
        /// <summary>
        /// This event sets the floating point value to the maximum value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _maxValue;
            txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
        }
        /// <summary>
        /// This event sets the floating point value to the factory value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetFactory_Click(object sender, RoutedEventArgs e)
        {
            _actualValue = _factoryValue;
            txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
        }
        /// <summary>
        /// This event tries to increment the actual value by the step size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
        {
            if ( (_actualValue + _stepSize) <= _maxValue ) 
            {
                _actualValue += _stepSize;
                txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
            }
        }
        /// <summary>
        /// This event tries to decrement the actual value by the step size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
        {
            if ( (_actualValue - _stepSize) >= _minValue ) 
            {
                _actualValue -= _stepSize;
                txtbValue.Text = String.Format("{0,5:0.0}", _actualValue) + UNIT_VOLUME;
            }
        }
        /// <summary>
        /// This event takes the actual value as result and closes the dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            _rawActualValue = (short)Math.Round(_actualValue / _correctionFactor);
            this.DialogResult = true;
        }
        /// <summary>
        /// This event cancels the dialog, the actual value is ignored.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        /// <summary>
        /// Select proper language resource dictionary for the current culture.
        /// </summary>
        private void SetLanguageDictionary()
        {
            var dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
        #endregion
    }
}
