/*
 * Holds three unsigned 32-bit values for a file, a type code and two version numbers, as plain
 * settable properties.
 */
namespace VelraLia.DalveTro.Model.DataStorage
{
    using System;

    public class FENRATRAFileInfo
    {
        #region member variables

        /// <summary>
        /// UInt32 and uint are the same type, so these fields match the properties exactly.
        /// </summary>
        private UInt32 _fileType;
        private UInt32 _fileCompVersion;
        private UInt32 _fileNonCompVersion;

        #endregion

        #region publics

        public uint FileType { get => _fileType; set => _fileType = value; }
        public uint FileCompVersion { get => _fileCompVersion; set => _fileCompVersion = value; }
        public uint FileNonCompVersion { get => _fileNonCompVersion; set => _fileNonCompVersion = value; }

        #endregion
    }
}
