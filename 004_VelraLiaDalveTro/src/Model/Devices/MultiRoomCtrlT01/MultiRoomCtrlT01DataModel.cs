/*
 * Answers two questions about the appliance being serviced and stores a count of living units, all
 * through one shared instance created on first use. Both flags are read from ServicedAppliance on
 * every access, so they follow the serviced appliance as soon as it changes. The count is only the
 * value a caller last set.
 */
using VelraLia.DalveTro.Common;

namespace VelraLia.DalveTro.Model.Devices.MultiRoomCtrlT01
{
    public class MultiRoomCtrlT01DataModel
    {
        public static MultiRoomCtrlT01DataModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MultiRoomCtrlT01DataModel();
                }

                return instance;
            }
        }
        public bool IsSystemIdentified
        {
            get
            {
                bool bIsSystemIdentified = false;

                // True only when the current appliance type is MultiRoomCtrl; every other type
                // gives false.
                if (ServicedAppliance.CurrentAppliance == ApplianceCommon.ApplianceType.MultiRoomCtrl)
                {
                    bIsSystemIdentified = true;
                }

                return bIsSystemIdentified;
            }
        }
        public bool AreUnitsIndependent
        {
            get
            {
                bool bAreUnitsIndependent = false;

                // Only device IDs 8 and 10 count as independent. Any other ID gives false,
                // whatever the appliance type.
                if ((ServicedAppliance.FullCurrent.DeviceID == 8) ||
                    (ServicedAppliance.FullCurrent.DeviceID == 10))
                {
                    bAreUnitsIndependent = true;
                }

                return bAreUnitsIndependent;
            }
        }

        /// <summary>
        /// Plain stored value that starts at 0; no range is checked when it is set.
        /// </summary>
        public ushort NrOfLivingUnits
        {
            get
            {
                return _nrOfLivingUnits;
            }
            set
            {
                _nrOfLivingUnits = value;
            }
        }

        private MultiRoomCtrlT01DataModel()
        {
        }

        private static MultiRoomCtrlT01DataModel instance;
        private ushort _nrOfLivingUnits;
    }
}
