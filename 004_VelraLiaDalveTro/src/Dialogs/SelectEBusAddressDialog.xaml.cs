/*
 * Lets the user pick a byte value, shown in hex, starting from the value passed in. The value can
 * be set to the minimum, maximum or factory value, or moved by the step size without leaving the
 * minimum to maximum range. Buttons change only the working value. OK copies it into
 * RawActualValue and Cancel leaves RawActualValue at the value passed in.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;


namespace VelraLia.DalveTro.Dialogs
{
	/// <summary>
	/// Interaction logic for SelectEBusAddressDialog.xaml.
	/// </summary>
	public partial class SelectEBusAddressDialog : Window
	{
		// Local Variables
		private byte _actualValue;
		private byte _minValue;
		private byte _maxValue;
		private byte _factoryValue;
		private byte _stepSize;
		private byte _rawActualValue;

		/// <summary>
		/// Holds the constructor's value until OK commits the working value, so callers read the
		/// old value after Cancel.
		/// </summary>
		public byte RawActualValue
		{
			get
			{
				return _rawActualValue;
			}
		}
		public SelectEBusAddressDialog(string argTitle,
										string argDescription,
										byte argActualValue,
										byte argMinValue,
										byte argMaxValue,
										byte argFactoryValue,
										byte argStepSize)
		{
			InitializeComponent();

            // Select Language Dictionary
            SetLanguageDictionary();

			_rawActualValue = argActualValue;
			_actualValue = argActualValue;
			_minValue = argMinValue;
			_maxValue = argMaxValue;
			_factoryValue = argFactoryValue;
			_stepSize = argStepSize;

			// If a key is not in the merged dictionaries, the arguments are shown as literal text.
			try
			{
				// Save Dialog Title and description from resources
				Title = FindResource(argTitle).ToString();
				txtbDescription.Text = FindResource(argDescription).ToString();
			}
			// View Error message is the FindResource was not succesfull (e.g. they are not in Dictionary)
			catch (ResourceReferenceKeyNotFoundException)
			{
				// If the Resource is not found use the given texts as they are
				Title = argTitle;
				txtbDescription.Text = argDescription;
			}
			// Something bad has happend...
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
			// Runs after the fields are assigned, since it formats them, e.g. 10 shows as "0x0A".
			RecalculateFields();
		}
		public void RecalculateFields()
		{
			// Set to hex values
			txtbValue.Text = "0x" + _actualValue.ToString("X2");
			txtbMinimumValue.Text = "0x" + _minValue.ToString("X2");
			txtbMaximumValue.Text = "0x" + _maxValue.ToString("X2");
			txtbFactoryValue.Text = "0x" + _factoryValue.ToString("X2");
			txtbStepSizeValue.Text = "0x" + _stepSize.ToString("X2");
		}

		private void btnSetMinimum_Click(object sender, RoutedEventArgs e)
		{
			_actualValue = _minValue;
			txtbValue.Text = "0x" + _actualValue.ToString("X2");
		}

		private void btnSetMaximum_Click(object sender, RoutedEventArgs e)
		{
			_actualValue = _maxValue;
			txtbValue.Text = "0x" + _actualValue.ToString("X2");
		}

		private void btnSetFactory_Click(object sender, RoutedEventArgs e)
		{
			_actualValue = _factoryValue;
			txtbValue.Text = "0x" + _actualValue.ToString("X2");
		}

		private void btnIncrementValue_Click(object sender, RoutedEventArgs e)
		{
			// The sum is computed as an int, so it cannot wrap: with value 0xF0 and step 0x20,
			// 0x110 exceeds any byte maximum and nothing changes.
			if (_actualValue + _stepSize <= _maxValue)
			{
				_actualValue = (byte)(_actualValue + _stepSize);
				txtbValue.Text = "0x" + _actualValue.ToString("X2");
			}
		}

		private void btnDecrementValue_Click(object sender, RoutedEventArgs e)
		{
			// The difference is an int and may be negative: 0x03 minus 0x05 gives -2, below a
			// minimum of 0, so the value stays.
			if ((_actualValue - _stepSize) >= _minValue)
			{
				_actualValue = (byte)(_actualValue - _stepSize);
				txtbValue.Text = "0x" + _actualValue.ToString("X2");
			}
		}
		private void btnOk_Click(object sender, RoutedEventArgs e)
		{
			_rawActualValue = _actualValue;
			DialogResult = true;
		}

		private void btnCancel_Click(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

        /// <summary>
        /// Adds the culture's dictionary to this window's resources, which the constructor needs
        /// before its FindResource calls.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
    }
}
