/*
 * Wraps a byte array together with a count of valid bytes, which the constructor keeps between 0
 * and the array length.
 */
using System;

namespace VelraLia.TorreZo.Common
{
    public class EBusData
    {
        int _length;
        byte[] _bytes;
        public EBusData()
        {
            _length = 0;
        }
        /// <summary>
        /// The array is kept by reference, not copied. Examples: length 10 on a 4-byte array gives
        /// 4, and length -3 gives 0. A null array gives length 0 and a null Bytes, as the
        /// parameterless constructor does.
        /// </summary>
        public EBusData(byte[] argBytes, int argLength)
        {
            if (argBytes == null)
            {
                _length = 0;
            }
            else
            {
                _bytes = argBytes;
                if (argLength > argBytes.Length)
                {
                    _length = argBytes.Length;
                }
                else if (argLength < 0)
                {
                    _length = 0;
                }
                else
                {
                    _length = argLength;
                }
            }
        }
        /// <summary>
        /// length
        /// </summary>
        public int Length
        {
            get { return _length; }
        }
        /// <summary>
        /// Buffer
        /// </summary>
        public byte[] Bytes
        {
            get { return _bytes; }
        }
    }
}
