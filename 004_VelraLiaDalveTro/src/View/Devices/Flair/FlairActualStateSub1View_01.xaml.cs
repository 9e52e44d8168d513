/*
 * A WPF user control that shows the live state of a Flair unit as labelled rows of operational,
 * environment and fan readings. The constructor creates a private view model, makes it the
 * DataContext, merges a language resource dictionary, and subscribes to language-change,
 * appliance-attach and its own Loaded events. For every row, SetUITextItems uses the matching
 * view-model parameter's Description as a resource key to get the label and copies its Unit.
 * SetUIFAttributes copies that parameter's Visibility. The language dictionary must be merged
 * before any label lookup, because FindResource throws when a key cannot be found.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.ViewModel.Devices.Flair;
using VelraLia.DalveTro.Common;
using System.Threading;

namespace VelraLia.DalveTro.View.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairActualStateSub1View_01.xaml
    /// </summary>
    public partial class FlairActualStateSub1View_01 : UserControl
    {
        /// <summary>
        /// Lowest valid version for Esr firmware and TalveRio
        /// </summary>
        public const uint VALID_FIRST_VERSION = 10101;

        /// <summary>
        /// Highest valid version for all firmware and TalveRio
        /// </summary>
        public const uint VALID_LAST_VERSION = 99999;

        /// <summary>
        /// Assigned only in the constructor. Every refresh method reads row data through its
        /// ModelFlairParameterData, so XAML bindings and code-behind work on the same instance.
        /// </summary>
        private FlairActualStateSub1ViewModel_01 _viewModel;

        #region Constructor
        /// <summary>
        /// The steps run in order: build controls, set the data source, merge the language
        /// dictionary, then hook events. This way no handler can touch a param control or look up a
        /// label before those exist.
        /// </summary>
        public FlairActualStateSub1View_01()
        {
            // Creates the named param controls declared in the XAML. Every assignment in
            // SetUITextItems and SetUIFAttributes writes to one of them, so nothing below may run
            // before this call.
            InitializeComponent();

            // The view model is made here rather than injected. Any code that needs this view's
            // data must go through this instance.
            _viewModel = new FlairActualStateSub1ViewModel_01();

            // XAML bindings on this control and its children resolve their paths against the view
            // model from now on.
            this.DataContext = _viewModel;

            // Runs before the Loaded handler can call SetUITextItems, so the Description keys are
            // already resolvable by the first label lookup.
            SetLanguageDictionary();

            // Both events are reached through their type names, not through an instance. A
            // language change anywhere in the application reaches this control for as long as the
            // handler stays attached.
            VelraLia.TelvaLio.InterfaceLanguage.LanguageChangedEvent += new InterfaceLanguage.HandleLanguageChanged(InterfaceLanguage_LanguageChangedEvent);
            // When an appliance is attached, labels and visibility are re-read, because
            // Description, Unit and Visibility are taken from the view model at call time, not
            // cached here.
            ServicedAppliance.ApplianceAttachEvent += new ServicedAppliance.HandleApplianceAttach(ServicedAppliance_ApplianceAttachEvent);

            // WPF can raise Loaded more than once, each time the control re-enters the element
            // tree. The handler is written to refresh every time, not just once.
            this.Loaded += new RoutedEventHandler(FlairActualStateSub1View_01_Loaded);
        }
        #endregion

        # region Events
        /// <summary>
        /// The event arguments are ignored. The refresh reads whatever state the view model's
        /// parameter data holds when the event is raised.
        /// </summary>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            // Labels are set before visibility, but the two steps write different properties and
            // do not depend on each other.
            SetUITextItems();
            SetUIFAttributes();
        }

        /// <summary>
        /// Only text is refreshed here. Row visibility keeps the values set by the last attach or
        /// Loaded event.
        /// </summary>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // Must precede SetUITextItems. Otherwise FindResource would still resolve against the
            // previously merged language and show the old text.
            SetLanguageDictionary();
            SetUITextItems();
        }
        #endregion

        # region Methods
        /// <summary>
        /// Builds a dictionary for the thread's current culture and merges it into this control's
        /// resources. Each call appends one more dictionary. WPF searches merged dictionaries from
        /// last to first, so the newest language wins for any key it defines.
        /// </summary>
        private void SetLanguageDictionary()
        {
            // A new ResourceDictionary is created on each call, so the previous language's
            // dictionary object is never changed in place.
            ResourceDictionary dict = new ResourceDictionary();
            // The culture's string form is a name such as "en-US".
            // InterfaceLanguage.SelectLanguageDictionary maps that name to a Uri, and assigning
            // Source loads the dictionary from it.
            dict.Source = InterfaceLanguage.SelectLanguageDictionary(Thread.CurrentThread.CurrentCulture.ToString());
            // After this, FindResource calls on this control see the new keys before any key from
            // earlier merged dictionaries.
            this.Resources.MergedDictionaries.Add(dict);
        }

        /// <summary>
        /// Reads the names and units from resource dictionary and updates field names and units.
        /// </summary>
        private void SetUITextItems()
        {
            // Operational info:
            paramVentilationMode.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentVentilationMode.Description).ToString();
            // FindResource searches this control's resources, including merged dictionaries, then
            // the logical parents and application resources. A Description with no matching key
            // throws, so a new parameter needs an entry in every language dictionary. ToString
            // turns the found resource, usually a string, into the label.
            paramFlowSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Description).ToString();
            paramUIFFlowSwitchPosition.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentLocalUIFSwitchPosition.Description).ToString();
            paramFanControlType.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFanControlType.Description).ToString();
            paramWTWActiveFunction.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Description).ToString();
            paramBypassStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentBypassStatus.Description).ToString();
            paramBypassSenseLevel.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Description).ToString();
            paramBypassStepPosition.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Description).ToString();
            paramSignalOutput.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentSignalOutput.Description).ToString();
            // Environment info:
            paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Description).ToString();
            // Each control is paired with the parameter whose Description it shows. For example,
            // paramOptionTemperature takes its label from CurrentExtTemperature, so renaming
            // either side means updating this pairing and the matching Unit and Visibility lines.
            paramTemperatureInside.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInsideTemperature.Description).ToString();
            paramOptionTemperature.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtTemperature.Description).ToString();
            paramRelativeHumidity.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Description).ToString();
            paramHumidityBoostState.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Description).ToString();

            // Inlet fan info:
            paramInletFanState.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanStatus.Description).ToString();
            // Inlet and exhaust rows come in matching pairs. Any row added in the XAML needs a
            // line in this label block, in the Unit block and in SetUIFAttributes, or it keeps its
            // XAML defaults.
            paramExhaustFanState.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Description).ToString();
            paramInletFlowSetting.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Description).ToString();
            paramExhaustFlowSetting.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Description).ToString();
            paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFlow.Description).ToString();
            paramExhaustFlowActual.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFlow.Description).ToString();
            paramInletFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Description).ToString();
            paramExhaustFanSpeedActual.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Description).ToString();
            paramInletFanTemperature.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Description).ToString();
            paramExhaustFanTemperature.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Description).ToString();
            paramInletFanRelHumidity.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Description).ToString();
            paramExhaustFanRelHumidity.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Description).ToString();
            paramActualPressureInlet.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletPressure.Description).ToString();
            paramActualPressureExhaust.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustPressure.Description).ToString();
            paramFilterNotification.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFilterStatus.Description).ToString();
            paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFrostStatus.Description).ToString();
            paramActualInletPwm.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletPwm.Description).ToString();
            paramActualExhaustPwm.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExhaustPwm.Description).ToString();

            // Unit:
            paramVentilationMode.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentVentilationMode.Unit;
            // Units are copied as they are from the parameter data, not looked up as resources. A
            // language change re-assigns them but does not translate them.
            paramFlowSwitchPosition.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Unit;
            paramUIFFlowSwitchPosition.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentLocalUIFSwitchPosition.Unit;
            paramFanControlType.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFanControlType.Unit;
            paramWTWActiveFunction.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Unit;
            paramBypassStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassStatus.Unit;
            paramBypassSenseLevel.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Unit;
            paramBypassStepPosition.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Unit;
            paramSignalOutput.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSignalOutput.Unit;
            // This block lists inside before outside, unlike the label block. The order does not
            // matter, because each line sets an independent property on a separate control.
            paramTemperatureInside.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInsideTemperature.Unit;
            paramTemperatureOutside.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Unit;
            paramOptionTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Unit;
            paramRelativeHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Unit;
            paramHumidityBoostState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Unit;
            paramInletFanState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanStatus.Unit;
            paramInletFlowSetting.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Unit;
            paramExhaustFanState.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Unit;
            paramExhaustFlowSetting.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Unit;
            paramInletFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFlow.Unit;
            paramExhaustFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFlow.Unit;
            paramInletFanSpeedActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Unit;
            paramExhaustFanSpeedActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Unit;
            paramInletFanTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Unit;
            paramExhaustFanTemperature.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Unit;
            paramInletFanRelHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Unit;
            paramExhaustFanRelHumidity.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Unit;
            paramActualPressureInlet.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletPressure.Unit;
            paramActualPressureExhaust.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustPressure.Unit;
            paramFilterNotification.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFilterStatus.Unit;
            paramFrostStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Unit;
            paramActualInletPwm.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletPwm.Unit;
            paramActualExhaustPwm.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExhaustPwm.Unit;
        }

        /// <summary>
        /// Reads the visibility factors from ViewModel and updates field attributes.
        /// </summary>
        private void SetUIFAttributes()
        {
            // Each row's UIElement.Visibility is set directly from the parameter's Visibility
            // value. Collapsed removes the row from layout, while Hidden keeps its space empty.
            paramVentilationMode.Visibility = _viewModel.ModelFlairParameterData.CurrentVentilationMode.Visibility;
            paramFlowSwitchPosition.Visibility = _viewModel.ModelFlairParameterData.CurrentFlowSwitchPosition.Visibility;
            paramUIFFlowSwitchPosition.Visibility = _viewModel.ModelFlairParameterData.CurrentLocalUIFSwitchPosition.Visibility;
            paramFanControlType.Visibility = _viewModel.ModelFlairParameterData.CurrentFanControlType.Visibility;
            paramWTWActiveFunction.Visibility = _viewModel.ModelFlairParameterData.CurrentWTWActiveFunction.Visibility;
            paramBypassStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassStatus.Visibility;
            paramBypassSenseLevel.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassSenseLevel.Visibility;
            paramBypassStepPosition.Visibility = _viewModel.ModelFlairParameterData.CurrentBypassStepPosition.Visibility;
            paramSignalOutput.Visibility = _viewModel.ModelFlairParameterData.CurrentSignalOutput.Visibility;
            paramTemperatureOutside.Visibility = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Visibility;
            paramTemperatureInside.Visibility = _viewModel.ModelFlairParameterData.CurrentInsideTemperature.Visibility;
            // paramOptionTemperature follows CurrentExtTemperature here as well. Its visibility,
            // label and unit always come from the same parameter object.
            paramOptionTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentExtTemperature.Visibility;
            paramRelativeHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentRelativeHumidity.Visibility;
            paramHumidityBoostState.Visibility = _viewModel.ModelFlairParameterData.CurrentHumidityBoostState.Visibility;
            paramInletFanState.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanStatus.Visibility;
            paramExhaustFanState.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanStatus.Visibility;
            paramInletFlowSetting.Visibility = _viewModel.ModelFlairParameterData.CurrentSettingInletFlow.Visibility;
            paramExhaustFlowSetting.Visibility = _viewModel.ModelFlairParameterData.CurrentSettingExhaustFlow.Visibility;
            paramInletFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFlow.Visibility;
            paramExhaustFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFlow.Visibility;
            paramInletFanSpeedActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSpeed.Visibility;
            paramExhaustFanSpeedActual.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSpeed.Visibility;
            paramInletFanTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSensorTemperature.Visibility;
            paramExhaustFanTemperature.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorTemperature.Visibility;
            paramInletFanRelHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFanSensorHumidity.Visibility;
            paramExhaustFanRelHumidity.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustFanSensorHumidity.Visibility;
            paramActualPressureInlet.Visibility = _viewModel.ModelFlairParameterData.CurrentInletPressure.Visibility;
            paramActualPressureExhaust.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustPressure.Visibility;
            paramFilterNotification.Visibility = _viewModel.ModelFlairParameterData.CurrentFilterStatus.Visibility;
            paramFrostStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Visibility;
            paramActualInletPwm.Visibility = _viewModel.ModelFlairParameterData.CurrentInletPwm.Visibility;
            paramActualExhaustPwm.Visibility = _viewModel.ModelFlairParameterData.CurrentExhaustPwm.Visibility;
        }
        #endregion

        #region Events and Delegates
        /// <summary>
        /// Starts true and is cleared by the first Loaded event. Within this control, the Loaded
        /// handler is the only place that reads it.
        /// </summary>
        private bool _firstLoadedEvent = true;

        /// <summary>
        /// Refreshes labels, units and visibility every time the control is loaded. Changes in the
        /// view model while the control was out of the tree then show up when it returns.
        /// </summary>
        private void FlairActualStateSub1View_01_Loaded(object sender, RoutedEventArgs e)
        {
            SetUITextItems();
            SetUIFAttributes();

            // The refresh above runs before this check, so the first and later Loaded events
            // behave the same apart from clearing the flag.
            if (_firstLoadedEvent)
            {
                // Cleared once and never set back to true, so later Loaded events see false.
                _firstLoadedEvent = false;
            }
        }
        #endregion
    }
}
