/*
 * Shows a read-only panel of a Sky200 device's current readings, with one parameter control per
 * value in the view model's ModelParameterData. The view creates its own view model and sets it as
 * DataContext, then merges a language resource dictionary chosen from the current thread culture.
 * Captions are looked up as resources keyed by each parameter's Description, both on the first
 * Loaded event and whenever InterfaceLanguage raises its language-changed event. Units are copied
 * once, on the first Loaded event only, and are not refreshed on a language change.
 */
using System;

using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Threading;

using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Sky200;

namespace VelraLia.DalveTro.View.Devices.Sky200
{
    /// <summary>
    /// Interaction logic for Sky200ActualStateView_01.xaml
    /// </summary>
    public partial class Sky200ActualStateView_01 : UserControl
    {
        #region Private Declaration region

        /// <summary>
        /// Created in the constructor and never replaced, so every caption and unit lookup reads
        /// the same ModelParameterData instance that is also the DataContext.
        /// </summary>
        private Sky200ActualStateViewModel_01 _viewModel;
        /// <summary>
        /// Guards the one-time setup in the Loaded handler; WPF can raise Loaded again each time
        /// the control re-enters a visual tree, and without this flag all units would be reassigned
        /// on every such return.
        /// </summary>
        private bool _firstLoadedEvent = true;

        #endregion

        #region Constructor region

        /// <summary>
        /// The hex literals equal the decimal numbers in the trailing comments (0x29CE is 10702,
        /// 0x1869F is 99999); the underscores only group the bytes.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 0x00_00_29_CE;  // UIVersie '10702'
        public const uint VALID_LAST_VERSION = 0x00_01_86_9F; // UIVersie '99999'

        /// <summary>
        /// InitializeComponent must run first so the named param controls exist; the language
        /// dictionary is merged before Loaded can fire, so the resource keys resolve when the
        /// Loaded handler calls SetUITextItems.
        /// </summary>
        public Sky200ActualStateView_01()
        {
            InitializeComponent();

            this._viewModel = new Sky200ActualStateViewModel_01();
            this.DataContext = this._viewModel;

            this.SetLanguageDictionary();
            // From here on, every language switch merges another dictionary and rewrites all
            // captions through the handler below.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            this.Loaded += Sky200ActualStateView_Loaded;
        }

        #endregion

        #region Public Command region
        #endregion

        #region Private Event region

        /// <summary>
        /// Binning languagechange event
        /// </summary>   
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before SetUITextItems runs, otherwise
            // FindResource would still resolve the keys against the previous language.
            this.SetLanguageDictionary();
            this.SetUITextItems();
        }
        #endregion

        #region Private Command region

        /// <summary>
        /// Builds a fresh ResourceDictionary whose Source InterfaceLanguage picks from the culture
        /// name, for example "en-US", and appends it to the merged dictionaries. Earlier
        /// dictionaries stay in the collection; WPF searches merged dictionaries from the last one
        /// added backwards, so the newest language wins for every key it defines, while older
        /// entries still answer keys it lacks.
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dict = new ResourceDictionary();
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Sets each control's caption by using the parameter's Description as a resource key.
        /// FindResource searches this control's resources, including the merged language
        /// dictionaries, then the parent elements and the application, and throws if no entry has
        /// that key, so every Description used here must exist in some loaded dictionary.
        /// </summary>
        private void SetUITextItems()
        {
            // The found resource is turned into text with ToString, so an entry that is not a
            // string shows whatever its own ToString returns.
            this.paramFanMode.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();
            this.paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            this.paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();
            this.paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            this.paramExhaustFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();
            this.paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            this.paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            this.paramSwitchPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            this.paramContact1.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            this.paramContact2.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            this.paramDipswitch.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            this.paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();
            this.paramBypassStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            this.paramBypassCurrent.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassCurrent.Description).ToString();
            this.paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            this.paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            this.paramPostheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            this.paramPostheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            this.paramEWTStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            this.paramFrostStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            this.paramFanStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();
            this.paramTemperatureInside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            this.paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            this.paramFilterNotification.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();

            this.paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            this.paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();

            this.paramActualPressureInlet.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            this.paramActualPressureExhaust.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();

            this.paramSyncGenErrorCount.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            // Each CO2 sensor has two rows: the Status row takes its caption from the sensor's
            // Value description, and the Value row gets an empty caption, so only the Status row
            // carries a label.
            this.paramCO2Sensor1Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            this.paramCO2Sensor1Value.ParameterName = String.Empty;
            this.paramCO2Sensor2Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            this.paramCO2Sensor2Value.ParameterName = String.Empty;
            this.paramCO2Sensor3Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            this.paramCO2Sensor3Value.ParameterName = String.Empty;
            this.paramCO2Sensor4Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            this.paramCO2Sensor4Value.ParameterName = String.Empty;
        } 

        /// <summary>
        /// Runs the one-time setup on the first Loaded event only: captions first, then units
        /// copied straight from each parameter's Unit with no resource lookup, so units appear
        /// exactly as stored and stay as they are when the language changes.
        /// </summary>
        private void Sky200ActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (this._firstLoadedEvent)
            {
                this.SetUITextItems();

                this.paramFanMode.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanMode.Unit;
                this.paramInletFlowSetting.ParameterUnit = this._viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                this.paramExhaustFlowSetting.ParameterUnit = this._viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;
                this.paramInletFlowActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentInletFlow.Unit;
                this.paramExhaustFlowActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentExhaustFlow.Unit;
                this.paramInletFanSpeedActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                this.paramExhaustFanSpeedActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                this.paramSwitchPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                this.paramContact1.ParameterUnit = this._viewModel.ModelParameterData.CurrentContact1Position.Unit;
                this.paramContact2.ParameterUnit = this._viewModel.ModelParameterData.CurrentContact2Position.Unit;
                this.paramDipswitch.ParameterUnit = this._viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                this.paramSoftwareVersion.ParameterUnit = this._viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;
                this.paramBypassStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                this.paramBypassCurrent.ParameterUnit = this._viewModel.ModelParameterData.CurrentBypassCurrent.Unit;
                this.paramPreheaterStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                this.paramPreheaterPower.ParameterUnit = this._viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                this.paramPostheaterStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentPostheaterStatus.Unit;
                this.paramPostheaterPower.ParameterUnit = this._viewModel.ModelParameterData.CurrentPostheaterPower.Unit;
                this.paramEWTStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentEWTStatus.Unit;
                this.paramFrostStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                this.paramFanStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanStatus.Unit;
                this.paramTemperatureInside.ParameterUnit = this._viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                this.paramTemperatureOutside.ParameterUnit = this._viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                this.paramOptionTemperature.ParameterUnit = this._viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                this.paramFilterNotification.ParameterUnit = this._viewModel.ModelParameterData.CurrentFilterStatus.Unit;

                this.paramRelativeHumidity.ParameterUnit = this._viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                this.paramHumidityBoostState.ParameterUnit = this._viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                
                this.paramActualPressureInlet.ParameterUnit = this._viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                this.paramActualPressureExhaust.ParameterUnit = this._viewModel.ModelParameterData.CurrentPressureExhaust.Unit;

                this.paramSyncGenErrorCount.ParameterUnit = this._viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // For the CO2 sensors the units come from the matching Status and Value parameters
                // respectively, unlike the captions, where the Status row draws on the Value
                // parameter.
                this.paramCO2Sensor1Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                this.paramCO2Sensor1Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                this.paramCO2Sensor2Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                this.paramCO2Sensor2Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                this.paramCO2Sensor3Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                this.paramCO2Sensor3Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                this.paramCO2Sensor4Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                this.paramCO2Sensor4Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared only after every assignment above has run; if any lookup throws first,
                // the flag stays true and a later Loaded event repeats the whole setup.
                this._firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
