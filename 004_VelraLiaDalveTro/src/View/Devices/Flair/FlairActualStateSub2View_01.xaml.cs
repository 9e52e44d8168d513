/*
 * Fills one page of Flair current-state parameters (frost protection, preheater, external heater,
 * inlet flow and four CO2 sensors) by copying labels, units and visibility from its own view
 * model's parameter data onto named parameter controls. These fields are not bound: SetUITextItems
 * and SetUIFAttributes each push a one-off snapshot, and three triggers call them again. An
 * appliance attach and the Loaded event refresh both text and visibility. A language change first
 * merges a new resource dictionary and then refreshes only the text, because every label is a
 * resource lookup keyed by a parameter's Description.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.ViewModel.Devices.Flair;
namespace VelraLia.DalveTro.View.Devices.Flair
{
    /// <summary>
    /// Interaction logic for FlairActualStateSub2View_01.xaml
    /// </summary>
    public partial class FlairActualStateSub2View_01 : System.Windows.Controls.UserControl
    {
        public const UInt32 VALID_FIRST_VERSION = 10101;
        public const UInt32 VALID_LAST_VERSION = 99999;

        //UI support
        private FlairActualStateSub2ViewModel_01 _viewModel;
        //first time layout view is loaded
        private bool _firstLoadedEvent = true;

        public FlairActualStateSub2View_01()
        {
            // InitializeComponent must run first because it builds the XAML tree and assigns the
            // param* fields that the refresh methods dereference.
            InitializeComponent();

            // Each view instance owns its own view model. Its ModelFlairParameterData supplies
            // every Description, Unit and Visibility read below, and the DataContext lets XAML
            // bindings resolve against it.
            _viewModel = new FlairActualStateSub2ViewModel_01();
            // Bind control to data-layer
            this.DataContext = _viewModel;

            // default language
            this.SetLanguageDictionary();
            // Both events are reached through the type names, not an instance. Every constructed
            // view therefore adds its own handlers and is refreshed by each later event, whether
            // or not it is on screen.
            InterfaceLanguage.LanguageChangedEvent += InterfaceLanguage_LanguageChangedEvent;

            // appliance attach
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            // WPF can raise Loaded again each time the control re-enters a visual tree, so the
            // view is re-synced on every showing.
            this.Loaded += FlairActualStateSub2View_01_Loaded;
        }

        /// <summary>
        /// device has been attached
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            // A newly attached appliance calls for both labels with units and visibility to be
            // copied again from the parameter data.
            SetUITextItems();
            SetUIFAttributes();
        }

        /// <summary>
        /// language has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InterfaceLanguage_LanguageChangedEvent(object sender, InterfaceLanguage.LanguageChangedEventArgs e)
        {
            // The new dictionary has to be merged before SetUITextItems runs, or FindResource
            // would still return the earlier language's strings. Visibility is not recopied on a
            // language change.
            SetLanguageDictionary();
            SetUITextItems();
        }

        /// <summary>
        /// set xaml resource to current cultureInfo
        /// </summary>
        private void SetLanguageDictionary()
        {
            ResourceDictionary dictionary = new ResourceDictionary();

            // CultureInfo.ToString() gives the culture name, such as "de-DE" or "en-US", which
            // SelectLanguageDictionary turns into the Uri assigned to Source. Assigning Source
            // loads the dictionary's entries.
            dictionary.Source = InterfaceLanguage.SelectLanguageDictionary(System.Threading.Thread.CurrentThread.CurrentCulture.ToString());
            // Dictionaries are only ever appended, so the list grows with each language change.
            // WPF searches merged dictionaries from last to first, so the newest language wins for
            // any key it defines.
            this.Resources.MergedDictionaries.Add(dictionary);
        }

        /// <summary>
        /// set all text items with correct language variable
        /// </summary>
        private void SetUITextItems()
        {
            //frost details
            this.paramFrostStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFrostStatus.Description).ToString();
            // Like the frost-status line, this uses the Description as a resource key.
            // FindResource searches this control, its ancestors and the application resources, and
            // throws ResourceNotFoundException if nothing matches, so each Description must exist
            // as a key.
            this.paramTemperatureOutside.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Description).ToString();
            this.paramPreheaterStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Description).ToString();
            this.paramPreheaterPower.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentPreheaterPower.Description).ToString();
            this.paramFanFrostReduction.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Description).ToString();
            this.paramInletFlowActual.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentInletFlow.Description).ToString();
           
            //extra heaters
            this.paramExternalHeaterStatus.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Description).ToString();
            this.paramExternalHeaterPower.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Description).ToString();

            //CO2 sensor information
            this.paramCO2Sensor1Status.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Description).ToString();
            // Value rows get an empty name, so each CO2 sensor's label appears once, on its status
            // row, and the value row shows only its reading and unit.
            this.paramCO2Sensor1Value.ParameterName = String.Empty;
            this.paramCO2Sensor2Status.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Description).ToString();
            this.paramCO2Sensor2Value.ParameterName = String.Empty;
            this.paramCO2Sensor3Status.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Description).ToString();
            this.paramCO2Sensor3Value.ParameterName = String.Empty;
            this.paramCO2Sensor4Status.ParameterName = this.FindResource(_viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Description).ToString();
            this.paramCO2Sensor4Value.ParameterName = String.Empty;
            
            //frost details
            this.paramFrostStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Unit;
            // Units come straight from the parameter data with no resource lookup, so a language
            // change leaves them as they are.
            this.paramTemperatureOutside.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Unit;
            this.paramPreheaterStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Unit;
            this.paramPreheaterPower.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentPreheaterPower.Unit;
            this.paramFanFrostReduction.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Unit;
            this.paramInletFlowActual.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentInletFlow.Unit;

            //extra heaters
            this.paramExternalHeaterStatus.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Unit;
            this.paramExternalHeaterPower.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Unit;

            //CO2 sensor information
            this.paramCO2Sensor1Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Status.Unit;
            this.paramCO2Sensor1Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Unit;
            this.paramCO2Sensor2Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Status.Unit;
            this.paramCO2Sensor2Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Unit;
            this.paramCO2Sensor3Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Status.Unit;
            this.paramCO2Sensor3Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Unit;
            this.paramCO2Sensor4Status.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Status.Unit;
            this.paramCO2Sensor4Value.ParameterUnit = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Unit;

        }

        /// <summary>
        /// set all ui parameter attributes
        /// </summary>
        private void SetUIFAttributes()
        {
            // This is a one-time copy rather than a binding. If the parameter data later changes a
            // row's Visibility, the control keeps the old value until an attach or Loaded event
            // calls this method again.
            this.paramFrostStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentFrostStatus.Visibility;
            this.paramTemperatureOutside.Visibility = _viewModel.ModelFlairParameterData.CurrentOutsideTemperature.Visibility;
            this.paramPreheaterStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentPreheaterStatus.Visibility;
            this.paramPreheaterPower.Visibility = _viewModel.ModelFlairParameterData.CurrentPreheaterPower.Visibility;
            this.paramFanFrostReduction.Visibility = _viewModel.ModelFlairParameterData.CurrentFanFrostReduction.Visibility;
            this.paramInletFlowActual.Visibility = _viewModel.ModelFlairParameterData.CurrentInletFlow.Visibility;

            //extra heaters
            this.paramExternalHeaterStatus.Visibility = _viewModel.ModelFlairParameterData.CurrentExtHeaterStatus.Visibility;
            this.paramExternalHeaterPower.Visibility = _viewModel.ModelFlairParameterData.CurrentExtHeaterPower.Visibility;

            //CO2 sensor information
            this.paramCO2Sensor1Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Status.Visibility;
            this.paramCO2Sensor1Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor1Value.Visibility;
            this.paramCO2Sensor2Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Status.Visibility;
            this.paramCO2Sensor2Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor2Value.Visibility;
            this.paramCO2Sensor3Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Status.Visibility;
            this.paramCO2Sensor3Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor3Value.Visibility;
            this.paramCO2Sensor4Status.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Status.Visibility;
            this.paramCO2Sensor4Value.Visibility = _viewModel.ModelFlairParameterData.CurrentCO2Sensor4Value.Visibility;
        }

        /// <summary>
        /// view has been loaded --> refresh all text items and ui attributes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlairActualStateSub2View_01_Loaded(object sender, RoutedEventArgs e)
        {
            // Text is refreshed before visibility here, in the same order the attach handler uses.
            this.SetUITextItems();
            this.SetUIFAttributes();
            // The flag becomes false on the first Loaded event and stays false afterwards. The
            // refresh above runs on every Loaded event regardless of it.
            if (_firstLoadedEvent == true)
            {
                _firstLoadedEvent = false;
            }
        }
    }
}
