/*
 * Holds one parameter as 16-bit values and round-trips itself through XmlSerializer to a fixed
 * file name resolved against the current working directory. SerializeData writes this instance's
 * public properties to that file. DeserializeData reads a new instance back and copies its fields
 * into this one, so the caller's object keeps its identity.
 */
namespace VelraLia.DalveTro.Model.DataStorage
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public class WTWType1Parameter
    {
        #region member variables

        private UInt16 _index;
        private Int16 _actualValue;
        private Int16 _minimumValue;
        private Int16 _maximumValue;
        private UInt16 _stepSize;
        private Int16 _factoryValue;

        #endregion

        #region publics

        public UInt16 Index { get => _index; set => _index = value; }
        public Int16 ActualValue { get => _actualValue; set => _actualValue = value; }
        public Int16 MinimumValue { get => _minimumValue; set => _minimumValue = value; }
        public Int16 MaximumValue { get => _maximumValue; set => _maximumValue = value; }
        public UInt16 StepSize { get => _stepSize; set => _stepSize = value; }
        public Int16 FactoryValue { get => _factoryValue; set => _factoryValue = value; }
        #endregion

        /// <summary>
        /// Defaults are Index 1, range -10 to 99, step 15 and factory value 100, while ActualValue
        /// stays 0. XmlSerializer also runs this constructor when reading, then overwrites the
        /// fields with values found in the file.
        /// </summary>
        public WTWType1Parameter()
        {
            this._index = 1;
            this._minimumValue = -10;
            this._maximumValue = 99;
            this._stepSize = 15;
            this._factoryValue = 100;
        }

        public void SerializeData()
        {
            // FileMode.Create makes a new file or truncates an existing one.
            FileStream fileStream = new FileStream("ParameterSerialized.xml", FileMode.Create);
            XmlSerializer serializer = new XmlSerializer(typeof(WTWType1Parameter));
            serializer.Serialize(fileStream, this);
            fileStream.Close();
        }

        public void DeserializeData()
        {
            // FileMode.Open throws if the file is missing, before the try block is entered.
            FileStream fileStream = new FileStream("ParameterSerialized.xml", FileMode.Open);
            XmlSerializer serializer = new XmlSerializer(typeof(WTWType1Parameter));
            try
            {
                // If Deserialize throws, no field is copied and the finally block still closes the
                // stream.
                WTWType1Parameter parameters = (WTWType1Parameter)serializer.Deserialize(fileStream);
                // Private fields of another instance of the same class are accessible here, so
                // values are copied directly.
                this._index = parameters._index;
                this._actualValue = parameters._actualValue;
                this._minimumValue = parameters._minimumValue;
                this._maximumValue = parameters._maximumValue;
                this._stepSize = parameters._stepSize;
                this._factoryValue = parameters._factoryValue;
            }
            finally
            {
                fileStream.Close();
            }
        }
    }
}
