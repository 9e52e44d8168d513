/*
 * Builds a placeholder calibrate-set header that has no parameters. It has an empty description,
 * zero controller code and type, and the F00 sub-function. Its timestamp is the local time at
 * construction.
 */
using System;

using VelraLia.DalveTro.Common;
using VelraLia.DalveTro.Model.FileTemplates;

namespace VelraLia.DalveTro.Model.CalibrateSet
{
	class MultiCalibrateSetEmpty : CalibrateSetFileHeader
	{
		public const int PARAMETER_COUNT = 0;
		public const byte CONTROLLER_CODE = 0;
		public const byte CONTROLLER_TYPE_EMPTY = 0;
		public const byte SUB_FUNCTION_EMPTY = 0;

		public MultiCalibrateSetEmpty()
		{
			Description = "";
			// Local clock time, read once when the constructor runs.
			DateTimeStamp = DateTime.Now;
			ControllerCode = CONTROLLER_CODE;
			ControllerType = CONTROLLER_TYPE_EMPTY;
			SubFunction = ApplianceCommon.ConvertApplianceSubFunctionTypeToByte(ApplianceCommon.ApplianceSubFunctionType.SubFunction_F00);
			ParameterCount = PARAMETER_COUNT;
		}
	}
}
