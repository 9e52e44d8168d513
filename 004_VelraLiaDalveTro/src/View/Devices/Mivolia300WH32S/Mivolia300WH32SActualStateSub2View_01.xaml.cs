/*
 * Code-behind for a WPF user control that shows live readings for frost and outside temperature,
 * the preheater, the external heater, fan frost reduction, inlet flow and four CO2 sensors. The
 * constructor creates the control's own view model, makes it the data context, merges a language
 * resource dictionary and subscribes to two static events and to Loaded. The label, unit and
 * visibility of each row are copied from the view model's ModelFlairParameterData into named
 * controls declared in the XAML. Text is refreshed on load, on appliance attach and on language
 * change, while visibility is refreshed on load and on appliance attach. The language dictionary
 * has to be merged before any text refresh, because labels are looked up as resource keys.
 */
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    public partial class Mivolia300WH32SActualStateSub2View_01 : UserControl
    {
        #region constants

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        #endregion

        #region attributes

        /// <summary>
        /// Created once in the constructor and also set as DataContext, so the XAML bindings and
        /// this code-behind read the same ModelFlairParameterData.
        /// </summary>
        Mivolia300WH32SActualStateSub2ViewModel_01 _viewModel;
        /// <summary>
        /// True until the first Loaded event is handled, then false for the life of the control.
        /// </summary>
        private bool _firstLoadedEvent = true;

        #endregion

        #region constructor
        public Mivolia300WH32SActualStateSub2View_01()
        {
            // Must run first, because it creates the named param controls that the refresh methods
            // write to.
            InitializeComponent();
            // Built here rather than passed in, so each instance of this control has its own view
            // model.
            _viewModel = new Mivolia300WH32SActualStateSub2ViewModel_01();
            this.DataContext = _viewModel;
            // Merged before any handler can run, so that FindResource in SetUITextItems can
            // resolve the label keys.
            SetLanguageDictionary();
            // Both events are reached through their type name, so this control reacts to
            // application-wide language changes and appliance attachments.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            // Loaded can fire again if the control is removed from the visual tree and added back,
            // and the rows are refreshed each time.
            Loaded += Mivolia300WH32SActualStateSub2View_01_Loaded;
        }
        /// <summary>
        /// A newly attached appliance can change descriptions, units and which parameters apply, so
        /// both text and visibility are refreshed.
        /// </summary>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();
        }
        /// <summary>
        /// Only the wording depends on the language, so visibility is left unchanged here.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before SetUITextItems looks up the keys, or the
            // previous language's strings would be returned.
            SetLanguageDictionary();
            SetUITextItems();
        }
        /// <summary>
        /// Chooses a dictionary from the current thread's culture name, such as "en-US". Each call
        /// appends another dictionary instead of replacing the last one. WPF searches merged
        /// dictionaries from the last one added backwards, so the newest language wins while the
        /// earlier dictionaries stay in the collection.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }
        /// <summary>
        /// Each Description is used as a resource key. FindResource throws when no dictionary holds
        /// the key, so one missing key stops the refresh at that row.
        /// </summary>
        private void SetUITextItems()
        {
            paramFrostStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFrostStatus.Description).ToString();
            paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Description).ToString();
            paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentPreheaterPower.Description).ToString();
            paramFanFrostReduction.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Description).ToString();
            paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFlow.Description).ToString();
            paramExternalHeaterStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Description).ToString();
            paramExternalHeaterPower.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Description).ToString();
            paramCO2Sensor1Status.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // Each CO2 sensor has two rows: the status row carries the sensor label, and the value
            // row below it gets an empty name so the label is not repeated.
            paramCO2Sensor1Value.ParameterName = string.Empty;
            paramCO2Sensor2Status.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = string.Empty;
            paramCO2Sensor3Status.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = string.Empty;
            paramCO2Sensor4Status.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = string.Empty;

            // Units are copied as stored, with no resource lookup, so they stay the same when the
            // language changes.
            paramFrostStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Unit;
            paramTemperatureOutside.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Unit;
            paramPreheaterStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Unit;
            paramPreheaterPower.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentPreheaterPower.Unit;
            paramFanFrostReduction.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Unit;
            paramInletFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFlow.Unit;
            paramExternalHeaterStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Unit;
            paramExternalHeaterPower.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Unit;
            // For the CO2 rows the status and value units come from separate parameters, unlike
            // the names above.
            paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Status.Unit;
            paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Unit;
            paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Status.Unit;
            paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Unit;
            paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Status.Unit;
            paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Unit;
            paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Status.Unit;
            paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Unit;
        }
        /// <summary>
        /// Copies each parameter's Visibility so that rows which do not apply can be hidden. All
        /// sixteen rows are set, including both rows of every CO2 sensor.
        /// </summary>
        private void SetUIFAttributes()
        {
            paramFrostStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Visibility;
            paramTemperatureOutside.Visibility = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Visibility;
            paramPreheaterStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Visibility;
            paramPreheaterPower.Visibility = _viewModel.ModelFlairParameterData.CurrentPreheaterPower.Visibility;
            paramFanFrostReduction.Visibility = _viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Visibility;
            paramInletFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFlow.Visibility;
            paramExternalHeaterStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Visibility;
            paramExternalHeaterPower.Visibility = _viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Visibility;
            paramCO2Sensor1Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Status.Visibility;
            paramCO2Sensor1Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Visibility;
            paramCO2Sensor2Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Status.Visibility;
            paramCO2Sensor2Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Visibility;
            paramCO2Sensor3Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Status.Visibility;
            paramCO2Sensor3Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Visibility;
            paramCO2Sensor4Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Status.Visibility;
            paramCO2Sensor4Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Visibility;
        }
        /// <summary>
        /// Runs the same two refreshes as the attach handler, so the rows match the view model's
        /// data whenever the control is displayed, whatever events arrived earlier.
        /// </summary>
        private void Mivolia300WH32SActualStateSub2View_01_Loaded(object sender, RoutedEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();

            // The flag only records that the first load has happened; both refreshes above run on
            // every load either way.
            if (_firstLoadedEvent)
            {
                _firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
