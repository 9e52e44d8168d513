/*
 * Labels a column of parameter rows for a CWLF250 device, filling in each row's name and unit in
 * code-behind. The constructor creates the view model, makes it the data context, merges a
 * resource dictionary chosen from the thread's current culture, and hooks the language-change and
 * Loaded events. On the first Loaded event, every row gets a label and a unit. The label is a
 * resource looked up with the matching parameter's Description as its key, and the unit is copied
 * from the same parameter. When the interface language changes, a fresh dictionary is merged and
 * only the labels are looked up again; the units stay as first set.
 */
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.TorreZo;
using VelraLia.DalveTro.ViewModel.Devices.CWLF250;
using System;

namespace VelraLia.DalveTro.View.Devices.CWLF250
{
    /// <summary>
    /// Interaction logic for CWLF250ActualStateView_01.xaml
    /// </summary>
    public partial class CWLF250ActualStateView_01 : UserControl
    {
        public const uint VALID_FIRST_VERSION = 10809;
        public const uint VALID_LAST_VERSION = 99999;


        /// <summary>
        /// The single view model instance, also set as DataContext, so the XAML bindings and the
        /// label and unit lookups here read the same ModelParameterData.
        /// </summary>
        private CWLF250ActualStateViewModel_01 _viewModel;

        /// <summary>
        /// WPF can raise Loaded more than once, each time the control re-enters the visual tree;
        /// this flag limits the label and unit setup to the first time.
        /// </summary>
        private bool _firstLoadedEvent = true;

        public CWLF250ActualStateView_01()
        {
            // Must run first: it creates the named param rows from XAML, and the next line would
            // hit a null reference without them.
            InitializeComponent();

            // The Perilex row is hidden from the start, but it still receives a label and unit
            // below like every other row.
            this.paramPerilexPosition.Visibility = System.Windows.Visibility.Collapsed;

            _viewModel = new CWLF250ActualStateViewModel_01();
            this.DataContext = _viewModel;

            // Merged before the Loaded handler runs, so the first SetUITextItems call can resolve
            // the Description keys.
            this.SetLanguageDictionary();
            // Subscribing to this static event means each constructed view reloads its own
            // dictionary and labels whenever the language changes.
            InterfaceLanguage.LanguageChangedEvent +=
                new InterfaceLanguage.HandleLanguageChanged(this.InterfaceLanguage_LanguageChangedEvent);
            // Labels and units are set in the Loaded handler rather than here, once the XAML rows
            // and the merged dictionary are both in place.
            this.Loaded += new RoutedEventHandler(this.ExcellentActualStateView_Loaded);
        }


        /// <summary>
        /// Labels are refreshed but units are not, because units come straight from the view model
        /// rather than from resources.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Order matters: the new dictionary must be merged before SetUITextItems runs, so that
            // FindResource returns the new language's strings.
            this.SetLanguageDictionary();
            this.SetUITextItems();
        }

        /// <summary>
        /// Loads the language dictionary for the thread's current culture and merges it into this
        /// control's resources. Each call adds another dictionary rather than replacing the
        /// previous one. WPF searches merged dictionaries from the last added backwards, so keys in
        /// the newest dictionary win over older ones.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // ************************************************************************************************************
            // An application can add dictionaries at runtime as well, using the Add method of the MergedDictionaries
            // collection of the application's ResourceDictionary. When this approach is used, the resource dictionary is
            // still loaded and owned by an application, but the dictionary being added must be root level (you cannot add
            // a ResourceDictionary defined elsewhere) and the object resources for the ResourceDictionary cannot reference
            // resources in their StaticResource/DynamicResource markup extensions.
            // 
            // However, the above scenario doesn't rely on the loader adding the dictionary to the application's
            // MergedDictionaries collection. If a dictionary exists that is not included in the application's
            // MergedDictionaries collection, a markup extension reference can be used to reference the resource,
            // using a file-relative or a general relative syntax. This form can be added to application markup, where even
            // the Application.Properties root and associated XAML directive is not required if no other Application-level
            // properties are being defined within that same file.
            // ************************************************************************************************************
            ResourceDictionary ResDict = new ResourceDictionary();
            // CurrentCulture.ToString() gives the culture name, for example "en-US".
            // InterfaceLanguage.SelectLanguageDictionary maps that name to the Uri stored in
            // Source, and setting Source loads the dictionary from it.
            ResDict.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            this.Resources.MergedDictionaries.Add(ResDict);
        }

        /// <summary>
        /// Sets each row's ParameterName by using the parameter's Description as a resource key.
        /// FindResource searches this control's resources, then its ancestors and the application.
        /// A key found nowhere throws ResourceReferenceKeyNotFoundException, so every Description
        /// used here needs an entry in the language dictionaries. The found resource is passed
        /// through ToString, so a string resource is used as is.
        /// </summary>
        private void SetUITextItems()
        {
            this.paramFanMode.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanMode.Description).ToString();

            this.paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingInletFlow.Description).ToString();
            this.paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSettingExhaustFlow.Description).ToString();

            this.paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFlow.Description).ToString();
            this.paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFlow.Description).ToString();

            this.paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentInletFanSpeed.Description).ToString();
            this.paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentExhaustFanSpeed.Description).ToString();

            this.paramPerilexPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPerilexPosition.Description).ToString();
            this.paramSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSwitchPosition.Description).ToString();
            this.paramContact1.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact1Position.Description).ToString();
            this.paramContact2.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentContact2Position.Description).ToString();

            this.paramDipswitch.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentDipswitchValue.Description).ToString();
            this.paramSoftwareVersion.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentSoftwareVersion.Description).ToString();

            this.paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterStatus.Description).ToString();
            this.paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPreheaterPower.Description).ToString();

            this.paramPostheaterStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterStatus.Description).ToString();
            this.paramPostheaterPower.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPostheaterPower.Description).ToString();

            this.paramEWTStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEWTStatus.Description).ToString();
            this.paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFrostStatus.Description).ToString();
            this.paramFanStatus.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFanStatus.Description).ToString();

            this.paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentOptionTemperature.Description).ToString();

            this.paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentFilterStatus.Description).ToString();
            this.paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentRelativeHumidity.Description).ToString();

            this.paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentHumidityBoostState.Description).ToString();
            this.paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureInlet.Description).ToString();
            this.paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentPressureExhaust.Description).ToString();

            this.paramSyncGenErrorCount.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Description).ToString();

            // Each CO2 sensor has a status row and a value row. The status row gets the label,
            // looked up from the sensor's value parameter Description, and the value row below it
            // gets an empty name.
            this.paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor1Value.Description).ToString();
            this.paramCO2Sensor1Value.ParameterName = String.Empty;
            this.paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor2Value.Description).ToString();
            this.paramCO2Sensor2Value.ParameterName = String.Empty;
            this.paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor3Value.Description).ToString();
            this.paramCO2Sensor3Value.ParameterName = String.Empty;
            this.paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelParameterData.CurrentCO2Sensor4Value.Description).ToString();
            this.paramCO2Sensor4Value.ParameterName = String.Empty;

            return;
        }

        /// <summary>
        /// Runs on every Loaded event but does work only the first time. On later loads the labels
        /// already follow the current language through the language-change handler, and the units
        /// are not touched again.
        /// </summary>
        private void ExcellentActualStateView_Loaded(object sender, RoutedEventArgs e)
        {
            if (_firstLoadedEvent)
            {
                // Labels come first, from the merged dictionary; the rows below take their units
                // directly from the view model parameters, with no resource lookup.
                this.SetUITextItems();

                this.paramFanMode.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanMode.Unit;

                this.paramInletFlowSetting.ParameterUnit = this._viewModel.ModelParameterData.CurrentSettingInletFlow.Unit;
                this.paramExhaustFlowSetting.ParameterUnit = this._viewModel.ModelParameterData.CurrentSettingExhaustFlow.Unit;

                this.paramInletFlowActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentInletFlow.Unit;
                this.paramExhaustFlowActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentExhaustFlow.Unit;

                this.paramInletFanSpeedActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentInletFanSpeed.Unit;
                this.paramExhaustFanSpeedActual.ParameterUnit = this._viewModel.ModelParameterData.CurrentExhaustFanSpeed.Unit;

                this.paramPerilexPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentPerilexPosition.Unit;
                this.paramSwitchPosition.ParameterUnit = this._viewModel.ModelParameterData.CurrentSwitchPosition.Unit;
                this.paramContact1.ParameterUnit = this._viewModel.ModelParameterData.CurrentContact1Position.Unit;
                this.paramContact2.ParameterUnit = this._viewModel.ModelParameterData.CurrentContact2Position.Unit;

                this.paramDipswitch.ParameterUnit = this._viewModel.ModelParameterData.CurrentDipswitchValue.Unit;
                this.paramSoftwareVersion.ParameterUnit = this._viewModel.ModelParameterData.CurrentSoftwareVersion.Unit;

                this.paramPreheaterStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentPreheaterStatus.Unit;
                this.paramPreheaterPower.ParameterUnit = this._viewModel.ModelParameterData.CurrentPreheaterPower.Unit;

                this.paramPostheaterStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentPostheaterStatus.Unit;
                this.paramPostheaterPower.ParameterUnit = this._viewModel.ModelParameterData.CurrentPostheaterPower.Unit;

                this.paramEWTStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentEWTStatus.Unit;
                this.paramFrostStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFrostStatus.Unit;
                this.paramFanStatus.ParameterUnit = this._viewModel.ModelParameterData.CurrentFanStatus.Unit;

                this.paramTemperatureOutside.ParameterUnit = this._viewModel.ModelParameterData.CurrentOutsideTemperature.Unit;
                this.paramOptionTemperature.ParameterUnit = this._viewModel.ModelParameterData.CurrentOptionTemperature.Unit;

                this.paramFilterNotification.ParameterUnit = this._viewModel.ModelParameterData.CurrentFilterStatus.Unit;
                this.paramRelativeHumidity.ParameterUnit = this._viewModel.ModelParameterData.CurrentRelativeHumidity.Unit;

                this.paramHumidityBoostState.ParameterUnit = this._viewModel.ModelParameterData.CurrentHumidityBoostState.Unit;
                this.paramActualPressureInlet.ParameterUnit = this._viewModel.ModelParameterData.CurrentPressureInlet.Unit;
                this.paramActualPressureExhaust.ParameterUnit = this._viewModel.ModelParameterData.CurrentPressureExhaust.Unit;

                this.paramSyncGenErrorCount.ParameterUnit = this._viewModel.ModelParameterData.CurrentEBusSyncGenErrorCount.Unit;

                // Unlike the labels, units for the CO2 rows come from two parameters: status rows
                // use the Status parameter and value rows use the Value parameter.
                this.paramCO2Sensor1Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor1Status.Unit;
                this.paramCO2Sensor1Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor1Value.Unit;
                this.paramCO2Sensor2Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor2Status.Unit;
                this.paramCO2Sensor2Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor2Value.Unit;
                this.paramCO2Sensor3Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor3Status.Unit;
                this.paramCO2Sensor3Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor3Value.Unit;
                this.paramCO2Sensor4Status.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor4Status.Unit;
                this.paramCO2Sensor4Value.ParameterUnit = this._viewModel.ModelParameterData.CurrentCO2Sensor4Value.Unit;

                // Cleared only after every label and unit is assigned. If a resource lookup above
                // throws, the flag stays set and the next Loaded event retries the whole setup.
                _firstLoadedEvent = false;
            }
        }
    }
}
