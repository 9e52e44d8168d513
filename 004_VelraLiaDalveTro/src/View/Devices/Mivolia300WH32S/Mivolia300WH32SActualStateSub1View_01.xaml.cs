/*
 * Shows 27 device parameter rows, taking each row's label key, unit and visibility from the
 * matching entry of the view model's ModelFlairParameterData. Each label is resolved by using the
 * entry's Description as a resource key against the merged language dictionaries, so a dictionary
 * must be merged before any text refresh runs. Text and visibility are refreshed together on every
 * Loaded event and every appliance attach event. A language change re-merges the dictionary and
 * refreshes only text and units. The view model is created once in the constructor and is the only
 * source the refresh methods read.
 */
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Mivolia300WH32S;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Threading;
using System.Windows.Threading;
using VelraLia.TelvaLio;

namespace VelraLia.DalveTro.View.Devices.Mivolia300WH32S
{
    public partial class Mivolia300WH32SActualStateSub1View_01 : UserControl
    {
        /// <summary>
        /// Assigned in the constructor before any handler is attached, so the refresh methods can
        /// dereference it without a null check.
        /// </summary>
        private Mivolia300WH32SActualStateSub1ViewModel_01 _viewModel = null;

        /// <summary>
        /// Starts true and is set false by the first Loaded event; the refresh in that handler runs
        /// on every load, not only the first.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public const uint VALID_FIRST_VERSION = 10101;
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Order matters: InitializeComponent creates the named param controls, then the view model
        /// becomes the DataContext. The language dictionary is merged before any event can ask for
        /// text, so the first FindResource call in a refresh already has a dictionary to search.
        /// </summary>
        public Mivolia300WH32SActualStateSub1View_01()
        {
            InitializeComponent();

            _viewModel = new Mivolia300WH32SActualStateSub1ViewModel_01();
            this.DataContext = _viewModel;

            SetLanguageDictionary();
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // The attach handler reruns both refreshes because visibility is read from the same
            // parameter data, and the language handler leaves visibility alone.
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;

            this.Loaded += Mivolia300WH32SActualStateSub1View_01_Loaded;
        }
        /// <summary>
        /// Labels and units are set before visibility after an attach; neither step reads what the
        /// other writes.
        /// </summary>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();
        }
        /// <summary>
        /// The two steps run in this order so that FindResource in SetUITextItems already sees the
        /// newly merged dictionary; reversed, labels would resolve against the previous language.
        /// Visibility is not reapplied here.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(
            object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            SetLanguageDictionary();

            SetUITextItems();
        }

        /// <summary>
        /// Picks the language dictionary from the current thread's culture name and merges it into
        /// this control's resources. Each call adds one more merged dictionary without removing
        /// earlier ones, and because WPF searches merged dictionaries from the last one added, keys
        /// found in the newest language take precedence.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary languageDictionary = new ResourceDictionary();

            languageDictionary.Source =
               InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());

            this.Resources.MergedDictionaries.Add(languageDictionary);
        }

        /// <summary>
        /// Sets each row's ParameterName by looking up the entry's Description as a resource key,
        /// so labels follow the merged language dictionaries. Each Unit string is copied directly,
        /// without a lookup. FindResource searches this control's resources, then the element tree
        /// and application resources, and throws if a Description key is found nowhere, so a key
        /// absent from every dictionary stops the refresh at that row and leaves later rows
        /// unchanged.
        /// </summary>
        private void SetUITextItems()
        {
            // Example: after a language change, CurrentVentilationMode.Description is still the
            // same key, but FindResource now returns the newest dictionary's text for it, so only
            // the displayed label changes.
            this.paramVentilationMode.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentVentilationMode.Description).ToString();
            this.paramFlowSwitchPosition.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Description).ToString();
            this.paramFanControlType.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFanControlType.Description).ToString();
            this.paramWTWActiveFunction.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Description).ToString();
            this.paramBypassStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentBypassStatus.Description).ToString();
            this.paramBypassSenseLevel.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Description).ToString();
            this.paramBypassStepPosition.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Description).ToString();
            this.paramSignalOutput.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentSignalOutput.Description).ToString();
            this.paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Description).ToString();
            this.paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Description).ToString();
            this.paramInletFanState.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanStatus.Description).ToString();
            this.paramExhaustFanState.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Description).ToString();
            this.paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Description).ToString();
            this.paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Description).ToString();
            this.paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFlow.Description).ToString();
            this.paramExhaustFlowActual.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFlow.Description).ToString();
            this.paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Description).ToString();
            this.paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Description).ToString();
            this.paramInletFanTemperature.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Description).ToString();
            this.paramExhaustFanTemperature.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Description).ToString();
            this.paramInletFanRelHumidity.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Description).ToString();
            this.paramExhaustFanRelHumidity.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Description).ToString();
            this.paramActualPressureInlet.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentInletPressure.Description).ToString();
            this.paramActualPressureExhaust.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustPressure.Description).ToString();
            this.paramFilterNotification.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFilterStatus.Description).ToString();
            this.paramFrostStatus.ParameterName = FindResource(_viewModel.ModelFlairParameterData.CurrentFrostStatus.Description).ToString();

            // Units are plain strings from the parameter data and are rewritten on every text
            // refresh, including language changes, although they do not depend on the dictionary.
            this.paramVentilationMode.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentVentilationMode.Unit;
            this.paramFlowSwitchPosition.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Unit;
            this.paramFanControlType.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFanControlType.Unit;
            this.paramWTWActiveFunction.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Unit;
            this.paramBypassStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassStatus.Unit;
            this.paramBypassSenseLevel.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Unit;
            this.paramBypassStepPosition.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Unit;
            this.paramSignalOutput.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSignalOutput.Unit;
            this.paramTemperatureOutside.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Unit;
            this.paramRelativeHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Unit;
            this.paramHumidityBoostState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Unit;
            this.paramInletFanState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanStatus.Unit;
            this.paramInletFlowSetting.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Unit;
            this.paramExhaustFanState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Unit;
            this.paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Unit;
            this.paramInletFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFlow.Unit;
            this.paramExhaustFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFlow.Unit;
            this.paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Unit;
            this.paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Unit;
            this.paramInletFanTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Unit;
            this.paramExhaustFanTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Unit;
            this.paramInletFanRelHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Unit;
            this.paramExhaustFanRelHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Unit;
            this.paramActualPressureInlet.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletPressure.Unit;
            this.paramActualPressureExhaust.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustPressure.Unit;
            this.paramFilterNotification.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFilterStatus.Unit;
            this.paramFrostStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Unit;
        }

        /// <summary>
        /// Copies each entry's Visibility onto its row control, so the parameter data alone decides
        /// which of the 27 rows appear. This runs on Loaded and on appliance attach, but not on a
        /// language change.
        /// </summary>
        private void SetUIFAttributes()
        {
            // Assigning Visibility in code sets a local value, which takes precedence over any
            // style setter for the same row.
            this.paramVentilationMode.Visibility = _viewModel.ModelFlairParameterData.CurrentVentilationMode.Visibility;
            this.paramFlowSwitchPosition.Visibility = _viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Visibility;
            this.paramFanControlType.Visibility = _viewModel.ModelFlairParameterData.CurrentFanControlType.Visibility;
            this.paramWTWActiveFunction.Visibility = _viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Visibility;
            this.paramBypassStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassStatus.Visibility;
            this.paramBypassSenseLevel.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Visibility;
            this.paramBypassStepPosition.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Visibility;
            this.paramSignalOutput.Visibility = _viewModel.ModelFlairParameterData.CurrentSignalOutput.Visibility;
            this.paramTemperatureOutside.Visibility = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Visibility;
            this.paramRelativeHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Visibility;
            this.paramHumidityBoostState.Visibility = _viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Visibility;
            this.paramInletFanState.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanStatus.Visibility;
            this.paramExhaustFanState.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Visibility;
            this.paramInletFlowSetting.Visibility = _viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Visibility;
            this.paramExhaustFlowSetting.Visibility = _viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Visibility;
            this.paramInletFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFlow.Visibility;
            this.paramExhaustFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFlow.Visibility;
            this.paramInletFanSpeedActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Visibility;
            this.paramExhaustFanSpeedActual.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Visibility;
            this.paramInletFanTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Visibility;
            this.paramExhaustFanTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Visibility;
            this.paramInletFanRelHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Visibility;
            this.paramExhaustFanRelHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Visibility;
            this.paramActualPressureInlet.Visibility = _viewModel.ModelFlairParameterData.CurrentInletPressure.Visibility;
            this.paramActualPressureExhaust.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustPressure.Visibility;
            this.paramFilterNotification.Visibility = _viewModel.ModelFlairParameterData.CurrentFilterStatus.Visibility;
            this.paramFrostStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Visibility;
        }

        /// <summary>
        /// Refreshes text and visibility on every Loaded event, so a control that is removed from
        /// and re-added to the visual tree picks up parameter data that changed in between.
        /// </summary>
        private void Mivolia300WH32SActualStateSub1View_01_Loaded(object sender, RoutedEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();
            // The flag only records that a load has happened; the refresh above does not depend on
            // it.
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
        }
    }
}
