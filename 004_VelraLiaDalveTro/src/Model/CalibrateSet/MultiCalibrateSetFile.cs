/*
 * Holds the contents of a multi-calibrate set stored as an XML file: a header, naming and
 * appliance fields, an appliance version range and a list of parameter records. The constructor
 * passes the extension and a file-dialog filter string to the base class. It then stamps a fresh
 * header with this file kind's type and version numbers. Every property is a plain field accessor
 * with no checks, so callers keep the count and the list consistent themselves.
 */
using System.Collections.Generic;

using VelraLia.TorreZo;
using VelraLia.DalveTro.Common;
using static VelraLia.DalveTro.Common.ApplianceCommon;
using VelraLia.DalveTro.Model.FileTemplates;


namespace VelraLia.DalveTro.Model.CalibrateSet
{
	public class MultiCalibrateSetFile : CommonFile
	{
		/// <summary>
		/// These three values are written into the header by the constructor; the compatible and
		/// non-compatible version numbers both equal 1.
		/// </summary>
		private const uint CALIBRATE_SET_FILE_TYPE = 0x0002;
		private const uint CALIBRATE_SET_COMPATIBLE_VERSION_NR = 0x0001;
		private const uint CALIBRATE_SET_NONCOMPATIBLE_VERSION_NR = 0x0001;

		private TelvaLioFileHeader _fenraTraFileHeader;
		private string _setName;
		private string _description;
		private ApplianceType _appliance;
		private ControllerGroupType _applianceGroup;
		private ExtensionType _extension;
		private ApplianceSubFunctionType _subFunction;
		private uint _applianceVersion;
		private uint _applianceVersionMinimum;
		private uint _applianceVersionMaximum;
		/// <summary>
		/// Stored apart from _parameterSet; nothing in this class recounts the list when it is
		/// replaced or changed.
		/// </summary>
		private uint _parameterCount;
		private List<ParameterRecord> _parameterSet;

		private const string _fileExtension = "xml";
		private const string _fileFilter = "MultiCalibrate set files (*.xml)|*.xml";

		public MultiCalibrateSetFile() : base(_fileExtension, _fileFilter)
		{
			_fenraTraFileHeader = new TelvaLioFileHeader();
			_fenraTraFileHeader.FileType = CALIBRATE_SET_FILE_TYPE;
			_fenraTraFileHeader.FileCompVersion = CALIBRATE_SET_COMPATIBLE_VERSION_NR;
			_fenraTraFileHeader.FileNonCompVersion = CALIBRATE_SET_NONCOMPATIBLE_VERSION_NR;
			// The parameter list is null, not empty, until a caller assigns ParameterSet, so
			// readers must check for null before iterating.
			_parameterSet = null;
		}

		/// <summary>
		/// Assigning this replaces the whole header object, including the type and version numbers
		/// set in the constructor.
		/// </summary>
		public TelvaLioFileHeader FENRATRAFileHeader
		{
			get { return _fenraTraFileHeader;  }
			set { _fenraTraFileHeader = value;  }
		}

		public string SetName
		{
			get { return _setName; }
			set { _setName = value;  }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public ApplianceType Appliance
		{
			get { return _appliance; }
			set { _appliance = value; }
		}

		public ControllerGroupType ApplianceGroup
		{
			get { return _applianceGroup;  }
			set { _applianceGroup = value;  }
		}

		public ExtensionType ApplianceExtension
		{
			get { return _extension; }
			set { _extension = value; }
		}

		public ApplianceSubFunctionType SubFunction
		{
			get { return _subFunction; }
			set { _subFunction = value; }
		}

		public uint ApplianceVersion
		{
			get { return _applianceVersion; }
			set { _applianceVersion = value; }
		}

		public uint ApplianceVersionMinimum
		{
			get { return _applianceVersionMinimum;  }
			set { _applianceVersionMinimum = value;  }
		}

		public uint ApplianceVersionMaximum
		{
			get { return _applianceVersionMaximum;  }
			set { _applianceVersionMaximum = value;  }
		}

		public uint ParameterCount
		{
			get { return _parameterCount; }
			set { _parameterCount = value; }
		}

		public List<ParameterRecord> ParameterSet
		{
			get { return _parameterSet;  }
			set { _parameterSet = value;  }
		}

		/// <summary>
		/// One device index, parameter index and value entry; the constructor sets both indices to
		/// 1 and leaves ActualValue at 0.
		/// </summary>
		public class ParameterRecord
		{
			private ushort _deviceIndex;
			private ushort _parameterIndex;
			private ushort _actualValue;

			public ParameterRecord()
			{
				_deviceIndex = 1;
				_parameterIndex = 1;
			}

			public ushort DeviceIndex
			{
				get { return _deviceIndex;  }
				set { _deviceIndex = value;  }
			}

			public ushort ParameterIndex
			{
				get { return _parameterIndex;  }
				set { _parameterIndex = value;  }
			}

			/// <summary>
			/// Unsigned 16-bit, so values range from 0 to 65535.
			/// </summary>
			public ushort ActualValue
			{
				get { return _actualValue; }
				set { _actualValue = value; }
			}
		}
	}
}
