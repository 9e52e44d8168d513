/*
 * Process-wide static state for the appliance being serviced, plus a count of active loggers.
 * SetAppliance replaces the current ApplianceFullType record only when a compared field changes.
 * It then raises ApplianceDetachEvent for the previous appliance and, unless the new one is None,
 * ApplianceAttachEvent for the new one. Both events pass a null sender. The Current... getters
 * read from the stored record, and CurrentSlaveAddress reads a separately kept byte. Subscribers
 * see the new state while the events run, because the fields are assigned before either event is
 * raised.
 */
using static VelraLia.DalveTro.Common.ApplianceCommon;
using System;

namespace VelraLia.DalveTro.Common
{
    public static class ServicedAppliance
    {
        /// <summary>
        /// Mirrors _fullCurrent.Appliance and is used to report the previous type in the detach
        /// event.
        /// </summary>
        private static ApplianceType _current = ApplianceType.None;
        /// <summary>
        /// Starts as a record of None values, so the getters have a value before the first
        /// SetAppliance.
        /// </summary>
        private static ApplianceFullType _fullCurrent = new ApplianceFullType(ApplianceType.None, ControllerGroupType.None, ExtensionType.None, "", 0);
        private static byte _currentSlaveAddress = 0x00;

        /// <summary>
        /// Counts AddActiveLogger calls minus accepted DeleteActiveLogger calls.
        /// </summary>
        private static int _activeLoggers = 0;

        public static void AddActiveLogger()
        {
            _activeLoggers++;
        }

        /// <summary>
        /// The count never drops below zero, so extra deletes are ignored.
        /// </summary>
        public static void DeleteActiveLogger()
        {
            if (_activeLoggers > 0)
            {
                _activeLoggers--;
            }
        }

        public static bool IsLoggerActive()
        {
            return (_activeLoggers > 0);
        }

        public static ApplianceFullType FullCurrent
        {
            get { return _fullCurrent; }
        }

        public static ExtensionType CurrentExtension
        {
            get { return _fullCurrent.ApplianceExtension; }
        }

        public static ApplianceType CurrentAppliance
        {
            get { return _fullCurrent.Appliance; }
        }

        public static ControllerGroupType CurrentGroup
        {
            get { return _fullCurrent.ApplianceGroup; }
        }

        public static UInt32 CurrentSoftwareVersionNumber
        {
            get { return _fullCurrent.SoftwareVersionNumber; }
        }

        public static string CurrentSoftwareVersionString
        {
            get { return _fullCurrent.SoftwareVersionString; }
        }

        public static byte CurrentSlaveAddress
        {
            get { return _currentSlaveAddress; }
        }

        public static void SetAppliance(ApplianceFullType argAppliance)
        {
            // Only appliance, extension, software version number and slave address are compared. A
            // record that differs only in group or version string is not stored and raises no
            // events.
            if (_fullCurrent.Appliance != argAppliance.Appliance || _fullCurrent.ApplianceExtension != argAppliance.ApplianceExtension || _fullCurrent.SoftwareVersionNumber != argAppliance.SoftwareVersionNumber || _fullCurrent.SlaveAddress != argAppliance.SlaveAddress)
            {
                var hasDetached = false;
                var previousType = _current;
                var previousSlaveAddress = _currentSlaveAddress;

                _current = argAppliance.Appliance;
                _currentSlaveAddress = argAppliance.SlaveAddress;

                _fullCurrent = argAppliance;

                // A None appliance means detach only, with no attach to follow.
                if (_current == ApplianceType.None)
                    hasDetached = true;

                // Detach is raised first even when coming from None. Going from None to an
                // appliance at slave address 0x10 gives detach(None, 0x00, false) and then attach
                // with 0x10. Going back to None gives only detach(old type, 0x10, true).
                CreateApplianceDetachEvent(previousType, previousSlaveAddress, hasDetached);

                if (!hasDetached)
                    CreateApplianceAttachEvent(_current, _fullCurrent, _currentSlaveAddress);
            }
        }

        // Attach event
        public class ApplianceAttachEventArgs : EventArgs
        {
            /// <summary>
            /// The same type as FullAppliance.Appliance, passed separately for convenience.
            /// </summary>
            public ApplianceType Appliance;
            public ApplianceFullType FullAppliance;
            public byte SlaveAddress;

            public ApplianceAttachEventArgs(ApplianceType argAppliance, ApplianceFullType argFullAppliance, byte argSlaveAddress)
            {
                Appliance = argAppliance;
                FullAppliance = argFullAppliance;
                SlaveAddress = argSlaveAddress;
            }
        }

        public delegate void HandleApplianceAttach(object sender, ApplianceAttachEventArgs e);
        public static event HandleApplianceAttach ApplianceAttachEvent;

        /// <summary>
        /// Invokes the subscribers only if there are any, with a null sender.
        /// </summary>
        private static void CreateApplianceAttachEvent(ApplianceType argAppliance, ApplianceFullType argFullAppliance, byte argSlaveAddress)
        {
            var e = new ApplianceAttachEventArgs(argAppliance, argFullAppliance, argSlaveAddress);

            if (ApplianceAttachEvent != null)
            {
                ApplianceAttachEvent(null, e);
            }
        }

        // Detach event
        public class ApplianceDetachEventArgs : EventArgs
        {
            public ApplianceType Appliance;
            public byte SlaveAddress;
            /// <summary>
            /// True when the new appliance is None, meaning no attach event follows this detach.
            /// </summary>
            public bool DetachOnly;

            public ApplianceDetachEventArgs(ApplianceType argAppliance, byte argSlaveAddress, bool argDetachOnly)
            {
                Appliance = argAppliance;
                SlaveAddress = argSlaveAddress;
                DetachOnly = argDetachOnly;
            }
        }

        public delegate void HandleApplianceDetach(object sender, ApplianceDetachEventArgs e);
        public static event HandleApplianceDetach ApplianceDetachEvent;

        /// <summary>
        /// previousType and previousSlaveAddress describe the appliance that was replaced, not the
        /// new one.
        /// </summary>
        private static void CreateApplianceDetachEvent(ApplianceType argAppliance, byte argSlaveAddress, bool argDetachOnly)
        {
            var e = new ApplianceDetachEventArgs(argAppliance, argSlaveAddress, argDetachOnly);

            if (ApplianceDetachEvent != null)
            {
                ApplianceDetachEvent(null, e);
            }
        }
    }
}
