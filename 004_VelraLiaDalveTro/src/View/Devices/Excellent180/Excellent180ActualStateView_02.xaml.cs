/*
 * Code-behind for a WPF user control that shows a device's current state as rows of named
 * parameters, each row with a label and a unit. The constructor builds the view model, makes it
 * the data context, merges a language resource dictionary chosen from the thread's culture and
 * subscribes to the global language-change event. Labels are looked up as resources keyed by each
 * parameter's Description, so a dictionary must be merged before any lookup. Units are copied
 * straight from the parameters. The first Loaded event fills in labels and units, and each later
 * language change merges a fresh dictionary and refreshes only the labels.
 */
using VelraLia.TelvaLio;
using VelraLia.AlvoRia;
using VelraLia.DalveTro.ViewModel.Devices.Excellent180;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;



namespace VelraLia.DalveTro.View.Devices.Excellent180
{
    public partial class Excellent180ActualStateView_02 : UserControl
    {
        /// <summary>
        /// Public lower and upper software version numbers published with this view, 10604 and
        /// 99999.
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10604;
        public const uint VALID_LAST_VERSION = 99999;

        #region Variables...

        /// <summary>
        /// Assigned once in the constructor. Both SetUITextItems and the Loaded handler read every
        /// label key and unit from its ModelParameterData, so they depend on the constructor having
        /// run.
        /// </summary>
        private Excellent180ActualStateViewModel_02 _viewModel = null;

        /// <summary>
        /// WPF raises Loaded again each time the control is re-attached to a visual tree, for
        /// example when a tab is switched back in; this flag limits the label and unit setup to the
        /// first such event.
        /// </summary>
        private bool _firstLoadedEvent = true;

        #endregion Variables...

        #region construction and initializing methods...

        public Excellent180ActualStateView_02()
        {
            // Must run first: it creates the named parameter controls, such as
            // paramPerilexPosition, that the next line and the later methods use.
            InitializeComponent();
            // The Perilex row is hidden and takes no layout space, yet it still receives its label
            // and unit like every other row.
            paramPerilexPosition.Visibility = Visibility.Collapsed;

            //construct the view model and set the view models data context for the binding
            _viewModel = new Excellent180ActualStateViewModel_02();
            // Setting the data context here lets the XAML bindings resolve against the view model
            // as soon as the control is shown.
            this.DataContext = _viewModel;

            //set the Language Directory by current language of OS
            SetLanguageDictionary();

            //register event for language changing
            InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);

            //add hook to the LOADED EVENT for delayed initialization
            Loaded += new RoutedEventHandler(Excellent180ActualStateView_02_Loaded);
        }

        #endregion construction and initializing methods...

        #region interface language event handling...

        /// -----------------------------------------------------------------------
        /// <summary>A language change was detected by the main window handler, so
        /// read changed culture dictionary and replace the actual one in the resources</summary>
        /// <param name="sender">The message sender</param>
        /// <param name="e">The language changed message arguments</param>
        /// -----------------------------------------------------------------------
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before the labels are refreshed, because
            // SetUITextItems resolves every key through FindResource against the merged
            // dictionaries. Units are not touched here; they are set only once, in the Loaded
            // handler. The culture used comes from the current thread, not from the event
            // arguments.
            SetLanguageDictionary();
            SetUITextItems();
        }

        #endregion interface language event handling...

        #region internal methods...

        /// -----------------------------------------------------------------------
        /// <summary>Set the language-ressource-dictionary.
        /// The desired xaml dictionary is read into the instance
        /// and will be added to our active resources</summary>
        /// -----------------------------------------------------------------------
        private void SetLanguageDictionary()
        {
            // The source is chosen by passing the current thread culture's name, such as "de-DE",
            // to InterfaceLanguage.SelectLanguageDictionary; the dictionary content is loaded when
            // Source is assigned.
            var dictionary = new ResourceDictionary
            {
                Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString())
            };

            // Each call appends another dictionary instead of replacing the previous one. WPF
            // searches merged dictionaries from the last added backwards, so the newest language
            // wins for any key present in several of them.
            Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// Resolves each row's display name by using the matching parameter's Description as a
        /// resource key and converting the found resource with ToString. FindResource throws if a
        /// key is in no dictionary in scope, so every Description used here must exist in the
        /// language dictionaries.
        /// </summary>
        private void SetUITextItems()
        {
            // Commands
            paramFanMode.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();

            //Targets
            paramInletFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();

            //Actuals
            paramInletFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();

            //Fans
            paramInletFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            // Operation
            paramPerilexPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
            paramSwitchPosition.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            paramContact1.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            paramContact2.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();
            paramDipswitch.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            paramSoftwareVersion.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();

            //Apps - Preheater, Bypass, Postheater
            paramBypassStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentBypassStatus.Description).ToString();
            paramPreheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            paramPreheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();
            paramPostheaterStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            paramPostheaterPower.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();
            paramEWTStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            paramFrostStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            paramFanStatus.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            // Environment
            paramTemperatureInside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentInsideTemperature.Description).ToString();
            paramTemperatureOutside.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();
            paramFilterNotification.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            paramRelativeHumidity.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            paramActualPressureInlet.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            paramActualPressureExhaust.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();
            paramSyncGenErrorCount.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            //CO2 Sensors
            paramCO2Sensor1Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // The CO2 value rows get an empty name, so each sensor is labelled once, on its status
            // row, which takes its key from the sensor's value parameter.
            paramCO2Sensor1Value.ParameterName = string.Empty;
            paramCO2Sensor2Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            paramCO2Sensor2Value.ParameterName = string.Empty;
            paramCO2Sensor3Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            paramCO2Sensor3Value.ParameterName = string.Empty;
            paramCO2Sensor4Status.ParameterName = FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            paramCO2Sensor4Value.ParameterName = string.Empty;
        }

        #endregion internal methods...

        #region eventhandling methods...

        /// -----------------------------------------------------------------------
        /// <summary>the UserControl was loaded, so set the units text. this is done
        /// here instead of OnPropertyChanged() in the ViewModel because of invalid
        /// resulting when programming service dictionary, which has alphanummeric
        /// units</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// -----------------------------------------------------------------------
        private void Excellent180ActualStateView_02_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs only on the first Loaded event. Labels are resolved against the dictionary
            // merged in the constructor. Units are then copied as plain strings with no resource
            // lookup, so a later language change leaves them as they are.
            if (_firstLoadedEvent == true)
            {
                // A missing resource key throws here, before any unit below has been set.
                SetUITextItems();

                // Commands
                paramFanMode.ParameterUnit = _viewModel.ModelParameterData.CurrentFanMode.Unit;

                //Targets
                paramInletFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;

                //Actuals
                paramInletFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFlow.Unit;
                paramExhaustFlowActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFlow.Unit;

                //Fans
                paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                // Operation
                paramPerilexPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentPerilexPosition.Unit;
                paramSwitchPosition.ParameterUnit = _viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                paramContact1.ParameterUnit = _viewModel.ModelParameterData.CurrentContact1Position.Unit;
                paramContact2.ParameterUnit = _viewModel.ModelParameterData.CurrentContact2Position.Unit;
                paramDipswitch.ParameterUnit = _viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                paramSoftwareVersion.ParameterUnit = _viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;

                //Apps - Preheater, Bypass, Postheater
                paramBypassStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentBypassStatus.Unit;
                paramPreheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                paramPreheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPreheaterPower.Unit;
                paramPostheaterStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterStatus.Unit;
                paramPostheaterPower.ParameterUnit = _viewModel.ModelParameterData.CurrentPostheaterPower.Unit;
                paramEWTStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentEWTStatus.Unit;
                paramFrostStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                paramFanStatus.ParameterUnit = _viewModel.ModelParameterData.CurrentFanStatus.Unit;

                // Environment
                paramTemperatureInside.ParameterUnit = _viewModel.ModelParameterData.CurrentInsideTemperature.Unit;
                paramTemperatureOutside.ParameterUnit = _viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                paramOptionTemperature.ParameterUnit = _viewModel.ModelParameterData.CurrentOptionTemperature.Unit;
                paramFilterNotification.ParameterUnit = _viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                paramRelativeHumidity.ParameterUnit = _viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;
                paramHumidityBoostState.ParameterUnit = _viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                paramActualPressureInlet.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                paramActualPressureExhaust.ParameterUnit = _viewModel.ModelParameterData.CurrentPressureExhaust.Unit;
                paramSyncGenErrorCount.ParameterUnit = _viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;
                
                //CO2 Sensors
                paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared only after all assignments succeed. If a lookup above throws, the flag
                // stays true and the next Loaded event runs the whole setup again.
                _firstLoadedEvent = false;
            }
        }

        #endregion eventhandling methods...
    }
}
