using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;
using VelraLia.AlvoRia;
using VelraLia.TelvaLio;
using VelraLia.DalveTro.BusinessLogic;
using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model;
using static VelraLia.DalveTro.Common.ApplianceCommon;

namespace VelraLia.DalveTro.ViewModel.Devices
{
    /// <summary>
    /// Polls the ParameterData entries of one view through WTWDataItemManager while that view is the one shown,
    /// and writes each answer of the appliance, decoded, into the entry's Value and Status.
    /// The view model gives the entries and the condition; the poller checks the condition again on every
    /// change of the online tab, the sub tabs and the attached appliance.
    /// </summary>
    public class ParameterDataPoller
    {
        #region Fields

        /// <summary>
        /// Data item of every read command (hex string, upper case) that the data item manager can poll
        /// </summary>
        private static Dictionary<string, WTWDataItem.DataItemType> _dataItemsByCommand = null;

        /// <summary>
        /// Data items whose values the appliance sends as signed tenths (as the data log decodes them)
        /// </summary>
        private static readonly WTWDataItem.DataItemType[] DATA_ITEMS_IN_TENTHS =
        {
            WTWDataItem.DataItemType.ReadActualTempInside, WTWDataItem.DataItemType.ReadActualTempOutside, WTWDataItem.DataItemType.ReadActualTempOption,
            WTWDataItem.DataItemType.ReadActualPressureActualInlet, WTWDataItem.DataItemType.ReadActualPressureActualExhaust,
            WTWDataItem.DataItemType.ReadActualInletFanTemperature, WTWDataItem.DataItemType.ReadActualExhaustFanTemperature,
            WTWDataItem.DataItemType.ReadActualExternAnaInput1, WTWDataItem.DataItemType.ReadActualExternAnaInput2,
            WTWDataItem.DataItemType.ReadActualExternAnaOutput1, WTWDataItem.DataItemType.ReadActualExternAnaOutput2,
            WTWDataItem.DataItemType.ReadActualFlairTemperatureInside, WTWDataItem.DataItemType.ReadActualFlairTemperatureOutside
        };

        private Func<IEnumerable<ParameterData>> _entries;
        private Func<bool> _isShown;
        private Dispatcher _dispatcher;
        private List<ParameterData> _polledEntries = new List<ParameterData>();
        private List<KeyValuePair<WTWDataItem.DataItemType, WTWDataItem.HandleLogItemUpdated>> _registrations = new List<KeyValuePair<WTWDataItem.DataItemType, WTWDataItem.HandleLogItemUpdated>>();

        #endregion

        #region Constructor

        /// <summary>
        /// Polls the entries argEntries gives (asked again on every check) while argIsShown is true.
        /// Call it on the UI thread: the answers are written on its dispatcher.
        /// </summary>
        public ParameterDataPoller(Func<IEnumerable<ParameterData>> argEntries, Func<bool> argIsShown)
        {
            _entries = argEntries;
            _isShown = argIsShown;
            _dispatcher = Dispatcher.CurrentDispatcher;

            ServToolModel.OnlineTabControlChangedEvent += ServToolModel_OnlineTabControlChangedEvent;
            ServToolModel.FlairActualStateTabControlChangedEvent += ServToolModel_FlairActualStateTabControlChangedEvent;
            ServToolModel.MivoliaH32SActualStateTabControlChangedEvent += ServToolModel_MivoliaH32SActualStateTabControlChangedEvent;
            ServToolModel.AllureActualStateTabControlChangedEvent += ServToolModel_AllureActualStateTabControlChangedEvent;
            ServicedAppliance.ApplianceAttachEvent += ServicedAppliance_ApplianceAttachEvent;
            ServicedAppliance.ApplianceDetachEvent += ServicedAppliance_ApplianceDetachEvent;

            Refresh();
        }

        /// <summary>
        /// Poller of an actual-state view: every entry of argModel (a data model) is polled while the online tab
        /// Actual state is selected and one of argAppliances is attached with firmware in argFirstVersion..argLastVersion
        /// </summary>
        public static ParameterDataPoller ForActualState(object argModel, uint argFirstVersion, uint argLastVersion, params ApplianceType[] argAppliances)
        {
            return new ParameterDataPoller(() => EntriesOf(argModel),
                () => IsShown(ServToolModel.OnlineTabItemType.ActualState, argFirstVersion, argLastVersion, argAppliances));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The ParameterData entries of a data model (its public ParameterData properties)
        /// </summary>
        public static IEnumerable<ParameterData> EntriesOf(object argModel)
        {
            return argModel.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(property => property.PropertyType == typeof(ParameterData) && property.GetIndexParameters().Length == 0)
                .Select(property => (ParameterData)property.GetValue(argModel, null));
        }

        /// <summary>
        /// True when the online tab argTab is selected and one of argAppliances is attached with firmware in
        /// argFirstVersion..argLastVersion
        /// </summary>
        public static bool IsShown(ServToolModel.OnlineTabItemType argTab, uint argFirstVersion, uint argLastVersion, params ApplianceType[] argAppliances)
        {
            return (ServToolModel.Instance.SelectedOnlineTabItem == argTab)
                && argAppliances.Contains(ServicedAppliance.CurrentAppliance)
                && (argFirstVersion <= ServicedAppliance.CurrentSoftwareVersionNumber)
                && (ServicedAppliance.CurrentSoftwareVersionNumber <= argLastVersion);
        }

        /// <summary>
        /// Checks the condition again: registers the entries to poll when the view is shown (again, when its entries
        /// changed), unregisters them when it is not
        /// </summary>
        public void Refresh()
        {
            if (!_dispatcher.CheckAccess())
            {
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(Refresh));
                return;
            }

            List<ParameterData> entries = new List<ParameterData>();
            if (_isShown())
            {
                entries = _entries().Where(entry => (entry != null) && (entry.Command != null) && (entry.Visibility == Visibility.Visible)).ToList();
            }
            if (entries.SequenceEqual(_polledEntries))
            {
                return;
            }

            WTWDataItemManager manager = WTWDataItemManager.Instance(WTWDataItemManager.DefaultApplianceId);
            foreach (KeyValuePair<WTWDataItem.DataItemType, WTWDataItem.HandleLogItemUpdated> registration in _registrations)
            {
                manager.UnRegisterItemForLog(registration.Key, registration.Value);
            }
            _registrations.Clear();

            foreach (ParameterData entry in entries)
            {
                WTWDataItem.DataItemType dataItem;
                if (DataItemsByCommand().TryGetValue(entry.Command.ToUpperInvariant(), out dataItem))
                {
                    ParameterData polledEntry = entry;
                    bool inTenths = DATA_ITEMS_IN_TENTHS.Contains(dataItem);
                    WTWDataItem.HandleLogItemUpdated handler = (sender, e) => HandleAnswer(polledEntry, inTenths, e);
                    manager.RegisterItemForLog(dataItem, handler);
                    _registrations.Add(new KeyValuePair<WTWDataItem.DataItemType, WTWDataItem.HandleLogItemUpdated>(dataItem, handler));
                }
            }
            _polledEntries = entries;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds (once) the data item of every read command that the data item manager polls for the log
        /// </summary>
        private static Dictionary<string, WTWDataItem.DataItemType> DataItemsByCommand()
        {
            if (_dataItemsByCommand == null)
            {
                _dataItemsByCommand = new Dictionary<string, WTWDataItem.DataItemType>();
                foreach (WTWDataItem.DataItemType dataItemType in Enum.GetValues(typeof(WTWDataItem.DataItemType)))
                {
                    WTWDataItem dataItem = WTWDataItem.Reference(dataItemType, WTWDataItemManager.DefaultApplianceId);
                    if ((dataItem != null) && dataItem.IsActiveLogItem && !string.IsNullOrEmpty(dataItem.Command)
                        && !_dataItemsByCommand.ContainsKey(dataItem.Command.ToUpperInvariant()))
                    {
                        _dataItemsByCommand.Add(dataItem.Command.ToUpperInvariant(), dataItemType);
                    }
                }
            }
            return _dataItemsByCommand;
        }

        /// <summary>
        /// Answer of the appliance (on the eBus read thread): decoded on the UI dispatcher
        /// </summary>
        private void HandleAnswer(ParameterData argEntry, bool argInTenths, WTWDataItem.LogItemUpdatedEventArgs e)
        {
            if (e != null)
            {
                byte[] response = e.ItemResponseData;
                _dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => Decode(argEntry, argInTenths, response)));
            }
        }

        /// <summary>
        /// Writes the answer {NN, data.., CRC} into the entry: one byte as a number, a word as a number (signed tenths
        /// when argInTenths: temperatures, pressures, analogue voltages), four bytes as a number, anything else as text;
        /// no answer is an error
        /// </summary>
        private static void Decode(ParameterData argEntry, bool argInTenths, byte[] argResponse)
        {
            if ((argResponse == null) || (argResponse.Length < 3))
            {
                argEntry.Status = ParameterStatus.StatusType.Error;
                return;
            }

            byte[] data = argResponse.Skip(1).Take(argResponse.Length - 2).ToArray();
            switch (data.Length)
            {
                case 1:
                    argEntry.Value = data[0].ToString();
                    break;
                case 2:
                    ushort word = (ushort)((data[0] << 8) + data[1]);
                    argEntry.Value = argInTenths ? (((short)word) / 10.0).ToString("0.0") : word.ToString();
                    break;
                case 4:
                    argEntry.Value = (((uint)data[0] << 24) + ((uint)data[1] << 16) + ((uint)data[2] << 8) + data[3]).ToString();
                    break;
                default:
                    argEntry.Value = Conversions.ByteArrayToString(data).Trim('\0', ' ');
                    break;
            }
            argEntry.Status = ParameterStatus.StatusType.Valid;
        }

        #endregion

        #region Event Handlers

        private void ServToolModel_OnlineTabControlChangedEvent(object sender, ServToolModel.OnlineTabControlChangedEventArgs e)
        {
            Refresh();
        }

        private void ServToolModel_FlairActualStateTabControlChangedEvent(object sender, ServToolModel.FlairActualStateTabControlChangedEventArgs e)
        {
            Refresh();
        }

        private void ServToolModel_MivoliaH32SActualStateTabControlChangedEvent(object sender, ServToolModel.MivoliaH32SActualStateTabControlChangedEventArgs e)
        {
            Refresh();
        }

        private void ServToolModel_AllureActualStateTabControlChangedEvent(object sender, ServToolModel.AllureActualStateTabControlChangedEventArgs e)
        {
            Refresh();
        }

        private void ServicedAppliance_ApplianceAttachEvent(object sender, ServicedAppliance.ApplianceAttachEventArgs e)
        {
            Refresh();
        }

        private void ServicedAppliance_ApplianceDetachEvent(object sender, ServicedAppliance.ApplianceDetachEventArgs e)
        {
            Refresh();
        }

        #endregion
    }
}
